/*
 * Checks FormConvert in both modes, and Program.SaveConverted, against two scratch folders. The
 * tests write .fdd files through DataFolder.Write, given as a name followed by field and value
 * pairs. Convert mode is expected to list every file of Old, and amend mode only this edition's
 * extracted files of Work. Saving must create new files without touching existing ones.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sozok25;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;

namespace Hand.Fendevio.Tests
{
    public class ConvertTests
    {
        /// <summary>
        /// SaveConverted writes into the configured work directory, yet the save test reads back
        /// from Work, so the test settings must resolve to this path. Old is the folder the convert
        /// form is expected to open.
        /// </summary>
        private const string Work = "/tmp/fendevio-tests/work", Old = "/tmp/fendevio-tests/old";

        /// <summary>
        /// Derives from FormConvert only to expose its designer controls, which must therefore be
        /// reachable from a derived class.
        /// </summary>
        private class ConvertForm : FormConvert
        {
            public ConvertForm(ConvertType type) : base(type) { }
            public UserControlDataList List { get { return userControlDataList1; } }
            public UltraToolbarsManager Toolbar { get { return ultraToolbarsManager1; } }
            public string Folder { get { return userControlFolderTree.SelectDirectory; } }
        }

        [Fact]
        public void ConvertModeListsEveryFileOfLastYearsFolder()
        {
            using (DataFolder old = new DataFolder(Old))
            using (ConvertForm form = new ConvertForm(ConvertType.変換))
            {
                // Both files carry the older BAN and only a.fdd is extracted, so listing both
                // shows that convert mode filters on neither.
                old.Write("a.fdd", "STATUS", "抽出済み", "BAN", "2.11");
                old.Write("b.fdd", "BAN", "2.11", "X_SOZOKUDAYyy", "6", "X_SOZOKUDAYmm", "11", "X_SOZOKUDAYdd", "3");
                form.Show();
                Assert.Equal("前年度データの読込", form.Text);
                Assert.Equal("FormConvert0", form.Name);
                Assert.Equal("データ読込開始(&O)", form.Toolbar.Tools["Open"].SharedProps.Caption);
                Assert.False(form.Toolbar.Tools["property"].SharedProps.Visible);
                Assert.Equal(new[] { false, false, false, true }, form.List.Columns.Select(c => c.IsUse));
                Assert.Equal(Old, form.Folder);
                Assert.Empty(form.List.SystemFilter.FilterItems);
                Assert.Equal(new[] { "a.fdd", "b.fdd" }, OpenFormTests.Listed(form.List));
                // Row 1 is b.fdd, whose date parts 6, 11 and 3 print two digits each as
                // "06.11.03".
                Assert.Equal("06.11.03", form.List.DataSet.Tables["DATLST1"].Rows[1]["JigyoNendo"]);

                // The list's preview prints it as DATLST.
                DrawClass page = (DrawClass)new PrintSozoku(form.List.DataSet, new MessageManager()).CreatePrintClass("DATLST").DrawClasses[0];
                // The list's DataSet is given to PrintSozoku as its data, and page 1 of the DATLST
                // form shows the file names in list order.
                Assert.Equal(new[] { "a.fdd", "b.fdd" }, SozokuData.Texts(page, 1, "DATLST_D_1_NameKana").Take(2));
            }
        }

        [Fact]
        public void AmendModeListsTheExtractedFilesOfThisEdition()
        {
            using (DataFolder work = new DataFolder(Work))
            using (ConvertForm form = new ConvertForm(ConvertType.修正))
            {
                // Only a.fdd is both extracted and of edition 2.12: b.fdd lacks STATUS and c.fdd
                // has the older BAN.
                work.Write("a.fdd", "STATUS", "抽出済み", "BAN", "2.12");
                work.Write("b.fdd", "BAN", "2.12");
                work.Write("c.fdd", "STATUS", "抽出済み", "BAN", "2.11");
                form.Show();
                Assert.Equal("修正申告データ作成", form.Text);
                Assert.Equal("FormConvert3", form.Name);
                Assert.Equal("修正申告データ作成(&O)", form.Toolbar.Tools["Open"].SharedProps.Caption);
                Assert.True(form.Toolbar.Tools["property"].SharedProps.Visible);
                Assert.Equal(new[] { false, true, true, true }, form.List.Columns.Select(c => c.IsUse));
                Assert.Equal(Work, form.Folder);
                Assert.Equal(new[] { "a.fdd" }, OpenFormTests.Listed(form.List));

                // No list column shows the file name; the property panel of the chosen file does.
                ListView[] views = form.List.Controls.OfType<ListView>().ToArray();
                Assert.DoesNotContain("ファイル名", views[0].Columns.Cast<ColumnHeader>().Select(c => c.Text));
                // Selecting a row in the first ListView fills the second one, the property panel,
                // whose first line pairs the label with the file name.
                views[0].Items[0].Selected = true;
                Assert.Equal(new[] { "ファイル名", "a.fdd" }, new[] { views[1].Items[0].Text, views[1].Items[0].SubItems[1].Text });
            }
        }

        [Fact]
        public void ConvertAndAmendSaveNewFilesAndOverwriteNone()
        {
            using (DataFolder old = new DataFolder(Old))
            using (DataFolder work = new DataFolder(Work))
            {
                string yamada = old.Write("yamada.fdd", "BAN", "2.11", "MEMO", "前年");
                Program.SaveConverted(ConvertType.変換, new[] { yamada });
                DataManager converted = new DataManager(new DB());
                converted.Load(Path.Combine(Work, "yamada.fdd"));
                // BAN is replaced by the Ban setting, expected here to be 2.12, while other fields
                // such as MEMO pass through unchanged.
                Assert.Equal("2.12", converted["BAN"].S);
                Assert.Equal("前年", converted["MEMO"].S);

                string suzuki = work.Write("suzuki.fdd", "STATUS", "抽出済み", "SINKOKUKIND", "期限内申告");
                Program.SaveConverted(ConvertType.修正, new[] { suzuki });
                DataManager amended = new DataManager(new DB());
                amended.Load(Path.Combine(Work, "suzuki_修正.fdd"));
                Assert.Equal("修正申告", amended["SINKOKUKIND"].S);
                Assert.Equal("", amended["STATUS"].S);

                // The second convert meets an existing yamada.fdd in Work, so it must show the
                // message listing that file and leave the earlier file's text as it was.
                string before = File.ReadAllText(Path.Combine(Work, "yamada.fdd"));
                old.Write("yamada.fdd", "BAN", "2.11", "MEMO", "別のデータ");
                Assert.True(OpenFormTests.ShowsMessage(() => Program.SaveConverted(ConvertType.変換, new[] { yamada })));
                Assert.Equal(before, File.ReadAllText(Path.Combine(Work, "yamada.fdd")));
            }
        }
    }
}

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Tests
{
    /// <summary>Writes .fdd data files into a folder of its own.</summary>
    public class DataFolder : IDisposable
    {
        public readonly string Path;

        public DataFolder(string path = null)
        {
            Path = path ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fdd-" + Guid.NewGuid().ToString("N"));
            if (Directory.Exists(Path))
                Directory.Delete(Path, true);
            Directory.CreateDirectory(Path);
        }

        public string Write(string name, params string[] fieldValues)
        {
            DataManager dm = new DataManager(new DataSet());
            for (int i = 0; i < fieldValues.Length; i += 2)
                dm[fieldValues[i]].SS = fieldValues[i + 1];
            string file = System.IO.Path.Combine(Path, name);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            dm.Save(file);
            return file;
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }

    public class OpenFormTests
    {
        private static string[] Listed(UserControlDataList list, string column = "FileName")
        {
            return list.DataSet.Tables["DATLST1"].Rows.Cast<DataRow>().Select(r => (string)r[column]).ToArray();
        }

        /// <summary>Runs the action, closing the message box it shows; true when it showed one.</summary>
        public static bool ShowsMessage(Action action)
        {
            bool messageShown = false;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SimpleMessage");
                if (box != null) { messageShown = true; box.Close(); }
            };
            timer.Start();
            action();
            timer.Stop();
            return messageShown;
        }

        private class OpenForm : FormOpenBase
        {
            public UserControlDataList List { get { return userControlDataList1; } }

            public void Click(string key)
            {
                Controls.OfType<ToolStrip>().Single().Items[key].PerformClick();
            }
        }

        [Fact]
        public void TheListExpandsAColumnTemplateFromEachFile()
        {
            using (DataFolder folder = new DataFolder())
            {
                folder.Write("a.fdd", "NAMEKANA", "ソウゾク", "X_SOZOKUDAYyy", "5", "X_SOZOKUDAYmm", "3", "X_SOZOKUDAYdd", "12");
                folder.Write("b.fdd", "NAMEKANA", "ヤマダ");
                File.WriteAllText(System.IO.Path.Combine(folder.Path, "other.txt"), "");
                UserControlDataList list = new UserControlDataList();
                list.JigyoNendo.Format = "<X_SOZOKUDAYyy;d2>.<X_SOZOKUDAYmm;d2>.<X_SOZOKUDAYdd;d2>";
                list.ShowDirectory(folder.Path);
                Assert.Equal(new[] { "a.fdd", "b.fdd" }, Listed(list));
                Assert.Equal(new[] { "05.03.12", ".." }, Listed(list, "JigyoNendo"));
                Assert.Equal(new[] { "a.fdd", "b.fdd" }, Listed(list, "NameKana"));
            }
        }

        [Fact]
        public void TheSystemFilterKeepsExtractedFilesUntilItsItemsAreCleared()
        {
            using (DataFolder folder = new DataFolder())
            {
                folder.Write("a.fdd", "STATUS", "抽出済み");
                folder.Write("b.fdd", "STATUS", "");
                UserControlDataList list = new UserControlDataList();
                list.ShowDirectory(folder.Path);
                list.SystemFilter.Select(list.SystemFilter.FilterItems[0]);
                Assert.Equal("抽出済みデータ", list.SystemFilter.FilterItems[0].Name);
                Assert.Equal(new[] { "a.fdd" }, Listed(list));
                list.SystemFilter.FilterItems.Clear();
                Assert.Equal(new[] { "a.fdd", "b.fdd" }, Listed(list));
            }
        }

        [Fact]
        public void ASearchCoversSubfoldersByNameAndLastWriteRange()
        {
            using (DataFolder folder = new DataFolder())
            {
                string old = folder.Write("sub/yamada-old.fdd");
                File.SetLastWriteTime(old, new DateTime(2020, 1, 10));
                folder.Write("sub/yamada-new.fdd");
                folder.Write("tanaka.fdd");
                UserControlDataList list = new UserControlDataList();
                using (FormSearch search = new FormSearch(false))
                {
                    search.textBox_FileName.Text = "YAMADA";
                    list.ShowSearch(folder.Path, search.IsMatch);
                    Assert.Equal(new[] { "yamada-new.fdd", "yamada-old.fdd" }, Listed(list));
                    search.checkBox_LastWriteTime.Checked = true;
                    search.dateTimePicker_From.Value = new DateTime(2020, 1, 1);
                    search.dateTimePicker_To.Value = new DateTime(2020, 1, 31);
                    list.ShowSearch(folder.Path, search.IsMatch);
                    Assert.Equal(new[] { "yamada-old.fdd" }, Listed(list));
                }
            }
        }

        [Fact]
        public void OpenStaysWithNothingChosenAndReturnsTheChosenFiles()
        {
            using (DataFolder folder = new DataFolder("/tmp/fendevio-tests/work"))
            using (OpenForm form = new OpenForm())
            {
                folder.Write("old.fdd", "BAN", "2.11");
                string current = folder.Write("current.fdd", "BAN", "2.12");
                form.IsShowOldBanData = false;
                form.Show();
                Assert.Equal(new[] { "current.fdd" }, Listed(form.List));

                Assert.True(ShowsMessage(() => form.Click("Open")));
                Assert.True(form.Visible);

                ((ListView)form.List.Controls[0]).Items[0].Selected = true;
                form.Click("Open");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new[] { current }, form.SelectedFiles);
            }
        }

        [Fact]
        public void LambdaExceptionDetailHoldsTheInnerException()
        {
            LambdaException e = new LambdaException("プレビューエラー", new InvalidOperationException("inner cause"));
            Assert.Contains("プレビューエラー", e.GetExceptionDetailString());
            Assert.Contains("inner cause", e.GetExceptionDetailString());
        }
    }
}

/*
 * Unit tests that pin the behaviour of the shared library. They cover the per-field items of
 * DataManager with their change events, read-only and attribute rules, and list lookup through the
 * delegate hooks set on the manager. They also cover the DDE client's call order and error
 * messages, and helpers for help numbers, version strings and era numbers. Each test builds its
 * own DataManager over a fresh DataSet, so no field state carries from one test to the next.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Hand.Fendevio.Common;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class DataItemTests
    {
        [Fact]
        public void SCRaisesTheChangeEventWithTheOldValue()
        {
            DataManager dm = new DataManager(new DataSet());
            DataItemEventArgs seen = null;
            string valueSeen = null;
            // The handler reads the sender's text, which shows the event fires after the new value
            // is stored, while the args still carry the previous one.
            dm.DataItemChange += (sender, e) => { seen = e; valueSeen = ((DataItem)sender).S; };
            dm["NAME"].SS = "old";
            dm["NAME"].SC = "new";
            Assert.Equal(EventType.値, seen.EventType);
            Assert.Equal("NAME", seen.FieldName);
            Assert.Equal("old", seen.OldValue);
            Assert.Equal("new", valueSeen);
            Assert.True(dm.Modified);
            // The indexer is expected to hand back the same item for a field name each time, so an
            // item can be held across calls.
            Assert.Same(dm["NAME"], dm["NAME"]);
        }

        [Fact]
        public void TypedViewsReadEmptyAsDefaultsAndWriteZeroAsText()
        {
            DataManager dm = new DataManager(new DataSet());
            DataItem item = dm["X"];
            // A fresh field has empty text, and each typed view reads it as its default instead of
            // throwing.
            Assert.False(item.B);
            Assert.Equal(0M, item.C);
            Assert.Equal(DateTime.MinValue, item.DT);
            Assert.Null(item.G);
            // The text "1,234" reads as an integer despite the group separator. The boolean view
            // throws FormatException on it rather than returning false.
            item.SS = "1,234";
            Assert.Equal(1234, item.I);
            Assert.Throws<FormatException>(() => item.B);
            // The test expects writing zero to store "0" yet leave the manager unmodified, while
            // the boolean write below marks it modified.
            item.C = 0M;
            Assert.Equal("0", item.S);
            Assert.False(dm.Modified);
            item.B = true;
            Assert.True(item.B);
            Assert.True(dm.Modified);
        }

        [Fact]
        public void ReadOnlyStopsEveryWriteAndInputAttributesStopTheTypedSetters()
        {
            DataManager dm = new DataManager(new DataSet());
            DataItem item = dm["X"];
            item.A = FieldAttribute.入力;
            item.S = "typed";
            item.I = 5;
            Assert.Equal("", item.S);
            item.SS = "ss";
            Assert.Equal("ss", item.S);
            item.SC = "sc";
            Assert.Equal("sc", item.S);

            // Once the manager is read-only, SS, SC and the attribute setter all leave the item
            // unchanged, so the text stays "sc" and the attribute stays 入力.
            dm.IsReadOnly = true;
            item.SS = "a";
            item.SC = "b";
            item.A = FieldAttribute.計算;
            Assert.Equal("sc", item.S);
            Assert.Equal(FieldAttribute.入力, item.A);
        }

        [Fact]
        public void SCRollsBackWhenTheHandlerThrowsAndIgnoresEqualText()
        {
            DataManager dm = new DataManager(new DataSet());
            int calls = 0;
            dm["X"].SS = "kept";
            // The handler counts its calls and throws on each one, so the assertions can show that
            // SC puts the old text back before the exception reaches the caller.
            dm.DataItemChange += (sender, e) => { calls++; throw new InvalidOperationException(); };
            Assert.Throws<InvalidOperationException>(() => dm["X"].SC = "lost");
            Assert.Equal("kept", dm["X"].S);
            // The text is rolled back, but the test still expects the manager to be marked
            // modified.
            Assert.True(dm.Modified);

            // Assigning the text already held raises no event, so the throwing handler does not
            // run and calls stays at one.
            dm["X"].SC = "kept";
            Assert.Equal(1, calls);

            // With InvokeEvent off, SC writes without calling handlers, so the throwing handler
            // cannot undo the write.
            dm.InvokeEvent = false;
            dm["X"].SC = "quiet";
            Assert.Equal("quiet", dm["X"].S);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void ACRaisesAnAttributeEventAndRollsBack()
        {
            DataManager dm = new DataManager(new DataSet());
            DataItemEventArgs seen = null;
            dm.DataItemChange += (sender, e) => seen = e;
            // The first attribute change reports the default 計算 as its old value and leaves
            // Modified false; the second change sets Modified.
            dm["X"].AC = FieldAttribute.入力;
            Assert.Equal(EventType.属性, seen.EventType);
            Assert.Equal("計算", seen.OldValue);
            Assert.False(dm.Modified);

            dm["X"].AC = FieldAttribute.上書入力;
            Assert.Equal("入力", seen.OldValue);
            Assert.True(dm.Modified);

            // Adding a throwing handler makes the next attribute change fail and roll back to
            // 上書入力.
            dm.DataItemChange += (sender, e) => { throw new InvalidOperationException(); };
            Assert.Throws<InvalidOperationException>(() => dm["X"].AC = FieldAttribute.計算);
            Assert.Equal(FieldAttribute.上書入力, dm["X"].A);
        }
    }

    public class ListTests
    {
        /// <summary>
        /// Builds a one-row table whose column Z holds the code, so each call gives a row from its
        /// own table.
        /// </summary>
        private static DataRow Row(string code)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Z", typeof(string));
            return table.Rows.Add(code);
        }

        [Fact]
        public void ListWrapperAndListViewWrapperResolveTheRowsList()
        {
            DataManager dm = new DataManager(new DataSet());
            // The list name is "L" plus the row's Z value, so row "1" uses list "L1" and row "2"
            // uses "L2".
            dm.getListNameProc = (DataManager o, string f, DataRow r, ref bool d) => "L" + r["Z"];
            DataRow row = Row("1");
            // Stores a two-entry list under the name for row "1"; LV then reads "one" for that
            // row.
            dm["Z"].L[row] = new string[,] { { "1", "one" }, { "2", "two" } };
            Assert.Equal(2, dm["Z"].L[row].GetLength(0));
            Assert.Equal("one", dm["Z"].LV[row]);
            // Row "2" names another list, which is empty.
            Assert.Equal("", dm["Z"].LV[Row("2")]);
            Assert.Empty(dm["Z"].L[Row("2")]);
        }

        [Fact]
        public void DenshiRowsUseTheDenshiProcsAndAMissingProcGivesEmpty()
        {
            DataManager dm = new DataManager(new DataSet());
            DataRow row = Row("1");
            // With no getListNameProc set, L and LV give empty results instead of throwing.
            Assert.Empty(dm["Z"].L[row]);
            Assert.Equal("", dm["Z"].LV[row]);

            // The name hook sets its ref flag to true, which sends L to getDenshiListProc instead
            // of the stored lists.
            dm.getListNameProc = (DataManager o, string f, DataRow r, ref bool d) => { d = true; return "L"; };
            dm.getDenshiListProc = (o, f, r) => new string[,] { { "9", "denshi" } };
            Assert.Equal("denshi", dm["Z"].L[row][0, 1]);
            // While the flag is set, a write through L is not stored, so list "L" stays empty when
            // read through ListManager.GetList.
            dm["Z"].L[row] = new string[,] { { "1", "dropped" } };
            Assert.Empty(ListManager.GetList(dm, "Z", "L"));
            // LV stays empty until getDenshiListViewProc is set; after that it returns that hook's
            // text, "view 1" for row "1".
            Assert.Equal("", dm["Z"].LV[row]);
            dm.getDenshiListViewProc = (o, f, r) => "view " + r["Z"];
            Assert.Equal("view 1", dm["Z"].LV[row]);
        }
    }

    /// <summary>
    /// xUnit builds a new instance for each test and disposes it afterwards, so each test gets its
    /// own GUID-named folder, which is published in the process environment before any DDE call.
    /// </summary>
    public class DdeClientTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ddeml-" + Guid.NewGuid().ToString("N"));

        public DdeClientTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("DDEML_STUB_DIR", dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ACommandReachesTheServerInShiftJis()
        {
            // A file named service.topic in the folder lets Connect("Acro", "Control") succeed,
            // and the executed command is expected to end up in that file.
            string server = Path.Combine(dir, "Acro.Control");
            File.WriteAllBytes(server, new byte[0]);
            DdeClient dde = new DdeClient();
            dde.Initialize(Ddeml.APPCMD_CLIENTONLY);
            dde.Connect("Acro", "Control");
            dde.Execute("[印刷(\"a.pdf\")]");
            dde.Disconnect();
            dde.Uninitialize();
            Encoding sjis = Encoding.GetEncoding("shift_jis");
            // The expected bytes are the command encoded in Shift_JIS followed by a newline.
            Assert.Equal(sjis.GetBytes("[印刷(\"a.pdf\")]\n"), File.ReadAllBytes(server));
        }

        [Fact]
        public void ConnectingWithNoServerThrowsAndUninitializes()
        {
            DdeClient dde = new DdeClient();
            dde.Initialize(Ddeml.APPCMD_CLIENTONLY);
            // There is no file for None.Topic, so Connect fails with error (3) and leaves the
            // client uninitialized. A second Connect then gives (1), and Uninitialize gives (2).
            Exception e = Assert.Throws<Exception>(() => dde.Connect("None", "Topic"));
            Assert.StartsWith("DDE接続エラー(3) error=0x400a", e.Message);
            Assert.Equal("DDE接続エラー(1)", Assert.Throws<Exception>(() => dde.Connect("None", "Topic")).Message);
            Assert.Equal("DDE終了エラー(2)", Assert.Throws<Exception>(() => dde.Uninitialize()).Message);
        }

        [Fact]
        public void CallsOutOfOrderThrow()
        {
            DdeClient dde = new DdeClient();
            // Before Initialize, Execute and Disconnect each throw their own (1) message.
            Assert.Equal("DDE実行エラー(1)", Assert.Throws<Exception>(() => dde.Execute("x")).Message);
            Assert.Equal("DDE終了エラー(1)", Assert.Throws<Exception>(() => dde.Disconnect()).Message);
            File.WriteAllBytes(Path.Combine(dir, "S.T"), new byte[0]);
            dde.Initialize(Ddeml.APPCMD_CLIENTONLY);
            dde.Connect("S", "T");
            // A second Connect on a connected client gives (1). A 256-character command gives
            // Execute error (2), and a second argument of 0 gives (3).
            Assert.Equal("DDE接続エラー(1)", Assert.Throws<Exception>(() => dde.Connect("S", "T")).Message);
            Assert.StartsWith("DDE実行エラー(2)", Assert.Throws<Exception>(() => dde.Execute(new string('x', 256))).Message);
            Assert.StartsWith("DDE実行エラー(3)", Assert.Throws<Exception>(() => dde.Execute("x", 0)).Message);
        }
    }

    public class LibraryJobTests
    {
        [Theory]
        [InlineData(ProductType.ptHojin, 118)]
        [InlineData(ProductType.ptSozoku, 59)]
        public void LambdaHelpNumbersTheMasterDialogPerProduct(ProductType product, int expected)
        {
            Assert.Equal(expected, LambdaHelp.ZeirishiDialogHelpNo(product, LambdaHelp.ZeirishiDialogType.税理士情報マスター));
        }

        [Fact]
        public void VersionsComeFromTheLibrariesAndTheSchemaFiles()
        {
            // Each VersionClass reports the version of its own assembly, and the two assemblies
            // are expected to differ.
            Assert.Equal(typeof(Hand.Fendevio.FendevioShared25.VersionClass).Assembly.GetName().Version.ToString(),
                Hand.Fendevio.FendevioShared25.VersionClass.GetVersion());
            Assert.Equal(typeof(SchemaUtility).Assembly.GetName().Version.ToString(),
                Hand.Fendevio.SchemaCheck.VersionClass.GetVersion());
            Assert.NotEqual(Hand.Fendevio.FendevioShared25.VersionClass.GetVersion(), Hand.Fendevio.SchemaCheck.VersionClass.GetVersion());
            // With a null argument, the schema version string pairs each schema file name with its
            // version, all separated by commas.
            Assert.Equal("SozokuKokuzei.xsd,25.1.0,SozokuChihozei.xsd,25.0.2", SchemaUtility.GetSchemaFileVersion(null));
        }

        [Theory]
        [InlineData("1989/01/07", 3)]
        [InlineData("1989/01/08", 4)]
        [InlineData("2019/05/01", 5)]
        [InlineData("", 0)]
        [InlineData("not a date", 0)]
        public void GengoNoAtAnEraBoundaryAndOnBadText(string date, int expected)
        {
            // GengoNo returns 0 for empty or unparsable text instead of throwing, and the boundary
            // rows check that the number changes on the first day of a new era.
            Assert.Equal(expected, Utility.GengoNo(date));
        }
    }
}

using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Xunit;

namespace Hand.Fendevio.Tests
{
    public class PrintEngineTests
    {
        private class TestDraw : DrawClass
        {
            public List<int> Judged = new List<int>();
            public bool ZeroAnswer;

            public TestDraw(DataManager dm) : base("TESTFM", "Fendevio.Tests.dll", dm)
            {
                onJudgeJyoken += (ref OutRecClass outrec, DataManager d, int recno) =>
                {
                    if (outrec.FieldName.ToString() == "TESTFM_D_1_ITEM")
                        Judged.Add(recno);
                    if (outrec.FieldName.ToString() == "PRINT_PAGE")
                        outrec.Text[0] = CurPageNo + "/" + MaxPageNo;
                };
                onJyokenZero += (field, d, recno) => ZeroAnswer;
            }

            public void UseRowNo(DataRowNo rowNo)
            {
                onDataRowNo = rowNo;
            }

            public override void OnEditData(ref OutRecClass outrec)
            {
                if (outrec.FieldName.ToString() == "TESTFM_D_2_NAME" && outrec.Jyoken.個別判定要素 == "")
                    outrec.Text[0] = "見本";
            }
        }

        private static TestDraw Draw(params decimal[] amounts)
        {
            DataTable items = new DataTable();
            items.Columns.Add("ITEM", typeof(string));
            items.Columns.Add("AMOUNT", typeof(decimal));
            for (int i = 0; i < amounts.Length; i++)
                items.Rows.Add("item" + i, amounts[i]);
            DataTable header = new DataTable();
            header.Columns.Add("NAME", typeof(string));
            header.Rows.Add("相続 太郎");
            TestDraw draw = new TestDraw(new DataManager(new DataSet()));
            draw.DataRows = new DataRow[][] { items.Select(), header.Select() };
            draw.SetMaxPageNo(amounts.Length);
            return draw;
        }

        private static string[] Texts(List<OutRecClass> page, string name)
        {
            return page.Where(o => o.FieldName.ToString() == name && o.IsPrint).Select(o => o.PrintText).ToArray();
        }

        [Fact]
        public void APageShowsFormattedValuesMinusMarksAndFixedTexts()
        {
            TestDraw draw = Draw(1234.5M, -20M, 7M);
            Assert.Equal(1, draw.PageCount);
            List<OutRecClass> page = draw.EditPage(1);
            Assert.Equal(new[] { "1,234.50", "△20.00", "7.00" }, Texts(page, "TESTFM_D_1_AMOUNT"));
            Assert.Equal(new[] { "相続 太郎", "様" }, Texts(page, "TESTFM_D_2_NAME"));
            Assert.Equal(new[] { "1/1" }, Texts(page, "PRINT_PAGE"));
            // Slot 3 of DataRows is missing: its field is skipped.
            Assert.Empty(page.Where(o => o.FieldName.ToString() == "TESTFM_D_3_NOTE"));
        }

        [Fact]
        public void AZeroValuePrintsBlankOnlyWhenTheZeroHandlerSaysSo()
        {
            TestDraw draw = Draw(0M);
            Assert.Equal("0.00", Texts(draw.EditPage(1), "TESTFM_D_1_AMOUNT")[0]);
            draw.ZeroAnswer = true;
            Assert.Equal("", Texts(draw.EditPage(1), "TESTFM_D_1_AMOUNT")[0]);
        }

        [Fact]
        public void RecordsRunOverPagesAndLinesAndTheJudgeSeesPastTheLastRow()
        {
            TestDraw draw = Draw(1, 2, 3, 4, 5);
            Assert.Equal(2, draw.PageCount);
            List<OutRecClass> page = draw.EditPage(2);
            Assert.Equal(new[] { "item3", "item4", "" }, Texts(page, "TESTFM_D_1_ITEM"));
            Assert.Equal(new[] { 3, 4, 5 }, draw.Judged);
            Assert.Equal(new[] { "2/2" }, Texts(page, "PRINT_PAGE"));

            draw.Judged.Clear();
            draw.UseRowNo((field, line) => 4 - line);
            Assert.Equal(new[] { "item4", "item3", "item2" }, Texts(draw.EditPage(1), "TESTFM_D_1_ITEM"));
            Assert.Equal(new[] { 4, 3, 2 }, draw.Judged);
        }

        [Fact]
        public void TestModeShowsThePatternAndRunsOnEditData()
        {
            TestDraw draw = Draw();
            draw.DataRows = new DataRow[0][];
            draw.IsTest = true;
            List<OutRecClass> page = draw.EditPage(1);
            Assert.Equal(new[] { "999,999,999.00", "999,999,999.00", "999,999,999.00" }, Texts(page, "TESTFM_D_1_AMOUNT"));
            Assert.Equal(new[] { "TESTFM_D_1_ITEM", "TESTFM_D_1_ITEM", "TESTFM_D_1_ITEM" }, Texts(page, "TESTFM_D_1_ITEM"));
            Assert.Equal(new[] { "見本", "様" }, Texts(page, "TESTFM_D_2_NAME"));
            Assert.Equal(new[] { "TESTFM_D_3_NOTE" }, Texts(page, "TESTFM_D_3_NOTE"));
            Assert.Empty(draw.Judged);
        }

        [Fact]
        public void AJobRunsThePagesOfEachDrawClassInOrderAndSkipsEmptyOnes()
        {
            PrintClass job = new PrintClass("TESTFM", new DataManager(new DataSet()));
            TestDraw first = Draw(1, 2, 3, 4);
            TestDraw empty = Draw();
            TestDraw last = Draw(9);
            job.DrawClasses.AddRange(new[] { first, empty, last });
            Assert.Equal(0, empty.PageCount);
            Assert.Equal(3, job.PageCount);
            int pageNo;
            Assert.Same(first, job.FindPage(1, out pageNo));
            Assert.Equal(2, pageNo);
            Assert.Same(last, job.FindPage(2, out pageNo));
            Assert.Equal(1, pageNo);

            using (Bitmap bitmap = new Bitmap(794, 1123))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Pixel;
                g.ScaleTransform(g.DpiX / 25.4f, g.DpiY / 25.4f);
                first.DrawPage(g, 1);
                // Ink where the first item's line lies (20 to 80 mm across, 60 to 66 mm down).
                bool inked = false;
                for (int x = 76; x < 302 && !inked; x++)
                    for (int y = 227; y < 249 && !inked; y++)
                        inked = bitmap.GetPixel(x, y).R < 160;
                Assert.True(inked);
            }
        }
    }
}

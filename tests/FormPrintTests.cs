/*
 * Checks the print forms that PrintSozoku.CreatePrintClass builds from the sample data. Each
 * SozokuPrintClass holds one or more DrawClass objects, and the tests read what each lays out on a
 * page through SozokuData.Texts. They assert page counts, the order of rows and draw classes, and
 * which values print blank. Other tests render a page to a bitmap, cover the error for a form with
 * nothing to print, a date's round trip through Save and Load, and the IsTest pattern.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sozok25;
using Hand.Fendevio.Sozok25.Print;
using Xunit;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;

namespace Hand.Fendevio.Tests
{
    public class FormPrintTests
    {
        /// <summary>
        /// Casts one of the print class's draw classes, the first by default, for use with
        /// SozokuData.Texts.
        /// </summary>
        private static DrawClass Draw(SozokuPrintClass print, int index = 0)
        {
            return (DrawClass)print.DrawClasses[index];
        }

        /// <summary>
        /// Each case gives a form ID, its total page count, and a field with the first text it
        /// prints on page 1 of the first draw class.
        /// </summary>
        [Theory]
        [InlineData("KSA020", 4, "KSA020_D_1_C6", "土地")]
        [InlineData("KSA030", 2, "KSA030_D_1_C17", "修正申告の理由: 財産の計上漏れ")]
        [InlineData("KZTPS1", 4, "KZTPS1_D_1_C2", "相続 花子")]
        [InlineData("KZTPS2", 4, "KZTPS2_D_1_C3", "KZTPS21 の特例")]
        [InlineData("KZTPZ1", 4, "KZTPZ1_D_1_C3", "KZTPZ11 の特例")]
        [InlineData("KZTPZ2", 4, "KZTPZ2_D_1_C3", "KZTPZ21 の特例")]
        [InlineData("KZYUZO", 2, "KZYUZO_D_1_C3", "相続 花子")]
        [InlineData("HEIGYO", 2, "HEIGYO_D_1_C101", "業種 1")]
        [InlineData("KZDIRS", 2, "KZDIRS_D_1_C38", "相続 一郎")]
        [InlineData("KZDIRZ", 2, "KZDIRZ_D_1_C38", "相続 一郎")]
        [InlineData("KZDIS2", 2, "KZDIS2_D_1_C38", "相続 一郎")]
        [InlineData("KZDIZ2", 2, "KZDIZ2_D_1_C38", "相続 一郎")]
        public void EachFormPrintsTheSampleRecords(string id, int pages, string field, string firstText)
        {
            SozokuPrintClass print = new PrintSozoku(SozokuData.Sample(), new MessageManager()).CreatePrintClass(id);
            Assert.Equal(pages, print.PageCount);
            Assert.Equal(firstText, SozokuData.Texts(Draw(print), 1, field)[0]);
        }

        [Fact]
        public void APageDrawsItsTextWhereTheLayoutPlacesIt()
        {
            DrawClass hhz010 = Draw(new PrintSozoku(SozokuData.Sample(), new MessageManager()).CreatePrintClass("HHZ0KN"));
            // 794 by 1123 pixels is A4, 210 by 297 mm, at the 96 dpi a new Bitmap has.
            using (Bitmap bitmap = new Bitmap(794, 1123))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Pixel;
                // After this scale, units are millimetres. At 96 dpi one millimetre is about 3.78
                // pixels, so 15 to 135 mm across maps to pixels 57 to 510, 22 to 28 mm down maps
                // to 83 to 106, and 150 mm maps to 567.
                g.ScaleTransform(g.DpiX / 25.4f, g.DpiY / 25.4f);
                hhz010.DrawPage(g, 1);
                // Ink where HHZ010_D_1_C2 lies (15 to 135 mm across, 22 to 28 mm down), none below 150 mm.
                Func<int, int, int, int, bool> inked = (x0, x1, y0, y1) =>
                    Enumerable.Range(x0, x1 - x0).Any(x => Enumerable.Range(y0, y1 - y0).Any(y => bitmap.GetPixel(x, y).R < 160));
                // A pixel counts as ink when its red part is under 160; the cleared white
                // background has 255.
                Assert.True(inked(57, 510, 83, 106));
                Assert.False(inked(0, 794, 567, 1123));
            }
        }

        [Fact]
        public void AFormWithNothingToPrintThrowsBeforePrinting()
        {
            // This message is the one Program's print command writes to standard error before
            // returning 1.
            PrintSozoku print = new PrintSozoku(SozokuData.Sample("yamada-2024.fdd"), new MessageManager());
            LambdaException e = Assert.Throws<LambdaException>(() => print.Print("KSA030"));
            Assert.Equal("帳票 KSA030 に印刷するページがありません。", e.Message);
        }

        [Fact]
        public void ADateKeepsItsDayThroughSaveAndLoad()
        {
            string path = Path.GetTempFileName();
            new DataManager(SozokuData.Sample()).Save(path);
            // The saved text holds the date as midnight with no offset, and loading it must give
            // back the same day.
            string text = File.ReadAllText(path);
            DB loaded = new DB();
            new DataManager(loaded).Load(path);
            File.Delete(path);
            Assert.Contains("<C11>2012-10-01T00:00:00</C11>", text);
            Assert.Equal(new DateTime(2012, 10, 1), ((DB.HHZ0101Row)loaded.Tables["HHZ0101"].Select("C1=1")[0]).C11);
        }

        [Fact]
        public void Ksa020PrintsChosenHeirsBreakdownsInOrderThreeAPage()
        {
            DB db = SozokuData.Sample();
            PrintKSA020 print = (PrintKSA020)new PrintSozoku(db, new MessageManager()).CreatePrintClass("KSA020");
            // Heirs 1 and 2 have C92=1; heir 1 has two KSA0201 rows, in C1 then C4 order.
            Assert.Equal(new[] { 1, 1, 2 }, print.DrawClasses.Cast<DrawClass>().Select(d => (int)d.DataRows[0][0]["C2"]));
            DrawClass first = Draw(print);
            // Four breakdown rows (a fifth, empty, is trimmed) in C5 order: two pages.
            Assert.Equal(2, first.PageCount);
            // There are three rows a page, so page 2 holds the fourth breakdown, "(4)", and two
            // blank lines.
            Assert.Equal(new[] { "(4)", "" , "" }, SozokuData.Texts(first, 2, "KSA020_D_2_C118"));
            // A ratio prints in the "b分のa" form, the way SozokuUtility.StringWariai turns "1/2"
            // into "2分の1".
            Assert.Equal("2分の1", SozokuData.Texts(first, 1, "KSA020_D_2_C119")[0]);
            Assert.Equal("5", SozokuData.Texts(first, 1, "KSA020_D_1_C15")[0]);
            Assert.Equal("（修正）", SozokuData.Texts(Draw(print, 2), 1, "PRINT_SYUSEI")[0]);

            // With no heir chosen, KSA020 still yields one draw class of one page, whose heir
            // field prints nothing.
            foreach (DataRow row in db.Tables["KZYUZO1"].Rows)
                row["C92"] = 0;
            PrintKSA020 empty = (PrintKSA020)new PrintSozoku(db, new MessageManager()).CreatePrintClass("KSA020");
            Assert.Single(empty.DrawClasses);
            Assert.Equal(1, empty.PageCount);
            Assert.Empty(SozokuData.Texts(Draw(empty), 1, "KSA020_D_1_C6"));
        }

        [Fact]
        public void Ksa030PrintsHeirsMarkedShuseiAndItsZeroRulesFollowEachHeir()
        {
            DB db = SozokuData.Sample();
            // The first KSA0302 row has C101 5 and C201 0; the second has both at 0.
            db.Tables["KSA0302"].Rows[0]["C101"] = 5m;
            db.Tables["KSA0302"].Rows[0]["C201"] = 0m;
            db.Tables["KSA0302"].Rows[1]["C101"] = 0m;
            db.Tables["KSA0302"].Rows[1]["C201"] = 0m;
            SozokuPrintClass print = new PrintSozoku(db, new MessageManager()).CreatePrintClass("KSA030");
            DrawClass draw = Draw(print);
            Assert.Equal(2, (int)draw.DataRows[0][0]["C2"]);
            Assert.Single(print.DrawClasses);
            // The zero in C201 prints blank on page 1 but "0" on page 2, so the rule is judged on
            // each page's own row.
            Assert.Equal(new[] { "" }, SozokuData.Texts(draw, 1, "KSA030_D_2_C201"));
            Assert.Equal(new[] { "0" }, SozokuData.Texts(draw, 2, "KSA030_D_2_C201"));
            // The header prints on the first page only, except C17.
            Assert.Equal(new[] { "" }, SozokuData.Texts(draw, 2, "KSA030_D_1_C101"));
            Assert.Equal("修正申告の理由: 財産の計上漏れ", SozokuData.Texts(draw, 2, "KSA030_D_1_C17")[0]);
        }

        [Fact]
        public void KzyuzoPrintsFiveRowsAPageWithBlankLastLines()
        {
            SozokuPrintClass print = new PrintSozoku(SozokuData.Sample(), new MessageManager()).CreatePrintClass("KZYUZO");
            DrawClass draw = Draw(print);
            // There are five rows a page: page 2 holds two C93 values, then three empty lines.
            Assert.Equal(new[] { "適用しない", "適用する", "", "", "" }, SozokuData.Texts(draw, 2, "KZYUZO_D_1_C93"));
            Assert.Equal(new[] { "配偶者", "", "", "", "" }, SozokuData.Texts(draw, 1, "KZYUZO_D_2_C5"));
            Assert.Equal(new[] { "長女" }, SozokuData.Texts(draw, 1, "KZYUZO_D_3_C5").Where(t => t != "").ToArray());
            Assert.Equal(new[] { "2" }, SozokuData.Texts(draw, 2, "PRINT_PageNo"));
        }

        [Fact]
        public void KztPagesAddAContinuationPageOnlyWhenOverflowColumnsHoldText()
        {
            DB db = SozokuData.Sample();
            // The sample's KZTPS11 row fills the overflow columns, so KZTPS1 gets three
            // continuation draw classes; emptying C63 to C76 below leaves three draw classes in
            // all.
            Assert.Equal(new[] { "KZTPS1", "KZTS12", "KZTS13", "KZTS14" },
                new PrintSozoku(db, new MessageManager()).CreatePrintClass("KZTPS1").DrawClasses.Cast<DrawClass>().Select(d => d.ID));
            DataRow row = db.Tables["KZTPS11"].Rows[0];
            for (int c = 63; c <= 76; c++)
                row["C" + c] = "";
            Assert.Equal(3, new PrintSozoku(db, new MessageManager()).CreatePrintClass("KZTPS1").DrawClasses.Count);
        }

        [Fact]
        public void HeigyoDropsTheSecondDecimalZeroAndBlanksZerosOfFilledGroups()
        {
            DB db = SozokuData.Sample();
            // The C10=1 group is filled, while the C10=2 group gets C101 and C102 empty and C103
            // to C106 zero.
            DataRow filled = db.Tables["HEIGYO1"].Select("C10=1")[0];
            filled["C201"] = 12.5m;
            filled["C103"] = 0m;
            DataRow empty = db.Tables["HEIGYO1"].Select("C10=2")[0];
            foreach (string c in new[] { "C101", "C102" })
                empty[c] = "";
            foreach (string c in new[] { "C103", "C104", "C105", "C106" })
                empty[c] = 0m;
            DrawClass draw = Draw(new PrintSozoku(db, new MessageManager()).CreatePrintClass("HEIGYO"));
            Assert.Equal("12.5", SozokuData.Texts(draw, 1, "HEIGYO_D_1_C201")[0]);
            // The first text comes from the filled group, whose zero is blanked; the second comes
            // from the empty group, whose zero prints.
            Assert.Equal(new[] { "", "0" }, SozokuData.Texts(draw, 1, "HEIGYO_D_1_C103").Take(2));
        }

        [Fact]
        public void KzdirsHidesANobodyGroupWhoseCountsAddToZero()
        {
            DrawClass draw = Draw(new PrintSozoku(SozokuData.Sample(), new MessageManager()).CreatePrintClass("KZDIRS"));
            // Row 1: C42 to C44 add to 1, C46 to C48 to 0, C50 is empty.
            Assert.Single(SozokuData.Texts(draw, 1, "KZDIRS_D_1_C41"));
            // Texts leaves out items that do not print, so an empty result means the group is
            // hidden, not drawn blank.
            Assert.Empty(SozokuData.Texts(draw, 1, "KZDIRS_D_1_C45"));
            Assert.Equal(new[] { "氏名" }, SozokuData.Texts(draw, 2, "KZDIRS_D_1_C50").Where(t => t == "氏名"));
            Assert.Empty(SozokuData.Texts(draw, 1, "KZDIRS_D_1_C50").Where(t => t == "氏名"));
        }

        [Fact]
        public void TestModePrintsKsa020sPatternThroughOnEditData()
        {
            // With IsTest and an empty DB, KSA020 still gives one page filled with a pattern.
            // Amounts show as 999,999,999 or 999,999, there is no 修正 mark, and C6 shows its own
            // field name.
            PrintSozoku printSozoku = new PrintSozoku(new DB(), new MessageManager()) { IsTest = true };
            SozokuPrintClass print = printSozoku.CreatePrintClass("KSA020");
            DrawClass draw = Draw(print);
            Assert.Equal(1, print.PageCount);
            Assert.Equal(new[] { "999,999,999", "999,999,999", "999,999,999" }, SozokuData.Texts(draw, 1, "KSA020_D_2_C119"));
            Assert.Equal("999,999", SozokuData.Texts(draw, 1, "KSA020_D_2_C123")[0]);
            Assert.Empty(SozokuData.Texts(draw, 1, "PRINT_SYUSEI"));
            Assert.Equal(new[] { "KSA020_D_1_C6" }, SozokuData.Texts(draw, 1, "KSA020_D_1_C6"));
            Assert.Equal("999,999,999", SozokuData.Texts(draw, 1, "KSA020_D_1_C101")[0]);
        }
    }
}

/*
 * Holds SozokuData, the helpers every print test uses, and the tests of the HHZ forms. Sample
 * loads a data file as the program does and returns its DB. Texts lists what one field prints on
 * one page of a DrawClass. The HHZ tests edit sample rows, build a form and check its draw
 * classes, the layout chosen by valuation date, amount parts, blanked zeros and a total carried to
 * the next page.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    public static class SozokuData
    {
        /// <summary>A sample data file, loaded as the program loads a FILE. sozoku-sample.fdd has
        /// company 1 valued before 2013-05-27 (25 HHZ0502 rows) and company 2 after.</summary>
        public static DB Sample(string file = "sozoku-sample.fdd")
        {
            DataManager dm = new DataManager(new DB());
            // The samples folder is looked for three folders above the test binary's directory.
            dm.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../samples", file));
            return (DB)dm.T;
        }

        public static string[] Texts(DrawClass draw, int page, string name, string jyoken = null)
        {
            // Items whose IsPrint is false are left out, so a hidden field gives an empty array
            // while one printed blank gives "". A null jyoken keeps every 個別判定要素.
            return draw.EditPage(page).Where(o => o.FieldName.ToString() == name && o.IsPrint
                && (jyoken == null || o.Jyoken.個別判定要素 == jyoken)).Select(o => o.PrintText).ToArray();
        }
    }

    public class HhzPrintTests
    {
        [Fact]
        public void Hhz0knGathersEachFlaggedFormPerCompanyInC10Order()
        {
            DB db = SozokuData.Sample();
            DataRow company1 = db.Tables["HHZ0KN1"].Select("C1=1")[0];
            // Clearing C22 drops HHZ012 from company 1, and C10 3 puts company 1 after company 2,
            // so the second run of IDs lacks HHZ012.
            company1["C22"] = 0;
            company1["C10"] = 3;
            SozokuPrintClass print = new PrintSozoku(db, new MessageManager()).CreatePrintClass("HHZ0KN");
            string[] ids = print.DrawClasses.Cast<DrawClass>().Select(d => d.ID).ToArray();
            string[] all = { "HHZ010", "HHZ012", "HHZ020", "HHZ030", "HHZ040", "HHZ050", "HHZ060", "HHZ070", "HHZ080" };
            Assert.Equal(all.Concat(all.Where(id => id != "HHZ012")), ids);
            // The 17 draw classes span 18 pages, so one of them takes two.
            Assert.Equal(18, print.PageCount);
            int pageNo;
            // Page 0 is company 2's HHZ010, which now comes first.
            Assert.Equal("有限会社ハンド工業", SozokuData.Texts(print.FindPage(0, out pageNo), 1, "HHZ010_D_1_C2")[0]);
        }

        [Fact]
        public void Hhz020LoadsTheOlderLayoutBeforeTheDateUnderItsOwnId()
        {
            DataManager dm = new DataManager(SozokuData.Sample());
            for (int c = 1; c <= 2; c++)
            {
                // Company 1, valued before the date, gets the older layout yet keeps the ID
                // HHZ020. The two layouts differ in their edition text and in a full-width or
                // half-width percent sign.
                PrintHHZ020 print = new PrintHHZ020("HHZ020", dm);
                print.SetSelectedItems("C1=", c);
                DrawClass draw = (DrawClass)print.DrawClasses[0];
                Assert.Equal("HHZ020", draw.ID);
                Assert.Equal(c == 1 ? "平成25年5月26日以前用" : "平成25年5月27日以降用", SozokuData.Texts(draw, 1, "PRINT_EDITION")[0]);
                Assert.Equal(c == 1 ? "50％で判断" : "50%で判断", SozokuData.Texts(draw, 1, "HHZ020_D_1_C1219")[0]);
            }
        }

        [Fact]
        public void AfterAndBeforeVariantsFollowTheValuationDate()
        {
            DataManager dm = new DataManager(SozokuData.Sample());
            for (int c = 1; c <= 2; c++)
            {
                PrintHHZ030 print = new PrintHHZ030("HHZ030", dm);
                print.SetSelectedItems("C1=", c);
                DrawClass draw = (DrawClass)print.DrawClasses[0];
                // Exactly one edition text prints: the AFTER one for company 2 and the BEFORE one
                // for company 1.
                Assert.Equal(c == 2 ? 1 : 0, SozokuData.Texts(draw, 1, "PRINT_EDITION", "AFTER").Length);
                Assert.Equal(c == 1 ? 1 : 0, SozokuData.Texts(draw, 1, "PRINT_EDITION", "BEFORE").Length);
            }
        }

        [Fact]
        public void AmountsSplitIntoWholeAndSenParts()
        {
            DB db = SozokuData.Sample();
            db.Tables["HHZ0301"].Select("C1=1")[0]["C302"] = -1234.56m;
            PrintHHZ030 print = new PrintHHZ030("HHZ030", new DataManager(db));
            print.SetSelectedItems("C1=", 1);
            DrawClass draw = (DrawClass)print.DrawClasses[0];
            // -1234.56 splits into the whole part, printed with △ for the minus sign and a
            // thousands comma, and the sen part 56.
            Assert.Equal(new[] { "△1,234" }, SozokuData.Texts(draw, 1, "HHZ030_D_1_C302", "整数部"));
            Assert.Equal(new[] { "56" }, SozokuData.Texts(draw, 1, "HHZ030_D_1_C302", "小数部"));
        }

        [Fact]
        public void Hhz040AndHhz070BlankTheirUnlistedZeros()
        {
            DB db = SozokuData.Sample();
            db.Tables["HHZ0201"].Select("C1=1")[0]["C302"] = 0m;
            DataManager dm = new DataManager(db);
            SozokuPrintClass p040 = new PrintHHZ040("HHZ040", dm);
            SozokuPrintClass p070 = new PrintHHZ070("HHZ070", dm);
            SozokuPrintClass p020 = new PrintHHZ020("HHZ020", dm);
            foreach (SozokuPrintClass p in new[] { p040, p070, p020 })
                p.SetSelectedItems("C1=", 1);
            // Both whole parts print as "" rather than "0".
            Assert.Equal(new[] { "" }, SozokuData.Texts((DrawClass)p040.DrawClasses[0], 1, "HHZ040_D_1_C701", "整数部"));
            Assert.Equal(new[] { "" }, SozokuData.Texts((DrawClass)p070.DrawClasses[0], 1, "HHZ070_D_1_C201", "整数部"));
            // HHZ020 answers false for C302 while C301 is zero, so its zero prints.
            Assert.Equal(new[] { "0" }, SozokuData.Texts((DrawClass)p020.DrawClasses[0], 1, "HHZ020_D_1_C302"));
        }

        [Fact]
        public void Hhz050CarriesTheTotalOfTheOverflowToPageTwo()
        {
            PrintHHZ050_1 print = new PrintHHZ050_1("HHZ050", new DataManager(SozokuData.Sample()));
            print.SetSelectedItems("C1=", 1);
            DrawClass draw = (DrawClass)print.DrawClasses[0];
            // The 25 rows need two pages.
            Assert.Equal(2, draw.PageCount);
            // The carried total prints only on page 2.
            Assert.Empty(SozokuData.Texts(draw, 1, "PRINT_C102"));
            // Rows 18 to 24 (0-based) move on: 1,000,000 x (19 + ... + 25) + 7.
            Assert.Equal(new[] { "154,000,007" }, SozokuData.Texts(draw, 2, "PRINT_C102"));
            // The nineteenth line of page 1 holds the carry label instead of a row, and page 2
            // starts with the row after it.
            Assert.Equal("次　葉　合　計", SozokuData.Texts(draw, 1, "HHZ050_D_2_C101")[18]);
            Assert.Equal("資産 19", SozokuData.Texts(draw, 2, "HHZ050_D_2_C101")[0]);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sozok25;
using Hand.Fendevio.Sozok25.Print;
using Xunit;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;

namespace Hand.Fendevio.Tests
{
    /// <summary>Return data for the print tests: company 1 valued before 2013-05-27, company 2 after.</summary>
    public static class SozokuData
    {
        public static DataRow Add(DB db, string table, params object[] columnValues)
        {
            DataRow row = db.Tables[table].NewRow();
            for (int i = 0; i < columnValues.Length; i += 2)
                row[(string)columnValues[i]] = columnValues[i + 1];
            db.Tables[table].Rows.Add(row);
            return row;
        }

        public static DB TwoCompanies(int assetsOfCompany1 = 3)
        {
            DB db = new DB();
            for (int c = 1; c <= 2; c++)
            {
                DataRow kn = Add(db, "HHZ0KN1", "C1", c, "C10", 3 - c);
                for (int k = 21; k <= 29; k++)
                    kn["C" + k] = 1;
                Add(db, "HHZ0101", "C1", c, "C2", "会社" + c, "C10", c, "C11", c == 1 ? new DateTime(2013, 5, 26) : new DateTime(2013, 5, 27));
                Add(db, "HHZ0121", "C1", c, "VIEWIDX", c, "C401", "大会社");
                foreach (string table in new[] { "HHZ0201", "HHZ0301", "HHZ0401", "HHZ0501", "HHZ0601", "HHZ0701", "HHZ0801" })
                    Add(db, table, "C1", c, "VIEWIDX", c);
                int assets = c == 1 ? assetsOfCompany1 : 2;
                for (int i = 1; i <= assets; i++)
                    Add(db, "HHZ0502", "C1", c, "C3", i, "C101", "資産" + i, "C102", 100m * i, "C103", 10m * i);
            }
            return db;
        }

        public static string[] Texts(DrawClass draw, int page, string name, string jyoken = null)
        {
            return draw.EditPage(page).Where(o => o.FieldName.ToString() == name && o.IsPrint
                && (jyoken == null || o.Jyoken.個別判定要素 == jyoken)).Select(o => o.PrintText).ToArray();
        }
    }

    public class HhzPrintTests
    {
        [Fact]
        public void Hhz0knGathersEachFlaggedFormPerCompanyInC10Order()
        {
            DB db = SozokuData.TwoCompanies();
            db.Tables["HHZ0KN1"].Select("C1=1")[0]["C22"] = 0;
            SozokuPrintClass print = new PrintSozoku(db, new MessageManager()).CreatePrintClass("HHZ0KN");
            string[] ids = print.DrawClasses.Cast<DrawClass>().Select(d => d.ID).ToArray();
            string[] all = { "HHZ010", "HHZ012", "HHZ020", "HHZ030", "HHZ040", "HHZ050", "HHZ060", "HHZ070", "HHZ080" };
            Assert.Equal(all.Concat(all.Where(id => id != "HHZ012")), ids);
            Assert.Equal(17, print.PageCount);
            int pageNo;
            Assert.Equal("会社2", SozokuData.Texts(print.FindPage(0, out pageNo), 1, "HHZ010_D_1_C2")[0]);
        }

        [Fact]
        public void Hhz020LoadsTheOlderLayoutBeforeTheDateUnderItsOwnId()
        {
            DB db = SozokuData.TwoCompanies();
            foreach (DataRow row in db.Tables["HHZ0201"].Rows)
                row["C1219"] = "50%で判断";
            DataManager dm = new DataManager(db);
            for (int c = 1; c <= 2; c++)
            {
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
            DataManager dm = new DataManager(SozokuData.TwoCompanies());
            for (int c = 1; c <= 2; c++)
            {
                PrintHHZ030 print = new PrintHHZ030("HHZ030", dm);
                print.SetSelectedItems("C1=", c);
                DrawClass draw = (DrawClass)print.DrawClasses[0];
                Assert.Equal(c == 2 ? 1 : 0, SozokuData.Texts(draw, 1, "PRINT_EDITION", "AFTER").Length);
                Assert.Equal(c == 1 ? 1 : 0, SozokuData.Texts(draw, 1, "PRINT_EDITION", "BEFORE").Length);
            }
        }

        [Fact]
        public void AmountsSplitIntoWholeAndSenParts()
        {
            DB db = SozokuData.TwoCompanies();
            db.Tables["HHZ0301"].Select("C1=1")[0]["C302"] = -1234.56m;
            PrintHHZ030 print = new PrintHHZ030("HHZ030", new DataManager(db));
            print.SetSelectedItems("C1=", 1);
            DrawClass draw = (DrawClass)print.DrawClasses[0];
            Assert.Equal(new[] { "△1,234" }, SozokuData.Texts(draw, 1, "HHZ030_D_1_C302", "整数部"));
            Assert.Equal(new[] { "56" }, SozokuData.Texts(draw, 1, "HHZ030_D_1_C302", "小数部"));
        }

        [Fact]
        public void Hhz040AndHhz070BlankTheirUnlistedZeros()
        {
            DataManager dm = new DataManager(SozokuData.TwoCompanies());
            SozokuPrintClass p040 = new PrintHHZ040("HHZ040", dm);
            SozokuPrintClass p070 = new PrintHHZ070("HHZ070", dm);
            SozokuPrintClass p020 = new PrintHHZ020("HHZ020", dm);
            foreach (SozokuPrintClass p in new[] { p040, p070, p020 })
                p.SetSelectedItems("C1=", 2);
            Assert.Equal(new[] { "" }, SozokuData.Texts((DrawClass)p040.DrawClasses[0], 1, "HHZ040_D_1_C701", "整数部"));
            Assert.Equal(new[] { "" }, SozokuData.Texts((DrawClass)p070.DrawClasses[0], 1, "HHZ070_D_1_C201", "整数部"));
            // HHZ020 answers false for an unlisted field, so its zero prints.
            Assert.Equal(new[] { "0" }, SozokuData.Texts((DrawClass)p020.DrawClasses[0], 1, "HHZ020_D_1_C102"));
        }

        [Fact]
        public void Hhz050CarriesTheTotalOfTheOverflowToPageTwo()
        {
            PrintHHZ050_1 print = new PrintHHZ050_1("HHZ050", new DataManager(SozokuData.TwoCompanies(22)));
            print.SetSelectedItems("C1=", 1);
            DrawClass draw = (DrawClass)print.DrawClasses[0];
            Assert.Equal(2, draw.PageCount);
            Assert.Empty(SozokuData.Texts(draw, 1, "PRINT_C102"));
            // Rows 18 to 21 (0-based) move on: 100 x (19 + 20 + 21 + 22).
            Assert.Equal(new[] { "8,200" }, SozokuData.Texts(draw, 2, "PRINT_C102"));
            Assert.Equal("次　葉　合　計", SozokuData.Texts(draw, 1, "HHZ050_D_2_C101")[18]);
            Assert.Equal("資産19", SozokuData.Texts(draw, 2, "HHZ050_D_2_C101")[0]);
        }

        [Fact]
        public void CommonRulesOnBothSidesOfTheirLimits()
        {
            Assert.Equal("50", PrintSozokuCommonCls.GetSenStrFromKingaku(1234.5m));
            Assert.Equal("07", PrintSozokuCommonCls.GetSenStrFromKingaku(-3.07m));
            DB db = SozokuData.TwoCompanies();
            DB.HHZ0101Row before = (DB.HHZ0101Row)db.Tables["HHZ0101"].Select("C1=1")[0];
            Assert.False(PrintSozokuCommonCls.IsHHZFormat_AfterH250527(before));
            DataManager dm = new DataManager(db);
            Assert.True(PrintSozokuCommonCls.IsHHZFormat_AfterH250527(dm, 2));
            Assert.False(PrintSozokuCommonCls.IsHHZFormat_AfterH250527(dm, 9));

            DataRow[] rows = db.Tables["HHZ0502"].Select("C1=1", "C3");
            DataRow blank = SozokuData.Add(db, "HHZ0502", "C1", 1, "C3", 9);
            DataRow[] withBlank = rows.Concat(new[] { blank }).ToArray();
            Assert.Equal(3, PrintSozokuCommonCls.TrimEmptyRow(ref withBlank, db.Tables["HHZ0502"], new[] { "C1", "C3" }));
            Assert.Equal(rows, withBlank);
            blank["C103"] = 1m;
            withBlank = rows.Concat(new[] { blank }).ToArray();
            Assert.Equal(4, PrintSozokuCommonCls.TrimEmptyRow(ref withBlank, db.Tables["HHZ0502"], new[] { "C1", "C3" }));
        }
    }
}

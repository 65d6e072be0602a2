/*
 * Combines several report pages into one print job. Rows of table HHZ0KN1 are picked by a filter
 * built from the caller's column/value pairs. For each row, every flag column C21 to C29 that
 * equals 1 adds a sub-print class loaded with that row's C1, and its DrawClasses are appended to
 * this object's drawClasses. Output follows the rows sorted by C10, then the flag order within
 * each row.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Sozok25.Print;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;
using System.Collections.Generic;
using System.Linq;

namespace Hand.Fendevio.Sozok25
{
    class PrintHHZ0KN : SozokuPrintClass
    {
        public PrintHHZ0KN(string id_, DataManager dm_)
            : base(id_, dm_)
        {
        }

        /// <summary>
        /// Each column name must carry its own comparison operator, since the value is appended
        /// straight after it; the two lists are paired by index.
        /// </summary>
        public override void SetSelectedItems(List<string> columnNameList_, List<int> valueList_)
        {
            string where = "";
            if (columnNameList_ != null && valueList_ != null)
            {
                for (int i = 0; i < columnNameList_.Count; i++)
                {
                    // Pairs are joined with OR, so a row matching any one pair is picked; for
                    // names ["C1=", "C1="] and values [5, 7] the filter becomes "C1=5 OR C1=7".
                    if (where != string.Empty)
                        where += " OR ";
                    where += columnNameList_[i] + valueList_[i].ToString();
                }
            }
            // When either list is null or empty the filter stays empty, which DataTable.Select
            // treats as no filter, so every row is taken, sorted by C10.
            var rows = (DB.HHZ0KN1Row[])this.DataManager.T.Tables["HHZ0KN1"].Select(where, "C10");
            SozokuPrintClass spc = null;

            foreach (DB.HHZ0KN1Row row in rows)
            {
                // Flags are tested independently, so one row can add several sub-prints; each
                // sub-print is filtered by this row's C1 alone.
                if (row.C21 == 1)
                {
                    spc = new PrintHHZ010("HHZ010", DataManager);
                    spc.SetSelectedItems("C1=", row.C1);
                    this.drawClasses.AddRange(spc.DrawClasses);
                }
                if (row.C22 == 1)
                {
                    spc = new PrintHHZ012("HHZ012", DataManager);
                    spc.SetSelectedItems("C1=", row.C1);
                    this.drawClasses.AddRange(spc.DrawClasses);
                }
                if (row.C23 == 1)
                {
                    spc = new PrintHHZ020("HHZ020", DataManager);
                    spc.SetSelectedItems("C1=", row.C1);
                    this.drawClasses.AddRange(spc.DrawClasses);
                }
                if (row.C24 == 1)
                {
                    spc = new PrintHHZ030("HHZ030", DataManager);
                    spc.SetSelectedItems("C1=", row.C1);
                    this.drawClasses.AddRange(spc.DrawClasses);
                }
                if (row.C25 == 1)
                {
                    spc = new PrintHHZ040("HHZ040", DataManager);
                    spc.SetSelectedItems("C1=", row.C1);
                    this.drawClasses.AddRange(spc.DrawClasses);
                }
                if (row.C26 == 1)
                {
                    spc = new PrintHHZ050_1("HHZ050", DataManager);
                    spc.SetSelectedItems("C1=", row.C1);
                    this.drawClasses.AddRange(spc.DrawClasses);
                }
                if (row.C27 == 1)
                {
                    spc = new PrintHHZ060("HHZ060", DataManager);
                    spc.SetSelectedItems("C1=", row.C1);
                    this.drawClasses.AddRange(spc.DrawClasses);
                }
                if (row.C28 == 1)
                {
                    spc = new PrintHHZ070("HHZ070", DataManager);
                    spc.SetSelectedItems("C1=", row.C1);
                    this.drawClasses.AddRange(spc.DrawClasses);
                }
                if (row.C29 == 1)
                {
                    spc = new PrintHHZ080("HHZ080", DataManager);
                    spc.SetSelectedItems("C1=", row.C1);
                    this.drawClasses.AddRange(spc.DrawClasses);
                }
            }
        }
    }
}

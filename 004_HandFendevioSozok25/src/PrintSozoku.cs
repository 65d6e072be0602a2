/*
 * Turns a form ID into a print job over one DataManager built from the given DataSet, then
 * previews or prints it. CreatePrintClass picks the form's class, selects its rows in a way that
 * depends on the form, and copies IsTest to each draw class. Preview and Print then run
 * RequirePages before any output, so a job without pages fails with an exception.
 */
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sozok25.Print;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;

namespace Hand.Fendevio.Sozok25
{
    /// <summary>
    /// Prints or previews a form by its ID, with every record of the data.
    /// </summary>
    public class PrintSozoku
    {
        /// <summary>
        /// Wraps the DataSet given to the constructor; every job this instance creates reads its
        /// tables through it.
        /// </summary>
        private DataManager dataManager;

        /// <summary>
        /// The test pattern instead of the data.
        /// </summary>
        public bool IsTest;

        public PrintSozoku(DataSet dataSet_, MessageManager messageMan_)
        {
            this.dataManager = new DataManager(dataSet_);
        }

        /// <summary>
        /// The job of form id_ with its records selected.
        /// </summary>
        public SozokuPrintClass CreatePrintClass(string id_)
        {
            SozokuPrintClass print;
            // Unknown IDs throw instead of returning null, so callers always get a job for the IDs
            // listed here.
            switch (id_)
            {
                case "HHZ0KN":
                    print = new PrintHHZ0KN(id_, dataManager);
                    break;
                case "KSA020":
                    print = new PrintKSA020(id_, dataManager);
                    break;
                case "KSA030":
                    print = new PrintKSA030(id_, dataManager);
                    break;
                case "KZTPS1":
                    print = new PrintKZTPS1(id_, dataManager);
                    break;
                case "KZTPS2":
                    print = new PrintKZTPS2(id_, dataManager);
                    break;
                case "KZTPZ1":
                    print = new PrintKZTPZ1(id_, dataManager);
                    break;
                case "KZTPZ2":
                    print = new PrintKZTPZ2(id_, dataManager);
                    break;
                case "KZYUZO":
                    print = new PrintKZYUZO(id_, dataManager);
                    break;
                case "HEIGYO":
                    print = new PrintHEIGYO(id_, dataManager);
                    break;
                case "KZDIRS":
                    print = new PrintKZDIRS(id_, dataManager);
                    break;
                case "KZDIRZ":
                    print = new PrintKZDIRZ(id_, dataManager);
                    break;
                case "KZDIS2":
                    print = new PrintKZDIS2(id_, dataManager);
                    break;
                case "KZDIZ2":
                    print = new PrintKZDIZ2(id_, dataManager);
                    break;
                case "DATLST":
                    print = new PrintDATLST(id_, dataManager);
                    break;
                default:
                    throw new LambdaException("帳票 " + id_ + " は印刷できません", null);
            }

            // The row selection runs after construction because it calls the virtual
            // SetSelectedItems, which a form class may override.
            switch (id_)
            {
                case "KSA020":
                case "KSA030":
                    // Every heir: C2 of each KZYUZO1 row.
                    List<string> columns = new List<string>();
                    List<int> values = new List<int>();
                    // One "C2=" term per KZYUZO1 row, in C1 order: rows with C2 values 2 and 5
                    // give "C2=2 OR C2=5" in the base class. With no KZYUZO1 rows both lists are
                    // empty, the condition is "", and the base class then selects every row.
                    foreach (DB.KZYUZO1Row row in dataManager.T.Tables["KZYUZO1"].Select(string.Empty, "C1"))
                    {
                        columns.Add("C2=");
                        values.Add(row.C2);
                    }
                    print.SetSelectedItems(columns, values);
                    // Checked after the selection, so the empty draw class is added only when the
                    // job has no draw classes at this point.
                    if (id_ == "KSA020" && print.DrawClasses.Count == 0)
                        ((PrintKSA020)print).CreateEmptyDrawClass();
                    break;
                case "HHZ0KN":
                case "KZTPS1":
                case "KZTPS2":
                case "KZTPZ1":
                case "KZTPZ2":
                    // In the base class, null lists give an empty condition, which selects every
                    // row.
                    print.SetSelectedItems(null, null);
                    break;
                default:
                    print.SetSelectedItems();
                    break;
            }

            // IsTest is copied at creation, so it must be set before this call; changing it later
            // does not reach a job already made.
            foreach (DrawClass drawClass in print.DrawClasses)
                drawClass.IsTest = IsTest;
            return print;
        }

        public void Preview(string id_)
        {
            SozokuPrintClass print = CreatePrintClass(id_);
            RequirePages(print, id_);
            print.Preview();
        }

        public void Print(string id_)
        {
            SozokuPrintClass print = CreatePrintClass(id_);
            RequirePages(print, id_);
            print.Print();
        }

        /// <summary>
        /// Throws when form id_ has no page to print.
        /// </summary>
        private void RequirePages(SozokuPrintClass print_, string id_)
        {
            // Runs before Preview or Print, so a job with no pages is reported with a
            // LambdaException instead of being output.
            if (print_.PageCount == 0)
                throw new LambdaException("帳票 " + id_ + " に印刷するページがありません。", null);
        }
    }
}

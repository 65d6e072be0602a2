/*
 * Builds the data for a form of up to two pages from four tables: HHZ0501 detail rows, two lists
 * (HHZ0502 and HHZ0503) and the single HHZ0101 parent row. SetSelectedItems selects the rows into
 * four fixed slots of the draw class's DataRows. When either list has more lines than fit on page
 * one, it adds a subtotal row into that list at index ROWNUM_PERPAGE - 1 and sets the page count
 * to two. The nested draw class then reads those same slots to print the subtotal on page two, to
 * pick the layout variant, and to answer zero checks for the C102/C103 pairs.
 */
using System;
using System.Collections.Generic;
using Hand.Fendevio.Lambda;
using DB=Hand.Fendevio.Sozok25.Com.APP.DB;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sozok25.Print;

namespace Hand.Fendevio.Sozok25
{
    class PrintHHZ050_1 : SozokuPrintClass
    {
        /// <summary>
        /// Number of list lines that fit on page one. The draw class also uses this value to find
        /// the inserted subtotal row at index ROWNUM_PERPAGE - 1, so both sides must agree on it.
        /// It is a public static field that is not readonly, so changing it affects every instance.
        /// </summary>
        public static int ROWNUM_PERPAGE = 19;

        /// <summary>
        /// Copies of the HHZ0502 and HHZ0503 tables that keep only their columns. They serve as
        /// factories for subtotal rows through NewRow, so those rows fit the real tables' schema
        /// without being added to them.
        /// </summary>
        private System.Data.DataTable m_dtHHZ0502 = null;
        private System.Data.DataTable m_dtHHZ0503 = null;

        public PrintHHZ050_1(string id_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new HeirPagesDraw("HHZ050", "SozokPrn25.dll", dm_));
            DBID = "HHZ0501";
            SortCol = "VIEWIDX";
        }

        /// <summary>
        /// Clears only the copies; the source tables in DataManager keep their rows. Any exception
        /// is swallowed, so a missing table leaves the fields unchanged, which is null on the first
        /// call, and the later NewRow call would then fail.
        /// </summary>
        protected override void MakeDataTable()
        {
            try
            {
                this.m_dtHHZ0502 = this.DataManager.T.Tables["HHZ0502"].Copy();
                this.m_dtHHZ0502.Rows.Clear();
                this.m_dtHHZ0503 = this.DataManager.T.Tables["HHZ0503"].Copy();
                this.m_dtHHZ0503.Rows.Clear();
            }
            catch { }
        }

        public override void SetSelectedItems(string columnName_, int value_)
        {
            // Rebuilt on every call so the subtotal rows are always made from the current schema.
            MakeDataTable();
            // The filter is plain concatenation, so columnName_ must already end with its
            // operator: for example "C1=" and 5 give "C1=5".
            string where = columnName_ + value_.ToString();
            var drawClass = (SozokuDrawClass)drawClasses[0];
            // Slot layout the draw class relies on: 0 holds HHZ0501, 1 holds HHZ0502, 2 holds
            // HHZ0503, and 3 holds HHZ0101 sorted by C10.
            drawClass.DataRows = new System.Data.DataRow[4][];
            drawClass.DataRows[0] = base.DataManager.T.Tables["HHZ0501"].Select(where, "VIEWIDX");
            drawClass.DataRows[3] = base.DataManager.T.Tables["HHZ0101"].Select(where, "C10");
            System.Data.DataRow[] rows502 = base.DataManager.T.Tables["HHZ0502"].Select(where, "C3") as DB.HHZ0502Row[];
            System.Data.DataRow[] rows503 = base.DataManager.T.Tables["HHZ0503"].Select(where, "C3") as DB.HHZ0503Row[];
            // The counts returned here, not the raw Select lengths, drive the paging and the
            // subtotal loops below.
            int rowCount1 = PrintSozokuCommonCls.TrimEmptyRow(ref rows502, base.DataManager.T.Tables["HHZ0502"], new string[] { "C1", "C3" }); // 前ページへの空白列は除去する
            int rowCount2 = PrintSozokuCommonCls.TrimEmptyRow(ref rows503, base.DataManager.T.Tables["HHZ0503"], new string[] { "C1", "C3" }); // 前ページへの空白列は除去する
            // Despite its name, this is the larger of the two line counts, compared against the
            // per-page limit.
            int pageCount = Math.Max(rowCount1, rowCount2);
            // 最大行数を超えたら次のページを作る
            if (pageCount > PrintHHZ050_1.ROWNUM_PERPAGE)
            {
                // Events are switched off while subtotal rows are created. The finally block
                // restores the saved setting even if building the rows throws.
                bool isInvokedEvent = DataManager.InvokeEvent;
                try
                {
                    DataManager.InvokeEvent = false;
                    decimal totalc102 = 0;
                    decimal totalc103 = 0;
                    System.Data.DataRow sumrow502 = null;
                    System.Data.DataRow sumrow503 = null;
                    if (rowCount1 > ROWNUM_PERPAGE)
                    {
                        // Sums every line from index ROWNUM_PERPAGE - 1 to the end. With 25 lines,
                        // indices 18 to 24 (7 lines) are summed; these are the lines pushed off
                        // page one by the subtotal line.
                        for (int i = ROWNUM_PERPAGE - 1; i < rowCount1; i++)
                        {
                            totalc102 += ((DB.HHZ0502Row)rows502[i]).C102;
                            totalc103 += ((DB.HHZ0502Row)rows502[i]).C103;
                        }
                        sumrow502 = m_dtHHZ0502.NewRow();
                        sumrow502["C101"] = "次　葉　合　計";
                        sumrow502["C102"] = totalc102;
                        sumrow502["C103"] = totalc103;
                    }
                    if (rowCount2 > ROWNUM_PERPAGE)
                    {
                        // The totals are shared with the HHZ0502 pass and must be reset before
                        // summing HHZ0503.
                        totalc102 = 0;
                        totalc103 = 0;
                        for (int i = ROWNUM_PERPAGE - 1; i < rowCount2; i++)
                        {
                            totalc102 += ((DB.HHZ0503Row)rows503[i]).C102;
                            totalc103 += ((DB.HHZ0503Row)rows503[i]).C103;
                        }
                        sumrow503 = m_dtHHZ0503.NewRow();
                        sumrow503["C101"] = "次　葉　合　計";
                        sumrow503["C102"] = totalc102;
                        sumrow503["C103"] = totalc103;
                    }
                    List<System.Data.DataRow> lstRows502 = new List<System.Data.DataRow>(rows502);
                    List<System.Data.DataRow> lstRows503 = new List<System.Data.DataRow>(rows503);
                    // ページ内全体の合計行が最後の行になるように挿入する
                    if (rowCount1 > ROWNUM_PERPAGE) { lstRows502.Insert(ROWNUM_PERPAGE - 1, sumrow502); }
                    if (rowCount2 > ROWNUM_PERPAGE) { lstRows503.Insert(ROWNUM_PERPAGE - 1, sumrow503); }

                    drawClass.DataRows[1] = lstRows502.ToArray(); // データをドローのデリゲートに設定
                    drawClass.DataRows[2] = lstRows503.ToArray(); // データをドローのデリゲートに設定
                    // Any overflow produces exactly two pages.
                    drawClass.MaxPageNo = 2;
                }
                finally
                {
                    DataManager.InvokeEvent = isInvokedEvent;
                }
            }
            else
            {
                drawClass.DataRows[1] = rows502; // データをドローのデリゲートに設定
                drawClass.DataRows[2] = rows503; // データをドローのデリゲートに設定
                // With no overflow there are no subtotal rows and only one page.
                drawClass.MaxPageNo = 1;
            }
        }

        class HeirPagesDraw : SozokuDrawClass
        {
            public HeirPagesDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += JyokenPrint;
                onJyokenZero += Zero;
            }

            /// <summary>
            /// Handles condition fields by setting outrec_.Text or outrec_.IsPrint. It reads the
            /// slots filled by SetSelectedItems, so it must run after that method.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                DB.HHZ0502Row hhz0502row = null;
                DB.HHZ0503Row hhz0503row = null;
                // Subtotal ("次葉") fields are hidden on page one. On later pages, PRINT_C102/C103
                // show the HHZ0502 subtotal and PRINT_C202/C203 show the HHZ0503 subtotal.
                if (outrec_.Jyoken.個別判定要素 == "次葉")
                {
                    if (CurPageNo == 1)
                    {
                        outrec_.IsPrint = false;
                    }
                    else
                    {
                        switch (outrec_.FieldName.ToString())
                        {
                            case "PRINT_C102":
                                // A list longer than ROWNUM_PERPAGE is read as having the subtotal
                                // row at index ROWNUM_PERPAGE - 1; otherwise the field is hidden.
                                if (DataRows[1].Length > PrintHHZ050_1.ROWNUM_PERPAGE)
                                {
                                    hhz0502row = (DB.HHZ0502Row)DataRows[1][PrintHHZ050_1.ROWNUM_PERPAGE - 1];
                                    // This format adds thousands separators and prints zero as
                                    // "0": for example, 1234567 becomes "1,234,567".
                                    outrec_.Text[0] = hhz0502row.C102.ToString("###,###,###,###,###,##0");
                                }
                                else
                                {
                                    outrec_.IsPrint = false;
                                }
                                break;
                            case "PRINT_C103":
                                if (DataRows[1].Length > PrintHHZ050_1.ROWNUM_PERPAGE)
                                {
                                    hhz0502row = (DB.HHZ0502Row)DataRows[1][PrintHHZ050_1.ROWNUM_PERPAGE - 1];
                                    outrec_.Text[0] = hhz0502row.C103.ToString("###,###,###,###,###,##0");
                                }
                                else
                                {
                                    outrec_.IsPrint = false;
                                }
                                break;
                            case "PRINT_C202":
                                if (DataRows[2].Length > PrintHHZ050_1.ROWNUM_PERPAGE)
                                {
                                    hhz0503row = (DB.HHZ0503Row)DataRows[2][PrintHHZ050_1.ROWNUM_PERPAGE - 1];
                                    outrec_.Text[0] = hhz0503row.C102.ToString("###,###,###,###,###,##0");
                                }
                                else
                                {
                                    outrec_.IsPrint = false;
                                }
                                break;
                            case "PRINT_C203":
                                if (DataRows[2].Length > PrintHHZ050_1.ROWNUM_PERPAGE)
                                {
                                    hhz0503row = (DB.HHZ0503Row)DataRows[2][PrintHHZ050_1.ROWNUM_PERPAGE - 1];
                                    outrec_.Text[0] = hhz0503row.C103.ToString("###,###,###,###,###,##0");
                                }
                                else
                                {
                                    outrec_.IsPrint = false;
                                }
                                break;
                        }
                    }
                }

                // Chooses between layout variants using the first HHZ0101 row in slot 3; the
                // method throws if that slot is empty. BEFORE is the exact negation of AFTER.
                if (outrec_.Jyoken.個別判定要素 == "AFTER")
                {
                    outrec_.IsPrint = PrintSozokuCommonCls.IsHHZFormat_AfterH250527((DB.HHZ0101Row)DataRows[3][0]);
                    return;
                }

                if (outrec_.Jyoken.個別判定要素 == "BEFORE")
                {
                    outrec_.IsPrint = PrintSozokuCommonCls.IsHHZFormat_AfterH250527((DB.HHZ0101Row)DataRows[3][0]) == false;
                    return;
                }
            }
            /// <summary>
            /// Handles zero checks by pairing columns on the same row: a C102 field returns true
            /// when that row's C103 is nonzero, and a C103 field returns true when C102 is nonzero.
            /// Every other field returns false. recno_ indexes slots 1 and 2, which include any
            /// inserted subtotal row.
            /// </summary>
            private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "HHZ050_D_2_C102":
                        if (((DB.HHZ0502Row)DataRows[1][recno_]).C103 != 0)
                        {
                            return true;
                        }
                        break;
                    case "HHZ050_D_2_C103":
                        if (((DB.HHZ0502Row)DataRows[1][recno_]).C102 != 0)
                        {
                            return true;
                        }
                        break;
                    case "HHZ050_D_3_C102":
                        if (((DB.HHZ0503Row)DataRows[2][recno_]).C103 != 0)
                        {
                            return true;
                        }
                        break;
                    case "HHZ050_D_3_C103":
                        if (((DB.HHZ0503Row)DataRows[2][recno_]).C102 != 0)
                        {
                            return true;
                        }
                        break;
                }
                return false;
            }
        }
    }
}

/*
 * Prints one HHZ0801 company-size row per record, with slots 1 to 3 filled from HHZ0101, HHZ0121
 * and HHZ0201 in that order. JyokenPrint only chooses between the AFTER and BEFORE layout variants
 * using the HHZ0101 parent row. The Zero handler decides per field from C120 in HHZ0201, from the
 * size label in HHZ0121.C401, from C101 and C102 of the main row, or from F1 of the matching
 * HHZ0501 row.
 */
using Hand.Fendevio.Lambda;
using DB=Hand.Fendevio.Sozok25.Com.APP.DB;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sozok25.Print;

namespace Hand.Fendevio.Sozok25
{
    class PrintHHZ080 : SozokuPrintClass
    {
        public PrintHHZ080(string id_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new CompanySizeDraw("HHZ080", "SozokPrn25.dll", dm_));
            DBID = "HHZ0801";
            SortCol = "VIEWIDX";
        }

        public override void SetSelectedItems(string columnName_, int value_)
        {
            base.SetSelectedItems(columnName_, value_);
            // The draw class reads slot 1 as HHZ0101, slot 2 as HHZ0121 and slot 3 as HHZ0201, so
            // these appends must stay in this order.
            SetSelectedItems_Append(columnName_, value_, "C10",    "HHZ0101", (SozokuDrawClass)drawClasses[0]);
            SetSelectedItems_Append(columnName_, value_, "VIEWIDX", "HHZ0121", (SozokuDrawClass)drawClasses[0]);
            SetSelectedItems_Append(columnName_, value_, "VIEWIDX", "HHZ0201", (SozokuDrawClass)drawClasses[0]);
        }

        class CompanySizeDraw : SozokuDrawClass
        {
            public CompanySizeDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += JyokenPrint;
                onJyokenZero += Zero;
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                DB.HHZ0801Row hhz0801row = (DB.HHZ0801Row)DataRows[0][recno_];

                // Only the layout variant is decided here; other condition fields keep their
                // default settings. The first HHZ0101 row must exist.
                if (outrec_.Jyoken.個別判定要素 == "AFTER")
                {
                    outrec_.IsPrint = PrintSozokuCommonCls.IsHHZFormat_AfterH250527((DB.HHZ0101Row)DataRows[1][0]);
                    return;
                }

                if (outrec_.Jyoken.個別判定要素 == "BEFORE")
                {
                    outrec_.IsPrint = PrintSozokuCommonCls.IsHHZFormat_AfterH250527((DB.HHZ0101Row)DataRows[1][0]) == false;
                    return;
                }
            }
            /// <summary>
            /// HHZ0121 and HHZ0201 are indexed by the same recno_ as the HHZ0801 rows, so all three
            /// selections must line up row by row. The method returns true only in the listed
            /// cases; the default and every unmet condition return false.
            /// </summary>
            private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                DB.HHZ0801Row row = (DB.HHZ0801Row)DataRows[0][recno_];
                DB.HHZ0121Row row0121 = (DB.HHZ0121Row)DataRows[2][recno_];
                DB.HHZ0201Row rowHHZ0201 = (DB.HHZ0201Row)DataRows[3][recno_];
                switch (fieldname_.ToString())
                {
                    case "HHZ080_D_1_C132":
                    case "HHZ080_D_1_C152":
                        if (row.C101 != 0)
                        {
                            return true;
                        }
                        break;
                    case "HHZ080_D_1_C201":
                    case "HHZ080_D_1_C202":
                    case "HHZ080_D_1_C203":
                    case "HHZ080_D_1_C210":
                        // A C120 value of 2 gives true for the C2x0 group. The size-label cases
                        // below all require C120 to be something other than 2.
                        if (rowHHZ0201.C120 == 2)
                        {
                            return true;
                        }
                        break;
                    case "HHZ080_D_1_C220":
                        // The size label in C401 is matched as an exact string.
                        if (rowHHZ0201.C120 != 2 && row0121.C401 == "大会社")
                        {
                            return true;
                        }
                        break;
                    case "HHZ080_D_1_C221":
                    case "HHZ080_D_1_C223":
                    case "HHZ080_D_1_C230":
                        if (rowHHZ0201.C120 != 2)
                        {
                            // Three mid-size labels count as a match. Each must match exactly,
                            // including its full-width parentheses.
                            if (row0121.C401 == "中会社（0.90）" ||
                                row0121.C401 == "中会社（0.75）" ||
                                row0121.C401 == "中会社（0.60）")
                            {
                                return true;
                            }
                        }
                        break;
                    case "HHZ080_D_1_C231":
                    case "HHZ080_D_1_C232":
                    case "HHZ080_D_1_C233":
                    case "HHZ080_D_1_C240":
                        // Only the exact small-size label gives true for this group.
                        if (rowHHZ0201.C120 != 2 && row0121.C401 == "小会社")
                        {
                            return true;
                        }
                        break;
                    case "HHZ080_D_1_C302":
                    case "HHZ080_D_1_C303":
                    case "HHZ080_D_1_C311":
                        // These fields follow C102 of the same row, in the same way that C132 and
                        // C152 follow C101.
                        if (row.C102 != 0)
                        {
                            return true;
                        }
                        break;
                    case "HHZ080_D_1_C401":
                        // Uses F1 of the first HHZ0501 row whose C1 equals this row's C1. With no
                        // matching row, the result is false.
                        DB.HHZ0501Row[] rowsHHZ0501 = (DB.HHZ0501Row[])DataManager.T.Tables["HHZ0501"].Select("C1=" + row.C1.ToString());
                        if (rowsHHZ0501.Length > 0 && rowsHHZ0501[0].F1 == true)
                        {
                            return true;
                        }
                        break;
                    default:
                        return false;
                }
                return false;
            }
        }
    }
}

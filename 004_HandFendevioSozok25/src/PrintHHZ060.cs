/*
 * Prints one HHZ0601 valuation row per record together with the HHZ0101 parent row and the
 * matching HHZ0201 row. SetSelectedItems lets the base class fill slot 0 and then appends HHZ0101
 * and HHZ0201, which fixes the slot numbers that the draw class reads. The draw class's
 * JyokenPrint splits amounts into integer and sub-unit parts, hides lines whose source value is
 * zero, and picks the layout variant. Its Zero handler decides per field, mostly from the category
 * string in HHZ0201.C800, with one lookup into HHZ0501 by C1.
 */
using System;
using Hand.Fendevio.Lambda;
using DB=Hand.Fendevio.Sozok25.Com.APP.DB;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sozok25.Print;

namespace Hand.Fendevio.Sozok25
{
    class PrintHHZ060 : SozokuPrintClass
    {
        public PrintHHZ060(string id_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new ShareValueDraw("HHZ060", "SozokPrn25.dll", dm_));
            DBID = "HHZ0601";
            SortCol = "VIEWIDX";
        }

        public override void SetSelectedItems(string columnName_, int value_)
        {
            // The draw class casts slot 0 to HHZ0601 rows, matching DBID, so this depends on the
            // base call filling slot 0.
            base.SetSelectedItems(columnName_, value_);
            // The draw class reads HHZ0101 from DataRows[1] and HHZ0201 from DataRows[2], so these
            // two calls must stay in this order.
            SetSelectedItems_Append(columnName_, value_, "C10",    "HHZ0101", (SozokuDrawClass)drawClasses[0]);
            SetSelectedItems_Append(columnName_, value_, "VIEWIDX", "HHZ0201", (SozokuDrawClass)drawClasses[0]);
        }

        class ShareValueDraw : SozokuDrawClass
        {
            public ShareValueDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += JyokenPrint;
                onJyokenZero += Zero;
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // The row is fetched before the switch, so recno_ must be valid for slot 0 for
                // every field, including those the switch ignores.
                DB.HHZ0601Row hhz0601row = (DB.HHZ0601Row)DataRows[0][recno_];
                switch (outrec_.FieldName.ToString())
                {
                    case "HHZ060_D_1_C302":
                        // For the sub-unit part, the text is rebuilt from the raw column value by
                        // GetSenStrFromKingaku, and the minus flag is cleared so no sign is drawn
                        // on that part. Empty text is left as it is in both branches.
                        if (outrec_.Text[0] != string.Empty && outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(hhz0601row.C302);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Text[0] != string.Empty && outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            // For the integer part, everything before the first "." is kept: for
                            // example, "1,234.50" becomes "1,234".
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    case "HHZ060_D_1_C602":
                        if (outrec_.Text[0] != string.Empty && outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(hhz0601row.C602);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Text[0] != string.Empty && outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    case "HHZ060_D_1_C701":
                        if (outrec_.Text[0] != string.Empty && outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(hhz0601row.C701);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Text[0] != string.Empty && outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    case "HHZ060_D_1_C702":
                        if (outrec_.Text[0] != string.Empty && outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(hhz0601row.C702);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Text[0] != string.Empty && outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    case "HHZ060_D_1_C710":
                        if (outrec_.Text[0] != string.Empty && outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(hhz0601row.C710);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Text[0] != string.Empty && outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    // The condition element names the column that controls this field: the line is
                    // hidden when that column (C411, C511 or C531) is zero. Any other element
                    // leaves IsPrint unchanged.
                    case "HHZ060_D_1_C421":
                        switch (outrec_.Jyoken.個別判定要素)
                        {
                            case "C411":
                                if (hhz0601row.C411 == 0)
                                {
                                    outrec_.IsPrint = false;
                                }
                                break;
                            case "C511":
                                if (hhz0601row.C511 == 0)
                                {
                                    outrec_.IsPrint = false;
                                }
                                break;
                            case "C531":
                                if (hhz0601row.C531 == 0)
                                {
                                    outrec_.IsPrint = false;
                                }
                                break;
                        }
                        break;
                    // Same rule as above, for C412 and C413.
                    case "HHZ060_D_1_C422":
                        if (outrec_.Jyoken.個別判定要素 == "C412")
                        {
                            if (hhz0601row.C412 == 0)
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        else if (outrec_.Jyoken.個別判定要素 == "C413")
                        {
                            if (hhz0601row.C413 == 0)
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        break;
                    // The PRINT_C7x0 fields are hidden when their matching column is zero.
                    case "PRINT_C710":
                        if (hhz0601row.C710 == 0)
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "PRINT_C720":
                        if (hhz0601row.C720 == 0)
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "PRINT_C730":
                        if (hhz0601row.C730 == 0)
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                    case "PRINT_C740":
                        if (hhz0601row.C740 == 0)
                        {
                            outrec_.IsPrint = false;
                        }
                        break;
                }

                // Runs after the field switch. It reads the first HHZ0101 row from slot 1 and
                // throws if that slot is empty. BEFORE prints exactly when AFTER does not.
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
            /// Handles zero checks, returning true only in the listed cases. The HHZ0201 row is
            /// taken from slot 2 at the same recno_, so HHZ0201 rows must line up by index with the
            /// HHZ0601 rows in slot 0.
            /// </summary>
            private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                DB.HHZ0601Row row = (DB.HHZ0601Row)DataRows[0][recno_];
                DB.HHZ0201Row rowHHZ0201 = (DB.HHZ0201Row)DataRows[2][recno_];
                switch (fieldname_.ToString())
                {
                    // Most cases compare the category string in C800 exactly; a category outside
                    // the listed ones gives false.
                    case "HHZ060_D_1_C101":
                        if (rowHHZ0201.C800 == "比準要素数１の会社" ||
                            rowHHZ0201.C800 == "株式保有特定会社")
                        {
                            return true;
                        }
                        break;
                    case "HHZ060_D_1_C102":
                        // Looks up HHZ0501 rows whose C1 matches this row's C1 and uses F1 of the
                        // first match. With no match, the result is false.
                        DB.HHZ0501Row[] rowsHHZ0501 = (DB.HHZ0501Row[])DataManager.T.Tables["HHZ0501"].Select("C1=" + row.C1.ToString());
                        if (rowsHHZ0501.Length > 0 && rowsHHZ0501[0].F1 == true)
                        {
                            return true;
                        }
                        break;
                    case "HHZ060_D_1_C201":
                    case "HHZ060_D_1_C202":
                    case "HHZ060_D_1_C203":
                    case "HHZ060_D_1_C210":
                        if (rowHHZ0201.C800 == "比準要素数１の会社")
                        {
                            return true;
                        }
                        break;
                    case "HHZ060_D_1_C220":
                        if (rowHHZ0201.C800 == "株式保有特定会社")
                        {
                            return true;
                        }
                        break;
                    case "HHZ060_D_1_C230":
                        if (rowHHZ0201.C800 == "土地保有特定会社")
                        {
                            return true;
                        }
                        break;
                    case "HHZ060_D_1_C240":
                        // Either of the two categories gives true for C240.
                        if (rowHHZ0201.C800 == "開業後３年未満の会社" ||
                            rowHHZ0201.C800 == "比準要素数０の会社")
                        {
                            return true;
                        }
                        break;
                    case "HHZ060_D_1_C250":
                        if (rowHHZ0201.C800 == "開業前又は休業中の会社")
                        {
                            return true;
                        }
                        break;
                    case "HHZ060_D_1_C310":
                        // C310 is tied to C302 of the same row, not to the category.
                        if (row.C302 != 0) { return true; }
                        break;
                    case "HHZ060_D_1_C501":
                    case "HHZ060_D_1_C503":
                    case "HHZ060_D_1_C521":
                    case "HHZ060_D_1_C523":
                    case "HHZ060_D_1_C541":
                    case "HHZ060_D_1_C660":
                        // True when either C210 or C310 of HHZ0101 is zero, except for the
                        // category 開業前又は休業中の会社. HHZ0101 holds the single parent row.
                        DB.HHZ0101Row rowHHZ0101 = (DB.HHZ0101Row)DataRows[1][0];
                        if (rowHHZ0101.C210 == 0 || rowHHZ0101.C310 == 0)
                        {
                            if (rowHHZ0201.C800 != "開業前又は休業中の会社")
                            {
                                return true;
                            }
                        }
                        break;
                }

                return false;
            }
        }
    }
}

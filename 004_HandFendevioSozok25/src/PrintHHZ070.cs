/*
 * Prints one HHZ0701 row per record, with the HHZ0101 parent row appended into slot 1. JyokenPrint
 * maps each amount field to its HHZ0701 column, then replaces the text with the sub-unit part or
 * cuts it to the integer part, and also handles the AFTER/BEFORE layout choice. The Zero handler
 * gates most listed fields on C501, C601 or C802 being nonzero; its default is true, so every
 * field not listed reports true.
 */
using System;
using Hand.Fendevio.Lambda;
using DB=Hand.Fendevio.Sozok25.Com.APP.DB;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sozok25.Print;

namespace Hand.Fendevio.Sozok25
{
    class PrintHHZ070 : SozokuPrintClass
    {
        public PrintHHZ070(string id_, Hand.Fendevio.Lambda.DataManager dm_) : base(id_, dm_)
        {
            drawClasses.Add(new DeductionDraw("HHZ070", "SozokPrn25.dll", dm_));
            DBID = "HHZ0701";
            SortCol = "VIEWIDX";
        }

        public override void SetSelectedItems(string columnName_, int value_)
        {
            base.SetSelectedItems(columnName_, value_);
            // The draw class reads the single HHZ0101 row from DataRows[1][0], which depends on
            // this append following the base call.
            SetSelectedItems_Append(columnName_, value_, "C10", "HHZ0101", (SozokuDrawClass)drawClasses[0]);
        }

        class DeductionDraw : SozokuDrawClass
        {
            public DeductionDraw(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += JyokenPrint;
                onJyokenZero += Zero;
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                DB.HHZ0701Row hhz0701row = (DB.HHZ0701Row)DataRows[0][recno_];
                decimal dec = 0;
                // Picks the source amount for the field. A field not listed keeps dec at 0, so a
                // "小数部" condition on such a field would print the sub-unit part of zero.
                switch (outrec_.FieldName.ToString())
                {
                    case "HHZ070_D_1_C201":
                        dec = hhz0701row.C201;
                        break;
                    case "HHZ070_D_1_C202":
                        dec = hhz0701row.C202;
                        break;
                    case "HHZ070_D_1_C203":
                        dec = hhz0701row.C203;
                        break;
                    case "HHZ070_D_1_C541":
                        dec = hhz0701row.C541;
                        break;
                    case "HHZ070_D_1_C551":
                        dec = hhz0701row.C551;
                        break;
                    case "HHZ070_D_1_C591":
                        dec = hhz0701row.C591;
                        break;
                    case "HHZ070_D_1_C641":
                        dec = hhz0701row.C641;
                        break;
                    case "HHZ070_D_1_C651":
                        dec = hhz0701row.C651;
                        break;
                    case "HHZ070_D_1_C691":
                        dec = hhz0701row.C691;
                        break;
                    case "HHZ070_D_1_C701":
                        dec = hhz0701row.C701;
                        break;
                    case "HHZ070_D_1_C802":
                        dec = hhz0701row.C802;
                        break;
                    case "HHZ070_D_1_C902":
                        dec = hhz0701row.C902;
                        break;
                }

                // For the sub-unit part, the text is rebuilt from the raw amount and the minus
                // sign is suppressed. If the text is empty, the method returns at once, which also
                // skips the AFTER/BEFORE checks below.
                if (outrec_.Jyoken.個別判定要素 == "小数部")
                {
                    if (outrec_.Text[0] == string.Empty)
                    {
                        return;
                    }
                    outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(dec);
                    outrec_.IsMinus = false;
                }
                else if (outrec_.Jyoken.個別判定要素 == "整数部")
                {
                    if (outrec_.Text[0] == string.Empty)
                    {
                        return;
                    }
                    // Keeps everything before the first ".": for example, "98,000.25" becomes
                    // "98,000".
                    outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                }

                // Uses the first HHZ0101 row in slot 1. BEFORE is the exact negation of AFTER.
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
            /// Handles zero checks. The listed fields return true only when their gate column holds
            /// a value; every other field returns true through the default branch.
            /// </summary>
            private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                DB.HHZ0701Row row = (DB.HHZ0701Row)DataRows[0][recno_];
                switch (fieldname_.ToString())
                {
                    case "HHZ070_D_1_C542":
                    case "HHZ070_D_1_C543":
                    case "HHZ070_D_1_C562":
                    case "HHZ070_D_1_C563":
                    case "HHZ070_D_1_C571":
                    case "HHZ070_D_1_C591":
                        // Fields in this group depend on C501 of the same row; a zero C501 gives
                        // false.
                        if (row.C501 != 0)
                        {
                            return true;
                        }
                        break;
                    case "HHZ070_D_1_C642":
                    case "HHZ070_D_1_C643":
                    case "HHZ070_D_1_C662":
                    case "HHZ070_D_1_C663":
                    case "HHZ070_D_1_C671":
                    case "HHZ070_D_1_C691":
                        // Same pattern as the C501 group, gated on C601.
                        if (row.C601 != 0)
                        {
                            return true;
                        }
                        break;
                    // C810 follows C802 of the same row.
                    case "HHZ070_D_1_C810":
                        if (row.C802 != 0)
                        {
                            return true;
                        }
                        break;
                    // These fields also require C42 of the single HHZ0101 row to be 1.
                    case "HHZ070_D_1_C541":
                    case "HHZ070_D_1_C561":
                        if (row.C501 != 0 && ((DB.HHZ0101Row)DataRows[1][0]).C42 == 1)
                        {
                            return true;
                        }
                        break;
                    case "HHZ070_D_1_C641":
                    case "HHZ070_D_1_C661":
                        if (row.C601 != 0 && ((DB.HHZ0101Row)DataRows[1][0]).C42 == 1)
                        {
                            return true;
                        }
                        break;
                    // Any field not named above is reported as true.
                    default:
                        return true;
                }
                return false;
            }
        }
    }
}

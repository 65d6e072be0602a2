/*
 * Prints the HHZ030 form from HHZ0301 rows sorted by VIEWIDX. The constructor adds the single draw
 * class. SetSelectedItems then attaches the parent HHZ0101 row and the HHZ0121 rows, which
 * DrawHHZ030 reads as DataRows[1] and DataRows[2]. While the form prints, JyokenPrint splits
 * amounts into integer and fractional pieces, hides lines whose source column is zero, and finally
 * applies the AFTER/BEFORE format condition. Zero decides per field whether it counts as zero,
 * using HHZ0301, HHZ0121, HHZ0101 or a lookup in HHZ0501.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sozok25.Print;
using Hand.Fendevio.Sozok25.Com;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;

namespace Hand.Fendevio.Sozok25
{
    /// <summary>
    /// Unlike PrintHHZ020, the draw class is fixed when the object is constructed, so
    /// drawClasses[0] already exists when SetSelectedItems passes it on.
    /// </summary>
    class PrintHHZ030 : SozokuPrintClass
    {
        
            
        //------------------
        // ■Constructor
        //------------------
        public PrintHHZ030(string id_, DataManager dm_):base(id_,dm_)
        {
            // ●帳票定義の作成
            this.drawClasses.Add(new DrawHHZ030("HHZ030", "SozokPrn25.dll", dm_));
            
            
            // ●検索の主テーブル名
            DBID = "HHZ0301";

            // ●ソートの項目(無い場合は先頭) 
            SortCol = "VIEWIDX";
            
        }


        //------------------
        // ■帳票の設定
        //------------------
        public override void SetSelectedItems(string columnName_, int value_)
        {
            // ●ベースのSetSelectedItemsを呼び出す
            base.SetSelectedItems(columnName_, value_);

            // ●父子関係が必要なテーブルはここで記述
            SetSelectedItems_Append(columnName_, value_, "C10", "HHZ0101", (SozokuDrawClass)this.drawClasses[0]);
            // The order of these calls fixes the DataRows indexes. HHZ0101 becomes DataRows[1],
            // and HHZ0121, matched by VIEWIDX, becomes DataRows[2]. Zero reads HHZ0121 at recno_.
            SetSelectedItems_Append(columnName_, value_, "VIEWIDX", "HHZ0121", (SozokuDrawClass)this.drawClasses[0]);

        }


        //=======================================
        // 帳票　HHZ030(株式及び出資2)
        //=======================================
        class DrawHHZ030 : SozokuDrawClass
        {
            //------------------
            // ■Constructor
            //------------------
            public DrawHHZ030(string id_, string printdll_, DataManager dm_): 
                base(id_, printdll_, dm_)
            {
                // イベントを追加
                onJudgeJyoken += new DrawClass.judgeJyoken(JyokenPrint);
                onJyokenZero += new DrawClass.JyokenZero(Zero);
            }

            #region イベント
            /// <summary>
            /// Runs for each output field of the HHZ0301 record at recno_. The field switch runs
            /// first and the AFTER/BEFORE check runs last. For a field whose 個別判定要素 is "AFTER" or
            /// "BEFORE", the format check therefore decides IsPrint whatever the switch set.
            /// </summary>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // 該当レコード
                DB.HHZ0301Row row1 = (DB.HHZ0301Row)DataRows[0][recno_];

                switch (outrec_.FieldName.ToString())
                {
                    case "HHZ030_D_1_C302":
                        // A blank text leaves the switch with break, not return, so the
                        // AFTER/BEFORE check below still runs. "小数部" replaces the text with
                        // GetSenStrFromKingaku of C302 and clears IsMinus. "整数部" keeps the text up
                        // to its first dot, so "980.25" becomes "980".
                        if (outrec_.Text[0] == string.Empty) break;
                        if (outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C302);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] =
                            outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    // The same split for C602. C701, C702 and C710 below repeat it, each with its
                    // own column.
                    case "HHZ030_D_1_C602":
                        if (outrec_.Text[0] == string.Empty) break;
                        if (outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C602);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] =
                            outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    case "HHZ030_D_1_C701":
                        if (outrec_.Text[0] == string.Empty) break;
                        if (outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C701);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] =
                            outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    case "HHZ030_D_1_C702":
                        if (outrec_.Text[0] == string.Empty) break;
                        if (outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C702);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] =
                            outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    case "HHZ030_D_1_C710":
                        if (outrec_.Text[0] == string.Empty) break;
                        if (outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C710);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] =
                            outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;

                    // １	○非上場株式については、比準要素数１の会社に該当するか否かの別及びその別に応じて記載した事項
                    case "HHZ030_D_1_C421":
                        // Each 個別判定要素 value names the column that governs that variant. The
                        // variant is hidden when that column is 0, and a value not listed leaves
                        // IsPrint as it was.
                        switch (outrec_.Jyoken.個別判定要素)
                        {
                            case "C411":
                                if (row1.C411 == 0) outrec_.IsPrint = false;
                                break;

                            case "C511":
                                if (row1.C511 == 0) outrec_.IsPrint = false;
                                break;

                            case "C531":
                                if (row1.C531 == 0) outrec_.IsPrint = false;
                                break;
                        }
                        break;

                    case "HHZ030_D_1_C422":
                        // The same rule applied to C412 and C413.
                        switch (outrec_.Jyoken.個別判定要素)
                        {
                            // HHZ0301 C412　非上場株式の１株当たりの配当金額
                            case "C412":
                                if (row1.C412 == 0) outrec_.IsPrint = false;
                                break;
                            // HHZ0301 C413　非上場株式の１株当たりの利益金額
                            case "C413":
                                if (row1.C413 == 0) outrec_.IsPrint = false;
                                break;
                        }
                        break;

                    // 額なし
                    case "PRINT_C710":
                        // Each PRINT_ field is hidden when its column is 0, so a zero amount
                        // prints no line.
                        if (row1.C710 == 0) outrec_.IsPrint = false;
                        break;
                    case "PRINT_C720":
                        if (row1.C720 == 0) outrec_.IsPrint = false;
                        break;
                    case "PRINT_C730":
                        if (row1.C730 == 0) outrec_.IsPrint = false;
                        break;
                    case "PRINT_C740":
                        if (row1.C740 == 0) outrec_.IsPrint = false;
                        break;

                    default:
                        break;
                }

                // 適用条件
                if (outrec_.Jyoken.個別判定要素 == "AFTER")
                {
                    // Runs after the switch and overwrites IsPrint. "AFTER" parts print only when
                    // IsHHZFormat_AfterH250527 holds for the parent HHZ0101 row, and "BEFORE"
                    // parts only when it does not.
                    outrec_.IsPrint = PrintSozokuCommonCls.IsHHZFormat_AfterH250527((DB.HHZ0101Row)DataRows[1][0]);
                }
                else if (outrec_.Jyoken.個別判定要素 == "BEFORE")
                {
                    outrec_.IsPrint = !PrintSozokuCommonCls.IsHHZFormat_AfterH250527((DB.HHZ0101Row)DataRows[1][0]);
                }
            }
 

            //ゼロ判定
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {

                // 該当行
                DB.HHZ0301Row row1 = (DB.HHZ0301Row)DataRows[0][recno_];
                DB.HHZ0121Row row2;
                DB.HHZ0101Row row3;
                DB.HHZ0501Row[] r;

                // Returns true when the field counts as zero for record recno_. Each related row
                // is read only inside the case that needs it, so an HHZ0121 row is fetched only
                // for the company-size cases.
                switch (fieldname_.ToString())
                {
                    //　本則　
                    case "HHZ030_D_1_C102":
                        // Looks up HHZ0501 with a filter string built from this row's C1. Only the
                        // first match is checked, and the field is zero when its F1 is true. With
                        // no match, the field is not zero.
                        r = (DB.HHZ0501Row[])DataManager.T.Tables["HHZ0501"].Select("C1=" + row1.C1);
                        if (r.Length > 0 && r[0].F1 == true) return true;
                        break;

                    // 類似業種比較方式
                    case "HHZ030_D_1_C210":
                        // C401 of the matching HHZ0121 row holds company-size text. C210 is zero
                        // only for "大会社".
                        row2 = (DB.HHZ0121Row)DataRows[2][recno_];
                        if ((string)row2.C401 == "大会社") return true;
                        break;

                    case "HHZ030_D_1_C211":
                    case "HHZ030_D_1_C213":
                    case "HHZ030_D_1_C220":
                        row2 = (DB.HHZ0121Row)DataRows[2][recno_];
                        // These fields are zero for the three 中会社 variants, such as "中会社（0.75）".
                        // Any other text, including "大会社", keeps them non-zero.
                        switch ((string)row2.C401)
                        {
                            case "中会社（0.90）":
                            case "中会社（0.75）":
                            case "中会社（0.60）":
                                return true;
                        }
                        break;

                    case "HHZ030_D_1_C221":
                    case "HHZ030_D_1_C222":
                    case "HHZ030_D_1_C223":
                    case "HHZ030_D_1_C230":
                        row2 = (DB.HHZ0121Row)DataRows[2][recno_];
                        // These fields are zero for "小会社" only.
                        if ((string)row2.C401 == "小会社") return true;
                        break;

                    // 純資産価額方式
                    case "HHZ030_D_1_C310":
                        // C310 is zero whenever C302 is non-zero.
                        if (row1.C302 != 0) return true;
                        break;

                    // 斟酌
                    case "HHZ030_D_1_C501":
                    case "HHZ030_D_1_C503":
                    case "HHZ030_D_1_C521":
                    case "HHZ030_D_1_C523":
                    case "HHZ030_D_1_C541":
                    case "HHZ030_D_1_C660":
                        // The single HHZ0101 row. The field is zero when either C210 or C310 is 0.
                        row3 = (DB.HHZ0101Row)DataRows[1][0];
                        if (row3.C210 == 0 || row3.C310 == 0) return true;
                        break;

                    default:
                        // Fields not listed are not zero. Listed fields whose test fails also
                        // reach the final false.
                        return false;
                }
                return false;
            }
            #endregion
        }
    }

}

/*
 * Prints the HHZ040 form from HHZ0401 rows sorted by VIEWIDX. The parent HHZ0101 row and the
 * HHZ0121 rows are appended after the base selection, and the draw class reads HHZ0101 at
 * DataRows[1]. JyokenPrint handles each field of one record in three passes: it splits twelve
 * amounts into integer and fractional pieces, hides C121/C122 variants whose column is zero, then
 * lets the AFTER/BEFORE condition override IsPrint. Zero decides per field whether it counts as
 * zero, mostly from sibling columns, the parent's C42 and a HHZ0201 lookup. Unlike the HHZ020 and
 * HHZ030 forms, fields it does not list count as zero.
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
    class PrintHHZ040 : SozokuPrintClass
    {
        
            
        //------------------
        // ■Constructor
        //------------------
        public PrintHHZ040(string id_, DataManager dm_):base(id_,dm_)
        {

            // ●帳票定義の作成
            this.drawClasses.Add(new DrawHHZ040("HHZ040", "SozokPrn25.dll", dm_));
            
            
            // ●検索の主テーブル名
            DBID = "HHZ0401";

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
            // HHZ0121 is appended after HHZ0101, which keeps HHZ0101 at DataRows[1] where
            // JyokenPrint and Zero read it.
            SetSelectedItems_Append(columnName_, value_, "VIEWIDX", "HHZ0121", (SozokuDrawClass)this.drawClasses[0]);

        }


        //=======================================
        // 帳票　HHZ040(株式及び出資3）
        //=======================================
        class DrawHHZ040 : SozokuDrawClass
        {
            //------------------
            // ■Constructor
            //------------------
            public DrawHHZ040(string id_, string printdll_, DataManager dm_): 
                base(id_, printdll_, dm_)
            {
                // イベントを追加
                onJudgeJyoken += new DrawClass.judgeJyoken(JyokenPrint);
                onJyokenZero += new DrawClass.JyokenZero(Zero);
            }

            #region イベント
            /// <summary>
            /// Runs for each output field of the HHZ0401 record at recno_.
            /// </summary>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // 該当レコード
                DB.HHZ0401Row row1 = (DB.HHZ0401Row)DataRows[0][recno_];

                // Fractional pass. A blank text returns before any change, which also skips the
                // AFTER/BEFORE check at the end. Listed fields get GetSenStrFromKingaku of their
                // own column. IsMinus is cleared for every non-blank "小数部" field, listed or not.
                if (outrec_.Jyoken.個別判定要素 == "小数部")
                {
                    if (outrec_.Text[0] == string.Empty) return;

                    switch (outrec_.FieldName.ToString())
                    {
                        case "HHZ040_D_1_C281": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C281); break;
                        case "HHZ040_D_1_C282": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C282); break;
                        case "HHZ040_D_1_C291": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C291); break;
                        case "HHZ040_D_1_C541": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C541); break;
                        case "HHZ040_D_1_C551": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C551); break;
                        case "HHZ040_D_1_C591": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C591); break;
                        case "HHZ040_D_1_C641": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C641); break;
                        case "HHZ040_D_1_C651": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C651); break;
                        case "HHZ040_D_1_C691": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C691); break;
                        case "HHZ040_D_1_C701": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C701); break;
                        case "HHZ040_D_1_C802": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C802); break;
                        case "HHZ040_D_1_C902": outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C902); break;
                    }
                    outrec_.IsMinus = false;
                }

                else if (outrec_.Jyoken.個別判定要素 == "整数部")
                {
                    // Integer pass for the same twelve fields: the text is cut before its first
                    // dot, so "1500.75" becomes "1500". A blank text returns early, as in the
                    // fractional pass.
                    if (outrec_.Text[0] == string.Empty) return;

                    switch (outrec_.FieldName.ToString())
                    {
                        case "HHZ040_D_1_C281":
                        case "HHZ040_D_1_C282":
                        case "HHZ040_D_1_C291":
                        case "HHZ040_D_1_C541":
                        case "HHZ040_D_1_C551":
                        case "HHZ040_D_1_C591":
                        case "HHZ040_D_1_C641":
                        case "HHZ040_D_1_C651":
                        case "HHZ040_D_1_C691":
                        case "HHZ040_D_1_C701":
                        case "HHZ040_D_1_C802":
                        case "HHZ040_D_1_C902":
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                            break;
                    }
                }


                // This switch runs for every field after the split passes. In C121, the 個別判定要素
                // value names the column that governs the variant, and the variant is hidden when
                // that column is 0.
                switch (outrec_.FieldName.ToString())
                {
                    case "HHZ040_D_1_C121":
                        switch (outrec_.Jyoken.個別判定要素)
                        {
                            case "C111": if (row1.C111 == 0) outrec_.IsPrint = false; break;
                            case "C211": if (row1.C211 == 0) outrec_.IsPrint = false; break;
                            case "C231": if (row1.C231 == 0) outrec_.IsPrint = false; break;
                            case "C251": if (row1.C251 == 0) outrec_.IsPrint = false; break;
                            case "C311": if (row1.C311 == 0) outrec_.IsPrint = false; break;
                            case "C331": if (row1.C331 == 0) outrec_.IsPrint = false; break;
                            case "C351": if (row1.C351 == 0) outrec_.IsPrint = false; break;
                            case "C411": if (row1.C411 == 0) outrec_.IsPrint = false; break;
                            case "C431": if (row1.C431 == 0) outrec_.IsPrint = false; break;
                        }
                        break;

                    // C122 follows the same rule with C112 and C113. Any other value leaves
                    // IsPrint unchanged.
                    case "HHZ040_D_1_C122":
                        switch (outrec_.Jyoken.個別判定要素)
                        {
                            case "C112": if (row1.C112 == 0) outrec_.IsPrint = false; break;
                            case "C113": if (row1.C113 == 0) outrec_.IsPrint = false; break;
                        }
                        break;

                    default:
                        break;

                }

                // 適用条件
                if (outrec_.Jyoken.個別判定要素 == "AFTER")
                {
                    // This is the last step, so it overrides any IsPrint set above. "AFTER" parts
                    // print only when IsHHZFormat_AfterH250527 holds for the HHZ0101 row, and
                    // "BEFORE" parts only when it does not.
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
                DB.HHZ0401Row row1 = (DB.HHZ0401Row)DataRows[0][recno_];
                // The single HHZ0101 parent row. Its C42 drives the main-rule cases below.
                DB.HHZ0101Row row2 = (DB.HHZ0101Row)DataRows[1][0];

                // Returns true when the field counts as zero for record recno_. Listed fields
                // whose test fails break to the final false, while any field without a case
                // reaches default and returns true.
                switch (fieldname_.ToString())
                {
                    // 第１表、第４表①、③、①の合計欄【株価、自社株含む】（本則）
                    case "HHZ040_D_1_C201":
                    case "HHZ040_D_1_C203":
                    case "HHZ040_D_1_C221":
                    case "HHZ040_D_1_C223":
                    case "HHZ040_D_1_C261":
                    case "HHZ040_D_1_C281":
                    case "HHZ040_D_1_C291":
                        // These main-rule fields are zero when the parent's C42 is 1.
                        if ((int)row2.C42 == 1) return true;
                        break;
                    // 　類似業種比較方式【株価、自社株含む】（本則）
                    case "HHZ040_D_1_C241":
                    case "HHZ040_D_1_C243":
                    case "HHZ040_D_1_C262":
                    case "HHZ040_D_1_C282":
                        // These fields also need C42 to be 1. The first HHZ0201 row found by this
                        // row's C1 must then have C120 equal to 2. With no HHZ0201 match, they are
                        // not zero.
                        if ((int)row2.C42 == 1)
                        {
                            DB.HHZ0201Row[] r201 = (DB.HHZ0201Row[])DataManager.T.Tables["HHZ0201"].Select("C1=" + row1.C1.ToString());
                            // 第２表14項（外数の場合はゼロ）
                            if (r201.Length > 0 && r201[0].C120 == 2) return true;
                        }
                        break;

                    case "HHZ040_D_1_C321":
                        // A total is zero when any of its parts is filled. C321 is zero if any of
                        // C322–C325 is non-zero; for example, C323 = 5 with the others at 0 zeroes
                        // C321. C341 applies the same test to C342–C345.
                        if (row1.C322 != 0 || row1.C323 != 0 || row1.C324 != 0 || row1.C325 != 0) return true;
                        break;
                    case "HHZ040_D_1_C341":
                        if (row1.C342 != 0 || row1.C343 != 0 || row1.C344 != 0 || row1.C345 != 0) return true;
                        break;
                    case "HHZ040_D_1_C326":
                    case "HHZ040_D_1_C382":
                        // C326 and C382 widen the test to C321–C325, and C346 widens it to
                        // C341–C345.
                        if (row1.C321 != 0 || row1.C322 != 0 || row1.C323 != 0 || row1.C324 != 0 || row1.C325 != 0) return true;
                        break;
                    case "HHZ040_D_1_C346":
                        if (row1.C341 != 0 || row1.C342 != 0 || row1.C343 != 0 || row1.C344 != 0 || row1.C345 != 0) return true;
                        break;

                    case "HHZ040_D_1_C423":
                    case "HHZ040_D_1_C482":
                        // C423 and C482 are zero when C421 or C422 is non-zero.
                        if (row1.C421 != 0 || row1.C422 != 0) return true;
                        break;
                    	

                    case "HHZ040_D_1_C542":
                    case "HHZ040_D_1_C543":
                    case "HHZ040_D_1_C562":
                    case "HHZ040_D_1_C563":
                    case "HHZ040_D_1_C571":
                    case "HHZ040_D_1_C591":
                        // Any non-zero C501 zeroes these six fields. C601 does the same for the
                        // next group, and C802 does it for C810.
                        if ((decimal)row1.C501 != 0) return true;
                        break;

                    case "HHZ040_D_1_C642":
                    case "HHZ040_D_1_C643":
                    case "HHZ040_D_1_C662":
                    case "HHZ040_D_1_C663":
                    case "HHZ040_D_1_C671":
                    case "HHZ040_D_1_C691":
                        if ((decimal)row1.C601 != 0) return true;
                        break;

                    case "HHZ040_D_1_C810":
                        if ((decimal)row1.C802 != 0) return true;
                        break;

                    // 類似業種比較方式の場合　配当還元方式 ≠ 類似業種比較
                    case "HHZ040_D_1_C541":  // 本則
                    case "HHZ040_D_1_C561":  // 特定の評価会社
                        // C541 and C561 need both a non-zero C501 and C42 equal to 1, so when C42
                        // is not 1 they stay non-zero even with C501 set. C641 and C661 apply the
                        // same pair of tests using C601.
                        if((decimal)row1.C501 != 0 && (int)row2.C42 == 1) return true;
                        break;
                    
                    case "HHZ040_D_1_C641":  // 本則
                    case "HHZ040_D_1_C661":  // 特定の評価会社
                        if((decimal)row1.C601 != 0 && (int)row2.C42 == 1) return true;
                        break;
                    	
                    default:
                        // Fields without a case, such as HHZ040_D_1_C121, are reported as zero.
                        return true;	
                 }
                
                return false;
            }
            #endregion
        }
    }

}

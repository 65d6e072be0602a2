/*
 * Prints the HHZ020 form from HHZ0201 rows, sorted by VIEWIDX, with the parent HHZ0101 row
 * appended and matched on C10. SetSelectedItems chooses the draw class for the selection, runs the
 * base selection and then appends the parent. The draw class therefore reads the main rows from
 * DataRows[0] and the parent row from DataRows[1]. While the form prints, JyokenPrint edits or
 * hides each output field of one record, and Zero says whether that field counts as zero. Both
 * read the same record by recno_ and check the layout with IsHHZFormat_AfterH250527.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sozok25.Print;
using Hand.Fendevio.Sozok25.Com;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;

namespace Hand.Fendevio.Sozok25
{
    class PrintHHZ020 : SozokuPrintClass
    {
        
            
        //------------------
        // ■Constructor
        //------------------
        public PrintHHZ020(string id_, DataManager dm_):base(id_,dm_)
        {
            // DBID must stay HHZ0201 because DrawHHZ020 casts each DataRows[0] row to HHZ0201Row.
            DBID = "HHZ0201";
            SortCol = "VIEWIDX";
        }


        //------------------
        // ■帳票の設定
        //------------------
        public override void SetSelectedItems(string columnName_, int value_)
        {
            // ●帳票定義の作成
            if (PrintSozokuCommonCls.IsHHZFormat_AfterH250527(DataManager, value_))
            {
                // The draw class is built here rather than in the constructor because the layout
                // depends on value_. It must exist before SetSelectedItems_Append below, which is
                // handed drawClasses[0].
                this.drawClasses.Add(new DrawHHZ020("HHZ020", "SozokPrn25.dll", DataManager));
            }
            else
            {
                // In the other layout the draw class gets "HHZ021" as its id_, and its ID is then
                // reset to "HHZ020". Both branches end with the same ID but pass a different id to
                // the constructor.
                this.drawClasses.Add(new DrawHHZ020("HHZ021", "SozokPrn25.dll", DataManager));
                ((SozokuDrawClass)this.drawClasses[0]).ID = "HHZ020";
            }

            // ●ベースのSetSelectedItemsを呼び出す
            base.SetSelectedItems(columnName_, value_);

            // ●父子関係が必要なテーブルはここで記述
            SetSelectedItems_Append(columnName_, value_, "C10", "HHZ0101", (SozokuDrawClass)this.drawClasses[0]);

        }


        //=======================================
        // 帳票　HHZ020(株式及び出資1)
        //=======================================
        class DrawHHZ020 : SozokuDrawClass
        {
            //------------------
            // ■Constructor
            //------------------
            public DrawHHZ020(string id_, string printdll_, DataManager dm_): 
                base(id_, printdll_, dm_)
            {
                // イベントを追加
                onJudgeJyoken += new DrawClass.judgeJyoken(JyokenPrint);
                onJyokenZero += new DrawClass.JyokenZero(Zero);
            }

            /// <summary>
            /// Runs for each output field of the HHZ0201 record at recno_. It rewrites
            /// outrec_.Text[0] or sets IsPrint according to FieldName and outrec_.Jyoken.個別判定要素.
            /// Fields that no case names pass through unchanged.
            /// </summary>
            void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // 該当レコード
                DB.HHZ0201Row row1 = (DB.HHZ0201Row)DataRows[0][recno_];


                switch (outrec_.FieldName.ToString())
                {
                    // ● 第1表
                    //1〜3項
                    case "HHZ020_D_1_C101":
                        // A blank text returns at once. "整数部" keeps the text up to its first dot,
                        // so "1234.56" prints as "1234". "小数部" replaces the text with
                        // GetSenStrFromKingaku of the row's own C101 and clears IsMinus.
                        if (outrec_.Text[0] == string.Empty) return;
                        if (outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C101);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] =
                            outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    // The same split as C101, applied to C111.
                    case "HHZ020_D_1_C111":
                        if (outrec_.Text[0] == string.Empty) return;
                        if (outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C111);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] =
                            outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;
                    // The same split again, applied to C501.
                    case "HHZ020_D_1_C501":
                        if (outrec_.Text[0] == string.Empty) return;
                        if (outrec_.Jyoken.個別判定要素 == "小数部")
                        {
                            outrec_.Text[0] = PrintSozokuCommonCls.GetSenStrFromKingaku(row1.C501);
                            outrec_.IsMinus = false;
                        }
                        else if (outrec_.Jyoken.個別判定要素 == "整数部")
                        {
                            outrec_.Text[0] =
                            outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf("."));
                        }
                        break;

                    //4項に記載した方法
                    case "HHZ020_D_1_C410":
                        // Each of these three fields prints only when its own A_ column is 2. Any
                        // other value hides it.
                        if (row1.A_C410 != 2)
                            outrec_.IsPrint = false;
                        break;
                    case "HHZ020_D_1_C610":
                        if (row1.A_C610 != 2)
                            outrec_.IsPrint = false;
                        break;
                    case "HHZ020_D_1_C620":
                        if (row1.A_C620 != 2)
                            outrec_.IsPrint = false;
                        break;

                    //株式の価額が増減資があった場合の修正計算
                    case "HHZ020_D_1_C220":
                        // Only when the parent row passes the format check: the field starts
                        // hidden and one variant is turned back on. "非該当" prints for C220 values
                        // 1, 3 or 5, and "該当" prints for 2, 4 or 6. Any other C220 value leaves
                        // all variants hidden. When the check fails, IsPrint is left as it came.
                        if (PrintSozokuCommonCls.IsHHZFormat_AfterH250527((DB.HHZ0101Row)DataRows[1][0]))
                        {
                            outrec_.IsPrint = false;

                            switch (row1.C220)
                            {
                                case 1:
                                case 3:
                                case 5:
                                    if (outrec_.Jyoken.個別判定要素 == "非該当")
                                        outrec_.IsPrint = true;
                                    break;
                                case 2:
                                case 4:
                                case 6:
                                    if (outrec_.Jyoken.個別判定要素 == "該当")
                                        outrec_.IsPrint = true;
                                    break;
                            }
                        }
                        break;

                    case "HHZ020_D_1_C1219":
                        // Only when the format check fails: the text "50%" becomes the same words
                        // with a full-width ％, and any other text hides the field. When the check
                        // passes, the field is untouched.
                        if (!PrintSozokuCommonCls.IsHHZFormat_AfterH250527((DB.HHZ0101Row)DataRows[1][0]))
                        {
                            if (outrec_.Text[0] == "50%で判断")
                            {
                                outrec_.Text[0] = "50％で判断";
                            }
                            else
                            {
                                outrec_.IsPrint = false;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }



            //ゼロ判定
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // 該当行
                DB.HHZ0201Row row1 = (DB.HHZ0201Row)DataRows[0][recno_];

                // Returns true when the field counts as zero for record recno_. Unlisted fields,
                // and listed ones whose test fails, return false.
                switch (fieldname_.ToString())
                {
                    // 1〜3項
                    case "HHZ020_D_1_C101":
                    case "HHZ020_D_1_C102":
                    case "HHZ020_D_1_C103":
                    case "HHZ020_D_1_C111":
                    case "HHZ020_D_1_C112":
                    case "HHZ020_D_1_C113":
                        // Items 1–3 are zero for the three C800 categories listed. For example,
                        // "株式保有特定会社" zeroes C101 here but not C202 below, whose list has only the
                        // first two.
                        switch ((string)row1.C800)
                        {
                            case "一般の評価会社":
                            case "比準要素数１の会社":
                            case "株式保有特定会社":
                                return true;
                        }
                        break;

                    // ２項
                    case "HHZ020_D_1_C202":
                    case "HHZ020_D_1_C203":
                        switch ((string)row1.C800)
                        {
                            case "一般の評価会社":
                            case "比準要素数１の会社":
                                return true;
                        }
                        break;

                    // ３項
                    case "HHZ020_D_1_C302":
                    case "HHZ020_D_1_C303":
                        // C302 and C303 are zero whenever C301 is non-zero.
                        if (row1.C301 != 0) return true;
                        break;

                    // 4項
                    case "HHZ020_D_1_C501":
                    case "HHZ020_D_1_C502":
                    case "HHZ020_D_1_C503":
                        // These amounts are zero only when C410, C610, C620 and C710 are all 1. If
                        // any one of them holds another value, the amounts stay non-zero.
                        if (row1.C410 == 1 && row1.C610 == 1 && row1.C620 == 1 && row1.C710 == 1)
                            return true;
                        break;

                    default:
                        return false;
                }
                return false;


            }
        }
    }

}

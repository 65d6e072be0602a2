/*
 * Builds the detail-table print jobs. The constructor collects the C2 values of KZYUZO1 rows whose
 * C92 is 1. SetSelectedItems then makes one DrawKSA020 per matching KSA0201 row. Each one holds
 * its header row in DataRows[0], and in DataRows[1] its KSA0202 rows with the same C3, sorted by
 * C5 and trimmed of empty rows. Its page count assumes three detail rows per page. The nested
 * class hooks per-field handlers into the base drawing delegates to adjust printed text and zero
 * judgement, and it fills in fixed sample values when printing in test mode.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Sozok25.Print;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;

namespace Hand.Fendevio.Sozok25
{
    /// <summary>
    /// 詳細テーブルの印刷
    /// </summary>
    class PrintKSA020 : SozokuPrintClass
    {
        /// <summary>
        /// The field initializer of KZYUZO1_OK_C2_List runs before this body, so the list already
        /// exists; it is filled once here and after that only read.
        /// </summary>
        public PrintKSA020(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            foreach (DB.KZYUZO1Row k1row in DataManager.T.Tables["KZYUZO1"].Select("C92=1"))
                KZYUZO1_OK_C2_List.Add(k1row.C2);
        }

        public static int ROWNUM_PERPAGE = 3;
        /// <summary>
        /// SetSelectedItems passes these columns to TrimEmptyRow as excluded columns; C3 and C5 are
        /// also the grouping and sort keys used below.
        /// </summary>
        public static string[] KSA0202_EXCLUSION_COLS = new string[] { "C2", "C3", "C5" };

        /// <summary>
        /// Walks both lists in parallel by index, so valueList_ needs at least as many entries as
        /// columnNameList_. A pair is skipped when its value is not in KZYUZO1_OK_C2_List. Each
        /// accepted pair appends one draw class per selected KSA0201 row after any entries already
        /// in drawClasses.
        /// </summary>
        public override void SetSelectedItems(List<string> columnNameList_, List<int> valueList_)
        {
            for (int kurikae = 0; kurikae < columnNameList_.Count; ++kurikae)
            {
                // 対象の相続人はマルであるかどうか
                if (KZYUZO1_OK_C2_List.IndexOf(valueList_[kurikae]) >= 0)
                {
                    // The filter is the column name text followed directly by the value, so the
                    // name must already carry the comparison. Header rows come back ordered by C1,
                    // then C4, and that becomes the order of the draw classes.
                    DB.KSA0201Row[] ksa0201rows = (DB.KSA0201Row[])DataManager.T.Tables["KSA0201"].Select(columnNameList_[kurikae] + valueList_[kurikae].ToString(), "C1,C4");
                    DB.KSA0202Row[] ksa0202rows = (DB.KSA0202Row[])DataManager.T.Tables["KSA0202"].Select(columnNameList_[kurikae] + valueList_[kurikae].ToString());

                    for (int i = 0; i < ksa0201rows.Length; ++i)
                    {
                        DB.KSA0201Row ksa0201row = ksa0201rows[i];
                        int index = drawClasses.Add(new DrawKSA020("KSA020", "SozokPrn25.dll", DataManager));
                        ((DrawKSA020)drawClasses[index]).DataRows = new DataRow[2][];
                        ((DrawKSA020)drawClasses[index]).DataRows[0] = new DataRow[1];
                        ((DrawKSA020)drawClasses[index]).DataRows[0][0] = ksa0201rows[i];

                        // 同じ ksa0201.C3 の行の抽出
                        List<DB.KSA0202Row> ksa0202rowsSame = new List<DB.KSA0202Row>();
                        foreach (DB.KSA0202Row ksa0202row in ksa0202rows)
                            if (ksa0202row.C3 == ksa0201row.C3)
                                ksa0202rowsSame.Add(ksa0202row);

                        // ksa0202.C5 で昇順ソートする
                        ksa0202rowsSame.Sort((ksa0202_1, ksa0202_2) => ksa0202_1.C5 - ksa0202_2.C5);

                        // ローカルの行に代入
                        ((DrawKSA020)drawClasses[index]).DataRows[1] = new DataRow[ksa0202rowsSame.Count];
                        ((DrawKSA020)drawClasses[index]).DataRows[1] = ksa0202rowsSame.ToArray();

                        // TrimEmptyRow may replace DataRows[1] through ref, and its result is used
                        // as the row count for paging. Example: 7 rows give (7 + 3 - 1) / 3 = 3
                        // pages, and 0 rows still give 1 page.
                        int rows = PrintSozokuCommonCls.TrimEmptyRow(ref ((DrawKSA020)drawClasses[index]).DataRows[1], DataManager.T.Tables["KSA0202"], KSA0202_EXCLUSION_COLS);

                        ((DrawKSA020)drawClasses[index]).MaxPageNo = (rows <= 0) ? 1 : (rows + ROWNUM_PERPAGE - 1) / ROWNUM_PERPAGE;
                    }
                }
            }
        }

        private List<int> KZYUZO1_OK_C2_List = new List<int>();

        /// <summary>
        /// データの無いKSA020を作る
        /// </summary>
        /// <returns></returns>
        public DrawClass CreateEmptyDrawClass()
        {
            // The new draw class has no DataRows set, and the method returns the first entry of
            // drawClasses, which is this new one only if the list was empty before the call.
            drawClasses.Add(new DrawKSA020("KSA020", "SozokPrn25.dll", DataManager));
            return (DrawClass)drawClasses[0];
        }

        #region クラス：KSA020内のすべてのボックスに対する、カスタマイズ処理
        /// <summary>
        /// KSA020内のすべてのボックスに対する、カスタマイズ処理
        /// </summary>
        private class DrawKSA020 : SozokuDrawClass
        {
            /// <summary>
            /// Appends this instance's handlers to the base condition and zero-judgement delegates,
            /// which call them for each output field.
            /// </summary>
            public DrawKSA020(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken = onJudgeJyoken + new DrawClass.judgeJyoken(JyokenPrint);
                onJyokenZero = onJyokenZero + new DrawClass.JyokenZero(Zero);
            }

            /// <summary>
            /// Adjusts printed text by field name, and any field not listed passes through
            /// unchanged.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "PRINT_SYUSEI":
                        #region 印刷の修正フィールドに「（修正）」と入れている
                        if (DataRows.Length > 0)
                        {
                            // Looks up KZYUZO1 by the header's C2 and uses the first match, so at
                            // least one matching row must exist; the marker prints only when that
                            // row's C31 equals 修正.
                            int c2 = ((DB.KSA0201Row)DataRows[0][recno_]).C2;
                            DB.KZYUZO1Row[] k0z1s = (DB.KZYUZO1Row[])DataManager.T.Tables["KZYUZO1"].Select("C2=" + c2);
                            outrec_.Text[0] = (k0z1s[0].C31 == "修正") ? "（修正）" : "";
                        }
                        else
                            outrec_.Text[0] = "";
                        #endregion
                        break;
                    case "KSA020_D_1_C15":
                        // Prints the result of GengoNo on the header's C15 text only when it is
                        // positive; zero or a negative result leaves the field blank.
                        int gengouSeireki = Utility.GengoNo(DataRows[0][0]["C15"].ToString());
                        outrec_.Text[0] = (gengouSeireki > 0) ? gengouSeireki.ToString() : "";
                        break;
                    case "KSA020_D_2_C118"://1（8）
                        // Non-empty printed text is wrapped in parentheses, so 8 prints as (8).
                        if (outrec_.IsPrint && outrec_.Text[0] != string.Empty)
                            outrec_.Text[0] = "(" + outrec_.Text[0] + ")";
                        break;
                    case "KSA020_D_2_C119":
                    case "KSA020_D_2_C121":
                    case "KSA020_D_2_C123":
                        #region 割合化
                        if (outrec_.IsPrint && outrec_.Text[0] != string.Empty)
                            outrec_.Text[0] = SozokuUtility.StringWariai(outrec_.Text[0], false, ref outrec_);
                        #endregion
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Returns true only in the cases below; every other field or case falls through to
            /// false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // KSA020_D_2_C128はKSA010_D_2_C110（内訳名）だけで出力判定
                if (fieldname_.ToString() == "KSA020_D_2_C128")
                    return ((string)DataRows[1][recno_]["C110"] != string.Empty);

                // KSA020_D_1_C101,C201,C202,C203,C204,C304はKSA010_D_2_C110
                // かつ KSA010_D_1_C190がゼロでそれぞれの値が0なら省略
                switch (fieldname_.ToString())
                {
                    case "KSA020_D_1_C101":
                    case "KSA020_D_1_C201":
                    case "KSA020_D_1_C202":
                    case "KSA020_D_1_C203":
                    case "KSA020_D_1_C204":
                    case "KSA020_D_1_C304":
                        // For the five fields other than C101, a nonzero header C101 returns true
                        // at once.
                        if (fieldname_.ToString() != "KSA020_D_1_C101"
                         && (decimal)DataRows[0][0]["C101"] != 0)
                            return true;
                        // Otherwise the result rests on the first detail row: when its C110 is not
                        // empty, the first KSA0111 row for the header's C2 gives true when its
                        // C190 is nonzero.
                        if (DataRows.Length >= 2 && DataRows[1].Length > 0 && (string)DataRows[1][0]["C110"] != string.Empty)
                        {
                            DB.KSA0111Row[] ksa0111rows = (DB.KSA0111Row[])dm_.T.Tables["KSA0111"].Select("C2=" + DataRows[0][0]["C2"].ToString());
                            if (ksa0111rows.Length > 0 && ksa0111rows[0].C190 != 0)
                                return true;
                        }
                        break;
                    default:
                        break;
                }
                return false;
            }

            /// <summary>
            /// パターン編集に対するユーザイベント
            /// </summary>
            public override void OnEditData(ref OutRecClass outrec_)
            {
                // These edits apply only in test mode and either hide fields or put fixed sample
                // text in them; outside test mode the record is left as it is.
                if (IsTest)
                {
                    switch (outrec_.FieldName.ToString())
                    {
                        case "PRINT_SYUSEI":
                            #region 印刷の修正フィールドに「（修正）」と入れている
                            outrec_.IsPrint = false;
                            #endregion
                            break;
                        case "KSA020_D_2_C119":
                        case "KSA020_D_2_C121":
                        case "KSA020_D_2_C122":
                            #region 割合化
                            outrec_.Text[0] = "999,999,999";
                            #endregion
                            break;
                        case "KSA020_D_2_C123":
                            #region 割合化
                            outrec_.Text[0] = "999,999";
                            #endregion
                            break;
                        case "KSA020_D_1_C6":
                            #region 伝達
                            if (outrec_.Jyoken.個別判定要素 == "一番下")
                                outrec_.IsPrint = false;
                            #endregion
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion
    }
}

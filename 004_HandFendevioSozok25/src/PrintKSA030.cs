/*
 * Builds the registration print jobs in the same way as the detail form, with three differences.
 * Only C2 values of KZYUZO1 rows whose C31 is 修正 are accepted. KSA0302 rows are grouped under each
 * KSA0301 header by C2 and sorted by C4. Each detail row gets its own page, with no trimming. The
 * nested DrawKSA030 chains a text handler, a zero-judgement handler and the base GetDataRowNo into
 * the drawing delegates. Its zero handler caches query results keyed on the last C2, C3 and record
 * number it saw.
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
    /// 登記の印刷
    /// </summary>
    class PrintKSA030 : SozokuPrintClass
    {
        /// <summary>
        /// With one row per page, the page count equals the detail row count, with a floor of 1.
        /// </summary>
        public static int ROWNUM_PERPAGE = 1;

        private List<int> KZYUZO1_OK_C2_List = new List<int>();

        public PrintKSA030(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // Selects on C31 rather than the C92 flag used for the detail form, so the two forms
            // can accept different C2 values.
            foreach (DB.KZYUZO1Row k1row in DataManager.T.Tables["KZYUZO1"].Select("C31='修正'"))
                KZYUZO1_OK_C2_List.Add(k1row.C2);
        }

        public override void SetSelectedItems(List<string> columnNameList_, List<int> valueList_)
        {
            for (int kurikae = 0; kurikae < columnNameList_.Count; ++kurikae)
            {
                // 対象の相続人はマルであるかどうか
                if (KZYUZO1_OK_C2_List.IndexOf(valueList_[kurikae]) >= 0)
                {
                    // Header rows are ordered by C1 only; the column name must carry the
                    // comparison, because the value is appended directly after it.
                    DB.KSA0301Row[] ksa0301rows = (DB.KSA0301Row[])DataManager.T.Tables["KSA0301"].Select(columnNameList_[kurikae] + valueList_[kurikae].ToString(), "C1");
                    DB.KSA0302Row[] ksa0302rows = (DB.KSA0302Row[])DataManager.T.Tables["KSA0302"].Select(columnNameList_[kurikae] + valueList_[kurikae].ToString());

                    for (int i = 0; i < ksa0301rows.Length; ++i)
                    {
                        DB.KSA0301Row ksa0301row = ksa0301rows[i];
                        int index = drawClasses.Add(new DrawKSA030("KSA030", "SozokPrn25.dll", DataManager));
                        ((DrawKSA030)drawClasses[index]).DataRows = new DataRow[2][];
                        ((DrawKSA030)drawClasses[index]).DataRows[0] = new DataRow[1];
                        ((DrawKSA030)drawClasses[index]).DataRows[0][0] = ksa0301rows[i];

                        // 同じ ksa0301.C2 の行の抽出
                        List<DB.KSA0302Row> ksa0302rowsSame = new List<DB.KSA0302Row>();
                        // Grouping here is by C2, and no empty-row trimming follows, so every
                        // matched row counts toward the page count.
                        foreach (DB.KSA0302Row ksa0302row in ksa0302rows)
                            if (ksa0302row.C2 == ksa0301row.C2)
                                ksa0302rowsSame.Add(ksa0302row);

                        // ksa0302.C4 で昇順ソートする
                        ksa0302rowsSame.Sort((ksa0302_1, ksa0302_2) => ksa0302_1.C4 - ksa0302_2.C4);

                        // ローカルの行に代入
                        ((DrawKSA030)drawClasses[index]).DataRows[1] = new DataRow[ksa0302rowsSame.Count];
                        ((DrawKSA030)drawClasses[index]).DataRows[1] = ksa0302rowsSame.ToArray();

                        // Example: 4 rows give (4 + 1 - 1) / 1 = 4 pages, and 0 rows give 1 page.
                        int rows = ksa0302rowsSame.Count;

                        ((DrawKSA030)drawClasses[index]).MaxPageNo = (rows <= 0) ? 1 : (rows + ROWNUM_PERPAGE - 1) / ROWNUM_PERPAGE;
                    }
                }
            }
        }

        #region クラス：KSA030内のすべてのボックスに対する、カスタマイズ処理
        /// <summary>
        /// KSA030内のすべてのボックスに対する、カスタマイズ処理
        /// </summary>
        private class DrawKSA030 : SozokuDrawClass
        {
            public DrawKSA030(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken = onJudgeJyoken + new DrawClass.judgeJyoken(JyokenPrint);
                onJyokenZero = onJyokenZero + new DrawClass.JyokenZero(Zero);
                onDataRowNo = onDataRowNo + new DrawClass.DataRowNo(GetDataRowNo);
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "KSA030_D_1_C17":
                        #region KSA030のうち最初の1つしか出力しないフィールド
                        // Always takes C17 from the single header row, whatever recno_ is.
                        outrec_.Text[0] = ((DB.KSA0301Row)DataRows[0][0]).C17;
                        #endregion
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// These flags say whether KSA0102 or KSA0202 has a row with a non-empty C110 for the
            /// cached C2; they are valid only for the C2 held in that field.
            /// </summary>
            private bool KSA010_D_2_C110_Exists_ByC2;
            private bool KSA020_D_2_C110_Exists_ByC2;
            /// <summary>
            /// The same test on KSA0202, narrowed to the cached C2 and C3; it is refreshed only in
            /// the KSA030_D_2 branch.
            /// </summary>
            private bool KSA020_D_2_C110_Exists_ByC2C3;

            /// <summary>
            /// The cache keys start at -1 so the first call always runs the queries. Each instance
            /// holds one header row, so the C2 queries run once per instance.
            /// </summary>
            private int C2 = -1;
            private int C3 = -1;
            private int RecNo = -1;

            /// <summary>
            /// Returns true only in the cases below and false for every other field or case.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                // KSA030_D_1_C101はKSA010_D_2_C110とKSA020_D_2_C110とKSA0201
                // または、KSA0102かKSA0202かKSA0201
                bool exec = false;

                DB.KSA0301Row row0 = (DB.KSA0301Row)DataRows[0][0];
                // A new C2 refreshes both C2 flags and sets exec, which also forces the detail
                // cache below to refresh on this call.
                if (row0.C2 != C2)
                {
                    C2 = row0.C2;
                    KSA010_D_2_C110_Exists_ByC2 = (dm_.T.Tables["KSA0102"].Select("C2=" + C2.ToString() + " AND C110<>''").Length > 0);
                    KSA020_D_2_C110_Exists_ByC2 = (dm_.T.Tables["KSA0202"].Select("C2=" + C2.ToString() + " AND C110<>''").Length > 0);
                    exec = true;
                }
                switch (fieldname_.ToString())
                {
                    case "KSA030_D_1_C101":
                    case "KSA030_D_1_C107":
                    case "KSA030_D_1_C109":
                        #region C101,C107,C109
                        // C107 and C109 return true when the header's C101 is nonzero. After that,
                        // all three return true when KSA0102 has a named row for this C2 and C1190
                        // is nonzero.
                        if (fieldname_.ToString() != "KSA030_D_1_C101" && row0.C101 != 0)
                            return true;
                        if (KSA010_D_2_C110_Exists_ByC2 && row0.C1190 != 0)
                            return true;
                        #endregion
                        break;
                    case "KSA030_D_1_C201":
                    case "KSA030_D_1_C202":
                        #region C201
                        // C202 returns true on a nonzero C201; both fields then depend on
                        // KSA0202's named rows for this C2 and on C1190.
                        if (fieldname_.ToString() == "KSA030_D_1_C202" && row0.C201 != 0)
                            return true;
                        if (KSA020_D_2_C110_Exists_ByC2 && row0.C1190 != 0)
                            return true;
                        #endregion
                        break;
                    case "KSA030_D_1_C301":
                        #region C301
                        // True only when C1190 is nonzero and either table has a named row for
                        // this C2.
                        if (row0.C1190 != 0 && (KSA010_D_2_C110_Exists_ByC2 || KSA020_D_2_C110_Exists_ByC2))
                            return true;
                        #endregion
                        break;
                    case "KSA030_D_1_C1302":
                        #region 遺留分額
                        // Looks up KSA0111 by the header's C2 and checks only the first match.
                        DB.KSA0111Row[] ksa0111rows = (DB.KSA0111Row[])dm_.T.Tables["KSA0111"].Select("C2=" + DataRows[0][0]["C2"].ToString());
                        if (ksa0111rows.Length > 0 && ksa0111rows[0].C41 == 1)
                            return true;
                        #endregion
                        break;
                    // These cases return directly from header values: C1311 follows C1302, C1401
                    // and C1501 follow C1190, and C1402 and C1502 follow C1290.
                    case "KSA030_D_1_C1311":
                        // C1302が0のときは0
                        if ((decimal)DataRows[0][0]["C1302"] != 0)
                            return true;
                        return false;
                    case "KSA030_D_1_C1401":
                    case "KSA030_D_1_C1501":
                        if ((decimal)DataRows[0][0]["C1190"] != 0)
                            return true;
                        return false;
                    case "KSA030_D_1_C1402":
                    case "KSA030_D_1_C1502":
                        if ((decimal)DataRows[0][0]["C1290"] != 0)
                            return true;
                        return false;
                    // True only when C1190 is nonzero and both C1401 and C1402 are zero. For
                    // example, 500, 0, 0 gives true, while 500, 10, 0 gives false.
                    case "KSA030_D_1_C1490":
                        if ((decimal)DataRows[0][0]["C1190"] != 0
                            && (decimal)DataRows[0][0]["C1401"] == 0
                            && (decimal)DataRows[0][0]["C1402"] == 0)
                            return true;
                        return false;
                    case "KSA030_D_2_C101":
                    case "KSA030_D_2_C201":
                    case "KSA030_D_2_C202":
                    case "KSA030_D_2_C203":
                    case "KSA030_D_2_C204":
                    case "KSA030_D_2_C304":
                        #region C101,C201,C202...C304
                        // KSA010_D_2_C110（内訳名称でチェック）
                        // KSA030_D_1_C1190がゼロのときは0
                        if (exec || (recno_ != RecNo))
                        {
                            // The detail cache refreshes when C2 has changed or recno_ has moved
                            // to a new record. The C2-and-C3 query reruns only when that record's
                            // C3 differs from the cached one. RecNo is updated even when there are
                            // no detail rows.
                            if (DataRows[1].Length > 0)
                            {
                                DB.KSA0302Row row1 = (DB.KSA0302Row)DataRows[1][recno_];
                                if (row1.C3 != C3)
                                {
                                    C3 = row1.C3;
                                    KSA020_D_2_C110_Exists_ByC2C3 = (dm_.T.Tables["KSA0202"].Select("C2=" + C2.ToString() + " AND C3=" + C3.ToString() + " AND C110<>''").Length > 0);
                                }
                            }
                            RecNo = recno_;
                        }

                        // Fields other than C101 return true on a nonzero C101 in this detail row;
                        // all six then depend on the C2-and-C3 flag and on C1190.
                        if (fieldname_.ToString() != "KSA030_D_2_C101" && ((DB.KSA0302Row)DataRows[1][recno_]).C101 != 0)
                            return true;
                        if (KSA020_D_2_C110_Exists_ByC2C3 && row0.C1190 != 0)
                            return true;
                        #endregion
                        break;
                    default:
                        break;
                }
                return false;
            }
        }
        #endregion
    }

}

using System;
using System.Data;
using Hand.Fendevio.Lambda;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;

namespace Hand.Fendevio.Sozok25
{
    /// <summary>
    /// Rules that several forms share.
    /// </summary>
    class PrintSozokuCommonCls
    {
        private static readonly DateTime H250527 = new DateTime(2013, 5, 27);

        /// <summary>
        /// Whether the company is valued (C11) on or after 2013-05-27, when the forms changed.
        /// </summary>
        public static bool IsHHZFormat_AfterH250527(DB.HHZ0101Row row_)
        {
            return row_.C11 >= H250527;
        }

        /// <summary>
        /// The same for the HHZ0101 row whose C1 is c1_; false when there is none.
        /// </summary>
        public static bool IsHHZFormat_AfterH250527(DataManager dm_, int c1_)
        {
            DataRow[] rows = dm_.T.Tables["HHZ0101"].Select("C1=" + c1_.ToString());
            return rows.Length > 0 && IsHHZFormat_AfterH250527((DB.HHZ0101Row)rows[0]);
        }

        /// <summary>
        /// The two sen digits of the amount, without sign: 1234.5 gives "50".
        /// </summary>
        public static string GetSenStrFromKingaku(decimal kingaku_)
        {
            return decimal.Truncate(Math.Abs(kingaku_) * 100 % 100).ToString("00");
        }

        /// <summary>
        /// Drops the trailing rows whose columns, other than exclusionCols_, hold only DBNull or
        /// their default, and returns the number of rows left.
        /// </summary>
        public static int TrimEmptyRow(ref DataRow[] rows_, DataTable table_, string[] exclusionCols_)
        {
            int count = rows_.Length;
            while (count > 0 && IsEmptyRow(rows_[count - 1], table_, exclusionCols_))
                count--;
            if (count != rows_.Length)
                Array.Resize(ref rows_, count);
            return count;
        }

        private static bool IsEmptyRow(DataRow row_, DataTable table_, string[] exclusionCols_)
        {
            foreach (DataColumn column in table_.Columns)
            {
                if (Array.IndexOf(exclusionCols_, column.ColumnName) >= 0)
                    continue;
                object value = row_[column.ColumnName];
                if (!(value is DBNull) && !value.Equals(column.DefaultValue))
                    return false;
            }
            return true;
        }
    }
}

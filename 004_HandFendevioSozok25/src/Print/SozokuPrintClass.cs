using System;
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Sozok25.Print
{
    /// <summary>
    /// A form's print job over table DBID, its rows sorted by SortCol.
    /// </summary>
    public class SozokuPrintClass : PrintClass
    {
        public string DBID;
        public string SortCol = string.Empty;

        public SozokuPrintClass(string id_, DataManager dm_)
            : base(id_, dm_)
        {
        }

        /// <summary>
        /// Every row of DBID.
        /// </summary>
        public virtual void SetSelectedItems()
        {
            SelectRows(string.Empty);
        }

        /// <summary>
        /// The rows where columnName_ (with its operator, such as "C1=") meets value_.
        /// </summary>
        public virtual void SetSelectedItems(string columnName_, int value_)
        {
            SelectRows(columnName_ + value_.ToString());
        }

        public virtual void SetSelectedItems(List<string> columnNameList_, List<int> valueList_)
        {
            SelectRows(MakeConditionStringFromList(columnNameList_, valueList_));
        }

        /// <summary>
        /// Fills DataRows[0] of every draw class and sets its page count.
        /// </summary>
        private void SelectRows(string where_)
        {
            DataRow[] rows = DataManager.T.Tables[DBID].Select(where_, SortCol);
            foreach (DrawClass drawClass in drawClasses)
            {
                drawClass.DataRows = new DataRow[][] { rows };
                drawClass.SetMaxPageNo(rows.Length);
            }
        }

        /// <summary>
        /// Adds the next DataRows slot of drawClass_: the rows of table_ that meet the filter.
        /// </summary>
        public void SetSelectedItems_Append(string columnName_, int value_, string sortCol_, string table_, SozokuDrawClass drawClass_)
        {
            DataRow[][] slots = drawClass_.DataRows;
            Array.Resize(ref slots, slots.Length + 1);
            slots[slots.Length - 1] = DataManager.T.Tables[table_].Select(columnName_ + value_.ToString(), sortCol_);
            drawClass_.DataRows = slots;
        }

        /// <summary>
        /// The pairs joined with " OR ", such as "C2=1 OR C2=3"; "" (every row) for null lists.
        /// </summary>
        protected string MakeConditionStringFromList(List<string> columnNameList_, List<int> valueList_)
        {
            if (columnNameList_ == null || valueList_ == null)
                return string.Empty;
            List<string> terms = new List<string>();
            for (int i = 0; i < columnNameList_.Count; i++)
                terms.Add(columnNameList_[i] + valueList_[i].ToString());
            return string.Join(" OR ", terms.ToArray());
        }

        /// <summary>
        /// Work tables that a form builds before selecting its rows.
        /// </summary>
        protected virtual void MakeDataTable()
        {
        }
    }

    public class SozokuDrawClass : DrawClass
    {
        public SozokuDrawClass(string id_, string printdll_, DataManager dm_)
            : base(id_, printdll_, dm_)
        {
        }

        /// <summary>
        /// The record of line_ on the current page: a full set of the field's lines a page.
        /// </summary>
        public int GetDataRowNo(FieldNameClass fieldName_, int line_)
        {
            return (CurPageNo - 1) * fieldName_.Lines + line_;
        }
    }
}

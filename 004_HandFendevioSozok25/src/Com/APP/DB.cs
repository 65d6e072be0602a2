// The program's typed DataSet: every table and column that the print classes read, typed as
// they cast them. A table's columns are its row class's properties; new rows hold 0, "" or false.
using System;
using System.Data;
using System.Reflection;

namespace Hand.Fendevio.Sozok25.Com.APP
{
    /// <summary>
    /// A typed DataSet whose tables and columns are built by reflection over the nested classes
    /// below. Each public table class becomes one table, and each property of its row class becomes
    /// one column of the same name and type. Adding a getter to a row class therefore adds a
    /// column, and changing a getter's type changes the column's type.
    /// </summary>
    public class DB : DataSet
    {
        /// <summary>
        /// Every table is created here with its columns and no rows, so a new DB can be filled or
        /// read at once without any schema setup.
        /// </summary>
        public DB()
        {
            // DataSetName is the root element name used when the set is written as XML.
            DataSetName = "DB";
            // GetNestedTypes with no binding flags returns only public nested types, so the
            // private ITypedTable is never listed. Row classes fail the DataTable test, and the
            // open generic TypedTable<TRow> is skipped by IsAbstract. The order of the returned
            // types is not fixed, so look tables up by name rather than by index.
            foreach (Type type in typeof(DB).GetNestedTypes())
            {
                // Each concrete table class is built through its implicit public parameterless
                // constructor. AddColumns returns that same table with its columns added, which
                // lets the cast, the column build and Tables.Add share one expression. A public
                // DataTable subclass here that does not derive from TypedTable would throw
                // InvalidCastException at this cast.
                if (!type.IsAbstract && type.IsSubclassOf(typeof(DataTable)))
                    Tables.Add(((ITypedTable)Activator.CreateInstance(type)).AddColumns());
            }
        }

        /// <summary>
        /// Kept private, and implemented explicitly by TypedTable, so that column building is
        /// reachable only from the DB constructor and not from the public table classes.
        /// </summary>
        private interface ITypedTable
        {
            /// <summary>
            /// Adds the columns of the table's row type and returns the same table.
            /// </summary>
            DataTable AddColumns();
        }

        /// <summary>
        /// A table of TRow rows. It is made without columns, so that Clone and Copy can copy them.
        /// </summary>
        public abstract class TypedTable<TRow> : DataTable, ITypedTable where TRow : DataRow
        {
            /// <summary>
            /// Sets only the name. DataTable.Clone and Copy create their new table through this
            /// constructor and then copy the columns across. Adding columns here as well would give
            /// the copy each column twice.
            /// </summary>
            protected TypedTable()
            {
                // The table name is the row class name with its last three characters dropped. For
                // example, HHZ0KN1Row has 10 characters, so Substring(0, 7) gives HHZ0KN1. A row
                // class name therefore has to end in Row to give a matching table name, and a name
                // of fewer than three characters would throw ArgumentOutOfRangeException.
                TableName = typeof(TRow).Name.Substring(0, typeof(TRow).Name.Length - 3);
            }

            /// <summary>
            /// Called once per table, by the DB constructor. A second call on the same table would
            /// throw DuplicateNameException, because the column names already exist.
            /// </summary>
            DataTable ITypedTable.AddColumns()
            {
                // DeclaredOnly keeps DataRow's own public properties (such as RowState, ItemArray
                // and Table) out of the column list, so only the getters written in the row class
                // become columns. Each column takes its property's name and type, which means a
                // getter's cast and its column's stored type agree.
                foreach (PropertyInfo property in typeof(TRow).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    DataColumn column = Columns.Add(property.Name, property.PropertyType);
                    // A DateTime column gets DataSetDateTime.Unspecified and no default value. A
                    // new row holds DBNull in that column until it is set, and the getter's cast
                    // throws InvalidCastException if it is read before then.
                    if (property.PropertyType == typeof(DateTime))
                        column.DateTimeMode = DataSetDateTime.Unspecified;
                    else
                        column.DefaultValue = property.PropertyType == typeof(string) ? "" : Activator.CreateInstance(property.PropertyType);
                }
                // Returning this lets the DB constructor add the table in the same expression that
                // builds its columns.
                return this;
            }

            /// <summary>
            /// Tells DataTable which row class this table produces, so the rows it hands out are
            /// typed as TRow.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// DataTable calls this whenever it creates a row, for example from NewRow or while
            /// loading data. Every row of the table is therefore a TRow and can be cast to one.
            /// Without this override the rows would be plain DataRow objects, and such a cast would
            /// fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // The constructor lookup searches only non-public instance constructors taking a
                // single DataRowBuilder, which matches the internal constructor each row class
                // declares. A row class whose constructor is public, or takes other arguments,
                // would not be found, and CreateInstance would throw MissingMethodException.
                return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { builder }, null);
            }
        }

        /// <summary>
        /// Table HHZ0KN1. Like every table class here, its body is empty: the name, the columns and
        /// row creation all come from TypedTable&lt;TRow&gt;.
        /// </summary>
        public class HHZ0KN1DataTable : TypedTable<HHZ0KN1Row> { }

        /// <summary>
        /// All eleven columns are int, so a new row reads 0 in each of them.
        /// </summary>
        public class HHZ0KN1Row : DataRow
        {
            /// <summary>
            /// Reached only through NewRowFromBuilder. Callers obtain rows from the table's NewRow,
            /// never by constructing them here.
            /// </summary>
            internal HHZ0KN1Row(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each getter unboxes the stored value as the property's type. Since the column was
            /// created with that same type, the cast fails only when the cell holds DBNull.
            /// </summary>
            public int C1 { get { return (int)this["C1"]; } }
            public int C10 { get { return (int)this["C10"]; } }
            public int C21 { get { return (int)this["C21"]; } }
            public int C22 { get { return (int)this["C22"]; } }
            public int C23 { get { return (int)this["C23"]; } }
            public int C24 { get { return (int)this["C24"]; } }
            public int C25 { get { return (int)this["C25"]; } }
            public int C26 { get { return (int)this["C26"]; } }
            public int C27 { get { return (int)this["C27"]; } }
            public int C28 { get { return (int)this["C28"]; } }
            public int C29 { get { return (int)this["C29"]; } }
        }

        /// <summary>
        /// Table HHZ0101, the only table here with a DateTime column.
        /// </summary>
        public class HHZ0101DataTable : TypedTable<HHZ0101Row> { }

        /// <summary>
        /// Mixes int, string, DateTime and decimal columns in one row.
        /// </summary>
        public class HHZ0101Row : DataRow
        {
            internal HHZ0101Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            /// <summary>
            /// Defaults to "", so it reads as empty text rather than null in a new row.
            /// </summary>
            public string C2 { get { return (string)this["C2"]; } }
            public int C10 { get { return (int)this["C10"]; } }
            /// <summary>
            /// C11 has no default, so a new row holds DBNull here; set it before this getter is
            /// read.
            /// </summary>
            public DateTime C11 { get { return (DateTime)this["C11"]; } }
            public int C42 { get { return (int)this["C42"]; } }
            /// <summary>
            /// Decimal columns start at 0m, and the getter returns the stored value unrounded.
            /// </summary>
            public decimal C210 { get { return (decimal)this["C210"]; } }
            public decimal C310 { get { return (decimal)this["C310"]; } }
        }

        /// <summary>
        /// Table HHZ0121, made of two int columns and one string column.
        /// </summary>
        public class HHZ0121DataTable : TypedTable<HHZ0121Row> { }

        public class HHZ0121Row : DataRow
        {
            /// <summary>
            /// Same internal constructor pattern as every row class here, so NewRowFromBuilder can
            /// find it.
            /// </summary>
            internal HHZ0121Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            /// <summary>
            /// VIEWIDX is an int column in each of the HHZ tables from HHZ0121 through HHZ0801
            /// except HHZ0502 and HHZ0503, and it starts at 0 like any int column here.
            /// </summary>
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } }
            /// <summary>
            /// Reads "" in a new row.
            /// </summary>
            public string C401 { get { return (string)this["C401"]; } }
        }

        /// <summary>
        /// Table HHZ0201. Its row has decimal columns with int columns mixed among them.
        /// </summary>
        public class HHZ0201DataTable : TypedTable<HHZ0201Row> { }

        /// <summary>
        /// Each column's type follows its getter. For example, C120 is an int column, so code that
        /// casts its raw cell to decimal instead of using this getter would fail.
        /// </summary>
        public class HHZ0201Row : DataRow
        {
            internal HHZ0201Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } }
            public decimal C101 { get { return (decimal)this["C101"]; } }
            public decimal C102 { get { return (decimal)this["C102"]; } }
            public decimal C103 { get { return (decimal)this["C103"]; } }
            public decimal C111 { get { return (decimal)this["C111"]; } }
            public decimal C112 { get { return (decimal)this["C112"]; } }
            public decimal C113 { get { return (decimal)this["C113"]; } }
            /// <summary>
            /// Int, unlike the decimal columns on either side of it, so it starts at 0 rather than
            /// 0m.
            /// </summary>
            public int C120 { get { return (int)this["C120"]; } }
            public decimal C202 { get { return (decimal)this["C202"]; } }
            public decimal C203 { get { return (decimal)this["C203"]; } }
            public int C220 { get { return (int)this["C220"]; } }
            public decimal C301 { get { return (decimal)this["C301"]; } }
            public decimal C302 { get { return (decimal)this["C302"]; } }
            public decimal C303 { get { return (decimal)this["C303"]; } }
            public int C410 { get { return (int)this["C410"]; } }
            public decimal C501 { get { return (decimal)this["C501"]; } }
            public decimal C502 { get { return (decimal)this["C502"]; } }
            public decimal C503 { get { return (decimal)this["C503"]; } }
            public int C610 { get { return (int)this["C610"]; } }
            public int C620 { get { return (int)this["C620"]; } }
            public int C710 { get { return (int)this["C710"]; } }
            /// <summary>
            /// String columns C800 and C1219 start as "".
            /// </summary>
            public string C800 { get { return (string)this["C800"]; } }
            public string C1219 { get { return (string)this["C1219"]; } }
            /// <summary>
            /// A_C410, A_C610 and A_C620 are plain column names; the table builder gives the prefix
            /// no special handling. They are int like C410, C610 and C620.
            /// </summary>
            public int A_C410 { get { return (int)this["A_C410"]; } }
            public int A_C610 { get { return (int)this["A_C610"]; } }
            public int A_C620 { get { return (int)this["A_C620"]; } }
        }

        /// <summary>
        /// Table HHZ0301, built from its row's getters as with every table here.
        /// </summary>
        public class HHZ0301DataTable : TypedTable<HHZ0301Row> { }

        /// <summary>
        /// Every column except C1 and VIEWIDX is decimal, so a new row reads 0m in those columns.
        /// </summary>
        public class HHZ0301Row : DataRow
        {
            internal HHZ0301Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } }
            /// <summary>
            /// C102 is the only column below C210 in this row.
            /// </summary>
            public decimal C102 { get { return (decimal)this["C102"]; } }
            public decimal C210 { get { return (decimal)this["C210"]; } }
            public decimal C211 { get { return (decimal)this["C211"]; } }
            public decimal C213 { get { return (decimal)this["C213"]; } }
            public decimal C220 { get { return (decimal)this["C220"]; } }
            public decimal C221 { get { return (decimal)this["C221"]; } }
            public decimal C222 { get { return (decimal)this["C222"]; } }
            public decimal C223 { get { return (decimal)this["C223"]; } }
            public decimal C230 { get { return (decimal)this["C230"]; } }
            public decimal C302 { get { return (decimal)this["C302"]; } }
            public decimal C310 { get { return (decimal)this["C310"]; } }
            public decimal C411 { get { return (decimal)this["C411"]; } }
            public decimal C412 { get { return (decimal)this["C412"]; } }
            public decimal C413 { get { return (decimal)this["C413"]; } }
            public decimal C421 { get { return (decimal)this["C421"]; } }
            public decimal C422 { get { return (decimal)this["C422"]; } }
            public decimal C501 { get { return (decimal)this["C501"]; } }
            public decimal C503 { get { return (decimal)this["C503"]; } }
            public decimal C511 { get { return (decimal)this["C511"]; } }
            public decimal C521 { get { return (decimal)this["C521"]; } }
            public decimal C523 { get { return (decimal)this["C523"]; } }
            public decimal C531 { get { return (decimal)this["C531"]; } }
            public decimal C541 { get { return (decimal)this["C541"]; } }
            public decimal C602 { get { return (decimal)this["C602"]; } }
            public decimal C660 { get { return (decimal)this["C660"]; } }
            public decimal C701 { get { return (decimal)this["C701"]; } }
            public decimal C702 { get { return (decimal)this["C702"]; } }
            public decimal C710 { get { return (decimal)this["C710"]; } }
            public decimal C720 { get { return (decimal)this["C720"]; } }
            public decimal C730 { get { return (decimal)this["C730"]; } }
            public decimal C740 { get { return (decimal)this["C740"]; } }
        }

        /// <summary>
        /// Table HHZ0401, the widest table in the set.
        /// </summary>
        public class HHZ0401DataTable : TypedTable<HHZ0401Row> { }

        /// <summary>
        /// Apart from C1 and VIEWIDX, all of its columns are decimal and start at 0m.
        /// </summary>
        public class HHZ0401Row : DataRow
        {
            internal HHZ0401Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } }
            public decimal C111 { get { return (decimal)this["C111"]; } }
            public decimal C112 { get { return (decimal)this["C112"]; } }
            public decimal C113 { get { return (decimal)this["C113"]; } }
            public decimal C121 { get { return (decimal)this["C121"]; } }
            public decimal C122 { get { return (decimal)this["C122"]; } }
            public decimal C201 { get { return (decimal)this["C201"]; } }
            public decimal C203 { get { return (decimal)this["C203"]; } }
            public decimal C211 { get { return (decimal)this["C211"]; } }
            public decimal C221 { get { return (decimal)this["C221"]; } }
            public decimal C223 { get { return (decimal)this["C223"]; } }
            public decimal C231 { get { return (decimal)this["C231"]; } }
            public decimal C241 { get { return (decimal)this["C241"]; } }
            public decimal C243 { get { return (decimal)this["C243"]; } }
            public decimal C251 { get { return (decimal)this["C251"]; } }
            public decimal C261 { get { return (decimal)this["C261"]; } }
            public decimal C262 { get { return (decimal)this["C262"]; } }
            public decimal C281 { get { return (decimal)this["C281"]; } }
            public decimal C282 { get { return (decimal)this["C282"]; } }
            public decimal C291 { get { return (decimal)this["C291"]; } }
            public decimal C311 { get { return (decimal)this["C311"]; } }
            public decimal C321 { get { return (decimal)this["C321"]; } }
            public decimal C322 { get { return (decimal)this["C322"]; } }
            public decimal C323 { get { return (decimal)this["C323"]; } }
            public decimal C324 { get { return (decimal)this["C324"]; } }
            public decimal C325 { get { return (decimal)this["C325"]; } }
            public decimal C326 { get { return (decimal)this["C326"]; } }
            public decimal C331 { get { return (decimal)this["C331"]; } }
            public decimal C341 { get { return (decimal)this["C341"]; } }
            public decimal C342 { get { return (decimal)this["C342"]; } }
            public decimal C343 { get { return (decimal)this["C343"]; } }
            public decimal C344 { get { return (decimal)this["C344"]; } }
            public decimal C345 { get { return (decimal)this["C345"]; } }
            public decimal C346 { get { return (decimal)this["C346"]; } }
            public decimal C351 { get { return (decimal)this["C351"]; } }
            public decimal C382 { get { return (decimal)this["C382"]; } }
            public decimal C411 { get { return (decimal)this["C411"]; } }
            public decimal C421 { get { return (decimal)this["C421"]; } }
            public decimal C422 { get { return (decimal)this["C422"]; } }
            public decimal C423 { get { return (decimal)this["C423"]; } }
            public decimal C431 { get { return (decimal)this["C431"]; } }
            public decimal C482 { get { return (decimal)this["C482"]; } }
            /// <summary>
            /// The columns from C501 through C902 are repeated with the same names and types in
            /// HHZ0701.
            /// </summary>
            public decimal C501 { get { return (decimal)this["C501"]; } }
            public decimal C541 { get { return (decimal)this["C541"]; } }
            public decimal C542 { get { return (decimal)this["C542"]; } }
            public decimal C543 { get { return (decimal)this["C543"]; } }
            public decimal C551 { get { return (decimal)this["C551"]; } }
            public decimal C561 { get { return (decimal)this["C561"]; } }
            public decimal C562 { get { return (decimal)this["C562"]; } }
            public decimal C563 { get { return (decimal)this["C563"]; } }
            public decimal C571 { get { return (decimal)this["C571"]; } }
            public decimal C591 { get { return (decimal)this["C591"]; } }
            public decimal C601 { get { return (decimal)this["C601"]; } }
            public decimal C641 { get { return (decimal)this["C641"]; } }
            public decimal C642 { get { return (decimal)this["C642"]; } }
            public decimal C643 { get { return (decimal)this["C643"]; } }
            public decimal C651 { get { return (decimal)this["C651"]; } }
            public decimal C661 { get { return (decimal)this["C661"]; } }
            public decimal C662 { get { return (decimal)this["C662"]; } }
            public decimal C663 { get { return (decimal)this["C663"]; } }
            public decimal C671 { get { return (decimal)this["C671"]; } }
            public decimal C691 { get { return (decimal)this["C691"]; } }
            public decimal C701 { get { return (decimal)this["C701"]; } }
            public decimal C802 { get { return (decimal)this["C802"]; } }
            public decimal C810 { get { return (decimal)this["C810"]; } }
            public decimal C902 { get { return (decimal)this["C902"]; } }
        }

        /// <summary>
        /// Table HHZ0501, the only table here with a bool column.
        /// </summary>
        public class HHZ0501DataTable : TypedTable<HHZ0501Row> { }

        /// <summary>
        /// Holds one bool and one decimal column besides C1 and VIEWIDX.
        /// </summary>
        public class HHZ0501Row : DataRow
        {
            internal HHZ0501Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } }
            /// <summary>
            /// A bool column defaults to false, so the getter reads false until F1 is set.
            /// </summary>
            public bool F1 { get { return (bool)this["F1"]; } }
            public decimal C110 { get { return (decimal)this["C110"]; } }
        }

        /// <summary>
        /// Table HHZ0502. It has no VIEWIDX column; C3 is its second int column instead.
        /// </summary>
        public class HHZ0502DataTable : TypedTable<HHZ0502Row> { }

        /// <summary>
        /// Two int columns, one string column and two decimal columns.
        /// </summary>
        public class HHZ0502Row : DataRow
        {
            internal HHZ0502Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int C3 { get { return (int)this["C3"]; } }
            public string C101 { get { return (string)this["C101"]; } }
            public decimal C102 { get { return (decimal)this["C102"]; } }
            public decimal C103 { get { return (decimal)this["C103"]; } }
        }

        /// <summary>
        /// Table HHZ0503. Its row has the same columns as HHZ0502Row, but a separate class gives a
        /// separate table named HHZ0503.
        /// </summary>
        public class HHZ0503DataTable : TypedTable<HHZ0503Row> { }

        /// <summary>
        /// Must keep the same getters as HHZ0502Row only if the two tables are meant to match;
        /// nothing in the builder ties them together.
        /// </summary>
        public class HHZ0503Row : DataRow
        {
            internal HHZ0503Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int C3 { get { return (int)this["C3"]; } }
            public string C101 { get { return (string)this["C101"]; } }
            public decimal C102 { get { return (decimal)this["C102"]; } }
            public decimal C103 { get { return (decimal)this["C103"]; } }
        }

        /// <summary>
        /// Table HHZ0601.
        /// </summary>
        public class HHZ0601DataTable : TypedTable<HHZ0601Row> { }

        /// <summary>
        /// The columns from C302 to C740 have the same names and types as in HHZ0301Row, while the
        /// columns before them differ.
        /// </summary>
        public class HHZ0601Row : DataRow
        {
            internal HHZ0601Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } }
            public decimal C101 { get { return (decimal)this["C101"]; } }
            public decimal C102 { get { return (decimal)this["C102"]; } }
            public decimal C201 { get { return (decimal)this["C201"]; } }
            public decimal C202 { get { return (decimal)this["C202"]; } }
            public decimal C203 { get { return (decimal)this["C203"]; } }
            public decimal C210 { get { return (decimal)this["C210"]; } }
            public decimal C220 { get { return (decimal)this["C220"]; } }
            public decimal C230 { get { return (decimal)this["C230"]; } }
            public decimal C240 { get { return (decimal)this["C240"]; } }
            public decimal C250 { get { return (decimal)this["C250"]; } }
            /// <summary>
            /// The first of the columns shared with HHZ0301.
            /// </summary>
            public decimal C302 { get { return (decimal)this["C302"]; } }
            public decimal C310 { get { return (decimal)this["C310"]; } }
            public decimal C411 { get { return (decimal)this["C411"]; } }
            public decimal C412 { get { return (decimal)this["C412"]; } }
            public decimal C413 { get { return (decimal)this["C413"]; } }
            public decimal C421 { get { return (decimal)this["C421"]; } }
            public decimal C422 { get { return (decimal)this["C422"]; } }
            public decimal C501 { get { return (decimal)this["C501"]; } }
            public decimal C503 { get { return (decimal)this["C503"]; } }
            public decimal C511 { get { return (decimal)this["C511"]; } }
            public decimal C521 { get { return (decimal)this["C521"]; } }
            public decimal C523 { get { return (decimal)this["C523"]; } }
            public decimal C531 { get { return (decimal)this["C531"]; } }
            public decimal C541 { get { return (decimal)this["C541"]; } }
            public decimal C602 { get { return (decimal)this["C602"]; } }
            public decimal C660 { get { return (decimal)this["C660"]; } }
            public decimal C701 { get { return (decimal)this["C701"]; } }
            public decimal C702 { get { return (decimal)this["C702"]; } }
            public decimal C710 { get { return (decimal)this["C710"]; } }
            public decimal C720 { get { return (decimal)this["C720"]; } }
            public decimal C730 { get { return (decimal)this["C730"]; } }
            public decimal C740 { get { return (decimal)this["C740"]; } }
        }

        /// <summary>
        /// Table HHZ0701.
        /// </summary>
        public class HHZ0701DataTable : TypedTable<HHZ0701Row> { }

        /// <summary>
        /// Besides C1 and VIEWIDX, this row has C201 to C203 followed by the same run of decimal
        /// columns, C501 to C902, as HHZ0401Row.
        /// </summary>
        public class HHZ0701Row : DataRow
        {
            internal HHZ0701Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } }
            public decimal C201 { get { return (decimal)this["C201"]; } }
            public decimal C202 { get { return (decimal)this["C202"]; } }
            public decimal C203 { get { return (decimal)this["C203"]; } }
            /// <summary>
            /// Start of the run shared with HHZ0401.
            /// </summary>
            public decimal C501 { get { return (decimal)this["C501"]; } }
            public decimal C541 { get { return (decimal)this["C541"]; } }
            public decimal C542 { get { return (decimal)this["C542"]; } }
            public decimal C543 { get { return (decimal)this["C543"]; } }
            public decimal C551 { get { return (decimal)this["C551"]; } }
            public decimal C561 { get { return (decimal)this["C561"]; } }
            public decimal C562 { get { return (decimal)this["C562"]; } }
            public decimal C563 { get { return (decimal)this["C563"]; } }
            public decimal C571 { get { return (decimal)this["C571"]; } }
            public decimal C591 { get { return (decimal)this["C591"]; } }
            public decimal C601 { get { return (decimal)this["C601"]; } }
            public decimal C641 { get { return (decimal)this["C641"]; } }
            public decimal C642 { get { return (decimal)this["C642"]; } }
            public decimal C643 { get { return (decimal)this["C643"]; } }
            public decimal C651 { get { return (decimal)this["C651"]; } }
            public decimal C661 { get { return (decimal)this["C661"]; } }
            public decimal C662 { get { return (decimal)this["C662"]; } }
            public decimal C663 { get { return (decimal)this["C663"]; } }
            public decimal C671 { get { return (decimal)this["C671"]; } }
            public decimal C691 { get { return (decimal)this["C691"]; } }
            public decimal C701 { get { return (decimal)this["C701"]; } }
            public decimal C802 { get { return (decimal)this["C802"]; } }
            public decimal C810 { get { return (decimal)this["C810"]; } }
            public decimal C902 { get { return (decimal)this["C902"]; } }
        }

        /// <summary>
        /// Table HHZ0801.
        /// </summary>
        public class HHZ0801DataTable : TypedTable<HHZ0801Row> { }

        /// <summary>
        /// Decimal columns followed by one string column, C401, which is also the name of HHZ0121's
        /// string column.
        /// </summary>
        public class HHZ0801Row : DataRow
        {
            internal HHZ0801Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } }
            public decimal C101 { get { return (decimal)this["C101"]; } }
            public decimal C102 { get { return (decimal)this["C102"]; } }
            public decimal C132 { get { return (decimal)this["C132"]; } }
            public decimal C152 { get { return (decimal)this["C152"]; } }
            public decimal C201 { get { return (decimal)this["C201"]; } }
            public decimal C202 { get { return (decimal)this["C202"]; } }
            public decimal C203 { get { return (decimal)this["C203"]; } }
            public decimal C210 { get { return (decimal)this["C210"]; } }
            public decimal C220 { get { return (decimal)this["C220"]; } }
            public decimal C221 { get { return (decimal)this["C221"]; } }
            public decimal C223 { get { return (decimal)this["C223"]; } }
            public decimal C230 { get { return (decimal)this["C230"]; } }
            public decimal C231 { get { return (decimal)this["C231"]; } }
            public decimal C232 { get { return (decimal)this["C232"]; } }
            public decimal C233 { get { return (decimal)this["C233"]; } }
            public decimal C240 { get { return (decimal)this["C240"]; } }
            public decimal C302 { get { return (decimal)this["C302"]; } }
            public decimal C303 { get { return (decimal)this["C303"]; } }
            public decimal C311 { get { return (decimal)this["C311"]; } }
            /// <summary>
            /// Starts as "".
            /// </summary>
            public string C401 { get { return (string)this["C401"]; } }
        }

        /// <summary>
        /// Table KZYUZO1. It has no VIEWIDX column.
        /// </summary>
        public class KZYUZO1DataTable : TypedTable<KZYUZO1Row> { }

        /// <summary>
        /// Int, string and decimal columns; C92 and C93 are int and start at 0.
        /// </summary>
        public class KZYUZO1Row : DataRow
        {
            internal KZYUZO1Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int C2 { get { return (int)this["C2"]; } }
            /// <summary>
            /// C3, C4 and C31 are strings that start as "".
            /// </summary>
            public string C3 { get { return (string)this["C3"]; } }
            public string C4 { get { return (string)this["C4"]; } }
            public string C31 { get { return (string)this["C31"]; } }
            public decimal C5 { get { return (decimal)this["C5"]; } }
            public int C92 { get { return (int)this["C92"]; } }
            public int C93 { get { return (int)this["C93"]; } }
        }

        /// <summary>
        /// Table KTOKUT1. It has no C1 column and only three columns in all.
        /// </summary>
        public class KTOKUT1DataTable : TypedTable<KTOKUT1Row> { }

        /// <summary>
        /// Two int columns, then one string column.
        /// </summary>
        public class KTOKUT1Row : DataRow
        {
            internal KTOKUT1Row(DataRowBuilder builder) : base(builder) { }
            public int C3 { get { return (int)this["C3"]; } }
            public int C4 { get { return (int)this["C4"]; } }
            public string C5 { get { return (string)this["C5"]; } }
        }

        /// <summary>
        /// Table KSA0102, the smallest table here, with one int column and one string column.
        /// </summary>
        public class KSA0102DataTable : TypedTable<KSA0102Row> { }

        /// <summary>
        /// C2 starts at 0 and C110 starts as "".
        /// </summary>
        public class KSA0102Row : DataRow
        {
            internal KSA0102Row(DataRowBuilder builder) : base(builder) { }
            public int C2 { get { return (int)this["C2"]; } }
            public string C110 { get { return (string)this["C110"]; } }
        }

        /// <summary>
        /// Table KSA0111.
        /// </summary>
        public class KSA0111DataTable : TypedTable<KSA0111Row> { }

        /// <summary>
        /// Two int columns and one decimal column.
        /// </summary>
        public class KSA0111Row : DataRow
        {
            internal KSA0111Row(DataRowBuilder builder) : base(builder) { }
            public int C2 { get { return (int)this["C2"]; } }
            public int C41 { get { return (int)this["C41"]; } }
            public decimal C190 { get { return (decimal)this["C190"]; } }
        }

        /// <summary>
        /// Table KSA0201.
        /// </summary>
        public class KSA0201DataTable : TypedTable<KSA0201Row> { }

        /// <summary>
        /// KSA0302Row has the same columns as this row except C1, C6 and C15, so the shared columns
        /// have the same names and types in both tables.
        /// </summary>
        public class KSA0201Row : DataRow
        {
            internal KSA0201Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int C2 { get { return (int)this["C2"]; } }
            public int C3 { get { return (int)this["C3"]; } }
            public int C4 { get { return (int)this["C4"]; } }
            /// <summary>
            /// C6 and C15 are the string columns of this row.
            /// </summary>
            public string C6 { get { return (string)this["C6"]; } }
            public string C15 { get { return (string)this["C15"]; } }
            public decimal C101 { get { return (decimal)this["C101"]; } }
            public decimal C201 { get { return (decimal)this["C201"]; } }
            public decimal C202 { get { return (decimal)this["C202"]; } }
            public decimal C203 { get { return (decimal)this["C203"]; } }
            public decimal C204 { get { return (decimal)this["C204"]; } }
            public decimal C304 { get { return (decimal)this["C304"]; } }
        }

        /// <summary>
        /// Table KSA0202.
        /// </summary>
        public class KSA0202DataTable : TypedTable<KSA0202Row> { }

        /// <summary>
        /// Int, string and decimal columns interleaved. C110 has the same name and type as in
        /// KSA0102.
        /// </summary>
        public class KSA0202Row : DataRow
        {
            internal KSA0202Row(DataRowBuilder builder) : base(builder) { }
            public int C2 { get { return (int)this["C2"]; } }
            public int C3 { get { return (int)this["C3"]; } }
            public int C5 { get { return (int)this["C5"]; } }
            public string C110 { get { return (string)this["C110"]; } }
            public decimal C118 { get { return (decimal)this["C118"]; } }
            /// <summary>
            /// C119, C121 and C123 are strings; C118, C122 and C128 are decimals.
            /// </summary>
            public string C119 { get { return (string)this["C119"]; } }
            public string C121 { get { return (string)this["C121"]; } }
            public decimal C122 { get { return (decimal)this["C122"]; } }
            public string C123 { get { return (string)this["C123"]; } }
            public decimal C128 { get { return (decimal)this["C128"]; } }
        }

        /// <summary>
        /// Table KSA0301.
        /// </summary>
        public class KSA0301DataTable : TypedTable<KSA0301Row> { }

        /// <summary>
        /// One string column, C17, among decimal columns whose names run from C101 to C1502.
        /// </summary>
        public class KSA0301Row : DataRow
        {
            internal KSA0301Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public int C2 { get { return (int)this["C2"]; } }
            public string C17 { get { return (string)this["C17"]; } }
            public decimal C101 { get { return (decimal)this["C101"]; } }
            public decimal C107 { get { return (decimal)this["C107"]; } }
            public decimal C109 { get { return (decimal)this["C109"]; } }
            public decimal C201 { get { return (decimal)this["C201"]; } }
            public decimal C202 { get { return (decimal)this["C202"]; } }
            public decimal C301 { get { return (decimal)this["C301"]; } }
            public decimal C1190 { get { return (decimal)this["C1190"]; } }
            public decimal C1290 { get { return (decimal)this["C1290"]; } }
            public decimal C1302 { get { return (decimal)this["C1302"]; } }
            public decimal C1311 { get { return (decimal)this["C1311"]; } }
            public decimal C1401 { get { return (decimal)this["C1401"]; } }
            public decimal C1402 { get { return (decimal)this["C1402"]; } }
            public decimal C1490 { get { return (decimal)this["C1490"]; } }
            public decimal C1501 { get { return (decimal)this["C1501"]; } }
            public decimal C1502 { get { return (decimal)this["C1502"]; } }
        }

        /// <summary>
        /// Table KSA0302.
        /// </summary>
        public class KSA0302DataTable : TypedTable<KSA0302Row> { }

        /// <summary>
        /// No C1 column. Its other columns match KSA0201Row's int and decimal columns.
        /// </summary>
        public class KSA0302Row : DataRow
        {
            internal KSA0302Row(DataRowBuilder builder) : base(builder) { }
            public int C2 { get { return (int)this["C2"]; } }
            public int C3 { get { return (int)this["C3"]; } }
            public int C4 { get { return (int)this["C4"]; } }
            public decimal C101 { get { return (decimal)this["C101"]; } }
            public decimal C201 { get { return (decimal)this["C201"]; } }
            public decimal C202 { get { return (decimal)this["C202"]; } }
            public decimal C203 { get { return (decimal)this["C203"]; } }
            public decimal C204 { get { return (decimal)this["C204"]; } }
            public decimal C304 { get { return (decimal)this["C304"]; } }
        }

        /// <summary>
        /// Table KZTPS11.
        /// </summary>
        public class KZTPS11DataTable : TypedTable<KZTPS11Row> { }

        /// <summary>
        /// KZTPS21Row, KZTPZ11Row and KZTPZ21Row declare the same columns as this row. Changing one
        /// of them leaves the other three unchanged.
        /// </summary>
        public class KZTPS11Row : DataRow
        {
            internal KZTPS11Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public string C2 { get { return (string)this["C2"]; } }
            public string C3 { get { return (string)this["C3"]; } }
            public decimal C4 { get { return (decimal)this["C4"]; } }
            /// <summary>
            /// C62 through C76 are fifteen string columns, each starting as "".
            /// </summary>
            public string C62 { get { return (string)this["C62"]; } }
            public string C63 { get { return (string)this["C63"]; } }
            public string C64 { get { return (string)this["C64"]; } }
            public string C65 { get { return (string)this["C65"]; } }
            public string C66 { get { return (string)this["C66"]; } }
            public string C67 { get { return (string)this["C67"]; } }
            public string C68 { get { return (string)this["C68"]; } }
            public string C69 { get { return (string)this["C69"]; } }
            public string C70 { get { return (string)this["C70"]; } }
            public string C71 { get { return (string)this["C71"]; } }
            public string C72 { get { return (string)this["C72"]; } }
            public string C73 { get { return (string)this["C73"]; } }
            public string C74 { get { return (string)this["C74"]; } }
            public string C75 { get { return (string)this["C75"]; } }
            public string C76 { get { return (string)this["C76"]; } }
        }

        /// <summary>
        /// Table KZTPS21, with the same columns as KZTPS11.
        /// </summary>
        public class KZTPS21DataTable : TypedTable<KZTPS21Row> { }

        /// <summary>
        /// Same getters as KZTPS11Row.
        /// </summary>
        public class KZTPS21Row : DataRow
        {
            internal KZTPS21Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public string C2 { get { return (string)this["C2"]; } }
            public string C3 { get { return (string)this["C3"]; } }
            public decimal C4 { get { return (decimal)this["C4"]; } }
            public string C62 { get { return (string)this["C62"]; } }
            public string C63 { get { return (string)this["C63"]; } }
            public string C64 { get { return (string)this["C64"]; } }
            public string C65 { get { return (string)this["C65"]; } }
            public string C66 { get { return (string)this["C66"]; } }
            public string C67 { get { return (string)this["C67"]; } }
            public string C68 { get { return (string)this["C68"]; } }
            public string C69 { get { return (string)this["C69"]; } }
            public string C70 { get { return (string)this["C70"]; } }
            public string C71 { get { return (string)this["C71"]; } }
            public string C72 { get { return (string)this["C72"]; } }
            public string C73 { get { return (string)this["C73"]; } }
            public string C74 { get { return (string)this["C74"]; } }
            public string C75 { get { return (string)this["C75"]; } }
            public string C76 { get { return (string)this["C76"]; } }
        }

        /// <summary>
        /// Table KZTPZ11, with the same columns as KZTPS11.
        /// </summary>
        public class KZTPZ11DataTable : TypedTable<KZTPZ11Row> { }

        /// <summary>
        /// Same getters as KZTPS11Row.
        /// </summary>
        public class KZTPZ11Row : DataRow
        {
            internal KZTPZ11Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public string C2 { get { return (string)this["C2"]; } }
            public string C3 { get { return (string)this["C3"]; } }
            public decimal C4 { get { return (decimal)this["C4"]; } }
            public string C62 { get { return (string)this["C62"]; } }
            public string C63 { get { return (string)this["C63"]; } }
            public string C64 { get { return (string)this["C64"]; } }
            public string C65 { get { return (string)this["C65"]; } }
            public string C66 { get { return (string)this["C66"]; } }
            public string C67 { get { return (string)this["C67"]; } }
            public string C68 { get { return (string)this["C68"]; } }
            public string C69 { get { return (string)this["C69"]; } }
            public string C70 { get { return (string)this["C70"]; } }
            public string C71 { get { return (string)this["C71"]; } }
            public string C72 { get { return (string)this["C72"]; } }
            public string C73 { get { return (string)this["C73"]; } }
            public string C74 { get { return (string)this["C74"]; } }
            public string C75 { get { return (string)this["C75"]; } }
            public string C76 { get { return (string)this["C76"]; } }
        }

        /// <summary>
        /// Table KZTPZ21, with the same columns as KZTPS11.
        /// </summary>
        public class KZTPZ21DataTable : TypedTable<KZTPZ21Row> { }

        /// <summary>
        /// Same getters as KZTPS11Row.
        /// </summary>
        public class KZTPZ21Row : DataRow
        {
            internal KZTPZ21Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public string C2 { get { return (string)this["C2"]; } }
            public string C3 { get { return (string)this["C3"]; } }
            public decimal C4 { get { return (decimal)this["C4"]; } }
            public string C62 { get { return (string)this["C62"]; } }
            public string C63 { get { return (string)this["C63"]; } }
            public string C64 { get { return (string)this["C64"]; } }
            public string C65 { get { return (string)this["C65"]; } }
            public string C66 { get { return (string)this["C66"]; } }
            public string C67 { get { return (string)this["C67"]; } }
            public string C68 { get { return (string)this["C68"]; } }
            public string C69 { get { return (string)this["C69"]; } }
            public string C70 { get { return (string)this["C70"]; } }
            public string C71 { get { return (string)this["C71"]; } }
            public string C72 { get { return (string)this["C72"]; } }
            public string C73 { get { return (string)this["C73"]; } }
            public string C74 { get { return (string)this["C74"]; } }
            public string C75 { get { return (string)this["C75"]; } }
            public string C76 { get { return (string)this["C76"]; } }
        }

        /// <summary>
        /// Table HEIGYO1. Its first column is C10 rather than C1.
        /// </summary>
        public class HEIGYO1DataTable : TypedTable<HEIGYO1Row> { }

        /// <summary>
        /// Two groups of two string columns, each group followed by five decimal columns, and then
        /// C201.
        /// </summary>
        public class HEIGYO1Row : DataRow
        {
            internal HEIGYO1Row(DataRowBuilder builder) : base(builder) { }
            public int C10 { get { return (int)this["C10"]; } }
            public string C101 { get { return (string)this["C101"]; } }
            public string C102 { get { return (string)this["C102"]; } }
            public decimal C103 { get { return (decimal)this["C103"]; } }
            public decimal C104 { get { return (decimal)this["C104"]; } }
            public decimal C105 { get { return (decimal)this["C105"]; } }
            public decimal C106 { get { return (decimal)this["C106"]; } }
            public decimal C107 { get { return (decimal)this["C107"]; } }
            public string C111 { get { return (string)this["C111"]; } }
            public string C112 { get { return (string)this["C112"]; } }
            public decimal C113 { get { return (decimal)this["C113"]; } }
            public decimal C114 { get { return (decimal)this["C114"]; } }
            public decimal C115 { get { return (decimal)this["C115"]; } }
            public decimal C116 { get { return (decimal)this["C116"]; } }
            public decimal C117 { get { return (decimal)this["C117"]; } }
            public decimal C201 { get { return (decimal)this["C201"]; } }
        }

        /// <summary>
        /// Table KZDIRS1.
        /// </summary>
        public class KZDIRS1DataTable : TypedTable<KZDIRS1Row> { }

        /// <summary>
        /// Mostly int columns, with strings at C38, C50 and C62. KZDIRZ1Row declares the same
        /// columns.
        /// </summary>
        public class KZDIRS1Row : DataRow
        {
            internal KZDIRS1Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public string C38 { get { return (string)this["C38"]; } }
            public int C40 { get { return (int)this["C40"]; } }
            public int C42 { get { return (int)this["C42"]; } }
            public int C43 { get { return (int)this["C43"]; } }
            public int C44 { get { return (int)this["C44"]; } }
            public int C46 { get { return (int)this["C46"]; } }
            public int C47 { get { return (int)this["C47"]; } }
            public int C48 { get { return (int)this["C48"]; } }
            /// <summary>
            /// C50 is a string between int columns, so it starts as "" while its neighbours start
            /// at 0.
            /// </summary>
            public string C50 { get { return (string)this["C50"]; } }
            public int C52 { get { return (int)this["C52"]; } }
            public int C54 { get { return (int)this["C54"]; } }
            public int C55 { get { return (int)this["C55"]; } }
            public int C56 { get { return (int)this["C56"]; } }
            public int C58 { get { return (int)this["C58"]; } }
            public int C59 { get { return (int)this["C59"]; } }
            public int C60 { get { return (int)this["C60"]; } }
            public string C62 { get { return (string)this["C62"]; } }
            public int C64 { get { return (int)this["C64"]; } }
            public int C66 { get { return (int)this["C66"]; } }
            public int C67 { get { return (int)this["C67"]; } }
            public int C68 { get { return (int)this["C68"]; } }
            public int C70 { get { return (int)this["C70"]; } }
            public int C71 { get { return (int)this["C71"]; } }
            public int C72 { get { return (int)this["C72"]; } }
        }

        /// <summary>
        /// Table KZDIRZ1, with the same columns as KZDIRS1.
        /// </summary>
        public class KZDIRZ1DataTable : TypedTable<KZDIRZ1Row> { }

        /// <summary>
        /// Same getters as KZDIRS1Row, giving the same column names and types in a separately named
        /// table.
        /// </summary>
        public class KZDIRZ1Row : DataRow
        {
            internal KZDIRZ1Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } }
            public string C38 { get { return (string)this["C38"]; } }
            public int C40 { get { return (int)this["C40"]; } }
            public int C42 { get { return (int)this["C42"]; } }
            public int C43 { get { return (int)this["C43"]; } }
            public int C44 { get { return (int)this["C44"]; } }
            public int C46 { get { return (int)this["C46"]; } }
            public int C47 { get { return (int)this["C47"]; } }
            public int C48 { get { return (int)this["C48"]; } }
            public string C50 { get { return (string)this["C50"]; } }
            public int C52 { get { return (int)this["C52"]; } }
            public int C54 { get { return (int)this["C54"]; } }
            public int C55 { get { return (int)this["C55"]; } }
            public int C56 { get { return (int)this["C56"]; } }
            public int C58 { get { return (int)this["C58"]; } }
            public int C59 { get { return (int)this["C59"]; } }
            public int C60 { get { return (int)this["C60"]; } }
            public string C62 { get { return (string)this["C62"]; } }
            public int C64 { get { return (int)this["C64"]; } }
            public int C66 { get { return (int)this["C66"]; } }
            public int C67 { get { return (int)this["C67"]; } }
            public int C68 { get { return (int)this["C68"]; } }
            public int C70 { get { return (int)this["C70"]; } }
            public int C71 { get { return (int)this["C71"]; } }
            /// <summary>
            /// The last column of the last table.
            /// </summary>
            public int C72 { get { return (int)this["C72"]; } }
        }
    }
}

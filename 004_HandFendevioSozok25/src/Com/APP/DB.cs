// The program's typed DataSet: every table and column that the print classes read, typed as
// they cast them. A table's columns are its row class's properties; new rows hold 0, "" or false.
using System;
using System.Data;
using System.Reflection;

namespace Hand.Fendevio.Sozok25.Com.APP
{
    public class DB : DataSet
    {
        public DB()
        {
            DataSetName = "DB";
            foreach (Type type in typeof(DB).GetNestedTypes())
            {
                if (!type.IsAbstract && type.IsSubclassOf(typeof(DataTable)))
                    Tables.Add(((ITypedTable)Activator.CreateInstance(type)).AddColumns());
            }
        }

        private interface ITypedTable
        {
            DataTable AddColumns();
        }

        /// <summary>
        /// A table of TRow rows. It is made without columns, so that Clone and Copy can copy them.
        /// </summary>
        public abstract class TypedTable<TRow> : DataTable, ITypedTable where TRow : DataRow
        {
            protected TypedTable()
            {
                TableName = typeof(TRow).Name.Substring(0, typeof(TRow).Name.Length - 3);
            }

            DataTable ITypedTable.AddColumns()
            {
                foreach (PropertyInfo property in typeof(TRow).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    DataColumn column = Columns.Add(property.Name, property.PropertyType);
                    if (property.PropertyType != typeof(DateTime))
                        column.DefaultValue = property.PropertyType == typeof(string) ? "" : Activator.CreateInstance(property.PropertyType);
                }
                return this;
            }

            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { builder }, null);
            }
        }

        public class HHZ0KN1DataTable : TypedTable<HHZ0KN1Row> { }

        public class HHZ0KN1Row : DataRow
        {
            internal HHZ0KN1Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public string C2 { get { return (string)this["C2"]; } set { this["C2"] = value; } }
            public int C10 { get { return (int)this["C10"]; } set { this["C10"] = value; } }
            public int C21 { get { return (int)this["C21"]; } set { this["C21"] = value; } }
            public int C22 { get { return (int)this["C22"]; } set { this["C22"] = value; } }
            public int C23 { get { return (int)this["C23"]; } set { this["C23"] = value; } }
            public int C24 { get { return (int)this["C24"]; } set { this["C24"] = value; } }
            public int C25 { get { return (int)this["C25"]; } set { this["C25"] = value; } }
            public int C26 { get { return (int)this["C26"]; } set { this["C26"] = value; } }
            public int C27 { get { return (int)this["C27"]; } set { this["C27"] = value; } }
            public int C28 { get { return (int)this["C28"]; } set { this["C28"] = value; } }
            public int C29 { get { return (int)this["C29"]; } set { this["C29"] = value; } }
        }

        public class HHZ0101DataTable : TypedTable<HHZ0101Row> { }

        public class HHZ0101Row : DataRow
        {
            internal HHZ0101Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public string C2 { get { return (string)this["C2"]; } set { this["C2"] = value; } }
            public int C10 { get { return (int)this["C10"]; } set { this["C10"] = value; } }
            public DateTime C11 { get { return (DateTime)this["C11"]; } set { this["C11"] = value; } }
            public int C42 { get { return (int)this["C42"]; } set { this["C42"] = value; } }
            public decimal C210 { get { return (decimal)this["C210"]; } set { this["C210"] = value; } }
            public decimal C310 { get { return (decimal)this["C310"]; } set { this["C310"] = value; } }
        }

        public class HHZ0121DataTable : TypedTable<HHZ0121Row> { }

        public class HHZ0121Row : DataRow
        {
            internal HHZ0121Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } set { this["VIEWIDX"] = value; } }
            public string C401 { get { return (string)this["C401"]; } set { this["C401"] = value; } }
        }

        public class HHZ0201DataTable : TypedTable<HHZ0201Row> { }

        public class HHZ0201Row : DataRow
        {
            internal HHZ0201Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } set { this["VIEWIDX"] = value; } }
            public decimal C101 { get { return (decimal)this["C101"]; } set { this["C101"] = value; } }
            public decimal C102 { get { return (decimal)this["C102"]; } set { this["C102"] = value; } }
            public decimal C103 { get { return (decimal)this["C103"]; } set { this["C103"] = value; } }
            public decimal C111 { get { return (decimal)this["C111"]; } set { this["C111"] = value; } }
            public decimal C112 { get { return (decimal)this["C112"]; } set { this["C112"] = value; } }
            public decimal C113 { get { return (decimal)this["C113"]; } set { this["C113"] = value; } }
            public int C120 { get { return (int)this["C120"]; } set { this["C120"] = value; } }
            public decimal C202 { get { return (decimal)this["C202"]; } set { this["C202"] = value; } }
            public decimal C203 { get { return (decimal)this["C203"]; } set { this["C203"] = value; } }
            public int C220 { get { return (int)this["C220"]; } set { this["C220"] = value; } }
            public decimal C301 { get { return (decimal)this["C301"]; } set { this["C301"] = value; } }
            public decimal C302 { get { return (decimal)this["C302"]; } set { this["C302"] = value; } }
            public decimal C303 { get { return (decimal)this["C303"]; } set { this["C303"] = value; } }
            public int C410 { get { return (int)this["C410"]; } set { this["C410"] = value; } }
            public decimal C501 { get { return (decimal)this["C501"]; } set { this["C501"] = value; } }
            public decimal C502 { get { return (decimal)this["C502"]; } set { this["C502"] = value; } }
            public decimal C503 { get { return (decimal)this["C503"]; } set { this["C503"] = value; } }
            public int C610 { get { return (int)this["C610"]; } set { this["C610"] = value; } }
            public int C620 { get { return (int)this["C620"]; } set { this["C620"] = value; } }
            public int C710 { get { return (int)this["C710"]; } set { this["C710"] = value; } }
            public string C800 { get { return (string)this["C800"]; } set { this["C800"] = value; } }
            public string C1219 { get { return (string)this["C1219"]; } set { this["C1219"] = value; } }
            public int A_C410 { get { return (int)this["A_C410"]; } set { this["A_C410"] = value; } }
            public int A_C610 { get { return (int)this["A_C610"]; } set { this["A_C610"] = value; } }
            public int A_C620 { get { return (int)this["A_C620"]; } set { this["A_C620"] = value; } }
        }

        public class HHZ0301DataTable : TypedTable<HHZ0301Row> { }

        public class HHZ0301Row : DataRow
        {
            internal HHZ0301Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } set { this["VIEWIDX"] = value; } }
            public decimal C102 { get { return (decimal)this["C102"]; } set { this["C102"] = value; } }
            public decimal C210 { get { return (decimal)this["C210"]; } set { this["C210"] = value; } }
            public decimal C211 { get { return (decimal)this["C211"]; } set { this["C211"] = value; } }
            public decimal C213 { get { return (decimal)this["C213"]; } set { this["C213"] = value; } }
            public decimal C220 { get { return (decimal)this["C220"]; } set { this["C220"] = value; } }
            public decimal C221 { get { return (decimal)this["C221"]; } set { this["C221"] = value; } }
            public decimal C222 { get { return (decimal)this["C222"]; } set { this["C222"] = value; } }
            public decimal C223 { get { return (decimal)this["C223"]; } set { this["C223"] = value; } }
            public decimal C230 { get { return (decimal)this["C230"]; } set { this["C230"] = value; } }
            public decimal C302 { get { return (decimal)this["C302"]; } set { this["C302"] = value; } }
            public decimal C310 { get { return (decimal)this["C310"]; } set { this["C310"] = value; } }
            public decimal C411 { get { return (decimal)this["C411"]; } set { this["C411"] = value; } }
            public decimal C412 { get { return (decimal)this["C412"]; } set { this["C412"] = value; } }
            public decimal C413 { get { return (decimal)this["C413"]; } set { this["C413"] = value; } }
            public decimal C421 { get { return (decimal)this["C421"]; } set { this["C421"] = value; } }
            public decimal C422 { get { return (decimal)this["C422"]; } set { this["C422"] = value; } }
            public decimal C501 { get { return (decimal)this["C501"]; } set { this["C501"] = value; } }
            public decimal C503 { get { return (decimal)this["C503"]; } set { this["C503"] = value; } }
            public decimal C511 { get { return (decimal)this["C511"]; } set { this["C511"] = value; } }
            public decimal C521 { get { return (decimal)this["C521"]; } set { this["C521"] = value; } }
            public decimal C523 { get { return (decimal)this["C523"]; } set { this["C523"] = value; } }
            public decimal C531 { get { return (decimal)this["C531"]; } set { this["C531"] = value; } }
            public decimal C541 { get { return (decimal)this["C541"]; } set { this["C541"] = value; } }
            public decimal C602 { get { return (decimal)this["C602"]; } set { this["C602"] = value; } }
            public decimal C660 { get { return (decimal)this["C660"]; } set { this["C660"] = value; } }
            public decimal C701 { get { return (decimal)this["C701"]; } set { this["C701"] = value; } }
            public decimal C702 { get { return (decimal)this["C702"]; } set { this["C702"] = value; } }
            public decimal C710 { get { return (decimal)this["C710"]; } set { this["C710"] = value; } }
            public decimal C720 { get { return (decimal)this["C720"]; } set { this["C720"] = value; } }
            public decimal C730 { get { return (decimal)this["C730"]; } set { this["C730"] = value; } }
            public decimal C740 { get { return (decimal)this["C740"]; } set { this["C740"] = value; } }
        }

        public class HHZ0401DataTable : TypedTable<HHZ0401Row> { }

        public class HHZ0401Row : DataRow
        {
            internal HHZ0401Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } set { this["VIEWIDX"] = value; } }
            public decimal C111 { get { return (decimal)this["C111"]; } set { this["C111"] = value; } }
            public decimal C112 { get { return (decimal)this["C112"]; } set { this["C112"] = value; } }
            public decimal C113 { get { return (decimal)this["C113"]; } set { this["C113"] = value; } }
            public decimal C121 { get { return (decimal)this["C121"]; } set { this["C121"] = value; } }
            public decimal C122 { get { return (decimal)this["C122"]; } set { this["C122"] = value; } }
            public decimal C201 { get { return (decimal)this["C201"]; } set { this["C201"] = value; } }
            public decimal C203 { get { return (decimal)this["C203"]; } set { this["C203"] = value; } }
            public decimal C211 { get { return (decimal)this["C211"]; } set { this["C211"] = value; } }
            public decimal C221 { get { return (decimal)this["C221"]; } set { this["C221"] = value; } }
            public decimal C223 { get { return (decimal)this["C223"]; } set { this["C223"] = value; } }
            public decimal C231 { get { return (decimal)this["C231"]; } set { this["C231"] = value; } }
            public decimal C241 { get { return (decimal)this["C241"]; } set { this["C241"] = value; } }
            public decimal C243 { get { return (decimal)this["C243"]; } set { this["C243"] = value; } }
            public decimal C251 { get { return (decimal)this["C251"]; } set { this["C251"] = value; } }
            public decimal C261 { get { return (decimal)this["C261"]; } set { this["C261"] = value; } }
            public decimal C262 { get { return (decimal)this["C262"]; } set { this["C262"] = value; } }
            public decimal C281 { get { return (decimal)this["C281"]; } set { this["C281"] = value; } }
            public decimal C282 { get { return (decimal)this["C282"]; } set { this["C282"] = value; } }
            public decimal C291 { get { return (decimal)this["C291"]; } set { this["C291"] = value; } }
            public decimal C311 { get { return (decimal)this["C311"]; } set { this["C311"] = value; } }
            public decimal C321 { get { return (decimal)this["C321"]; } set { this["C321"] = value; } }
            public decimal C322 { get { return (decimal)this["C322"]; } set { this["C322"] = value; } }
            public decimal C323 { get { return (decimal)this["C323"]; } set { this["C323"] = value; } }
            public decimal C324 { get { return (decimal)this["C324"]; } set { this["C324"] = value; } }
            public decimal C325 { get { return (decimal)this["C325"]; } set { this["C325"] = value; } }
            public decimal C326 { get { return (decimal)this["C326"]; } set { this["C326"] = value; } }
            public decimal C331 { get { return (decimal)this["C331"]; } set { this["C331"] = value; } }
            public decimal C341 { get { return (decimal)this["C341"]; } set { this["C341"] = value; } }
            public decimal C342 { get { return (decimal)this["C342"]; } set { this["C342"] = value; } }
            public decimal C343 { get { return (decimal)this["C343"]; } set { this["C343"] = value; } }
            public decimal C344 { get { return (decimal)this["C344"]; } set { this["C344"] = value; } }
            public decimal C345 { get { return (decimal)this["C345"]; } set { this["C345"] = value; } }
            public decimal C346 { get { return (decimal)this["C346"]; } set { this["C346"] = value; } }
            public decimal C351 { get { return (decimal)this["C351"]; } set { this["C351"] = value; } }
            public decimal C382 { get { return (decimal)this["C382"]; } set { this["C382"] = value; } }
            public decimal C411 { get { return (decimal)this["C411"]; } set { this["C411"] = value; } }
            public decimal C421 { get { return (decimal)this["C421"]; } set { this["C421"] = value; } }
            public decimal C422 { get { return (decimal)this["C422"]; } set { this["C422"] = value; } }
            public decimal C423 { get { return (decimal)this["C423"]; } set { this["C423"] = value; } }
            public decimal C431 { get { return (decimal)this["C431"]; } set { this["C431"] = value; } }
            public decimal C482 { get { return (decimal)this["C482"]; } set { this["C482"] = value; } }
            public decimal C501 { get { return (decimal)this["C501"]; } set { this["C501"] = value; } }
            public decimal C541 { get { return (decimal)this["C541"]; } set { this["C541"] = value; } }
            public decimal C542 { get { return (decimal)this["C542"]; } set { this["C542"] = value; } }
            public decimal C543 { get { return (decimal)this["C543"]; } set { this["C543"] = value; } }
            public decimal C551 { get { return (decimal)this["C551"]; } set { this["C551"] = value; } }
            public decimal C561 { get { return (decimal)this["C561"]; } set { this["C561"] = value; } }
            public decimal C562 { get { return (decimal)this["C562"]; } set { this["C562"] = value; } }
            public decimal C563 { get { return (decimal)this["C563"]; } set { this["C563"] = value; } }
            public decimal C571 { get { return (decimal)this["C571"]; } set { this["C571"] = value; } }
            public decimal C591 { get { return (decimal)this["C591"]; } set { this["C591"] = value; } }
            public decimal C601 { get { return (decimal)this["C601"]; } set { this["C601"] = value; } }
            public decimal C641 { get { return (decimal)this["C641"]; } set { this["C641"] = value; } }
            public decimal C642 { get { return (decimal)this["C642"]; } set { this["C642"] = value; } }
            public decimal C643 { get { return (decimal)this["C643"]; } set { this["C643"] = value; } }
            public decimal C651 { get { return (decimal)this["C651"]; } set { this["C651"] = value; } }
            public decimal C661 { get { return (decimal)this["C661"]; } set { this["C661"] = value; } }
            public decimal C662 { get { return (decimal)this["C662"]; } set { this["C662"] = value; } }
            public decimal C663 { get { return (decimal)this["C663"]; } set { this["C663"] = value; } }
            public decimal C671 { get { return (decimal)this["C671"]; } set { this["C671"] = value; } }
            public decimal C691 { get { return (decimal)this["C691"]; } set { this["C691"] = value; } }
            public decimal C701 { get { return (decimal)this["C701"]; } set { this["C701"] = value; } }
            public decimal C802 { get { return (decimal)this["C802"]; } set { this["C802"] = value; } }
            public decimal C810 { get { return (decimal)this["C810"]; } set { this["C810"] = value; } }
            public decimal C902 { get { return (decimal)this["C902"]; } set { this["C902"] = value; } }
        }

        public class HHZ0501DataTable : TypedTable<HHZ0501Row> { }

        public class HHZ0501Row : DataRow
        {
            internal HHZ0501Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } set { this["VIEWIDX"] = value; } }
            public bool F1 { get { return (bool)this["F1"]; } set { this["F1"] = value; } }
            public decimal C110 { get { return (decimal)this["C110"]; } set { this["C110"] = value; } }
            public decimal C210 { get { return (decimal)this["C210"]; } set { this["C210"] = value; } }
        }

        public class HHZ0502DataTable : TypedTable<HHZ0502Row> { }

        public class HHZ0502Row : DataRow
        {
            internal HHZ0502Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int C3 { get { return (int)this["C3"]; } set { this["C3"] = value; } }
            public string C101 { get { return (string)this["C101"]; } set { this["C101"] = value; } }
            public decimal C102 { get { return (decimal)this["C102"]; } set { this["C102"] = value; } }
            public decimal C103 { get { return (decimal)this["C103"]; } set { this["C103"] = value; } }
        }

        public class HHZ0503DataTable : TypedTable<HHZ0503Row> { }

        public class HHZ0503Row : DataRow
        {
            internal HHZ0503Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int C3 { get { return (int)this["C3"]; } set { this["C3"] = value; } }
            public string C101 { get { return (string)this["C101"]; } set { this["C101"] = value; } }
            public decimal C102 { get { return (decimal)this["C102"]; } set { this["C102"] = value; } }
            public decimal C103 { get { return (decimal)this["C103"]; } set { this["C103"] = value; } }
        }

        public class HHZ0601DataTable : TypedTable<HHZ0601Row> { }

        public class HHZ0601Row : DataRow
        {
            internal HHZ0601Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } set { this["VIEWIDX"] = value; } }
            public decimal C101 { get { return (decimal)this["C101"]; } set { this["C101"] = value; } }
            public decimal C102 { get { return (decimal)this["C102"]; } set { this["C102"] = value; } }
            public decimal C201 { get { return (decimal)this["C201"]; } set { this["C201"] = value; } }
            public decimal C202 { get { return (decimal)this["C202"]; } set { this["C202"] = value; } }
            public decimal C203 { get { return (decimal)this["C203"]; } set { this["C203"] = value; } }
            public decimal C210 { get { return (decimal)this["C210"]; } set { this["C210"] = value; } }
            public decimal C220 { get { return (decimal)this["C220"]; } set { this["C220"] = value; } }
            public decimal C230 { get { return (decimal)this["C230"]; } set { this["C230"] = value; } }
            public decimal C240 { get { return (decimal)this["C240"]; } set { this["C240"] = value; } }
            public decimal C250 { get { return (decimal)this["C250"]; } set { this["C250"] = value; } }
            public decimal C302 { get { return (decimal)this["C302"]; } set { this["C302"] = value; } }
            public decimal C310 { get { return (decimal)this["C310"]; } set { this["C310"] = value; } }
            public decimal C411 { get { return (decimal)this["C411"]; } set { this["C411"] = value; } }
            public decimal C412 { get { return (decimal)this["C412"]; } set { this["C412"] = value; } }
            public decimal C413 { get { return (decimal)this["C413"]; } set { this["C413"] = value; } }
            public decimal C421 { get { return (decimal)this["C421"]; } set { this["C421"] = value; } }
            public decimal C422 { get { return (decimal)this["C422"]; } set { this["C422"] = value; } }
            public decimal C501 { get { return (decimal)this["C501"]; } set { this["C501"] = value; } }
            public decimal C503 { get { return (decimal)this["C503"]; } set { this["C503"] = value; } }
            public decimal C511 { get { return (decimal)this["C511"]; } set { this["C511"] = value; } }
            public decimal C521 { get { return (decimal)this["C521"]; } set { this["C521"] = value; } }
            public decimal C523 { get { return (decimal)this["C523"]; } set { this["C523"] = value; } }
            public decimal C531 { get { return (decimal)this["C531"]; } set { this["C531"] = value; } }
            public decimal C541 { get { return (decimal)this["C541"]; } set { this["C541"] = value; } }
            public decimal C602 { get { return (decimal)this["C602"]; } set { this["C602"] = value; } }
            public decimal C660 { get { return (decimal)this["C660"]; } set { this["C660"] = value; } }
            public decimal C701 { get { return (decimal)this["C701"]; } set { this["C701"] = value; } }
            public decimal C702 { get { return (decimal)this["C702"]; } set { this["C702"] = value; } }
            public decimal C710 { get { return (decimal)this["C710"]; } set { this["C710"] = value; } }
            public decimal C720 { get { return (decimal)this["C720"]; } set { this["C720"] = value; } }
            public decimal C730 { get { return (decimal)this["C730"]; } set { this["C730"] = value; } }
            public decimal C740 { get { return (decimal)this["C740"]; } set { this["C740"] = value; } }
        }

        public class HHZ0701DataTable : TypedTable<HHZ0701Row> { }

        public class HHZ0701Row : DataRow
        {
            internal HHZ0701Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } set { this["VIEWIDX"] = value; } }
            public decimal C201 { get { return (decimal)this["C201"]; } set { this["C201"] = value; } }
            public decimal C202 { get { return (decimal)this["C202"]; } set { this["C202"] = value; } }
            public decimal C203 { get { return (decimal)this["C203"]; } set { this["C203"] = value; } }
            public decimal C501 { get { return (decimal)this["C501"]; } set { this["C501"] = value; } }
            public decimal C541 { get { return (decimal)this["C541"]; } set { this["C541"] = value; } }
            public decimal C542 { get { return (decimal)this["C542"]; } set { this["C542"] = value; } }
            public decimal C543 { get { return (decimal)this["C543"]; } set { this["C543"] = value; } }
            public decimal C551 { get { return (decimal)this["C551"]; } set { this["C551"] = value; } }
            public decimal C561 { get { return (decimal)this["C561"]; } set { this["C561"] = value; } }
            public decimal C562 { get { return (decimal)this["C562"]; } set { this["C562"] = value; } }
            public decimal C563 { get { return (decimal)this["C563"]; } set { this["C563"] = value; } }
            public decimal C571 { get { return (decimal)this["C571"]; } set { this["C571"] = value; } }
            public decimal C591 { get { return (decimal)this["C591"]; } set { this["C591"] = value; } }
            public decimal C601 { get { return (decimal)this["C601"]; } set { this["C601"] = value; } }
            public decimal C641 { get { return (decimal)this["C641"]; } set { this["C641"] = value; } }
            public decimal C642 { get { return (decimal)this["C642"]; } set { this["C642"] = value; } }
            public decimal C643 { get { return (decimal)this["C643"]; } set { this["C643"] = value; } }
            public decimal C651 { get { return (decimal)this["C651"]; } set { this["C651"] = value; } }
            public decimal C661 { get { return (decimal)this["C661"]; } set { this["C661"] = value; } }
            public decimal C662 { get { return (decimal)this["C662"]; } set { this["C662"] = value; } }
            public decimal C663 { get { return (decimal)this["C663"]; } set { this["C663"] = value; } }
            public decimal C671 { get { return (decimal)this["C671"]; } set { this["C671"] = value; } }
            public decimal C691 { get { return (decimal)this["C691"]; } set { this["C691"] = value; } }
            public decimal C701 { get { return (decimal)this["C701"]; } set { this["C701"] = value; } }
            public decimal C802 { get { return (decimal)this["C802"]; } set { this["C802"] = value; } }
            public decimal C810 { get { return (decimal)this["C810"]; } set { this["C810"] = value; } }
            public decimal C902 { get { return (decimal)this["C902"]; } set { this["C902"] = value; } }
        }

        public class HHZ0801DataTable : TypedTable<HHZ0801Row> { }

        public class HHZ0801Row : DataRow
        {
            internal HHZ0801Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int VIEWIDX { get { return (int)this["VIEWIDX"]; } set { this["VIEWIDX"] = value; } }
            public decimal C101 { get { return (decimal)this["C101"]; } set { this["C101"] = value; } }
            public decimal C102 { get { return (decimal)this["C102"]; } set { this["C102"] = value; } }
            public decimal C132 { get { return (decimal)this["C132"]; } set { this["C132"] = value; } }
            public decimal C152 { get { return (decimal)this["C152"]; } set { this["C152"] = value; } }
            public decimal C201 { get { return (decimal)this["C201"]; } set { this["C201"] = value; } }
            public decimal C202 { get { return (decimal)this["C202"]; } set { this["C202"] = value; } }
            public decimal C203 { get { return (decimal)this["C203"]; } set { this["C203"] = value; } }
            public decimal C210 { get { return (decimal)this["C210"]; } set { this["C210"] = value; } }
            public decimal C220 { get { return (decimal)this["C220"]; } set { this["C220"] = value; } }
            public decimal C221 { get { return (decimal)this["C221"]; } set { this["C221"] = value; } }
            public decimal C223 { get { return (decimal)this["C223"]; } set { this["C223"] = value; } }
            public decimal C230 { get { return (decimal)this["C230"]; } set { this["C230"] = value; } }
            public decimal C231 { get { return (decimal)this["C231"]; } set { this["C231"] = value; } }
            public decimal C232 { get { return (decimal)this["C232"]; } set { this["C232"] = value; } }
            public decimal C233 { get { return (decimal)this["C233"]; } set { this["C233"] = value; } }
            public decimal C240 { get { return (decimal)this["C240"]; } set { this["C240"] = value; } }
            public decimal C302 { get { return (decimal)this["C302"]; } set { this["C302"] = value; } }
            public decimal C303 { get { return (decimal)this["C303"]; } set { this["C303"] = value; } }
            public decimal C311 { get { return (decimal)this["C311"]; } set { this["C311"] = value; } }
            public string C401 { get { return (string)this["C401"]; } set { this["C401"] = value; } }
        }

        public class KZYUZO1DataTable : TypedTable<KZYUZO1Row> { }

        public class KZYUZO1Row : DataRow
        {
            internal KZYUZO1Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int C2 { get { return (int)this["C2"]; } set { this["C2"] = value; } }
            public string C3 { get { return (string)this["C3"]; } set { this["C3"] = value; } }
            public string C4 { get { return (string)this["C4"]; } set { this["C4"] = value; } }
            public string C31 { get { return (string)this["C31"]; } set { this["C31"] = value; } }
            public decimal C5 { get { return (decimal)this["C5"]; } set { this["C5"] = value; } }
            public int C92 { get { return (int)this["C92"]; } set { this["C92"] = value; } }
            public int C93 { get { return (int)this["C93"]; } set { this["C93"] = value; } }
        }

        public class KTOKUT1DataTable : TypedTable<KTOKUT1Row> { }

        public class KTOKUT1Row : DataRow
        {
            internal KTOKUT1Row(DataRowBuilder builder) : base(builder) { }
            public int C3 { get { return (int)this["C3"]; } set { this["C3"] = value; } }
            public int C4 { get { return (int)this["C4"]; } set { this["C4"] = value; } }
            public string C5 { get { return (string)this["C5"]; } set { this["C5"] = value; } }
            public decimal C6 { get { return (decimal)this["C6"]; } set { this["C6"] = value; } }
        }

        public class KSA0102DataTable : TypedTable<KSA0102Row> { }

        public class KSA0102Row : DataRow
        {
            internal KSA0102Row(DataRowBuilder builder) : base(builder) { }
            public int C2 { get { return (int)this["C2"]; } set { this["C2"] = value; } }
            public string C110 { get { return (string)this["C110"]; } set { this["C110"] = value; } }
        }

        public class KSA0111DataTable : TypedTable<KSA0111Row> { }

        public class KSA0111Row : DataRow
        {
            internal KSA0111Row(DataRowBuilder builder) : base(builder) { }
            public int C2 { get { return (int)this["C2"]; } set { this["C2"] = value; } }
            public int C41 { get { return (int)this["C41"]; } set { this["C41"] = value; } }
            public decimal C190 { get { return (decimal)this["C190"]; } set { this["C190"] = value; } }
        }

        public class KSA0201DataTable : TypedTable<KSA0201Row> { }

        public class KSA0201Row : DataRow
        {
            internal KSA0201Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int C2 { get { return (int)this["C2"]; } set { this["C2"] = value; } }
            public int C3 { get { return (int)this["C3"]; } set { this["C3"] = value; } }
            public int C4 { get { return (int)this["C4"]; } set { this["C4"] = value; } }
            public string C6 { get { return (string)this["C6"]; } set { this["C6"] = value; } }
            public string C15 { get { return (string)this["C15"]; } set { this["C15"] = value; } }
            public decimal C101 { get { return (decimal)this["C101"]; } set { this["C101"] = value; } }
            public decimal C201 { get { return (decimal)this["C201"]; } set { this["C201"] = value; } }
            public decimal C202 { get { return (decimal)this["C202"]; } set { this["C202"] = value; } }
            public decimal C203 { get { return (decimal)this["C203"]; } set { this["C203"] = value; } }
            public decimal C204 { get { return (decimal)this["C204"]; } set { this["C204"] = value; } }
            public decimal C304 { get { return (decimal)this["C304"]; } set { this["C304"] = value; } }
        }

        public class KSA0202DataTable : TypedTable<KSA0202Row> { }

        public class KSA0202Row : DataRow
        {
            internal KSA0202Row(DataRowBuilder builder) : base(builder) { }
            public int C2 { get { return (int)this["C2"]; } set { this["C2"] = value; } }
            public int C3 { get { return (int)this["C3"]; } set { this["C3"] = value; } }
            public int C5 { get { return (int)this["C5"]; } set { this["C5"] = value; } }
            public string C110 { get { return (string)this["C110"]; } set { this["C110"] = value; } }
            public decimal C118 { get { return (decimal)this["C118"]; } set { this["C118"] = value; } }
            public decimal C119 { get { return (decimal)this["C119"]; } set { this["C119"] = value; } }
            public decimal C121 { get { return (decimal)this["C121"]; } set { this["C121"] = value; } }
            public decimal C122 { get { return (decimal)this["C122"]; } set { this["C122"] = value; } }
            public decimal C123 { get { return (decimal)this["C123"]; } set { this["C123"] = value; } }
            public decimal C128 { get { return (decimal)this["C128"]; } set { this["C128"] = value; } }
        }

        public class KSA0301DataTable : TypedTable<KSA0301Row> { }

        public class KSA0301Row : DataRow
        {
            internal KSA0301Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public int C2 { get { return (int)this["C2"]; } set { this["C2"] = value; } }
            public string C17 { get { return (string)this["C17"]; } set { this["C17"] = value; } }
            public decimal C101 { get { return (decimal)this["C101"]; } set { this["C101"] = value; } }
            public decimal C107 { get { return (decimal)this["C107"]; } set { this["C107"] = value; } }
            public decimal C109 { get { return (decimal)this["C109"]; } set { this["C109"] = value; } }
            public decimal C201 { get { return (decimal)this["C201"]; } set { this["C201"] = value; } }
            public decimal C202 { get { return (decimal)this["C202"]; } set { this["C202"] = value; } }
            public decimal C301 { get { return (decimal)this["C301"]; } set { this["C301"] = value; } }
            public decimal C1190 { get { return (decimal)this["C1190"]; } set { this["C1190"] = value; } }
            public decimal C1290 { get { return (decimal)this["C1290"]; } set { this["C1290"] = value; } }
            public decimal C1302 { get { return (decimal)this["C1302"]; } set { this["C1302"] = value; } }
            public decimal C1311 { get { return (decimal)this["C1311"]; } set { this["C1311"] = value; } }
            public decimal C1401 { get { return (decimal)this["C1401"]; } set { this["C1401"] = value; } }
            public decimal C1402 { get { return (decimal)this["C1402"]; } set { this["C1402"] = value; } }
            public decimal C1490 { get { return (decimal)this["C1490"]; } set { this["C1490"] = value; } }
            public decimal C1501 { get { return (decimal)this["C1501"]; } set { this["C1501"] = value; } }
            public decimal C1502 { get { return (decimal)this["C1502"]; } set { this["C1502"] = value; } }
        }

        public class KSA0302DataTable : TypedTable<KSA0302Row> { }

        public class KSA0302Row : DataRow
        {
            internal KSA0302Row(DataRowBuilder builder) : base(builder) { }
            public int C2 { get { return (int)this["C2"]; } set { this["C2"] = value; } }
            public int C3 { get { return (int)this["C3"]; } set { this["C3"] = value; } }
            public int C4 { get { return (int)this["C4"]; } set { this["C4"] = value; } }
            public decimal C101 { get { return (decimal)this["C101"]; } set { this["C101"] = value; } }
            public decimal C201 { get { return (decimal)this["C201"]; } set { this["C201"] = value; } }
            public decimal C202 { get { return (decimal)this["C202"]; } set { this["C202"] = value; } }
            public decimal C203 { get { return (decimal)this["C203"]; } set { this["C203"] = value; } }
            public decimal C204 { get { return (decimal)this["C204"]; } set { this["C204"] = value; } }
            public decimal C304 { get { return (decimal)this["C304"]; } set { this["C304"] = value; } }
        }

        public class KZTPS11DataTable : TypedTable<KZTPS11Row> { }

        public class KZTPS11Row : DataRow
        {
            internal KZTPS11Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public string C2 { get { return (string)this["C2"]; } set { this["C2"] = value; } }
            public string C3 { get { return (string)this["C3"]; } set { this["C3"] = value; } }
            public decimal C4 { get { return (decimal)this["C4"]; } set { this["C4"] = value; } }
            public string C62 { get { return (string)this["C62"]; } set { this["C62"] = value; } }
            public string C63 { get { return (string)this["C63"]; } set { this["C63"] = value; } }
            public string C64 { get { return (string)this["C64"]; } set { this["C64"] = value; } }
            public string C65 { get { return (string)this["C65"]; } set { this["C65"] = value; } }
            public string C66 { get { return (string)this["C66"]; } set { this["C66"] = value; } }
            public string C67 { get { return (string)this["C67"]; } set { this["C67"] = value; } }
            public string C68 { get { return (string)this["C68"]; } set { this["C68"] = value; } }
            public string C69 { get { return (string)this["C69"]; } set { this["C69"] = value; } }
            public string C70 { get { return (string)this["C70"]; } set { this["C70"] = value; } }
            public string C71 { get { return (string)this["C71"]; } set { this["C71"] = value; } }
            public string C72 { get { return (string)this["C72"]; } set { this["C72"] = value; } }
            public string C73 { get { return (string)this["C73"]; } set { this["C73"] = value; } }
            public string C74 { get { return (string)this["C74"]; } set { this["C74"] = value; } }
            public string C75 { get { return (string)this["C75"]; } set { this["C75"] = value; } }
            public string C76 { get { return (string)this["C76"]; } set { this["C76"] = value; } }
        }

        public class KZTPS21DataTable : TypedTable<KZTPS21Row> { }

        public class KZTPS21Row : DataRow
        {
            internal KZTPS21Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public string C2 { get { return (string)this["C2"]; } set { this["C2"] = value; } }
            public string C3 { get { return (string)this["C3"]; } set { this["C3"] = value; } }
            public decimal C4 { get { return (decimal)this["C4"]; } set { this["C4"] = value; } }
            public string C62 { get { return (string)this["C62"]; } set { this["C62"] = value; } }
            public string C63 { get { return (string)this["C63"]; } set { this["C63"] = value; } }
            public string C64 { get { return (string)this["C64"]; } set { this["C64"] = value; } }
            public string C65 { get { return (string)this["C65"]; } set { this["C65"] = value; } }
            public string C66 { get { return (string)this["C66"]; } set { this["C66"] = value; } }
            public string C67 { get { return (string)this["C67"]; } set { this["C67"] = value; } }
            public string C68 { get { return (string)this["C68"]; } set { this["C68"] = value; } }
            public string C69 { get { return (string)this["C69"]; } set { this["C69"] = value; } }
            public string C70 { get { return (string)this["C70"]; } set { this["C70"] = value; } }
            public string C71 { get { return (string)this["C71"]; } set { this["C71"] = value; } }
            public string C72 { get { return (string)this["C72"]; } set { this["C72"] = value; } }
            public string C73 { get { return (string)this["C73"]; } set { this["C73"] = value; } }
            public string C74 { get { return (string)this["C74"]; } set { this["C74"] = value; } }
            public string C75 { get { return (string)this["C75"]; } set { this["C75"] = value; } }
            public string C76 { get { return (string)this["C76"]; } set { this["C76"] = value; } }
        }

        public class KZTPZ11DataTable : TypedTable<KZTPZ11Row> { }

        public class KZTPZ11Row : DataRow
        {
            internal KZTPZ11Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public string C2 { get { return (string)this["C2"]; } set { this["C2"] = value; } }
            public string C3 { get { return (string)this["C3"]; } set { this["C3"] = value; } }
            public decimal C4 { get { return (decimal)this["C4"]; } set { this["C4"] = value; } }
            public string C62 { get { return (string)this["C62"]; } set { this["C62"] = value; } }
            public string C63 { get { return (string)this["C63"]; } set { this["C63"] = value; } }
            public string C64 { get { return (string)this["C64"]; } set { this["C64"] = value; } }
            public string C65 { get { return (string)this["C65"]; } set { this["C65"] = value; } }
            public string C66 { get { return (string)this["C66"]; } set { this["C66"] = value; } }
            public string C67 { get { return (string)this["C67"]; } set { this["C67"] = value; } }
            public string C68 { get { return (string)this["C68"]; } set { this["C68"] = value; } }
            public string C69 { get { return (string)this["C69"]; } set { this["C69"] = value; } }
            public string C70 { get { return (string)this["C70"]; } set { this["C70"] = value; } }
            public string C71 { get { return (string)this["C71"]; } set { this["C71"] = value; } }
            public string C72 { get { return (string)this["C72"]; } set { this["C72"] = value; } }
            public string C73 { get { return (string)this["C73"]; } set { this["C73"] = value; } }
            public string C74 { get { return (string)this["C74"]; } set { this["C74"] = value; } }
            public string C75 { get { return (string)this["C75"]; } set { this["C75"] = value; } }
            public string C76 { get { return (string)this["C76"]; } set { this["C76"] = value; } }
        }

        public class KZTPZ21DataTable : TypedTable<KZTPZ21Row> { }

        public class KZTPZ21Row : DataRow
        {
            internal KZTPZ21Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public string C2 { get { return (string)this["C2"]; } set { this["C2"] = value; } }
            public string C3 { get { return (string)this["C3"]; } set { this["C3"] = value; } }
            public decimal C4 { get { return (decimal)this["C4"]; } set { this["C4"] = value; } }
            public string C62 { get { return (string)this["C62"]; } set { this["C62"] = value; } }
            public string C63 { get { return (string)this["C63"]; } set { this["C63"] = value; } }
            public string C64 { get { return (string)this["C64"]; } set { this["C64"] = value; } }
            public string C65 { get { return (string)this["C65"]; } set { this["C65"] = value; } }
            public string C66 { get { return (string)this["C66"]; } set { this["C66"] = value; } }
            public string C67 { get { return (string)this["C67"]; } set { this["C67"] = value; } }
            public string C68 { get { return (string)this["C68"]; } set { this["C68"] = value; } }
            public string C69 { get { return (string)this["C69"]; } set { this["C69"] = value; } }
            public string C70 { get { return (string)this["C70"]; } set { this["C70"] = value; } }
            public string C71 { get { return (string)this["C71"]; } set { this["C71"] = value; } }
            public string C72 { get { return (string)this["C72"]; } set { this["C72"] = value; } }
            public string C73 { get { return (string)this["C73"]; } set { this["C73"] = value; } }
            public string C74 { get { return (string)this["C74"]; } set { this["C74"] = value; } }
            public string C75 { get { return (string)this["C75"]; } set { this["C75"] = value; } }
            public string C76 { get { return (string)this["C76"]; } set { this["C76"] = value; } }
        }

        public class HEIGYO1DataTable : TypedTable<HEIGYO1Row> { }

        public class HEIGYO1Row : DataRow
        {
            internal HEIGYO1Row(DataRowBuilder builder) : base(builder) { }
            public int C10 { get { return (int)this["C10"]; } set { this["C10"] = value; } }
            public string C101 { get { return (string)this["C101"]; } set { this["C101"] = value; } }
            public string C102 { get { return (string)this["C102"]; } set { this["C102"] = value; } }
            public decimal C103 { get { return (decimal)this["C103"]; } set { this["C103"] = value; } }
            public decimal C104 { get { return (decimal)this["C104"]; } set { this["C104"] = value; } }
            public decimal C105 { get { return (decimal)this["C105"]; } set { this["C105"] = value; } }
            public decimal C106 { get { return (decimal)this["C106"]; } set { this["C106"] = value; } }
            public decimal C107 { get { return (decimal)this["C107"]; } set { this["C107"] = value; } }
            public string C111 { get { return (string)this["C111"]; } set { this["C111"] = value; } }
            public string C112 { get { return (string)this["C112"]; } set { this["C112"] = value; } }
            public decimal C113 { get { return (decimal)this["C113"]; } set { this["C113"] = value; } }
            public decimal C114 { get { return (decimal)this["C114"]; } set { this["C114"] = value; } }
            public decimal C115 { get { return (decimal)this["C115"]; } set { this["C115"] = value; } }
            public decimal C116 { get { return (decimal)this["C116"]; } set { this["C116"] = value; } }
            public decimal C117 { get { return (decimal)this["C117"]; } set { this["C117"] = value; } }
            public decimal C201 { get { return (decimal)this["C201"]; } set { this["C201"] = value; } }
        }

        public class KZDIRS1DataTable : TypedTable<KZDIRS1Row> { }

        public class KZDIRS1Row : DataRow
        {
            internal KZDIRS1Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public string C38 { get { return (string)this["C38"]; } set { this["C38"] = value; } }
            public int C40 { get { return (int)this["C40"]; } set { this["C40"] = value; } }
            public int C42 { get { return (int)this["C42"]; } set { this["C42"] = value; } }
            public int C43 { get { return (int)this["C43"]; } set { this["C43"] = value; } }
            public int C44 { get { return (int)this["C44"]; } set { this["C44"] = value; } }
            public int C46 { get { return (int)this["C46"]; } set { this["C46"] = value; } }
            public int C47 { get { return (int)this["C47"]; } set { this["C47"] = value; } }
            public int C48 { get { return (int)this["C48"]; } set { this["C48"] = value; } }
            public string C50 { get { return (string)this["C50"]; } set { this["C50"] = value; } }
            public int C52 { get { return (int)this["C52"]; } set { this["C52"] = value; } }
            public int C54 { get { return (int)this["C54"]; } set { this["C54"] = value; } }
            public int C55 { get { return (int)this["C55"]; } set { this["C55"] = value; } }
            public int C56 { get { return (int)this["C56"]; } set { this["C56"] = value; } }
            public int C58 { get { return (int)this["C58"]; } set { this["C58"] = value; } }
            public int C59 { get { return (int)this["C59"]; } set { this["C59"] = value; } }
            public int C60 { get { return (int)this["C60"]; } set { this["C60"] = value; } }
            public string C62 { get { return (string)this["C62"]; } set { this["C62"] = value; } }
            public int C64 { get { return (int)this["C64"]; } set { this["C64"] = value; } }
            public int C66 { get { return (int)this["C66"]; } set { this["C66"] = value; } }
            public int C67 { get { return (int)this["C67"]; } set { this["C67"] = value; } }
            public int C68 { get { return (int)this["C68"]; } set { this["C68"] = value; } }
            public int C70 { get { return (int)this["C70"]; } set { this["C70"] = value; } }
            public int C71 { get { return (int)this["C71"]; } set { this["C71"] = value; } }
            public int C72 { get { return (int)this["C72"]; } set { this["C72"] = value; } }
        }

        public class KZDIRZ1DataTable : TypedTable<KZDIRZ1Row> { }

        public class KZDIRZ1Row : DataRow
        {
            internal KZDIRZ1Row(DataRowBuilder builder) : base(builder) { }
            public int C1 { get { return (int)this["C1"]; } set { this["C1"] = value; } }
            public string C38 { get { return (string)this["C38"]; } set { this["C38"] = value; } }
            public int C40 { get { return (int)this["C40"]; } set { this["C40"] = value; } }
            public int C42 { get { return (int)this["C42"]; } set { this["C42"] = value; } }
            public int C43 { get { return (int)this["C43"]; } set { this["C43"] = value; } }
            public int C44 { get { return (int)this["C44"]; } set { this["C44"] = value; } }
            public int C46 { get { return (int)this["C46"]; } set { this["C46"] = value; } }
            public int C47 { get { return (int)this["C47"]; } set { this["C47"] = value; } }
            public int C48 { get { return (int)this["C48"]; } set { this["C48"] = value; } }
            public string C50 { get { return (string)this["C50"]; } set { this["C50"] = value; } }
            public int C52 { get { return (int)this["C52"]; } set { this["C52"] = value; } }
            public int C54 { get { return (int)this["C54"]; } set { this["C54"] = value; } }
            public int C55 { get { return (int)this["C55"]; } set { this["C55"] = value; } }
            public int C56 { get { return (int)this["C56"]; } set { this["C56"] = value; } }
            public int C58 { get { return (int)this["C58"]; } set { this["C58"] = value; } }
            public int C59 { get { return (int)this["C59"]; } set { this["C59"] = value; } }
            public int C60 { get { return (int)this["C60"]; } set { this["C60"] = value; } }
            public string C62 { get { return (string)this["C62"]; } set { this["C62"] = value; } }
            public int C64 { get { return (int)this["C64"]; } set { this["C64"] = value; } }
            public int C66 { get { return (int)this["C66"]; } set { this["C66"] = value; } }
            public int C67 { get { return (int)this["C67"]; } set { this["C67"] = value; } }
            public int C68 { get { return (int)this["C68"]; } set { this["C68"] = value; } }
            public int C70 { get { return (int)this["C70"]; } set { this["C70"] = value; } }
            public int C71 { get { return (int)this["C71"]; } set { this["C71"] = value; } }
            public int C72 { get { return (int)this["C72"]; } set { this["C72"] = value; } }
        }

        public class DATLST1DataTable : TypedTable<DATLST1Row> { }

        public class DATLST1Row : DataRow
        {
            internal DATLST1Row(DataRowBuilder builder) : base(builder) { }
            public string FileName { get { return (string)this["FileName"]; } set { this["FileName"] = value; } }
            public string NameKana { get { return (string)this["NameKana"]; } set { this["NameKana"] = value; } }
            public string SinkokuKind { get { return (string)this["SinkokuKind"]; } set { this["SinkokuKind"] = value; } }
            public string Memo { get { return (string)this["Memo"]; } set { this["Memo"] = value; } }
            public string JigyoNendo { get { return (string)this["JigyoNendo"]; } set { this["JigyoNendo"] = value; } }
            public string LastWriteTime { get { return (string)this["LastWriteTime"]; } set { this["LastWriteTime"] = value; } }
        }
    }
}

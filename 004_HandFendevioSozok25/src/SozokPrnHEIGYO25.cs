/*
 * Builds print jobs from tables held in DataManager.T, one print class per form, each feeding
 * selected rows to one or more draw classes. The four KZTP classes share one pattern: the
 * constructor registers three page draw classes, and SetSelectedItems filters and sorts the form's
 * table, appends a fourth page when the first matching row has text in a block of trailing
 * columns, then gives every draw class the same row array. PrintKZYUZO pairs every KZYUZO1 row
 * with four KTOKUT1 rows and pages them five at a time. PrintHEIGYO reformats one numeric field
 * and answers per-record field checks from related columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Hand.Fendevio.Sozok25.Print;
using DB = Hand.Fendevio.Sozok25.Com.APP.DB;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;


namespace Hand.Fendevio.Sozok25
{
	class PrintKZTPS1 : SozokuPrintClass
	{
		public PrintKZTPS1(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawKZTPS1("KZTPS1", "SozokPrn25.dll", dm_));
			drawClasses.Add(new DrawKZTPS1("KZTS12", "SozokPrn25.dll", dm_));
			drawClasses.Add(new DrawKZTPS1("KZTS13", "SozokPrn25.dll", dm_));
			// DBID names the table that SetSelectedItems queries, and SortCol is the sort
			// expression passed to DataTable.Select.
			DBID = "KZTPS11";
			SortCol = "C1";
		}

		public override void SetSelectedItems(List<string> columnNameList_, List<int> valueList_)
		{
			string w = this.MakeConditionStringFromList(columnNameList_, valueList_);
			// The condition built from the column names and values becomes the Select filter, so
			// rows holds only the matching records, ordered by C1.
			DataRow[] rows = DataManager.T.Tables[DBID].Select(w, SortCol);
			if (rows.Length > 0)
			{
				DB.KZTPS11Row row = (DB.KZTPS11Row)rows[0];
				// Only the first matching row is examined; text in any of C63 through C76 adds the
				// KZTS14 page draw class.
				if (row.C63 != string.Empty
					|| row.C64 != string.Empty
					|| row.C65 != string.Empty
					|| row.C66 != string.Empty
					|| row.C67 != string.Empty
					|| row.C68 != string.Empty
					|| row.C69 != string.Empty
					|| row.C70 != string.Empty
					|| row.C71 != string.Empty
					|| row.C72 != string.Empty
					|| row.C73 != string.Empty
					|| row.C74 != string.Empty
					|| row.C75 != string.Empty
					|| row.C76 != string.Empty)
				{
					drawClasses.Add(new DrawKZTPS1("KZTS14", "SozokPrn25.dll", DataManager));
				}
			}

			// This loop runs after the optional page is added, so KZTS14 also receives rows. With
			// no match, each draw class gets an empty array and SetMaxPageNo(0).
			foreach (SozokuDrawClass drawClass in this.drawClasses)
			{
				// Every draw class gets a one-slot DataRows that refers to the same rows array, so
				// all pages of the form read the same records.
				drawClass.DataRows = new DataRow[1][];
				drawClass.DataRows[0] = rows;
				drawClass.SetMaxPageNo(drawClass.DataRows[0].Length);
			}
		}
		class DrawKZTPS1 : SozokuDrawClass
		{
			public DrawKZTPS1(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				this.onDataRowNo += new DrawClass.DataRowNo(GetDataRowNo);
			}
		}
	}
	class PrintKZTPS2 : SozokuPrintClass
	{
		public PrintKZTPS2(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawKZTPS2("KZTPS2", "SozokPrn25.dll", dm_));
			drawClasses.Add(new DrawKZTPS2("KZTS22", "SozokPrn25.dll", dm_));
			drawClasses.Add(new DrawKZTPS2("KZTS23", "SozokPrn25.dll", dm_));
			DBID = "KZTPS21";
			SortCol = "C1";
		}

		public override void SetSelectedItems(List<string> columnNameList_, List<int> valueList_)
		{
			string w = this.MakeConditionStringFromList(columnNameList_, valueList_);
			DataRow[] rows = DataManager.T.Tables[DBID].Select(w, SortCol);
			if (rows.Length > 0)
			{
				DB.KZTPS21Row row = (DB.KZTPS21Row)rows[0];
				// The KZTPS21 check covers C62 through C75, one column lower than the range used
				// for KZTPS11.
				if (row.C62 != string.Empty
					|| row.C63 != string.Empty
					|| row.C64 != string.Empty
					|| row.C65 != string.Empty
					|| row.C66 != string.Empty
					|| row.C67 != string.Empty
					|| row.C68 != string.Empty
					|| row.C69 != string.Empty
					|| row.C70 != string.Empty
					|| row.C71 != string.Empty
					|| row.C72 != string.Empty
					|| row.C73 != string.Empty
					|| row.C74 != string.Empty
					|| row.C75 != string.Empty)
				{
					drawClasses.Add(new DrawKZTPS2("KZTS24", "SozokPrn25.dll", DataManager));
				}
			}

			foreach (SozokuDrawClass drawClass in this.drawClasses)
			{
				drawClass.DataRows = new DataRow[1][];
				drawClass.DataRows[0] = rows;
				drawClass.SetMaxPageNo(drawClass.DataRows[0].Length);
			}
		}
		class DrawKZTPS2 : SozokuDrawClass
		{
			public DrawKZTPS2(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				this.onDataRowNo += new DrawClass.DataRowNo(GetDataRowNo);
			}
		}
	}
	class PrintKZTPZ1 : SozokuPrintClass
	{
		public PrintKZTPZ1(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawKZTPZ1("KZTPZ1", "SozokPrn25.dll", dm_));
			drawClasses.Add(new DrawKZTPZ1("KZTZ12", "SozokPrn25.dll", dm_));
			drawClasses.Add(new DrawKZTPZ1("KZTZ13", "SozokPrn25.dll", dm_));
			DBID = "KZTPZ11";
			SortCol = "C1";
		}

		public override void SetSelectedItems(List<string> columnNameList_, List<int> valueList_)
		{
			string w = this.MakeConditionStringFromList(columnNameList_, valueList_);
			DataRow[] rows = DataManager.T.Tables[DBID].Select(w, SortCol);
			if (rows.Length > 0)
			{
				DB.KZTPZ11Row row = (DB.KZTPZ11Row)rows[0];
				// Same test as PrintKZTPS1 over C63 through C76, here deciding whether KZTZ14 is
				// added.
				if (row.C63 != string.Empty
					|| row.C64 != string.Empty
					|| row.C65 != string.Empty
					|| row.C66 != string.Empty
					|| row.C67 != string.Empty
					|| row.C68 != string.Empty
					|| row.C69 != string.Empty
					|| row.C70 != string.Empty
					|| row.C71 != string.Empty
					|| row.C72 != string.Empty
					|| row.C73 != string.Empty
					|| row.C74 != string.Empty
					|| row.C75 != string.Empty
					|| row.C76 != string.Empty)
				{
					drawClasses.Add(new DrawKZTPZ1("KZTZ14", "SozokPrn25.dll", DataManager));
				}
			}


			foreach (SozokuDrawClass drawClass in this.drawClasses)
			{
				drawClass.DataRows = new DataRow[1][];
				drawClass.DataRows[0] = rows;
				drawClass.SetMaxPageNo(drawClass.DataRows[0].Length);
			}
		}
		class DrawKZTPZ1 : SozokuDrawClass
		{
			public DrawKZTPZ1(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				this.onDataRowNo += new DrawClass.DataRowNo(GetDataRowNo);
			}
		}
	}
	class PrintKZTPZ2 : SozokuPrintClass
	{
		public PrintKZTPZ2(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawKZTPZ2("KZTPZ2", "SozokPrn25.dll", dm_));
			drawClasses.Add(new DrawKZTPZ2("KZTZ22", "SozokPrn25.dll", dm_));
			drawClasses.Add(new DrawKZTPZ2("KZTZ23", "SozokPrn25.dll", dm_));
			DBID = "KZTPZ21";
			SortCol = "C1";
		}

		public override void SetSelectedItems(List<string> columnNameList_, List<int> valueList_)
		{
			string w = this.MakeConditionStringFromList(columnNameList_, valueList_);
			DataRow[] rows = DataManager.T.Tables[DBID].Select(w, SortCol);
			if (rows.Length > 0)
			{
				DB.KZTPZ21Row row = (DB.KZTPZ21Row)rows[0];
				// Same test as PrintKZTPS2 over C62 through C75, here deciding whether KZTZ24 is
				// added.
				if (row.C62 != string.Empty
					|| row.C63 != string.Empty
					|| row.C64 != string.Empty
					|| row.C65 != string.Empty
					|| row.C66 != string.Empty
					|| row.C67 != string.Empty
					|| row.C68 != string.Empty
					|| row.C69 != string.Empty
					|| row.C70 != string.Empty
					|| row.C71 != string.Empty
					|| row.C72 != string.Empty
					|| row.C73 != string.Empty
					|| row.C74 != string.Empty
					|| row.C75 != string.Empty)
				{
					drawClasses.Add(new DrawKZTPZ2("KZTZ24", "SozokPrn25.dll", DataManager));
				}
			}

			foreach (SozokuDrawClass drawClass in this.drawClasses)
			{
				drawClass.DataRows = new DataRow[1][];
				drawClass.DataRows[0] = rows;
				drawClass.SetMaxPageNo(drawClass.DataRows[0].Length);
			}
		}
		class DrawKZTPZ2 : SozokuDrawClass
		{
			public DrawKZTPZ2(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				this.onDataRowNo += new DrawClass.DataRowNo(GetDataRowNo);
			}
		}
	}
	class PrintKZYUZO : SozokuPrintClass
	{
		public PrintKZYUZO(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawKZYUZO(id_, "SozokPrn25.dll", dm_));
			DBID = "KZYUZO1";
		}

		/// <summary>
		/// A data-free copy of the KTOKUT1 table and one detached row made from it. The row stands
		/// in wherever a KZYUZO1 record has no KTOKUT1 entry for a position.
		/// </summary>
		private DB.KTOKUT1DataTable camelDataTableKTOKUT1= null;
		private DB.KTOKUT1Row camelKTOKUT1EmptyRow = null;
		protected override void MakeDataTable()
		{
			try
			{
				// Copy followed by Rows.Clear keeps the column layout without the data. NewRow
				// gives a row that is never added to a table, so the one instance can be reused as
				// a blank for many slots.
				camelDataTableKTOKUT1	= (DB.KTOKUT1DataTable)DataManager.T.Tables["KTOKUT1"].Copy();
				camelDataTableKTOKUT1.Rows.Clear();
				camelKTOKUT1EmptyRow	= (DB.KTOKUT1Row)camelDataTableKTOKUT1.NewRow();			
			}
			catch
			{
			}
		}
		/// <summary>
		/// This overload takes no selection and reads every KZYUZO1 row. MakeDataTable runs first
		/// so that the blank row exists before the lookups below.
		/// </summary>
		public override void SetSelectedItems()
		{
			this.MakeDataTable();
			foreach (SozokuDrawClass drawClass in this.drawClasses)
			{
				// Slot 0 holds the KZYUZO1 rows and slots 1 to 4 hold the KTOKUT1 rows for
				// positions 1 to 4. Entry i in each slot belongs to entry i in slot 0.
				drawClass.DataRows = new DataRow[5][];
				drawClass.DataRows[0] = DataManager.T.Tables["KZYUZO1"].Select(string.Empty, "C1");
				DataRow[] rows = (DataRow[])DataManager.T.Tables["KTOKUT1"].Select();
				Dictionary<string, DB.KTOKUT1Row> dct = new Dictionary<string, DB.KTOKUT1Row>();
				foreach (DB.KTOKUT1Row row in rows)
				{
					// The key joins C3 and C4 with an underscore. Dictionary.Add throws if two
					// KTOKUT1 rows share both values.
					dct.Add(row.C3.ToString() + "_" + row.C4.ToString() , row);
				}
				List<DataRow>[] rows_ = new List<DataRow>[] { 
					new List<DataRow>(), 
					new List<DataRow>(), 
					new List<DataRow>(), 
					new List<DataRow>()
				};
				foreach (DataRow row in drawClass.DataRows[0])
				{
					DB.KZYUZO1Row zrow = (DB.KZYUZO1Row)row;
					DB.KTOKUT1Row trow = null;
					// Example: with zrow.C2 = 7, keys "7_1" to "7_4" are looked up. If only "7_1"
					// and "7_3" exist, lists 1 and 3 get the blank row, so all four lists stay as
					// long as slot 0.
					for ( int pos = 0; pos < 4; pos++)
					{
						if (dct.TryGetValue(zrow.C2.ToString() + "_" + (pos + 1).ToString(), out trow) == true)
						{
							rows_[pos].Add(trow);
						}
						else
						{
							rows_[pos].Add(camelKTOKUT1EmptyRow);
						}
					}
				}
				drawClass.DataRows[1] = rows_[0].ToArray() ;
				drawClass.DataRows[2] = rows_[1].ToArray() ;
				drawClass.DataRows[3] = rows_[2].ToArray() ;
				drawClass.DataRows[4] = rows_[3].ToArray() ;

				// Pages are rounded up at ROWNUM_PERPAGE rows each, with at least one page. For
				// example, 12 rows gives (12 + 4) / 5 = 3 pages and 0 rows gives 1.
				int count = drawClass.DataRows[0].Length;
				((SozokuDrawClass)this.DrawClasses[0]).MaxPageNo = count > 0 ? (count + (ROWNUM_PERPAGE - 1)) / ROWNUM_PERPAGE : 1;
			}
		}
		
		/// <summary>
		/// Records per page used in the MaxPageNo calculation above.
		/// </summary>
		private static int ROWNUM_PERPAGE = 5;
		class DrawKZYUZO : SozokuDrawClass
		{
			public DrawKZYUZO(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				this.onJudgeJyoken += new DrawClass.judgeJyoken(JyokenPrint);
			}
			/// <summary>
			/// Called for each output field, with recno_ as the index into DataRows[0]. Fields not
			/// listed in the switch keep their text.
			/// </summary>
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				switch (outrec_.FieldName.ToString())
				{
					case "PRINT_PageNo":
						outrec_.Text[0] = this.CurPageNo.ToString() ;
						break;
					case "KZYUZO_D_1_C93":
						if (DataRows[0].Length > recno_)
						{
							// A stored "1" prints as 適用する and any other value prints as 適用しない.
							outrec_.Text[0] = ( outrec_.Text[0].ToString() == "1" ? "適用する" : "適用しない" );
						}
						else
						{
							// When recno_ is past the last KZYUZO1 row, the field is blanked
							// rather than printed as 適用しない.
							outrec_.Text[0] = string.Empty;
						}
						break;
				}
			}
		}
	}
	class PrintHEIGYO : SozokuPrintClass
	{
		public PrintHEIGYO(string id_, DataManager dm_)
			: base(id_, dm_)
		{
			drawClasses.Add(new DrawHEIGYO(id_, "SozokPrn25.dll", dm_));
			DBID = "HEIGYO1";
			// HEIGYO1 rows are ordered by C10 instead of the C1 used by the other forms.
			SortCol = "C10";
		}
		class DrawHEIGYO : SozokuDrawClass
		{
			public DrawHEIGYO(string id_, string printdll_, DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				this.onJudgeJyoken += new DrawClass.judgeJyoken(JyokenPrint);
				this.onJyokenZero += new DrawClass.JyokenZero(Zero);
				this.onDataRowNo += new DrawClass.DataRowNo(GetDataRowNo);
			}
			private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
			{
				string buf = string.Empty;
				switch (outrec_.FieldName.ToString())
				{
					case "HEIGYO_D_1_C201":
						buf = outrec_.Text[0];
						// Drops one trailing zero only when exactly two digits follow the decimal
						// point. For example, "12.50" becomes "12.5", "12.00" becomes "12.0", and
						// "3.5" or "12" stays unchanged.
						if (buf.IndexOf(".") >= 0 
								&& buf.Length - (buf.IndexOf(".") + 1 ) == 2 
								&& buf[buf.Length - 1] == '0' )
						{
							outrec_.Text[0] = buf.Substring(0, buf.Length - 1);
						}
						break;
				}
			}
			/// <summary>
			/// Returns true for the C103 and C107 fields when C101 or C102 has text or C104 to C106
			/// is non-zero. The C113 and C117 fields are tested the same way against C111 to C116.
			/// Every other field gets false.
			/// </summary>
			private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
			{
				DB.HEIGYO1Row row = null;
				switch (fieldname_.ToString())
				{
					case "HEIGYO_D_1_C103":
					case "HEIGYO_D_1_C107":
						// recno_ is used directly as an index into DataRows[0], so it must refer
						// to an existing record.
						row = (DB.HEIGYO1Row)DataRows[0][recno_];
						if (row.C101 != string.Empty
								|| row.C102 != string.Empty
								|| row.C104 != 0
								|| row.C105 != 0
								|| row.C106 != 0)
						{
							return true;
						}
						return false;
					case "HEIGYO_D_1_C113":
					case "HEIGYO_D_1_C117":
						row = (DB.HEIGYO1Row)DataRows[0][recno_];
						if (row.C111 != string.Empty
								|| row.C112 != string.Empty
								|| row.C114 != 0
								|| row.C115 != 0
								|| row.C116 != 0)
						{
							return true;
						}
						return false;
				}
				return false;
			}
		}
	}
}

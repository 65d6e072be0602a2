/*
 * Defines four print jobs over the KZDIRS1 and KZDIRZ1 data sets. Each job holds one draw class,
 * built with the given id and the same print library, and sorts its records by C1. PrintKZDIRS and
 * PrintKZDIRZ add a condition handler that hides fields when their count columns sum to zero or a
 * text column is empty. PrintKZDIS2 and PrintKZDIZ2 reuse the same data with only the base
 * row-number handler. The two condition handlers differ only in their field-name prefix, so they
 * must be kept in step.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System;
using System.Windows.Forms;
using Hand.Fendevio.Sozok25.Print;

namespace Hand.Fendevio.Sozok25
{
	/// <summary>
	/// KZDIRS.fyx の印刷
	/// </summary>
	internal class PrintKZDIRS : SozokuPrintClass
	{					
		/// <summary>
		/// Wired to the base GetDataRowNo and to the condition handler below.
		/// </summary>
		class DrawKZDIRS : SozokuDrawClass
		{
			public DrawKZDIRS(string id_, string printdll_,DataManager dm_):
				base(id_, printdll_, dm_)
			{
				this.onDataRowNo	= onDataRowNo + new DrawClass.DataRowNo(GetDataRowNo);
				this.onJudgeJyoken	= onJudgeJyoken + new DrawClass.judgeJyoken(JyokenPrint);
			}
							
			/// <summary>
			/// Acts only on fields whose condition has 実体なし set; other fields and unlisted names
			/// are left untouched. Values are read from DataRows[0] at recno_.
			/// </summary>
			private void JyokenPrint(ref OutRecClass outrec_,DataManager dm_,int recno_)
			{
				if(outrec_.Jyoken.実体なし)
				{
					switch(outrec_.FieldName.ToString())
					{
						case "KZDIRS_D_1_C41":	//①被相続人の子のうちにすでに死亡している者及び相続権を失った者がいる場合その氏名,生年月日及び相続開始時における身分関係を単独あるいは妻又は夫と表示する
						case "KZDIRS_D_1_C42":					
						case "KZDIRS_D_1_C43":
						case "KZDIRS_D_1_C44":
							// Each group of four fields is hidden together when the group's last
							// three int columns sum to 0. For example, C42 = 0, C43 = 0, C44 = 0
							// hides C41 through C44, while 1, 0, 0 keeps all four.
							if((int)DataRows[0][recno_]["C42"] + (int)DataRows[0][recno_]["C43"] + (int)DataRows[0][recno_]["C44"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRS_D_1_C45":	//被相続人の子のうちにすでに死亡している者及び相続権を失つた者がいない場合その旨表示する
						case "KZDIRS_D_1_C46":	
						case "KZDIRS_D_1_C47":
						case "KZDIRS_D_1_C48":
							if((int)DataRows[0][recno_]["C46"] + (int)DataRows[0][recno_]["C47"] + (int)DataRows[0][recno_]["C48"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRS_D_1_C53":	//②被相続人の子のうちに相続権を失わない早く死亡した者がいる場合には、その者の氏名、生年月日、死亡年月日及びその者の代襲者又は再代襲者に関する前記の事項を単独または妻又は夫を表示する
						case "KZDIRS_D_1_C54":					
						case "KZDIRS_D_1_C55":
						case "KZDIRS_D_1_C56":
							if((int)DataRows[0][recno_]["C54"] + (int)DataRows[0][recno_]["C55"] + (int)DataRows[0][recno_]["C56"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRS_D_1_C57":	//その者の代襲者がいない場合はその旨表示する
						case "KZDIRS_D_1_C58":	
						case "KZDIRS_D_1_C59":
						case "KZDIRS_D_1_C60":
							if((int)DataRows[0][recno_]["C58"] + (int)DataRows[0][recno_]["C59"] + (int)DataRows[0][recno_]["C60"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRS_D_1_C65":	//③先順位の相続人がいない場合には被相続人の①又は②欄に表示した者及び代襲者（再代襲者）を除いた相続人全員の氏名、生年月日、相続開始の時における身分関係を単独または妻又は夫と表示する
						case "KZDIRS_D_1_C66":					
						case "KZDIRS_D_1_C67":
						case "KZDIRS_D_1_C68":
							if((int)DataRows[0][recno_]["C66"] + (int)DataRows[0][recno_]["C67"] + (int)DataRows[0][recno_]["C68"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRS_D_1_C69":	//先順位の相続人がいる場合その旨表示する
						case "KZDIRS_D_1_C70":	
						case "KZDIRS_D_1_C71":
						case "KZDIRS_D_1_C72":
							if((int)DataRows[0][recno_]["C70"] + (int)DataRows[0][recno_]["C71"] + (int)DataRows[0][recno_]["C72"] == 0)
								outrec_.IsPrint = false;
							break;
						// The flag fields C40, C52 and C64 are hidden when their own int value is
						// 0.
						case "KZDIRS_D_1_C40":
							if((int)DataRows[0][recno_]["C40"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRS_D_1_C52":
							if((int)DataRows[0][recno_]["C52"] == 0)
								outrec_.IsPrint =false;
							break;
						case "KZDIRS_D_1_C64":
							if((int)DataRows[0][recno_]["C64"] == 0)
								outrec_.IsPrint = false;
							break;
						// The text fields C38, C50 and C62 are hidden when their column holds an
						// empty string.
						case "KZDIRS_D_1_C38":
							if((string)DataRows[0][recno_]["C38"] == String.Empty)
								outrec_.IsPrint = false;
							break;
						case "KZDIRS_D_1_C50":
							if((string)DataRows[0][recno_]["C50"] == String.Empty)
								outrec_.IsPrint = false;
							break;
						case "KZDIRS_D_1_C62":
							if((string)DataRows[0][recno_]["C62"] == String.Empty)
								outrec_.IsPrint = false;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Registers the single draw class, then sets DBID and SortCol after the base constructor,
		/// so these are the values in effect once construction ends.
		/// </summary>
		public PrintKZDIRS(string id_, DataManager dm_):
			base(id_,dm_)
		{			
			drawClasses.Add(new DrawKZDIRS(id_, "SozokPrn25.dll", dm_));

			// DBIDはKZDIRS1にする。
			DBID = "KZDIRS1";
			SortCol = "C1";
		}
	}
	/// <summary>
	/// KZDIRZ.fyxの印刷
	/// </summary>
	internal class PrintKZDIRZ : SozokuPrintClass
	{
		/// <summary>
		/// Same wiring as DrawKZDIRS, used with KZDIRZ field names.
		/// </summary>
		class DrawKZDIRZ : SozokuDrawClass
		{
			public DrawKZDIRZ(string id_, string printdll_,DataManager dm_):
				base(id_, printdll_, dm_)
			{
				this.onDataRowNo	= onDataRowNo + new DrawClass.DataRowNo(GetDataRowNo);
				this.onJudgeJyoken	= onJudgeJyoken + new DrawClass.judgeJyoken(JyokenPrint);
			}
							
			/// <summary>
			/// Same rules as the KZDIRS handler, matched on the KZDIRZ prefix and reading the same
			/// C38 through C72 columns.
			/// </summary>
			private void JyokenPrint(ref OutRecClass outrec_,DataManager dm_,int recno_)
			{
				if(outrec_.Jyoken.実体なし)
				{
					switch(outrec_.FieldName.ToString())
					{
						case "KZDIRZ_D_1_C41":	//①被相続人の子のうちにすでに死亡している者及び相続権を失った者がいる場合その氏名,生年月日及び相続開始時における身分関係を単独あるいは妻又は夫と表示する
						case "KZDIRZ_D_1_C42":					
						case "KZDIRZ_D_1_C43":
						case "KZDIRZ_D_1_C44":
							if((int)DataRows[0][recno_]["C42"] + (int)DataRows[0][recno_]["C43"] + (int)DataRows[0][recno_]["C44"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRZ_D_1_C45":	//被相続人の子のうちにすでに死亡している者及び相続権を失つた者がいない場合その旨表示する
						case "KZDIRZ_D_1_C46":	
						case "KZDIRZ_D_1_C47":
						case "KZDIRZ_D_1_C48":
							if((int)DataRows[0][recno_]["C46"] + (int)DataRows[0][recno_]["C47"] + (int)DataRows[0][recno_]["C48"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRZ_D_1_C53":	//②被相続人の子のうちに相続権を失わない早く死亡した者がいる場合には、その者の氏名、生年月日、死亡年月日及びその者の代襲者又は再代襲者に関する前記の事項を単独または妻又は夫を表示する
						case "KZDIRZ_D_1_C54":					
						case "KZDIRZ_D_1_C55":
						case "KZDIRZ_D_1_C56":
							if((int)DataRows[0][recno_]["C54"] + (int)DataRows[0][recno_]["C55"] + (int)DataRows[0][recno_]["C56"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRZ_D_1_C57":	//その者の代襲者がいない場合はその旨表示する
						case "KZDIRZ_D_1_C58":	
						case "KZDIRZ_D_1_C59":
						case "KZDIRZ_D_1_C60":
							if((int)DataRows[0][recno_]["C58"] + (int)DataRows[0][recno_]["C59"] + (int)DataRows[0][recno_]["C60"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRZ_D_1_C65":	//③先順位の相続人がいない場合には被相続人の①又は②欄に表示した者及び代襲者（再代襲者）を除いた相続人全員の氏名、生年月日、相続開始の時における身分関係を単独または妻又は夫と表示する
						case "KZDIRZ_D_1_C66":					
						case "KZDIRZ_D_1_C67":
						case "KZDIRZ_D_1_C68":
							if((int)DataRows[0][recno_]["C66"] + (int)DataRows[0][recno_]["C67"] + (int)DataRows[0][recno_]["C68"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRZ_D_1_C69":	//先順位の相続人がいる場合その旨表示する
						case "KZDIRZ_D_1_C70":	
						case "KZDIRZ_D_1_C71":
						case "KZDIRZ_D_1_C72":
							if((int)DataRows[0][recno_]["C70"] + (int)DataRows[0][recno_]["C71"] + (int)DataRows[0][recno_]["C72"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRZ_D_1_C40":
							if((int)DataRows[0][recno_]["C40"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRZ_D_1_C52":
							if((int)DataRows[0][recno_]["C52"] == 0)
								outrec_.IsPrint =false;
							break;
						case "KZDIRZ_D_1_C64":
							if((int)DataRows[0][recno_]["C64"] == 0)
								outrec_.IsPrint = false;
							break;
						case "KZDIRZ_D_1_C38":
							if((string)DataRows[0][recno_]["C38"] == String.Empty)
								outrec_.IsPrint = false;
							break;
						case "KZDIRZ_D_1_C50":
							if((string)DataRows[0][recno_]["C50"] == String.Empty)
								outrec_.IsPrint = false;
							break;
						case "KZDIRZ_D_1_C62":
							if((string)DataRows[0][recno_]["C62"] == String.Empty)
								outrec_.IsPrint = false;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Reads the KZDIRZ1 data set, sorted by C1.
		/// </summary>
		public PrintKZDIRZ(string id_, DataManager dm_):
			base(id_,dm_)
		{
			drawClasses.Add(new DrawKZDIRZ(id_,"SozokPrn25.dll",dm_));

			// DBIDはKZDIRZ1にする。
			DBID = "KZDIRZ1";
			SortCol = "C1";
		}
	}

	/// <summary>
	/// KZDIS2.fyxの印刷
	/// </summary>
	internal class PrintKZDIS2 : SozokuPrintClass
	{
		/// <summary>
		/// Hooks only the row-number handler, so no field is hidden or rewritten here.
		/// </summary>
		class DrawKZDIS2 : SozokuDrawClass
		{
			public DrawKZDIS2(string id_, string printdll_,DataManager dm_):
				base(id_, printdll_, dm_)
			{
				this.onDataRowNo	= onDataRowNo + new DrawClass.DataRowNo(GetDataRowNo);
			}
		}

		/// <summary>
		/// Uses the KZDIRS1 data set, the same one as PrintKZDIRS.
		/// </summary>
		public PrintKZDIS2(string id_, DataManager dm_):
			base(id_, dm_)
		{
			drawClasses.Add(new DrawKZDIS2(id_, "SozokPrn25.dll", dm_));

			// DBIDはKZDIRS1にする。
			DBID = "KZDIRS1";
			SortCol = "C1";
		}
	}

	/// <summary>
	/// KZDIZ2.fyxの印刷
	/// </summary>
	internal class PrintKZDIZ2 : SozokuPrintClass
	{
		class DrawKZDIZ2 : SozokuDrawClass
		{
			public DrawKZDIZ2(string id_, string printdll_,DataManager dm_):
				base(id_, printdll_, dm_)
			{
				this.onDataRowNo	= onDataRowNo + new DrawClass.DataRowNo(GetDataRowNo);
			}
		}

		/// <summary>
		/// Uses the KZDIRZ1 data set, the same one as PrintKZDIRZ.
		/// </summary>
		public PrintKZDIZ2(string id_, DataManager dm_):
			base(id_, dm_)
		{
			drawClasses.Add(new DrawKZDIZ2(id_, "SozokPrn25.dll", dm_));

			// DBIDはKZDIRZ1にする。
			DBID = "KZDIRZ1";
			SortCol = "C1";
		}
	}
}

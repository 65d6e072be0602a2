using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Hand.Fendevio.Lambda.Print {
	/// <summary>
	/// One form: its .fyx layout, read from the print DLL, and the rows it prints. Each page
	/// fills an OutRecClass per layout entry and line of its area, lets the form's handlers edit
	/// it, and draws the printed ones.
	/// </summary>
	public class DrawClass {

		public delegate void judgeJyoken(ref OutRecClass outrec_, DataManager dm_, int recno_);
		public delegate bool JyokenZero(FieldNameClass fieldName_, DataManager dm_, int recno_);
		public delegate int DataRowNo(FieldNameClass fieldName_, int line_);

		protected judgeJyoken onJudgeJyoken;
		protected JyokenZero onJyokenZero;
		protected DataRowNo onDataRowNo;

		private static readonly Dictionary<string, XmlDocument> layouts = new Dictionary<string, XmlDocument>();
		private static FontFamily fontFamily;

		private List<FieldNameClass> fields = new List<FieldNameClass>();
		private int area1Lines = 1;
		private DataManager dataManager;

		public string ID;
		public DataRow[][] DataRows = new DataRow[0][];
		public int MaxPageNo = 1;
		public int CurPageNo = 1;
		public bool IsTest;

		public DrawClass(string id_, string printdll_, DataManager dm_) {
			this.ID = id_;
			this.dataManager = dm_;
			XmlElement fyx = LoadLayout(id_, printdll_).DocumentElement;
			Dictionary<string, XmlElement> areas = new Dictionary<string, XmlElement>();
			foreach (XmlElement area in fyx.GetElementsByTagName("area"))
				areas[area.GetAttribute("no")] = area;
			foreach (XmlElement field in fyx.GetElementsByTagName("field")) {
				string no = field.GetAttribute("area");
				XmlElement area;
				int lines = 1;
				float pitch = 0;
				if (areas.TryGetValue(no.Length > 0 ? no : "1", out area)) {
					lines = int.Parse(area.GetAttribute("lines"));
					pitch = float.Parse(area.GetAttribute("pitch"), System.Globalization.CultureInfo.InvariantCulture);
				}
				this.fields.Add(new FieldNameClass(field, lines, pitch));
			}
			if (areas.ContainsKey("1"))
				this.area1Lines = int.Parse(areas["1"].GetAttribute("lines"));
		}

		/// <summary>
		/// The resource ID.fyx of the print DLL in the program's folder.
		/// </summary>
		private static XmlDocument LoadLayout(string id_, string printdll_) {
			string key = printdll_ + "/" + id_;
			lock (layouts) {
				XmlDocument doc;
				if (!layouts.TryGetValue(key, out doc)) {
					Assembly dll = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, printdll_));
					using (Stream stream = dll.GetManifestResourceStream(id_ + ".fyx")) {
						if (stream == null)
							throw new LambdaException(printdll_ + " に帳票定義 " + id_ + ".fyx がありません", null);
						doc = new XmlDocument();
						doc.Load(stream);
					}
					layouts.Add(key, doc);
				}
				return doc;
			}
		}

		public DataManager DataManager {
			get {
				return this.dataManager;
			}
		}

		/// <summary>
		/// One page a full set of area 1's lines, at least one page.
		/// </summary>
		public void SetMaxPageNo(int records_) {
			this.MaxPageNo = Math.Max(1, (records_ + this.area1Lines - 1) / this.area1Lines);
		}

		/// <summary>
		/// MaxPageNo, or none when the DataRows[0] slot holds no rows (test mode prints anyway).
		/// </summary>
		public int PageCount {
			get {
				if (!this.IsTest && this.DataRows.Length > 0 && (this.DataRows[0] == null || this.DataRows[0].Length == 0))
					return 0;
				return this.MaxPageNo;
			}
		}

		/// <summary>
		/// パターン編集に対するユーザイベント: runs for each entry in test mode.
		/// </summary>
		public virtual void OnEditData(ref OutRecClass outrec_) {
		}

		/// <summary>
		/// The entries of page pageNo_ as they print.
		/// </summary>
		public List<OutRecClass> EditPage(int pageNo_) {
			this.CurPageNo = pageNo_;
			List<OutRecClass> page = new List<OutRecClass>();
			foreach (FieldNameClass field in this.fields) {
				bool isData = field.DataNo > 0;
				if (isData && !this.IsTest && (this.DataRows.Length < field.DataNo || this.DataRows[field.DataNo - 1] == null))
					continue;
				for (int line = 0; line < field.Lines; line++) {
					OutRecClass outrec = new OutRecClass(field, line);
					if (this.IsTest) {
						outrec.Text[0] = field.Jyoken.実体なし ? field.Text
							: field.Format.Length > 0 ? 999999999M.ToString(field.Format) : field.ToString();
						this.OnEditData(ref outrec);
					} else {
						int recno = this.onDataRowNo != null ? this.onDataRowNo(field, line)
							: field.Lines > 1 ? (pageNo_ - 1) * field.Lines + line : 0;
						if (field.Jyoken.実体なし || !isData)
							outrec.Text[0] = field.Text;
						else if (recno < this.DataRows[field.DataNo - 1].Length)
							this.SetValue(outrec, this.DataRows[field.DataNo - 1][recno], recno);
						if (this.onJudgeJyoken != null)
							this.onJudgeJyoken(ref outrec, this.dataManager, recno);
					}
					page.Add(outrec);
				}
			}
			return page;
		}

		private void SetValue(OutRecClass outrec_, DataRow row_, int recno_) {
			FieldNameClass field = outrec_.FieldName;
			object value = row_[field.Column];
			if (value is DBNull)
				return;
			if (value is string || value is bool || value is DateTime && field.Format.Length == 0) {
				outrec_.Text[0] = value.ToString();
				return;
			}
			if (value is DateTime) {
				outrec_.Text[0] = ((DateTime)value).ToString(field.Format);
				return;
			}
			decimal number = Convert.ToDecimal(value);
			if (number == 0 && this.onJyokenZero != null && this.onJyokenZero(field, this.dataManager, recno_))
				return;
			outrec_.IsMinus = number < 0;
			outrec_.Text[0] = Math.Abs(number).ToString(field.Format.Length > 0 ? field.Format : "#,##0");
		}

		/// <summary>
		/// Draws page pageNo_ onto g_, whose world units are mm from the top left of the paper (set
		/// by a scale: Mono draws no text in the mm page unit).
		/// </summary>
		public void DrawPage(Graphics g_, int pageNo_) {
			foreach (OutRecClass outrec in this.EditPage(pageNo_))
				outrec.Draw(g_, PrintFont);
		}

		/// <summary>
		/// A family with Japanese glyphs where one is installed.
		/// </summary>
		private static FontFamily PrintFont {
			get {
				if (fontFamily == null) {
					foreach (string name in new string[] { "MS Gothic", "IPAGothic", "IPAexGothic", "Noto Sans CJK JP", "VL Gothic" }) {
						foreach (FontFamily family in FontFamily.Families) {
							if (family.Name == name)
								return fontFamily = family;
						}
					}
					fontFamily = FontFamily.GenericSansSerif;
				}
				return fontFamily;
			}
		}
	}
}

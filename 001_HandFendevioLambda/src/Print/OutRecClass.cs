using System.Drawing;
using System.Xml;

namespace Hand.Fendevio.Lambda.Print {
	/// <summary>
	/// The 個別判定要素 and 実体なし of a layout entry.
	/// </summary>
	public class JyokenClass {
		public string 個別判定要素 = string.Empty;
		public bool 実体なし;
	}

	/// <summary>
	/// One entry of a .fyx layout. FORM_D_n_COL names read column COL of DataRows[n-1]; other
	/// names read no data.
	/// </summary>
	public class FieldNameClass {
		private string name;

		public FieldNameClass(XmlElement field_, int lines_, float pitch_) {
			this.name = field_.GetAttribute("name");
			this.Jyoken.個別判定要素 = field_.GetAttribute("jyoken");
			this.Jyoken.実体なし = field_.GetAttribute("nobody") == "true";
			this.Text = field_.GetAttribute("text");
			this.Format = field_.GetAttribute("format");
			this.Align = field_.GetAttribute("align");
			this.X = Number(field_, "x", 0);
			this.Y = Number(field_, "y", 0);
			this.Width = Number(field_, "width", 40);
			this.Size = Number(field_, "size", 9);
			this.Lines = lines_;
			this.Pitch = pitch_;
			int d = this.name.IndexOf("_D_");
			if (d > 0) {
				int col = this.name.IndexOf('_', d + 3);
				int no;
				if (col > 0 && int.TryParse(this.name.Substring(d + 3, col - d - 3), out no)) {
					this.DataNo = no;
					this.Column = this.name.Substring(col + 1);
				}
			}
		}

		private static float Number(XmlElement field_, string name_, float default_) {
			string text = field_.GetAttribute(name_);
			return text.Length > 0 ? float.Parse(text, System.Globalization.CultureInfo.InvariantCulture) : default_;
		}

		/// <summary>n of FORM_D_n_COL, 0 for a field that reads no data.</summary>
		public int DataNo;
		public string Column;
		public JyokenClass Jyoken = new JyokenClass();
		public string Text;
		public string Format;
		public string Align;
		/// <summary>Position and width in mm from the top left; font size in pt.</summary>
		public float X, Y, Width, Size;
		/// <summary>Lines per page of the entry's area, and the mm between them.</summary>
		public int Lines;
		public float Pitch;

		public override string ToString() {
			return this.name;
		}
	}

	/// <summary>
	/// What one entry prints on one line of a page.
	/// </summary>
	public class OutRecClass {
		public FieldNameClass FieldName;
		public string[] Text = new string[] { string.Empty };
		public bool IsPrint = true;
		public bool IsMinus;
		public int Line;

		public OutRecClass(FieldNameClass fieldName_, int line_) {
			this.FieldName = fieldName_;
			this.Line = line_;
		}

		public JyokenClass Jyoken {
			get {
				return this.FieldName.Jyoken;
			}
		}

		/// <summary>
		/// The printed text: △ before it when IsMinus.
		/// </summary>
		public string PrintText {
			get {
				return (this.IsMinus ? "△" : string.Empty) + this.Text[0];
			}
		}

		public void Draw(Graphics g_, FontFamily family_) {
			if (!this.IsPrint || this.PrintText.Length == 0)
				return;
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			format.Alignment = this.FieldName.Align == "right" ? StringAlignment.Far : StringAlignment.Near;
			// g_ draws in mm (DrawClass.DrawPage); the size in pt becomes mm.
			float size = this.FieldName.Size * 25.4f / 72;
			using (Font font = new Font(family_, size, GraphicsUnit.World)) {
				RectangleF box = new RectangleF(this.FieldName.X, this.FieldName.Y + this.Line * this.FieldName.Pitch,
					this.FieldName.Width, size * 1.5f);
				g_.DrawString(this.PrintText, font, Brushes.Black, box, format);
			}
		}
	}
}

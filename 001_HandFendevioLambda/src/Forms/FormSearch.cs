using System;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// データ検索: a part of the file name and a last-write date range. The search covers the
	/// chosen folder and those below it.
	/// </summary>
	public class FormSearch : Form {

		public TextBox textBox_FileName = new TextBox();
		public Panel panel_LastWriteTime = new Panel();
		public CheckBox checkBox_LastWriteTime = new CheckBox();
		public DateTimePicker dateTimePicker_From = new DateTimePicker();
		public DateTimePicker dateTimePicker_To = new DateTimePicker();

		/// <param name="isOldWorkDirectory_">true when the list shows last year's folder.</param>
		public FormSearch(bool isOldWorkDirectory_) {
			this.Text = isOldWorkDirectory_ ? "前年度データの検索" : "データの検索";
			this.ClientSize = new System.Drawing.Size(420, 170);
			Label name = new Label();
			name.Text = "ファイル名";
			name.SetBounds(12, 16, 100, 24);
			this.textBox_FileName.SetBounds(120, 12, 288, 24);
			this.panel_LastWriteTime.SetBounds(0, 48, 420, 72);
			this.checkBox_LastWriteTime.Text = "更新日時";
			this.checkBox_LastWriteTime.SetBounds(12, 4, 100, 24);
			this.dateTimePicker_From.Format = DateTimePickerFormat.Short;
			this.dateTimePicker_From.SetBounds(120, 4, 130, 24);
			this.dateTimePicker_To.Format = DateTimePickerFormat.Short;
			this.dateTimePicker_To.SetBounds(278, 4, 130, 24);
			Label to = new Label();
			to.Text = "～";
			to.SetBounds(254, 8, 20, 20);
			this.panel_LastWriteTime.Controls.AddRange(new Control[] { this.checkBox_LastWriteTime, this.dateTimePicker_From, to, this.dateTimePicker_To });
			this.Controls.AddRange(new Control[] { name, this.textBox_FileName, this.panel_LastWriteTime });
			DialogButtons.Add(this, "検索", 408, 130);
		}

		/// <summary>
		/// Whether a file with this name and last write time is found. The range applies while its
		/// check box, inside panel_LastWriteTime, is on.
		/// </summary>
		public bool IsMatch(string fileName_, DateTime lastWriteTime_) {
			if (fileName_.IndexOf(this.textBox_FileName.Text, StringComparison.OrdinalIgnoreCase) < 0)
				return false;
			if (!this.checkBox_LastWriteTime.Checked)
				return true;
			return lastWriteTime_.Date >= this.dateTimePicker_From.Value.Date && lastWriteTime_.Date <= this.dateTimePicker_To.Value.Date;
		}
	}
}

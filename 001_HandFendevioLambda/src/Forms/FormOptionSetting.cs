/*
 * Builds a small dialog in code with a checked list of column captions and a property-panel check
 * box, which FormOpenBase fills before showing it and reads back after OK.
 */
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// オプション設定: which list columns show, and the property panel.
	/// </summary>
	public class FormOptionSetting : Form {

		public CheckedListBox checkedListBox_Columns = new CheckedListBox();
		public CheckBox checkBox_PropertyPanel = new CheckBox();

		public FormOptionSetting() {
			this.Text = "オプション設定";
			this.ClientSize = new System.Drawing.Size(320, 240);
			Label columns = new Label();
			columns.Text = "一覧に表示する項目";
			columns.SetBounds(12, 12, 296, 20);
			// One click toggles an item's check, without first selecting it.
			this.checkedListBox_Columns.CheckOnClick = true;
			this.checkedListBox_Columns.SetBounds(12, 36, 296, 110);
			this.checkBox_PropertyPanel.Text = "プロパティを表示する";
			this.checkBox_PropertyPanel.SetBounds(12, 156, 296, 24);
			this.Controls.AddRange(new Control[] { columns, this.checkedListBox_Columns, this.checkBox_PropertyPanel });
			DialogButtons.Add(this, "OK", 308, 200);
		}
	}
}

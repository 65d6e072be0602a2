using System.Windows.Forms;

namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// The fixed-dialog frame and the OK / キャンセル pair that the library's dialogs share.
	/// </summary>
	internal static class DialogButtons {

		/// <summary>
		/// Makes form_ a fixed dialog and adds its two buttons, the pair ending at right_.
		/// </summary>
		public static void Add(Form form_, string okText_, int right_, int y_) {
			form_.FormBorderStyle = FormBorderStyle.FixedDialog;
			form_.StartPosition = FormStartPosition.CenterParent;
			form_.MinimizeBox = form_.MaximizeBox = false;
			Button ok = new Button();
			ok.Text = okText_;
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(right_ - 184, y_, 88, 28);
			Button cancel = new Button();
			cancel.Text = "キャンセル";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(right_ - 88, y_, 88, 28);
			form_.Controls.AddRange(new Control[] { ok, cancel });
			form_.AcceptButton = ok;
			form_.CancelButton = cancel;
		}
	}
}

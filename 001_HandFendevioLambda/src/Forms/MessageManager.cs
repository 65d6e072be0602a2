/*
 * Builds a fixed-size modal message box in code on each call. It holds an icon, the message, a
 * read-only scrolling detail box, the source text and an OK button, and is disposed once closed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda {
	public enum MessageIconType {
		Error
	}

	/// <summary>
	/// Shows the program's messages as modal boxes.
	/// </summary>
	public class MessageManager {

		/// <summary>
		/// A modal box with the message, its detail in a scrollable box and where it came from.
		/// </summary>
		public static void SimpleMessageShow(string title_, string message_, string detail_, string source_, MessageIconType icon_) {
			// The using block disposes the form and the controls added to it after ShowDialog
			// returns.
			using (Form box = new Form()) {
				box.Name = "SimpleMessage";
				box.Text = title_;
				box.FormBorderStyle = FormBorderStyle.FixedDialog;
				box.StartPosition = FormStartPosition.CenterScreen;
				box.ClientSize = new Size(480, 260);
				box.MinimizeBox = box.MaximizeBox = box.ShowInTaskbar = false;
				PictureBox picture = new PictureBox();
				picture.Image = SystemIcons.Error.ToBitmap();
				picture.SetBounds(12, 12, 32, 32);
				Label message = new Label();
				message.Text = message_;
				message.SetBounds(56, 12, 412, 48);
				TextBox detail = new TextBox();
				detail.Multiline = true;
				detail.ReadOnly = true;
				detail.ScrollBars = ScrollBars.Vertical;
				detail.Text = detail_;
				detail.SetBounds(12, 64, 456, 120);
				Label source = new Label();
				source.Text = source_;
				source.SetBounds(12, 192, 456, 20);
				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(388, 222, 80, 28);
				box.Controls.AddRange(new Control[] { picture, message, detail, source, ok });
				box.AcceptButton = ok;
				// Shown without an owner, so it centres on the screen rather than on the calling
				// form.
				box.ShowDialog();
			}
		}
	}
}

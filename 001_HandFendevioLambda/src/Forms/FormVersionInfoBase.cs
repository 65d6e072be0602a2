using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// バージョン情報: the product, its version and copyright, and a row per module.
	/// </summary>
	public class FormVersionInfoBase : Form {

		private Label labelProductName = new Label();
		private Label labelProductVersion = new Label();
		private Label labelCopyRight = new Label();
		protected ListView listViewModule = new ListView();
		private Button buttonOK = new Button();

		public FormVersionInfoBase() {
			this.Text = "バージョン情報";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MinimizeBox = this.MaximizeBox = false;
			this.labelProductName.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
			this.labelProductName.SetBounds(24, 20, 660, 32);
			this.labelProductVersion.SetBounds(24, 60, 660, 24);
			this.labelCopyRight.SetBounds(24, 88, 660, 24);
			this.listViewModule.View = View.Details;
			this.listViewModule.FullRowSelect = true;
			this.listViewModule.Columns.Add("モジュール", 360);
			this.listViewModule.Columns.Add("バージョン", 240);
			this.listViewModule.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listViewModule.SetBounds(24, 124, 660, 260);
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.SetBounds(584, 400, 100, 32);
			// DialogResult already ends a modal showing; Close also closes the form when it was
			// shown modelessly.
			this.buttonOK.Click += (sender, e) => this.Close();
			this.Controls.AddRange(new Control[] { this.labelProductName, this.labelProductVersion, this.labelCopyRight, this.listViewModule, this.buttonOK });
			this.AcceptButton = this.buttonOK;
		}

		public new string ProductName {
			get {
				return this.labelProductName.Text;
			}
			set {
				this.labelProductName.Text = value;
			}
		}

		/// <summary>
		/// Kept apart from the label because the label's text carries the バージョン prefix.
		/// </summary>
		private string productVersion;

		public new string ProductVersion {
			get {
				return this.productVersion;
			}
			set {
				this.productVersion = value;
				this.labelProductVersion.Text = "バージョン " + value;
			}
		}

		private string copyRightYear;

		public string CopyRightYear {
			get {
				return this.copyRightYear;
			}
			set {
				this.copyRightYear = value;
				this.labelCopyRight.Text = "Copyright (C) " + value + " Hand";
			}
		}

		public DataManager DM;

		/// <summary>
		/// Adds one row, with the name under モジュール and the version under バージョン.
		/// </summary>
		public void ModuleVersionAdd(string name_, string version_) {
			this.listViewModule.Items.Add(new ListViewItem(new string[] { name_, version_ }));
		}
	}
}

/*
 * Builds a data-opening window in code: a folder tree docked left, a splitter, a file list filling
 * the rest, and a toolbar whose clicks are dispatched by tool key. Picking a folder in the tree
 * reloads the list, and OnLoad roots the tree at WorkDirectory so the list starts there. Open
 * hands back the list's selected paths through SelectedFiles with DialogResult.OK. Search and
 * option go through delegates the owner sets, which can call SearchFormShowProc or
 * OptionFormShowProc, and the preview goes to the overridable DataListPreview.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Lambda {
	public delegate void InvokeSearchFormShow();
	public delegate void InvokeOptionFormShow();

	/// <summary>
	/// データを開く: a folder tree, the data list of the chosen folder and the tools. Open with
	/// files chosen closes with DialogResult.OK and SelectedFiles; the derived form handles ヘルプ.
	/// </summary>
	public class FormOpenBase : Form {

		/// <summary>
		/// Owns the toolbar manager so that Dispose releases it.
		/// </summary>
		private IContainer baseComponents = new Container();
		protected UltraToolbarsManager ultraToolbarsManager1;
		protected UserControlDataList userControlDataList1 = new UserControlDataList();
		protected UserControlFolderTree userControlFolderTree = new UserControlFolderTree();
		protected MessageManager MessageMan = new MessageManager();

		public InvokeSearchFormShow SearchFormShow;
		public InvokeOptionFormShow OptionFormShow;

		private bool isShowOldBanData = true;
		/// <summary>
		/// Starts as an empty array so SelectedFiles is never null, even after a cancel.
		/// </summary>
		private string[] selectedFiles = new string[0];

		public FormOpenBase() {
			this.KeyPreview = true;
			this.userControlDataList1.Dock = DockStyle.Fill;
			this.userControlFolderTree.Dock = DockStyle.Left;
			this.userControlFolderTree.Width = 223;
			// Each change of the tree's selection reloads the list from the newly chosen folder.
			this.userControlFolderTree.DirectorySelected += (sender, e) =>
				this.userControlDataList1.ShowDirectory(this.userControlFolderTree.SelectDirectory);
			Splitter splitter = new Splitter();
			splitter.Dock = DockStyle.Left;
			// The add order matters: docking lays out the last-added control first, so the tree
			// takes the left edge, the splitter sits right of it and the list fills what is left.
			this.Controls.Add(this.userControlDataList1);
			this.Controls.Add(splitter);
			this.Controls.Add(this.userControlFolderTree);
			this.ultraToolbarsManager1 = new UltraToolbarsManager(this.baseComponents);
			this.ultraToolbarsManager1.Tools.AddRange(new ToolBase[] {
				new ButtonTool("Open"), new ButtonTool("property"), new ButtonTool("検索"),
				new ButtonTool("オプション"), new ButtonTool("プレビュー"), new ButtonTool("ヘルプ"), new ButtonTool("閉じる") });
			this.ultraToolbarsManager1.Tools["Open"].SharedProps.Caption = "開く(&O)";
			this.ultraToolbarsManager1.Tools["property"].SharedProps.Caption = "プロパティ";
			this.ultraToolbarsManager1.Tools["プレビュー"].SharedProps.Caption = "一覧プレビュー";
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(this.FormOpenBase_ToolClick);
		}

		/// <summary>
		/// Picks which setting WorkDirectory reads; OnLoad reads it, so set it before the form is
		/// shown.
		/// </summary>
		public bool IsOldWorkDirectory;

		/// <summary>
		/// false hides the files that another edition (setting Ban) saved.
		/// </summary>
		public bool IsShowOldBanData {
			get {
				return this.isShowOldBanData;
			}
			set {
				this.isShowOldBanData = value;
				// Setting Ban does not refresh the list by itself; it takes effect at the list's
				// next RefreshList, such as the one after a folder load.
				this.userControlDataList1.Ban = value ? null : ConfigurationManager.AppSettings["Ban"];
			}
		}

		/// <summary>
		/// The setting OldWorkDirectory or WorkDirectory; a relative path is under the documents folder.
		/// </summary>
		public string WorkDirectory {
			get {
				string directory = ConfigurationManager.AppSettings[this.IsOldWorkDirectory ? "OldWorkDirectory" : "WorkDirectory"];
				// Path.Combine returns the setting alone when it is an absolute path; a relative
				// one such as Data gives Documents\Data, and a missing setting gives the documents
				// folder itself.
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), directory ?? string.Empty);
			}
		}

		public string[] SelectedFiles {
			get {
				return this.selectedFiles;
			}
		}

		protected override void OnLoad(EventArgs e) {
			this.userControlFolderTree.SelectDirectory = this.WorkDirectory;
			base.OnLoad(e);
		}

		private void FormOpenBase_ToolClick(object sender, ToolClickEventArgs e) {
			switch (e.Tool.Key) {
				case "Open":
					string[] files = this.userControlDataList1.SelectedFiles;
					// With nothing selected the error is shown and the form stays open.
					if (files.Length == 0) {
						MessageManager.SimpleMessageShow("データ選択", "データが選択されていません。",
							"一覧からデータを選んでから実行してください。", this.Name, MessageIconType.Error);
						return;
					}
					this.selectedFiles = files;
					this.DialogResult = DialogResult.OK;
					this.Close();
					break;
				case "property":
					this.userControlDataList1.PropertyPanelVisible = !this.userControlDataList1.PropertyPanelVisible;
					break;
				case "検索":
					if (this.SearchFormShow != null)
						this.SearchFormShow();
					break;
				case "オプション":
					if (this.OptionFormShow != null)
						this.OptionFormShow();
					break;
				case "プレビュー":
					this.DataListPreview(this.userControlDataList1.DataSet);
					break;
				case "閉じる":
					this.DialogResult = DialogResult.Cancel;
					this.Close();
					break;
			}
		}

		/// <summary>
		/// Searches the chosen folder and those below it with the dialog's conditions.
		/// </summary>
		public void SearchFormShowProc(FormSearch form_) {
			// The search starts at the tree's current folder and runs only when the dialog ends
			// with OK.
			if (form_.ShowDialog(this) == DialogResult.OK)
				this.userControlDataList1.ShowSearch(this.userControlFolderTree.SelectDirectory, form_.IsMatch);
		}

		/// <summary>
		/// Lets the dialog choose the list's columns and the property panel.
		/// </summary>
		public void OptionFormShowProc(FormOptionSetting form_) {
			// Columns returns the list's own column objects, so the IsUse changes below reach the
			// list.
			DataListColumn[] columns = this.userControlDataList1.Columns;
			foreach (DataListColumn column in columns)
				form_.checkedListBox_Columns.Items.Add(column.Caption, column.IsUse);
			form_.checkBox_PropertyPanel.Checked = this.userControlDataList1.PropertyPanelVisible;
			if (form_.ShowDialog(this) != DialogResult.OK)
				return;
			// Checked items are mapped back to columns by position, so the dialog's list must
			// start empty.
			for (int i = 0; i < columns.Length; i++)
				columns[i].IsUse = form_.checkedListBox_Columns.GetItemChecked(i);
			this.userControlDataList1.PropertyPanelVisible = form_.checkBox_PropertyPanel.Checked;
			this.userControlDataList1.RefreshList();
		}

		/// <summary>
		/// データ一覧印刷・プレビュー: the derived form prints the list's DataSet.
		/// </summary>
		protected virtual void DataListPreview(DataSet dataSet_) {
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				this.baseComponents.Dispose();
			base.Dispose(disposing);
		}
	}
}

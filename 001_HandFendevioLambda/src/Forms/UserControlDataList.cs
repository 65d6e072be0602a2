/*
 * Lists .fdd data files: ShowDirectory or ShowSearch gathers paths, and Load reads every file into
 * its own DataManager. RefreshList keeps the files that pass SystemFilter and Ban, rebuilds the
 * list's columns from those in use and fills one row per kept file. The kept files are held in
 * shown in the same order as the list's rows, so a selected row index is an index into shown for
 * the property panel, SelectedFiles and the DataSet preview. Column texts come from each
 * DataListColumn's Format template, expanded against the file's items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// A column of the data list. Format is a template: &lt;FIELD&gt; is the DataItem's text and
	/// &lt;FIELD;fmt&gt; its number formatted with fmt.
	/// </summary>
	public class DataListColumn {
		public string Name;
		public bool IsUse = true;
		public string Caption;
		public string Format;

		public DataListColumn(string name_, string caption_, string format_) {
			this.Name = name_;
			this.Caption = caption_;
			this.Format = format_;
		}

		public string Expand(DataManager dm_) {
			// Group 1 is the field name and group 2 the optional format after the semicolon; a
			// null Format gives an empty string. Each field read creates the item in dm_ if it was
			// missing.
			return Regex.Replace(this.Format ?? string.Empty, "<([^;>]+)(?:;([^>]+))?>", m => {
				DataItem item = dm_[m.Groups[1].Value];
				if (!m.Groups[2].Success || item.S.Length == 0)
					return item.S;
				decimal number = item.C;
				// Whole numbers are formatted as long so a scale does not show: 1234.00 with G
				// gives 1234, not 1234.00. A whole value beyond the long range makes the cast
				// throw OverflowException, and fractions keep decimal formatting.
				return decimal.Truncate(number) == number ? ((long)number).ToString(m.Groups[2].Value) : number.ToString(m.Groups[2].Value);
			});
		}
	}

	/// <summary>
	/// A system filter: files whose DataItem FieldName holds Value.
	/// </summary>
	public class FilterItem {
		public string Name;
		public string FieldName;
		public string Value;

		public FilterItem(string name_, string fieldName_, string value_) {
			this.Name = name_;
			this.FieldName = fieldName_;
			this.Value = value_;
		}
	}

	public class SystemFilter {
		public ObservableCollection<FilterItem> FilterItems = new ObservableCollection<FilterItem>();
		private FilterItem selected;
		internal event EventHandler Changed;

		public SystemFilter() {
			this.FilterItems.Add(new FilterItem("抽出済みデータ", "STATUS", "抽出済み"));
			// Subscribed after the default filter is added, so construction raises no Changed.
			this.FilterItems.CollectionChanged += (sender, e) => this.OnChanged();
		}

		public void Select(FilterItem item_) {
			this.selected = item_;
			this.OnChanged();
		}

		private void OnChanged() {
			if (this.Changed != null)
				this.Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// A file passes unless a chosen filter, still among FilterItems, says otherwise.
		/// </summary>
		public bool IsMatch(DataManager dm_) {
			// A filter removed from FilterItems is ignored, and the comparison is ordinal string
			// equality.
			return this.selected == null || !this.FilterItems.Contains(this.selected)
				|| dm_[this.selected.FieldName].S == this.selected.Value;
		}
	}

	/// <summary>
	/// The .fdd data files of a folder, with a panel for the chosen file's properties.
	/// </summary>
	public class UserControlDataList : UserControl {

		private class DataFile {
			public string Path;
			public DateTime LastWriteTime;
			public DataManager Data;
		}

		private ListView listView = new ListView();
		private ListView listViewProperty = new ListView();
		private List<DataFile> files = new List<DataFile>();
		/// <summary>
		/// The subset of files that passed the last RefreshList, in list-row order.
		/// </summary>
		private List<DataFile> shown = new List<DataFile>();

		/// <summary>
		/// The file-name column: its text is the file's name.
		/// </summary>
		public DataListColumn NameKana = new DataListColumn("NameKana", "ファイル名", null);
		public DataListColumn SinkokuKind = new DataListColumn("SinkokuKind", "申告区分", "<SINKOKUKIND>");
		public DataListColumn Memo = new DataListColumn("Memo", "メモ", "<MEMO>");
		/// <summary>
		/// With an empty Format this column's text is empty for every file.
		/// </summary>
		public DataListColumn JigyoNendo = new DataListColumn("JigyoNendo", "事業年度", "");
		public SystemFilter SystemFilter = new SystemFilter();

		/// <summary>
		/// When set, files saved by another edition (BAN) are hidden.
		/// </summary>
		public string Ban;

		public UserControlDataList() {
			this.listView.View = View.Details;
			this.listView.FullRowSelect = true;
			this.listView.HideSelection = false;
			this.listView.MultiSelect = false;
			this.listView.Dock = DockStyle.Fill;
			this.listView.SelectedIndexChanged += (sender, e) => this.ShowProperty();
			this.listViewProperty.View = View.Details;
			this.listViewProperty.Columns.Add("項目", 90);
			this.listViewProperty.Columns.Add("内容", 150);
			this.listViewProperty.Dock = DockStyle.Right;
			this.listViewProperty.Width = 250;
			this.listViewProperty.Visible = false;
			this.Controls.Add(this.listView);
			// Added last, so docking places the property panel on the right first and the list
			// fills the rest.
			this.Controls.Add(this.listViewProperty);
			this.SystemFilter.Changed += (sender, e) => this.RefreshList();
		}

		/// <summary>
		/// A new array on each call, but of the same column objects, always in this order for the
		/// list, the property panel and the option dialog.
		/// </summary>
		public DataListColumn[] Columns {
			get {
				return new DataListColumn[] { this.NameKana, this.SinkokuKind, this.Memo, this.JigyoNendo };
			}
		}

		public bool MultiSelect {
			get {
				return this.listView.MultiSelect;
			}
			set {
				this.listView.MultiSelect = value;
			}
		}

		public bool PropertyPanelVisible {
			get {
				return this.listViewProperty.Visible;
			}
			set {
				this.listViewProperty.Visible = value;
			}
		}

		/// <summary>
		/// Lists the data files of the folder.
		/// </summary>
		public void ShowDirectory(string directory_) {
			// Only the folder itself, not those below it.
			this.Load(Directory.GetFiles(directory_, "*.fdd"));
		}

		/// <summary>
		/// Lists the data files of the folder and those below it that match.
		/// </summary>
		public void ShowSearch(string directory_, Func<string, DateTime, bool> match_) {
			List<string> found = new List<string>();
			foreach (string path in Directory.GetFiles(directory_, "*.fdd", SearchOption.AllDirectories)) {
				if (match_(Path.GetFileName(path), File.GetLastWriteTime(path)))
					found.Add(path);
			}
			this.Load(found.ToArray());
		}

		private void Load(string[] paths_) {
			// Ordinal sorting orders the paths by character code, case-sensitive.
			Array.Sort(paths_, StringComparer.Ordinal);
			this.files.Clear();
			foreach (string path in paths_) {
				DataFile file = new DataFile();
				file.Path = path;
				file.LastWriteTime = File.GetLastWriteTime(path);
				file.Data = new DataManager(new DataSet());
				// An exception from one file leaves files partly filled and skips RefreshList.
				file.Data.Load(path);
				this.files.Add(file);
			}
			this.RefreshList();
		}

		/// <summary>
		/// Shows the loaded files that pass the filter and the edition, in the columns in use.
		/// </summary>
		public void RefreshList() {
			// A null Ban shows every edition; otherwise the file's BAN item must equal it exactly.
			this.shown = this.files.FindAll(f => this.SystemFilter.IsMatch(f.Data) && (this.Ban == null || f.Data["BAN"].S == this.Ban));
			this.listView.BeginUpdate();
			// Clear removes the columns as well as the rows, so the columns are added again from
			// IsUse.
			this.listView.Clear();
			foreach (DataListColumn column in this.Columns) {
				if (column.IsUse)
					this.listView.Columns.Add(column.Caption, 130);
			}
			// The update time is always the last column and is not among Columns, so the option
			// dialog cannot hide it.
			this.listView.Columns.Add("更新日時", 140);
			foreach (DataFile file in this.shown) {
				List<string> texts = new List<string>();
				foreach (DataListColumn column in this.Columns) {
					if (column.IsUse)
						texts.Add(this.ColumnText(column, file));
				}
				texts.Add(file.LastWriteTime.ToString("yyyy/MM/dd HH:mm"));
				this.listView.Items.Add(new ListViewItem(texts.ToArray()));
			}
			this.listView.EndUpdate();
			// The rebuild drops the selection, so this empties the property panel.
			this.ShowProperty();
		}

		private void ShowProperty() {
			this.listViewProperty.Items.Clear();
			if (this.listView.SelectedIndices.Count == 0)
				return;
			// Valid because the rows were added from shown in its own order.
			DataFile file = this.shown[this.listView.SelectedIndices[0]];
			// Every column is listed here, including those switched off in the list.
			foreach (DataListColumn column in this.Columns)
				this.listViewProperty.Items.Add(new ListViewItem(new string[] { column.Caption, this.ColumnText(column, file) }));
			this.listViewProperty.Items.Add(new ListViewItem(new string[] { "状態", file.Data["STATUS"].S }));
			this.listViewProperty.Items.Add(new ListViewItem(new string[] { "版", file.Data["BAN"].S }));
			this.listViewProperty.Items.Add(new ListViewItem(new string[] { "更新日時", file.LastWriteTime.ToString("yyyy/MM/dd HH:mm") }));
		}

		private string ColumnText(DataListColumn column_, DataFile file_) {
			// NameKana is matched by reference and always shows the file name, whatever its
			// Format.
			return column_ == this.NameKana ? Path.GetFileName(file_.Path) : column_.Expand(file_.Data);
		}

		public string[] SelectedFiles {
			get {
				List<string> paths = new List<string>();
				foreach (int index in this.listView.SelectedIndices)
					paths.Add(this.shown[index].Path);
				// Empty when no row is selected, which FormOpenBase reports as an error.
				return paths.ToArray();
			}
		}

		/// <summary>
		/// The listed files as table DATLST1, for the list's preview.
		/// </summary>
		public DataSet DataSet {
			get {
				DataSet ds = new DataSet();
				DataTable table = ds.Tables.Add("DATLST1");
				// The table's columns are fixed and include every column, regardless of IsUse.
				foreach (string name in new string[] { "NameKana", "SinkokuKind", "Memo", "JigyoNendo", "LastWriteTime" })
					table.Columns.Add(name, typeof(string));
				foreach (DataFile file in this.shown) {
					table.Rows.Add(this.ColumnText(this.NameKana, file), this.SinkokuKind.Expand(file.Data),
						this.Memo.Expand(file.Data), this.JigyoNendo.Expand(file.Data), file.LastWriteTime.ToString("yyyy/MM/dd HH:mm"));
				}
				return ds;
			}
		}
	}
}

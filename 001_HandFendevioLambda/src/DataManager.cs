/*
 * Keeps one return's tables in a DataSet and its named field items in a dictionary that the
 * indexer fills on first use. Save writes both to one XML file with schema, the items as rows of
 * an extra table, and Load splits that table off again. Item changes reach DataItemChange through
 * OnDataItemChange only while InvokeEvent is on. The handler delegates and Lists are slots that
 * callers and ListManager fill.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Hand.Fendevio.Lambda {
	public enum EventType {
		値,
		属性
	}

	/// <summary>
	/// Payload of DataItemChange: which kind of change, on which field, and the text the field held
	/// before it.
	/// </summary>
	public class DataItemEventArgs : EventArgs {
		private EventType eventType;
		private string fieldName;
		private string oldValue;

		public DataItemEventArgs(EventType eventType_, string fieldName_, string oldValue_) {
			this.eventType = eventType_;
			this.fieldName = fieldName_;
			this.oldValue = oldValue_;
		}

		public EventType EventType {
			get {
				return this.eventType;
			}
		}

		public string FieldName {
			get {
				return this.fieldName;
			}
		}

		public string OldValue {
			get {
				return this.oldValue;
			}
		}
	}

	public delegate void DataItemChangeEventHandler(object sender, DataItemEventArgs e);

	public delegate string GetListNameProc(DataManager owner_, string fieldName_, DataRow row_, ref bool isDenshi_);
	public delegate string[,] GetDenshiListProc(DataManager owner_, string fieldName_, DataRow row_);
	public delegate string GetDenshiListViewProc(DataManager owner_, string fieldName_, DataRow row_);

	/// <summary>
	/// Holds a return's tables (T) and its field values (DataItem by field name). A data file is
	/// one XML file with its schema: T's tables that hold rows and a table DataItem(FieldName, Data).
	/// </summary>
	public class DataManager {

		/// <summary>
		/// Save adds a table of this name next to the copied tables, so T must not hold a filled
		/// table of the same name, or DataSet.Tables.Add throws on the duplicate.
		/// </summary>
		private const string ItemTableName = "DataItem";

		private DataSet t;
		private Dictionary<string, DataItem> items = new Dictionary<string, DataItem>();
		private bool isReadOnly;
		/// <summary>
		/// Cleared by Save and Load; nothing in this class sets it to true.
		/// </summary>
		private bool modified;
		private bool invokeEvent = true;

		// Lists that ListManager keeps for this owner, by list name.
		internal Dictionary<string, string[,]> Lists = new Dictionary<string, string[,]>();

		public GetListNameProc getListNameProc;
		public GetDenshiListProc getDenshiListProc;
		public GetDenshiListViewProc getDenshiListViewProc;

		public event DataItemChangeEventHandler DataItemChange;

		public DataManager(DataSet t_) {
			this.t = t_;
		}

		public DataSet T {
			get {
				return this.t;
			}
		}

		public bool IsReadOnly {
			get {
				return this.isReadOnly;
			}
			set {
				this.isReadOnly = value;
			}
		}

		public bool Modified {
			get {
				return this.modified;
			}
			set {
				this.modified = value;
			}
		}

		public bool InvokeEvent {
			get {
				return this.invokeEvent;
			}
			set {
				this.invokeEvent = value;
			}
		}

		/// <summary>
		/// The item of the field, made on first use.
		/// </summary>
		public DataItem this[string fieldName_] {
			get {
				DataItem item;
				// Repeated reads of one name return the same instance, so this["MEMO"] twice gives
				// one item; a null name throws from Dictionary.
				if (!this.items.TryGetValue(fieldName_, out item)) {
					item = new DataItem(this, fieldName_);
					this.items.Add(fieldName_, item);
				}
				return item;
			}
		}

		public void OnDataItemChange(DataItem item_, DataItemEventArgs e_) {
			if (this.invokeEvent && this.DataItemChange != null)
				this.DataItemChange(item_, e_);
		}

		public void Save(string path_) {
			// Tables without rows are left out; Load leaves them empty.
			DataSet ds = new DataSet(this.t.DataSetName);
			foreach (DataTable source in this.t.Tables) {
				if (source.Rows.Count > 0)
					ds.Tables.Add(source.Copy());
			}
			DataTable table = ds.Tables.Add(ItemTableName);
			table.Columns.Add("FieldName", typeof(string));
			table.Columns.Add("Data", typeof(string));
			// Every item in the dictionary gets a row, including ones created only by reading
			// through the indexer.
			foreach (KeyValuePair<string, DataItem> pair in this.items)
				table.Rows.Add(pair.Key, pair.Value.S);
			// WriteSchema keeps the column types, which Load reads back with ReadSchema.
			ds.WriteXml(path_, XmlWriteMode.WriteSchema);
			this.modified = false;
		}

		public void Load(string path_) {
			DataSet ds = new DataSet();
			ds.ReadXml(path_, XmlReadMode.ReadSchema);
			DataTable table = ds.Tables[ItemTableName];
			if (table != null) {
				foreach (DataRow row in table.Rows)
					this[(string)row["FieldName"]].SS = row["Data"] as string ?? string.Empty;
				// Removed before the merge so the item rows do not become a table of T.
				ds.Tables.Remove(table);
			}
			// Clear empties the rows of T's tables; Merge then copies the file's tables in, adding
			// any table or column that T lacks.
			this.t.Clear();
			this.t.Merge(ds, false, MissingSchemaAction.Add);
			this.modified = false;
		}
	}
}

/*
 * Holds one field's value as text for a DataManager, and reads and writes it through typed
 * properties that parse or format that text on every access. Every setter first checks
 * owner.IsReadOnly. The typed setters also skip the write while the attribute is 上書入力 or 入力. Only
 * SC (through setData) and AC raise owner.OnDataItemChange and put the old value back if the
 * handler throws. ListWrapper and ListViewWrapper find a field's list contents through the owner's
 * delegates and ListManager.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

using Hand.Fendevio.Common;

namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// No typed copy is cached: the value lives only in data, so each getter parses it again and
	/// each setter replaces the text.
	/// </summary>
	public class DataItem {

		/// <summary>
		/// Starts empty, so until a value is set the numeric getters return 0, B returns false, DT
		/// returns DateTime.MinValue and G returns null.
		/// </summary>
		private string data = string.Empty;
		private string fieldName;
		private FieldAttribute attribute;
		private string tag;
		private string listtag;
		private string listItems;
		/// <summary>
		/// Supplies IsReadOnly, Modified, the change notification and the list delegates. Every
		/// setter dereferences it, so it must not be null.
		/// </summary>
		private DataManager owner;

		public DataItem(DataManager owner_, string fieldName_) {
			this.owner = owner_;
			this.fieldName = fieldName_;
		}

		/// <summary>
		/// Backs SC. It returns without effect when the owner is read-only or the text is
		/// unchanged. Otherwise it sets Modified, stores the value, then notifies the owner with
		/// the old text. If the handler throws, data is put back but Modified stays true.
		/// </summary>
		private void setData(string value_) {
			if (owner.IsReadOnly)
				return;

			// The comparison is ordinal, so "1" and "01" count as different and do raise a change.
			if (data == value_)
				return;

			string oldData = this.data;

			try {
				this.owner.Modified = true;
				this.data = value_;
				DataItemEventArgs e =
					new DataItemEventArgs(EventType.値, this.fieldName, oldData);
				this.owner.OnDataItemChange(this, e);
			}
			catch {
				this.data = oldData;
				throw;
			}
		}

		/// <summary>
		/// Copies every field except owner, so the destination keeps its own DataManager. It writes
		/// the fields directly, with no read-only check, no Modified flag and no event.
		/// </summary>
		public void CopyTo(DataItem destItem_) {
			destItem_.fieldName = this.fieldName;
			destItem_.data = this.data;
			destItem_.attribute = this.attribute;
			destItem_.tag = this.tag;
			destItem_.listtag = this.listtag;
			destItem_.listItems = this.listItems;
		}

		public override string ToString() {
			return "field : " + fieldName
						+ ", data : " + data
						+ ", attribute : " + attribute;
		}

		/// <summary>
		/// Sets the attribute with no Modified flag and no event, unlike AC.
		/// </summary>
		public FieldAttribute A {
			get {
				return this.attribute;
			}
			set {
				if (owner.IsReadOnly)
					return;

				this.attribute = value;
			}
		}

		/// <summary>
		/// データ属性を変更します。
		/// </summary>
		public FieldAttribute AC {
			// Raises an 属性 event carrying the old attribute's ToString text. Modified is set only
			// when the old attribute is non-zero, so the first assignment from the default 0 does
			// not mark the owner modified.
			set {
				if (owner.IsReadOnly)
					return;

				if (this.attribute == value)
					return;

				FieldAttribute oldAttribute = this.attribute;
				try {
					if (this.attribute != 0)
						this.owner.Modified = true;
					this.attribute = value;
					this.owner.OnDataItemChange(
						this,
						new DataItemEventArgs(
						EventType.属性
						, this.fieldName
						, oldAttribute.ToString()
						)
					);
				}
				catch {
					this.attribute = oldAttribute;
					throw;
				}
			}
		}


		public bool B {
			get {
				try {
					// Empty text reads as false. Any other text must parse with bool.Parse, which
					// accepts "True" or "False" in any letter case and throws FormatException for
					// anything else.
					return !string.IsNullOrEmpty(data) ? bool.Parse(data) : false;
				}
				catch {
					throw;
				}
			}
			set {
				try {
					// The getters have no matching check, so a value can still be read while these
					// attributes block writes.
					if (
						this.owner.IsReadOnly
						|| this.attribute == FieldAttribute.上書入力
						|| this.attribute == FieldAttribute.入力
						)
						return;
					// Modified is only ever raised here, never cleared, and only when the new text
					// differs; value.ToString() writes "True" or "False".
					this.owner.Modified = this.owner.Modified || this.data != value.ToString();
					this.data = value.ToString();
				}
				catch {
					throw;
				}
			}
		}

		public decimal C {
			get {
				try {
					// Both the parse here and the setter's ToString use the current culture.
					return !string.IsNullOrEmpty(data) ? decimal.Parse(data) : 0M;
				}
				catch {
					throw;
				}
			}
			set {
				try {
					if (
						this.owner.IsReadOnly
						|| this.attribute == FieldAttribute.上書入力
						|| this.attribute == FieldAttribute.入力
						)
						return;
					// Zero is always stored as "0", so 0.00M, whose ToString is "0.00", is also
					// written as "0" because it compares equal to 0M. Unlike B, this setter leaves
					// Modified alone.
					this.data = value != 0M ? value.ToString() : "0";
				}
				catch {
					throw;
				}
			}
		}

		public double D {
			get {
				try {
					return !string.IsNullOrEmpty(data) ? double.Parse(data) : 0;
				}
				catch {
					throw;
				}
			}
			set {
				try {
					if (
						this.owner.IsReadOnly
						|| this.attribute == FieldAttribute.上書入力
						|| this.attribute == FieldAttribute.入力
						)
						return;
					// -0.0 compares equal to 0 and is stored as "0". Modified is not touched.
					this.data = value != 0 ? value.ToString() : "0";
				}
				catch {
					throw;
				}
			}
		}

		public DateTime DT {
			get {
				try {
					// Empty text reads as DateTime.MinValue. The setter writes value.ToString() in
					// the current culture's format, which this parse reads back under the same
					// culture.
					return !string.IsNullOrEmpty(data) ? DateTime.Parse(data) : DateTime.MinValue;
				}
				catch {
					throw;
				}
			}
			set {
				try {
					if (
						this.owner.IsReadOnly
						|| this.attribute == FieldAttribute.上書入力
						|| this.attribute == FieldAttribute.入力
						)
						return;
					this.data = value.ToString();
				}
				catch {
					throw;
				}
			}
		}

		public string FieldName {
			get {
				return this.fieldName;
			}
			set {
				if (owner.IsReadOnly)
					return;

				this.fieldName = value;
			}
		}

		public Image G {
			get {
				try {
					// data is expected to hold the image bytes as Base64 text; empty text reads as
					// no image. Any other text throws FormatException.
					if (string.IsNullOrEmpty(data))
						return null;
					ImageConverter ic = new ImageConverter();
					byte[] byteAry = (byte[])System.Convert.FromBase64String(this.data);
					return (Image)ic.ConvertFrom(byteAry);
				}
				catch {
					throw;
				}
			}
			set {
				try {
					// The setter has no read-only or attribute check and does not set Modified.
					// ImageConverter turns the image into encoded bytes, which are stored as
					// Base64 so the getter can rebuild the image.
					ImageConverter converter = new ImageConverter();
					byte[] byteAry = (byte[])converter.ConvertTo(value, typeof(byte[]));
					this.data = System.Convert.ToBase64String(byteAry);
				}
				catch {
					throw;
				}
			}
		}

		public int I {
			get {
				try {
					// NumberStyles.Any allows signs, currency symbols, group separators and a
					// decimal point. With a comma group separator, "1,234" reads as 1234, while
					// "1.5" throws OverflowException because of its non-zero fraction.
					return !string.IsNullOrEmpty(data) ? System.Int32.Parse(
						data, System.Globalization.NumberStyles.Any) : 0;
				}
				catch {
					throw;
				}
			}
			set {
				try {
					if (
						this.owner.IsReadOnly
						|| this.attribute == FieldAttribute.上書入力
						|| this.attribute == FieldAttribute.入力
						)
						return;
					this.data = value != 0 ? value.ToString() : "0";
				}
				catch {
					throw;
				}
			}
		}

		public string LName {
			get {
				return this.listtag;
			}
			set {
				if (owner.IsReadOnly)
					return;

				this.listtag = value;
			}
		}

		public string LItems {
			get {
				return this.listItems;
			}
			set {
				if (owner.IsReadOnly)
					return;

				this.listItems = value;
			}
		}

		/// <summary>
		/// Each read builds a new wrapper bound to the owner and this field name, so it uses
		/// whatever delegates the owner holds at the time it is indexed.
		/// </summary>
		public ListWrapper L {
			get {
				return new ListWrapper(this.owner, this.fieldName);
			}
		}

		public ListViewWrapper LV {
			get {
				return new ListViewWrapper(this.owner, this.fieldName);
			}
		}

		public string S {
			get {
				try {
					return this.data;
				}
				catch {
					throw;
				}
			}
			set {
				try {
					if (
						this.owner.IsReadOnly
						|| this.attribute == FieldAttribute.上書入力
						|| this.attribute == FieldAttribute.入力
						)
						return;
					// Plain write: no Modified flag and no event.
					this.data = value;
				}
				catch {
					throw;
				}
			}
		}

		/// <summary>
		/// The only value setter that raises an 値 change event and marks the owner modified. Use it
		/// when listeners must see the edit.
		/// </summary>
		public string SC {
			set {
				try {
					this.setData(value);
				}
				catch {
					throw;
				}
			}
		}

		/// <summary>
		/// Checks read-only only, so it still writes while the attribute is 上書入力 or 入力. It does not
		/// set Modified or raise an event.
		/// </summary>
		public string SS {
			set {
				if (owner.IsReadOnly)
					return;

				this.data = value;
			}
		}

		public string Tag {
			get {
				return this.tag;
			}
			set {
				if (owner.IsReadOnly)
					return;

				this.tag = value;
			}
		}

	}

	// フォームとのバインドをスッキリさせるためのクラスです。
	public class ListWrapper {

		private string _fieldName;
		private DataManager _owner;
		/// <summary>
		/// Filled on each indexer access through the ref argument of getListNameProc. _isDenshi is
		/// reset to false first, so nothing carries over from an earlier call.
		/// </summary>
		private bool _isDenshi;
		private string _listName;

		public ListWrapper(DataManager owner_, string FieldName_) {
			_owner = owner_;
			_fieldName = FieldName_;
		}

		/// <summary>
		/// For a row, getListNameProc picks the list name and flags whether getDenshiListProc
		/// supplies the list; otherwise the list comes from ListManager.GetList. With no
		/// getListNameProc the result is an empty 0×0 array.
		/// </summary>
		public string[, ] this[DataRow row_] {
			get {
				if (_owner.getListNameProc != null) {
					_isDenshi = false;
					_listName = _owner.getListNameProc.Invoke(_owner, this._fieldName, row_, ref _isDenshi);
					if (_isDenshi) {
						return _owner.getDenshiListProc.Invoke(_owner, this._fieldName, row_);
					} else {
						return ListManager.GetList(this._owner, this._fieldName, this._listName);
					}
				} else {
					return new string[0, 0];
				}
			}
			// The value is dropped silently when the owner is read-only, when getListNameProc is
			// unset, or when it flags the row as Denshi. Only other rows are stored with
			// ListManager.SetList.
			set {
				if (!_owner.IsReadOnly) {
					if (_owner.getListNameProc != null) {
						_isDenshi = false;
						_listName = _owner.getListNameProc.Invoke(_owner, this._fieldName, row_, ref _isDenshi);
						if (_isDenshi) {
							return;
						}
						ListManager.SetList(this._owner, this._fieldName, this._listName, value);
					}
				}
			}
		}

	}

	// フォームとのバインドをスッキリさせるためのクラスです。
	public class ListViewWrapper {

		private string _fieldName;
		private DataManager _owner;
		private bool _isDenshi;

		public ListViewWrapper(DataManager owner_, string FieldName_) {
			_owner = owner_;
			_fieldName = FieldName_;
		}

		/// <summary>
		/// Read-only indexer giving one string per row. A Denshi row's string comes from
		/// getDenshiListViewProc, or is empty if that delegate is unset. Other rows use
		/// ListManager.GetValue, and the result is empty when getListNameProc is unset.
		/// </summary>
		public string this[DataRow row_] {
			get {
				if (_owner.getListNameProc != null) {
					_isDenshi = false;
					string listName = _owner.getListNameProc.Invoke(
						_owner, this._fieldName, row_, ref _isDenshi);
					if (_isDenshi) {
						if (_owner.getDenshiListViewProc != null) {
							return _owner.getDenshiListViewProc.Invoke(_owner, this._fieldName, row_);
						} else {
							return string.Empty;
						}
					} else {
						return ListManager.GetValue(_owner, this._fieldName, listName, row_);
					}
				} else {
					return string.Empty;
				}
			}
		}

	}


}

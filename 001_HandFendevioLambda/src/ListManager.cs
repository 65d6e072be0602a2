using System.Data;

namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// Choice lists, string[n, 2] of (code, text), kept per DataManager under the list name.
	/// </summary>
	public class ListManager {

		public static string[,] GetList(DataManager owner_, string fieldName_, string listName_) {
			string[,] list;
			if (listName_ != null && owner_.Lists.TryGetValue(listName_, out list))
				return list;
			return new string[0, 2];
		}

		public static void SetList(DataManager owner_, string fieldName_, string listName_, string[,] list_) {
			owner_.Lists[listName_] = list_;
		}

		/// <summary>
		/// The text whose code equals the row's value of the field, else "".
		/// </summary>
		public static string GetValue(DataManager owner_, string fieldName_, string listName_, DataRow row_) {
			string code = row_[fieldName_].ToString();
			string[,] list = GetList(owner_, fieldName_, listName_);
			for (int i = 0; i < list.GetLength(0); i++) {
				if (list[i, 0] == code)
					return list[i, 1];
			}
			return string.Empty;
		}
	}
}

using System;

namespace Hand.Fendevio.Lambda {
	public class Utility {

		// First day of 明治, 大正, 昭和, 平成 and 令和.
		private static readonly DateTime[] GengoStart = {
			new DateTime(1868, 9, 8),
			new DateTime(1912, 7, 30),
			new DateTime(1926, 12, 25),
			new DateTime(1989, 1, 8),
			new DateTime(2019, 5, 1)
		};

		/// <summary>
		/// The era number of the date (1 明治, 2 大正, 3 昭和, 4 平成, 5 令和); 0 when the text is
		/// empty, not a date, or before 明治.
		/// </summary>
		public static int GengoNo(string date_) {
			DateTime date;
			if (string.IsNullOrEmpty(date_) || !DateTime.TryParse(date_, out date))
				return 0;
			for (int i = GengoStart.Length - 1; i >= 0; i--) {
				if (date >= GengoStart[i])
					return i + 1;
			}
			return 0;
		}
	}
}

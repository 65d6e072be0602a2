using System;

namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// An error of the library, with the exception that caused it.
	/// </summary>
	public class LambdaException : Exception {

		public LambdaException(string message_, Exception inner_)
			: base(message_, inner_) {
		}

		/// <summary>
		/// The message and stack of this exception and of each inner one.
		/// </summary>
		public string GetExceptionDetailString() {
			return this.ToString();
		}
	}
}

using System;

namespace Infragistics.Reports
{
	/// <summary>
	/// Data of the events raised when an error occurs; a handler sets <see cref="Handled"/> to keep the
	/// error from the handlers after it.
	/// </summary>
	public class ErrorEventArgs : EventArgs
	{
		public ErrorEventArgs(Exception error)
		{
			this.Error = error;
		}

		/// <summary>
		/// Gets the error that occurred.
		/// </summary>
		public Exception Error { get; private set; }

		/// <summary>
		/// Gets or sets a value indicating whether the error stops the operation it occurred in.
		/// </summary>
		public bool IsFatal { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the error has been handled.
		/// </summary>
		public bool Handled { get; set; }
	}
}

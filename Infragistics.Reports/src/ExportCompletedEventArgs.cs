using System;
using System.IO;

namespace Infragistics.Reports
{
	/// <summary>
	/// Data of the event raised when an export has completed, successfully or with an error.
	/// </summary>
	public class ExportCompletedEventArgs : EventArgs
	{
		/// <summary>
		/// Gets or sets the stream the report was exported to.
		/// </summary>
		public Stream Stream { get; set; }

		/// <summary>
		/// Gets or sets the format the report was exported to.
		/// </summary>
		public string Format { get; set; }

		/// <summary>
		/// Gets or sets the error that ended the export; null when it succeeded.
		/// </summary>
		public Exception Error { get; set; }
	}
}

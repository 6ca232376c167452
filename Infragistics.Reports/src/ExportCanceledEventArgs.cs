using System;
using System.IO;

namespace Infragistics.Reports
{
	/// <summary>
	/// Data of the event raised when an export has been canceled.
	/// </summary>
	public class ExportCanceledEventArgs : EventArgs
	{
		/// <summary>
		/// Gets or sets the stream the report was being exported to.
		/// </summary>
		public Stream Stream { get; set; }

		/// <summary>
		/// Gets or sets the error that canceled the export; null when the export was canceled on request.
		/// </summary>
		public Exception Error { get; set; }
	}
}

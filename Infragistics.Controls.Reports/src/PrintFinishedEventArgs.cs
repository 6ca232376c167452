using System;
using System.Printing;

namespace Infragistics.Controls.Reports
{
	/// <summary>
	/// Describes a print operation - whether it was successful or failed.
	/// </summary>
	public class PrintFinishedEventArgs : EventArgs
	{
		internal PrintFinishedEventArgs(Exception error)
		{
			this.Error = error;
		}

		internal PrintFinishedEventArgs(bool canceled)
		{
			this.Canceled = canceled;
		}

		/// <summary>
		/// Gets the <see cref="Exception"/> for a failed print operation.
		/// </summary>
		/// <remarks><para><seealso cref="ReportViewer"/></para></remarks>
		public Exception Error { get; private set; }

		/// <summary>
		/// Gets a value indicating if the print operation was canceled.
		/// </summary>
		/// <remarks><para><seealso cref="ReportViewer"/></para></remarks>
		public bool Canceled { get; private set; }
	}
}

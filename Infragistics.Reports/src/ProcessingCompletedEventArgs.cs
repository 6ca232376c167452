using System;

namespace Infragistics.Reports
{
	/// <summary>
	/// Data of the event raised when report processing or repagination has completed.
	/// </summary>
	public class ProcessingCompletedEventArgs : EventArgs
	{
		public ProcessingCompletedEventArgs(bool isRepaginating, int totalPages)
		{
			this.IsRepaginating = isRepaginating;
			this.TotalPages = totalPages;
		}

		/// <summary>
		/// Gets a value indicating whether the report was repaginated rather than processed.
		/// </summary>
		public bool IsRepaginating { get; private set; }

		/// <summary>
		/// Gets the number of pages of the report.
		/// </summary>
		public int TotalPages { get; private set; }
	}
}

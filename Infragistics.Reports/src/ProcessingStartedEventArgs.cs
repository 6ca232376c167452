using System;

namespace Infragistics.Reports
{
	/// <summary>
	/// Data of the event raised when report processing or repagination starts.
	/// </summary>
	public class ProcessingStartedEventArgs : EventArgs
	{
		public ProcessingStartedEventArgs(bool isRepaginating)
		{
			this.IsRepaginating = isRepaginating;
		}

		/// <summary>
		/// Gets a value indicating whether the report is being repaginated rather than processed.
		/// </summary>
		public bool IsRepaginating { get; private set; }
	}
}

using System;

namespace Infragistics.Reports
{
	/// <summary>
	/// Data of the event raised when report processing or repagination has been canceled.
	/// </summary>
	public class ProcessingCanceledEventArgs : EventArgs
	{
		public ProcessingCanceledEventArgs(bool isRepaginating, Exception error)
		{
			this.IsRepaginating = isRepaginating;
			this.Error = error;
		}

		/// <summary>
		/// Gets a value indicating whether the report was being repaginated rather than processed.
		/// </summary>
		public bool IsRepaginating { get; private set; }

		/// <summary>
		/// Gets the error that canceled the processing; null when it was canceled on request.
		/// </summary>
		public Exception Error { get; private set; }
	}
}

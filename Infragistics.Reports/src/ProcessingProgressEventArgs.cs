using System;

namespace Infragistics.Reports
{
	/// <summary>
	/// Data of the event raised as report processing or repagination makes progress.
	/// </summary>
	public class ProcessingProgressEventArgs : EventArgs
	{
		public ProcessingProgressEventArgs(bool isRepaginating, int pagesProcessed)
		{
			this.IsRepaginating = isRepaginating;
			this.PagesProcessed = pagesProcessed;
		}

		/// <summary>
		/// Gets a value indicating whether the report is being repaginated rather than processed.
		/// </summary>
		public bool IsRepaginating { get; private set; }

		/// <summary>
		/// Gets the number of pages processed so far.
		/// </summary>
		public int PagesProcessed { get; private set; }
	}
}

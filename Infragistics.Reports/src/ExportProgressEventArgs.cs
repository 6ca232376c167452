using System;

namespace Infragistics.Reports
{
	/// <summary>
	/// Data of the event raised as an export makes progress.
	/// </summary>
	public class ExportProgressEventArgs : EventArgs
	{
		public ExportProgressEventArgs(int elementsProcessed, int totalElements, bool isSaving)
		{
			this.ElementsProcessed = elementsProcessed;
			this.TotalElements = totalElements;
			this.IsSaving = isSaving;
		}

		/// <summary>
		/// Gets the number of elements exported so far.
		/// </summary>
		public int ElementsProcessed { get; private set; }

		/// <summary>
		/// Gets the number of elements to export.
		/// </summary>
		public int TotalElements { get; private set; }

		/// <summary>
		/// Gets a value indicating whether the exported document is being saved to the stream.
		/// </summary>
		public bool IsSaving { get; private set; }
	}
}

using System;

namespace Infragistics.Controls.Reports.Primitives
{
	/// <summary>
	/// Provides data for the <see cref="ReportViewer.ZOrderChanged"/> event.
	/// </summary>
	public class ZOrderChangedEventArgs : EventArgs
	{

        #region IsTopmost

        /// <summary>
		/// Gets or sets whether some overlay would be on the top (arranged last).
		/// </summary>
		public bool IsTopmost { get; set; }

        #endregion //IsTopmost
    }
}

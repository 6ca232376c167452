using System;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Provides data about the outcome of a print operation.
    /// </summary>
    public class PrintFinishedEventArgs : EventArgs
    {
        internal PrintFinishedEventArgs(Exception error)
        {
            Error = error;
        }

        internal PrintFinishedEventArgs(bool canceled)
        {
            Canceled = canceled;
        }

        /// <summary>
        /// Gets the error that occurred while printing, if any.
        /// </summary>
        public Exception Error
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether printing was canceled.
        /// </summary>
        public bool Canceled
        {
            get;
            private set;
        }
    }
}

using System;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Data of the event raised when a page has been processed.
    /// </summary>
    public class PageAvailableEventArgs : EventArgs
    {
        public PageAvailableEventArgs(int pageNumber, Exception error)
        {
            this.PageNumber = pageNumber;
            this.Error = error;
        }

        /// <summary>
        /// Gets the number of the page that is available, which is also the number of pages processed so far.
        /// </summary>
        public int PageNumber { get; private set; }

        /// <summary>
        /// Gets the error raised while processing the page; null when there was none.
        /// </summary>
        public Exception Error { get; private set; }
    }
}

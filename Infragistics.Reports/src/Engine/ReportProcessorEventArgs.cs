using System;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Data of the events a report processor raises when processing, repaginating or canceling starts or ends.
    /// </summary>
    public class ReportProcessorEventArgs : EventArgs
    {
        public ReportProcessorEventArgs()
        {
        }

        public ReportProcessorEventArgs(Exception error)
        {
            this.Error = error;
        }

        /// <summary>
        /// Gets the error that ended the operation; null when it succeeded.
        /// </summary>
        public Exception Error { get; private set; }
    }
}

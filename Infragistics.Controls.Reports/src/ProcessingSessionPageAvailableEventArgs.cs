/*
 * Carries a page-available notification from the report engine, with its page number and error,
 * plus the processing session that forwarded it, so subscribers can reach that session.
 */
using System;
using Infragistics.Reports.Engine;

namespace Infragistics.Controls.Reports
{
    internal class ProcessingSessionPageAvailableEventArgs : PageAvailableEventArgs
    {
        /// <summary>
        /// ReportProcessorPageAvailable passes the forwarding session itself here.
        /// </summary>
        private readonly IProcessingSessionStateMachine _processingSession;

        internal ProcessingSessionPageAvailableEventArgs(
            int pageNumber, Exception error, IProcessingSessionStateMachine processingSession)
            : base(pageNumber, error)
        {
            _processingSession = processingSession;
        }

        internal IProcessingSessionStateMachine ProcessingSession
        {
            get { return _processingSession; }
        }
    }
}

using System;
using System.IO;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Carries the outcome of an export back to its caller: progress and warnings go to the events
    /// notifier, the written stream to the action's Result and a failure to its AsyncError.
    /// </summary>
    internal sealed class ExportCallback : IReportExporterEventsNotifier
    {
        private readonly IReportExporterEventsNotifier _eventsNotifier;
        private readonly IAsyncReportProcessorAction<Stream> _action;

        public ExportCallback(IReportExporterEventsNotifier eventsNotifier, IAsyncReportProcessorAction<Stream> action)
        {
            DataContract.NotNull(action, "action");
            _eventsNotifier = eventsNotifier;
            _action = action;
        }

        public void NotifyExportProgress(int elementsProcessed, int totalElements, bool isSaving)
        {
            if (_eventsNotifier != null)
            {
                _eventsNotifier.NotifyExportProgress(elementsProcessed, totalElements, isSaving);
            }
        }

        public void NotifyExportWarning(Exception warning)
        {
            if (_eventsNotifier != null)
            {
                _eventsNotifier.NotifyExportWarning(warning);
            }
        }

        /// <summary>
        /// Hands the written stream to the caller.
        /// </summary>
        internal void Completed(Stream stream)
        {
            if (_action.Result != null)
            {
                _action.Result(stream);
            }
        }

        /// <summary>
        /// Hands the error that ended the export, or its cancellation, to the caller.
        /// </summary>
        internal void Failed(Exception error)
        {
            if (_action.AsyncError != null)
            {
                _action.AsyncError(error);
            }
        }
    }
}

/*
 * Adapts the export engine's notifier interfaces to a ClientExporter by forwarding completion,
 * error and progress calls to it. Warnings are the one notification it drops.
 */
using System;
using Infragistics.Reports;
using Infragistics.Reports.Engine;

namespace Infragistics.Controls.Reports
{
    internal class ClientExporterEventNotifier : IExportCompletedNotifier, IErrorNotifier, IReportExporterEventsNotifier
    {
        private readonly ClientExporter _exporter;

        internal ClientExporterEventNotifier(ClientExporter exporter)
        {
            _exporter = exporter;
        }

        #region IExportCompletedNotifier Members

        public void NotifyExportCompleted(ExportCompletedEventArgs exportCompletedEventArgs)
        {
            _exporter.ExportCompletedInternal(exportCompletedEventArgs);
        }

        #endregion IExportCompletedNotifier Members


        #region IErrorNotifier Members

        /// <summary>
        /// The one-argument overload always asks the exporter to stop processing.
        /// </summary>
        public bool CheckIfErrorOccurred(Exception ex)
        {
            return CheckIfErrorOccurred(ex, true);
        }

        public bool CheckIfErrorOccurred(Exception ex, bool stopProcessing)
        {
            return _exporter.CheckIfErrorOccurred(ex, stopProcessing);
        }

        #endregion IErrorNotifier Members


        #region IReportExporterEventsNotifier Members

        /// <summary>
        /// Progress counts and the saving flag pass through unchanged; the exporter decides how to
        /// report them.
        /// </summary>
        public void NotifyExportProgress(int elementsProcessed, int totalElements, bool isSaving)
        {
            _exporter.NotifyExportProgress(elementsProcessed, totalElements, isSaving);
        }

        public void NotifyExportWarning(Exception warning)
        {
            // Warnings are not raised; processing simply continues.
        }

        #endregion IReportExporterEventsNotifier Members
    }
}

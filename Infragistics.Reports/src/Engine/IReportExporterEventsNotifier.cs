using System;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Receives the progress and the warnings of a running export.
    /// </summary>
    internal interface IReportExporterEventsNotifier
    {
        /// <summary>
        /// Tells how many of the elements (pages) are written; <paramref name="isSaving"/> is true
        /// once all are written and the document is being saved.
        /// </summary>
        void NotifyExportProgress(int elementsProcessed, int totalElements, bool isSaving);

        /// <summary>
        /// Tells of a problem that did not stop the export, such as an image that could not be read.
        /// </summary>
        void NotifyExportWarning(Exception warning);
    }
}

using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Allows notifying external objects about an export completed event.
    /// </summary>
    internal interface IExportCompletedNotifier
    {
        /// <summary>
        /// Notifies the viewer that the <see cref="ReportExporter.ExportCompleted"/> event has occurred.
        /// </summary>
        /// <param name="exportCompletedEventArgs">The <see cref="Infragistics.Reports.ExportCompletedEventArgs"/> instance containing the event data.</param>
        void NotifyExportCompleted(ExportCompletedEventArgs exportCompletedEventArgs);
    }
}

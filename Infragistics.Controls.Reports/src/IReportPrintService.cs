using System;
using System.Printing;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Service that provides printing a report.
    /// </summary>
    internal interface IReportPrintService
    {
        /// <summary>
        /// Prints report using specified PageSettings.
        /// </summary>
        /// <param name="pageSettingsData">Initial PageSettingsData.</param>
        /// <exception cref="System.OverflowException">Thrown when margins are so much that there is no space for paper object to be printed.</exception>
        void PrintWithDialog(PageSettingsData pageSettingsData);

        /// <summary>
        /// Cancels a print operation.
        /// </summary>
        /// <exception cref="OperationCanceledException">Thrown when any exception occured during cancelling a print.</exception>
        void Cancel();

        /// <summary>
        /// Occurs when print started.
        /// </summary>
        event EventHandler<PrintServiceStartedEventArgs> PrintStarted;

        /// <summary>
        /// Occurs when print finished.
        /// </summary>
        event EventHandler<PrintServiceFinishedEventArgs> PrintFinished;

        /// <summary>
        /// Occurs when new page is ready for printing.
        /// </summary>
        event EventHandler<PrintServicePageReadyEventArgs> PageReady;

        /// <summary>
        /// Occurs when preparing a document to print started.
        /// </summary>
        event EventHandler<PrintServicePreparingStartedEventArgs> PreparingStarted;

        /// <summary>
        /// Occurs when preparing a document to print finished.
        /// </summary>
        event EventHandler<PrintServicePreparingFinishedEventArgs> PreparingFinished;

        /// <summary>
        /// Occurs when print dialog opened.
        /// </summary>
        event EventHandler<EventArgs> PrintDialogOpened;

        /// <summary>
        /// Occurs when print dialog closed.
        /// </summary>
        event EventHandler<PrintServicePrintDialogClosedEventArgs> PrintDialogClosed;

        /// <summary>
        /// Prints the specified page settings data.
        /// </summary>
        /// <param name="pageSettingsData">The page settings data.</param>
        /// <param name="printTicket">The print ticket.</param>
        /// <param name="printer">The printer.</param>
        /// <param name="range">The range.</param>
        void Print(PageSettingsData pageSettingsData, System.Printing.PrintTicket printTicket, System.Printing.PrintQueue printer, PageRange range);

        /// <summary>
        /// Prints the specified page settings data.
        /// </summary>
        /// <param name="pageSettingsData">The page settings data.</param>
        /// <param name="paperSettings">The paper settings.</param>
        /// <param name="printer">The printer.</param>
        /// <param name="range">The range.</param>
        void Print(PageSettingsData pageSettingsData, PaperSettings paperSettings, System.Printing.PrintQueue printer, PageRange range);
    }
}

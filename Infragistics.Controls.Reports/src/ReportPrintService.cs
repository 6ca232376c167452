/*
 * Prints a report through a WPF PrintDialog, either after the user picks settings in the dialog or
 * from a print ticket or paper settings supplied by the caller. Both paths reset the per-job
 * flags, work out a page range string and whether to scale, and build a ReportToPrint. They then
 * queue GetPagesDoWork on the thread pool, which asks the report processor for the pages. Each
 * page is added on the worker thread, while progress events and the final PrintDocument call are
 * marshalled to the UI thread. Cancel only sets a flag, and every Raise method checks that flag,
 * so events stop once it is set; the cancel notification itself still gets through. Printer
 * settings changed for a job are put back just before PrintFinished is raised.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using Infragistics.Models.Presentation;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Logging;
using Page = Infragistics.Reports.Instance.Page;
using Unit = Infragistics.Reports.Unit;

namespace Infragistics.Controls.Reports
{
    internal class ReportPrintService : IReportPrintService
    {
        #region Events

        public event EventHandler<PrintServiceStartedEventArgs> PrintStarted;
        public event EventHandler<PrintServiceFinishedEventArgs> PrintFinished;
        public event EventHandler<PrintServicePageReadyEventArgs> PageReady;
        public event EventHandler<PrintServicePreparingStartedEventArgs> PreparingStarted;
        public event EventHandler<PrintServicePreparingFinishedEventArgs> PreparingFinished;
        public event EventHandler<EventArgs> PrintDialogOpened;
        public event EventHandler<PrintServicePrintDialogClosedEventArgs> PrintDialogClosed;

        #endregion

        #region Members

        /// <summary>
        /// Logger under the "Viewer"/"Print" categories; errors caught on either the UI or the
        /// worker path are written here before PrintFinished carries the exception.
        /// </summary>
        readonly ILogger _log;
        readonly IReportProcessor _reportProcessor;
        readonly Func<Page, RenderedObject> _renderingFunction;
        readonly PrintDialog _printDialog;
        /// <summary>
        /// Set by Cancel and read by the worker loop and every Raise method; each print entry point
        /// resets it to false.
        /// </summary>
        bool _printCancelled;
        /// <summary>
        /// True when pages must be scaled to the printable area because the report page size
        /// differs from the paper; it is passed to ReportToPrint.
        /// </summary>
        bool _scale;
        /// <summary>
        /// True only when the user answered No to the paper-size prompt; it makes
        /// ModifyPrinterPageSettings run and RestorePrinterSettings undo it.
        /// </summary>
        bool _overridePrinterSettings;
        double _printableAreaHeight;
        double _printableAreaWidth;
        /// <summary>
        /// Range string passed to the report processor: "*" for all pages, or "from-to" such as
        /// "3-7".
        /// </summary>
        string _pageRange;
        ReportToPrint _reportToPrint;
        /// <summary>
        /// Media size and orientation saved by ModifyPrinterPageSettings so that
        /// RestorePrinterSettings can put them back when the job ends.
        /// </summary>
        System.Printing.PageMediaSize _originalPageMediaSize;
        System.Printing.PageOrientation? _originalPageOrientation;

        #endregion

        #region Constructor

        public ReportPrintService(IReportProcessor reportProcessor, Func<Page, RenderedObject> renderingFunction)
        {
            DataContract.NotNull(reportProcessor, "reportProcessor");
            DataContract.NotNull(renderingFunction, "renderingFunction");

            _reportProcessor = reportProcessor;
            _renderingFunction = renderingFunction;
            // UserPageRangeEnabled lets the user choose a from/to page range in the dialog, which
            // PrintWithDialog then reads.
            _printDialog = new PrintDialog {UserPageRangeEnabled = true};
            _log = LogManager.GetLogger(new[] {"Viewer", "Print"});
        }

        #endregion

        #region Methods

        #region Public

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Need to catch all exceptions.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Will be refactored.")]
        public void PrintWithDialog(PageSettingsData pageSettingsData)
        {
            try
            {
                _printCancelled = false;
                _scale = false;
                _overridePrinterSettings = false;
                RaisePrintDialogOpened();
                // A null dialog result counts as false, so closing the dialog the same way as
                // Cancel ends the job with only PrintDialogClosed(true) raised.
                if (!_printDialog.ShowDialog().GetValueOrDefault())
                {
                    RaisePrintDialogClosed(true);
                    return;
                }
                RaisePrintDialogClosed(false);
                RaisePrintStartedEvent();
                // Printable sizes are read after the dialog closes because the user may have
                // changed printer or paper there.
                _printableAreaHeight = _printDialog.PrintableAreaHeight;
                _printableAreaWidth = _printDialog.PrintableAreaWidth;
                // For example, pages 2 to 5 chosen in the dialog give "2-5"; any other selection
                // gives "*".
                if (_printDialog.PageRangeSelection == PageRangeSelection.UserPages)
                    _pageRange = string.Format(CultureInfo.InvariantCulture, "{0}-{1}",
                        _printDialog.PageRange.PageFrom, _printDialog.PageRange.PageTo);
                else _pageRange = "*";

                // Compare the size of the report to the size of the paper
                var measureDialogPageWidth = new Measure(_printDialog.PrintableAreaWidth, Unit.Display);
                var measureDialogPageHeight = new Measure(_printDialog.PrintableAreaHeight, Unit.Display);
                var measurePageSettingsWidth = new Measure(pageSettingsData.OrientedWidth, Unit.Display);
                var measurePageSettingsHeight = new Measure(pageSettingsData.OrientedHeight, Unit.Display);

                // Sizes are compared within a tolerance, so small rounding differences between the
                // printer area and the report page do not trigger the prompt.
                if (!Utilities.MeasurePaperEqualsTolerance(measureDialogPageWidth, measureDialogPageHeight,
                    measurePageSettingsWidth, measurePageSettingsHeight))
                {
                    // Yes is the default button, so accepting the prompt without choosing scales
                    // the report.
                    var mbr = MessageBox.Show(SR.PageSettingsPrinterPaperSizeConfirmationMsg,
                        SR.PageSettingsConfirmationTitle,
                        MessageBoxButton.YesNoCancel, MessageBoxImage.Warning, MessageBoxResult.Yes);
                    switch (mbr)
                    {
                        case MessageBoxResult.Yes:
                            _scale = true;
                            break;
                        case MessageBoxResult.No:
                            _overridePrinterSettings = true;
                            break;
                        case MessageBoxResult.Cancel:
                            RaisePrintFinishedEvent(true);
                            return;
                        default:
                            break;
                    }
                }

                // Built after the prompt so the scale choice and printable area are fixed for this
                // job's document.
                _reportToPrint = new ReportToPrint(pageSettingsData, _renderingFunction, _scale, _printableAreaHeight,
                    _printableAreaWidth);

                // Printer settings are changed only after ReportToPrint is created.
                // RestorePrinterSettings undoes the change when PrintFinished is raised.
                if (_overridePrinterSettings)
                {
                    ModifyPrinterPageSettings(pageSettingsData);
                }

                // Page retrieval runs off the UI thread; results and errors come back through
                // GetPagesDoWork's callbacks.
                ThreadPool.QueueUserWorkItem(GetPagesDoWork);
            }
            catch (Exception exception)
            {
                _log.Error("Error ocurred before getting pages", exception);
                RaisePrintFinishedEvent(exception);
            }
        }

        public void Print(PageSettingsData pageSettingsData, System.Printing.PrintTicket printTicket, System.Printing.PrintQueue printer,
            PageRange range)
        {
            PrintHelper(pageSettingsData, printTicket, printer, range);
        }

        /// <summary>
        /// Converts the paper settings into a print ticket and then follows the same path as the
        /// ticket-based overload.
        /// </summary>
        public void Print(PageSettingsData pageSettingsData, PaperSettings paperSettings, System.Printing.PrintQueue printer, PageRange range)
        {
            // Create a PrintTicket from PaperSettings
            var printTicket = CreatePrintTicketFromPaperSettings(paperSettings, printer);

            PrintHelper(pageSettingsData, printTicket, printer, range);
        }

        /// <summary>
        /// Only sets the flag. A running job stops at the next page in GetPagesDoWork, which raises
        /// PrintFinished(true); from now on the other Raise methods stay silent.
        /// </summary>
        public void Cancel()
        {
            _printCancelled = true;
        }

        #endregion

        #region Private / Helpers

        /// <summary>
        /// Builds text from the ticket's XML stream by appending the outer XML of each node the
        /// reader reaches. It is used only for the warning log in PrintHelper.
        /// </summary>
        static string GetPrintTicketXmlString(System.Printing.PrintTicket printTicket)
        {
            var sb = new StringBuilder();
            var reader = XmlReader.Create(printTicket.GetXmlStream());
            while(reader.Read())
            {
                sb.AppendLine(reader.ReadOuterXml());
            }

            return sb.ToString();
        }

        /// <summary>
        /// Orientation is copied only for Portrait or Landscape; other values leave it unset on the
        /// new ticket. The media size is the first printer capability with both dimensions known
        /// that matches the paper size within tolerance. If none matches, the ticket's media size
        /// is left unset.
        /// </summary>
        static System.Printing.PrintTicket CreatePrintTicketFromPaperSettings(PaperSettings paperSettings, System.Printing.PrintQueue printer)
        {
            var printTicket = new System.Printing.PrintTicket();

            // Page Orientation
            switch (paperSettings.PageOrientation)
            {
                case PageOrientation.Portrait:
                    printTicket.PageOrientation = System.Printing.PageOrientation.Portrait;
                    break;
                case PageOrientation.Landscape:
                    printTicket.PageOrientation = System.Printing.PageOrientation.Landscape;
                    break;
                default:
                    break;
            }

            // Page Media Size
            foreach (var pms in printer.GetPrintCapabilities().PageMediaSizeCapability)
            {
                if (pms.Width != null && pms.Height != null)
                {
                    var measureWidth = new Measure(pms.Width.Value, Unit.Display);
                    var measureHeight = new Measure(pms.Height.Value, Unit.Display);

                    if (!Utilities.MeasurePaperEqualsTolerance(measureWidth, measureHeight,
                        paperSettings.PaperSize.Width, paperSettings.PaperSize.Height))
                    {
                        continue;
                    }

                    printTicket.PageMediaSize = pms;
                    break;
                }
            }

            return printTicket;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "It's ok this way.")]
        void PrintHelper(PageSettingsData pageSettingsData, System.Printing.PrintTicket printTicket, System.Printing.PrintQueue printer, PageRange range)
        {
            try
            {
                _printCancelled = false;
                _scale = false;
                _overridePrinterSettings = false;
                if (printer == null)
                {
                    // Set the default PrintQueue
                    printer = _printDialog.PrintQueue;
                }
                else
                {
                    // Set the PrintQueue
                    _printDialog.PrintQueue = printer;
                }

                // Set the PrintTicket
                var validateResult = printer.MergeAndValidatePrintTicket(_printDialog.PrintQueue.UserPrintTicket,
                    printTicket);

                // Statuses other than the two handled leave the dialog's ticket unchanged.
                switch (validateResult.ConflictStatus)
                {
                    case System.Printing.ConflictStatus.ConflictResolved:
                        // All three tickets are logged so it can be seen which caller settings the
                        // printer changed.
                        _log.WarnFormatted("Custom Print Ticket:{0}{1}", Environment.NewLine, GetPrintTicketXmlString(printTicket));
                        _log.WarnFormatted("Printer Print Ticket:{0}{1}", Environment.NewLine, GetPrintTicketXmlString(_printDialog.PrintQueue.UserPrintTicket));
                        _log.WarnFormatted("Validated Print Ticket:{0}{1}", Environment.NewLine, GetPrintTicketXmlString(validateResult.ValidatedPrintTicket));
                        // Conflict, causes the PrintDialog to appear with the PrintTicket already set
                        _printDialog.PrintTicket = validateResult.ValidatedPrintTicket;
                        RaisePrintDialogOpened();
                        if (!_printDialog.ShowDialog().GetValueOrDefault())
                        {
                            RaisePrintDialogClosed(true);
                            return;
                        }
                        RaisePrintDialogClosed(false);
                        break;

                    case System.Printing.ConflictStatus.NoConflict:
                        // No conflict, print latest Settings
                        _printDialog.PrintTicket = validateResult.ValidatedPrintTicket;
                        break;
                    
                    default:
                        break;
                }

                RaisePrintStartedEvent();

                // The range is set both on the dialog and as the string sent to the report
                // processor, so the processor returns only the requested pages.
                if (range.IsAllPages)
                {
                    // Print all pages
                    _printDialog.PageRangeSelection = PageRangeSelection.AllPages;
                    _pageRange = "*";
                }
                else
                {
                    // Set desired page range
                    _printDialog.PageRangeSelection = PageRangeSelection.UserPages;
                    _printDialog.PageRange = new System.Windows.Controls.PageRange(range.From, range.To);
                    _pageRange = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", range.From,
                        range.To);
                }

                // Fractions are cut off before comparing. For example, 816.4 against 816.9 both
                // give 816, so no scaling; 816 against 793 differ, so _scale becomes true.
                if (!Math.Truncate(_printDialog.PrintableAreaWidth).Equals(Math.Truncate(pageSettingsData.OrientedWidth)) || !Math.Truncate(_printDialog.PrintableAreaHeight).Equals(Math.Truncate(pageSettingsData.OrientedHeight)))
                {
                    _scale = true;
                }

                // Read after the ticket is applied, because merging or the dialog may have changed
                // the paper.
                _printableAreaHeight = _printDialog.PrintableAreaHeight;
                _printableAreaWidth = _printDialog.PrintableAreaWidth;

                _reportToPrint = new ReportToPrint(pageSettingsData, _renderingFunction, _scale, _printableAreaHeight,
                                                   _printableAreaWidth);

                ThreadPool.QueueUserWorkItem(GetPagesDoWork);
            }
            catch (Exception exception)
            {
                _log.Error("Error ocurred before gettings pages", exception);
                RaisePrintFinishedEvent(exception);
            }
        }

        /// <summary>
        /// Runs on the UI thread because the dialog is a WPF object. The report definition's name
        /// is used as the print job description.
        /// </summary>
        void DoPrint()
        {
            // Printing is synchronous here. PrintFinished(false) follows only if PrintDocument
            // returns without throwing.
            _printDialog.PrintDocument(_reportToPrint.Document.DocumentPaginator, ((ReportItem)_reportProcessor.ReportDefinition).Name);
            RaisePrintFinishedEvent(false);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Need to catch all exceptions.")]
        void GetPagesDoWork(object sender)
        {
            var async = new AsyncReportProcessorAction<IEnumerable<Page>>();
            async.Result = (pages =>
                                {
                                    try
                                    {
                                        var pagesToPrint = new List<Page>(pages);
                                        UiThreadHelper.DoInUiThread(RaisePreparingStartedEvent, ex => ex);

                                        int pageNumber = 0;
                                        foreach (Page page in pagesToPrint)
                                        {
                                            // Checked before each page, so a cancel takes effect
                                            // between pages. Pages already added are dropped along
                                            // with the job.
                                            if (_printCancelled)
                                            {
                                                Action raiseCancel = () => RaisePrintFinishedEvent(true);
                                                UiThreadHelper.DoInUiThread(raiseCancel, ex => ex);
                                                return;
                                            }

                                            _reportToPrint.AddPage(page);

                                            // A fresh local per iteration, so each queued UI
                                            // callback reports its own count. Capturing pageNumber
                                            // would let later increments change what earlier
                                            // callbacks show.
                                            int pagesReady = ++pageNumber;
                                            Action raisePageReady = () => RaisePageReadyEvent(pagesReady, pagesToPrint.Count);
                                            UiThreadHelper.DoInUiThread(raisePageReady, ex => ex);
                                        }
                                        Action raisePreparingFinished = () => RaisePreparingFinishedEvent();
                                        UiThreadHelper.DoInUiThread(raisePreparingFinished, ex => ex);
                                        // Printing is queued only after PreparingFinished, so
                                        // handlers see preparation end before the print call.
                                        Action press = DoPrint;
                                        UiThreadHelper.DoInUiThread(press, ex => ex);
                                    }
                                    catch (Exception ex)
                                    {
                                        _log.Error("Error printing the retrieved pages.", ex);
                                        Action raiseAsyncError = () => RaisePrintFinishedEvent(ex);
                                        UiThreadHelper.DoInUiThread(raiseAsyncError, theEx => theEx);
                                    }
                                });
            async.AsyncError = ex =>
                                   {
                                       _log.Error("Error retrieving pages.", ex);
                                       Action raiseAsyncError = () => RaisePrintFinishedEvent(ex);
                                       UiThreadHelper.DoInUiThread(raiseAsyncError, theEx => theEx);
                                   };
            _reportProcessor.GetPageRange(_pageRange, async);
        }

        /// <summary>
        /// Saves the current media size and orientation, then picks the first printer media size
        /// matching the report's unoriented width and height within tolerance. If none matches, the
        /// media size stays as it was. Orientation is then set from IsLandscape, so the paper
        /// matches the report rather than the report being scaled.
        /// </summary>
        void ModifyPrinterPageSettings(PageSettingsData currentPageSettingsData)
        {
            _originalPageMediaSize = _printDialog.PrintTicket.PageMediaSize;
            _originalPageOrientation = _printDialog.PrintTicket.PageOrientation;

            // Page Media Size
            foreach (var pms in _printDialog.PrintQueue.GetPrintCapabilities().PageMediaSizeCapability)
            {
                if (pms.Width != null && pms.Height != null)
                {
                    var measureWidth = new Measure(pms.Width.Value, Unit.Display);
                    var measureHeight = new Measure(pms.Height.Value, Unit.Display);
                    var measureCurrentPageSettingsWidth = new Measure(currentPageSettingsData.Width, Unit.Display);
                    var measureCurrentPageSettingsHeight = new Measure(currentPageSettingsData.Height, Unit.Display);

                    if (!Utilities.MeasurePaperEqualsTolerance(measureWidth, measureHeight,
                        measureCurrentPageSettingsWidth, measureCurrentPageSettingsHeight))
                    {
                        continue;
                    }

                    _printDialog.PrintTicket.PageMediaSize = pms;
                    break;
                }
            }

            _printDialog.PrintTicket.PageOrientation = currentPageSettingsData.IsLandscape
                                                           ? System.Printing.PageOrientation.Landscape
                                                           : System.Printing.PageOrientation.Portrait;
        }

        /// <summary>
        /// Like the other Raise methods, this does nothing once Cancel has been called, so a
        /// cancelled job sends no further progress or dialog events.
        /// </summary>
        void RaisePrintStartedEvent()
        {
            if (_printCancelled)
                return;

            if (PrintStarted != null)
            {
                PrintStarted(this, new PrintServiceStartedEventArgs());
            }
        }

        void RaisePreparingStartedEvent()
        {
            if (_printCancelled)
                return;

            if (PreparingStarted != null)
            {
                PreparingStarted(this, new PrintServicePreparingStartedEventArgs());
            }
        }

        void RaisePageReadyEvent(int pageNumber, int totalPages)
        {
            if (_printCancelled)
                return;

            if (PageReady != null)
            {
                PageReady(this, new PrintServicePageReadyEventArgs(pageNumber, totalPages));
            }
        }

        void RaisePreparingFinishedEvent()
        {
            if (_printCancelled)
                return;

            if (PreparingFinished != null)
            {
                PreparingFinished(this, new PrintServicePreparingFinishedEventArgs(false));
            }
        }

        /// <summary>
        /// Suppressed only when the job is cancelled but this is not the cancel notice, so
        /// PrintFinished(true) from the worker loop always gets through. Printer settings are
        /// restored before handlers run.
        /// </summary>
        void RaisePrintFinishedEvent(bool cancelled)
        {
            if (_printCancelled && !cancelled)
                return;

            RestorePrinterSettings();
            if (PrintFinished != null)
            {
                PrintFinished(this, new PrintServiceFinishedEventArgs(cancelled));
            }
        }

        /// <summary>
        /// Unlike the bool overload, an error after Cancel raises nothing and leaves printer
        /// settings unrestored.
        /// </summary>
        void RaisePrintFinishedEvent(Exception error)
        {
            if (_printCancelled)
                return;

            RestorePrinterSettings();
            if (PrintFinished != null)
            {
                PrintFinished(this, new PrintServiceFinishedEventArgs(error));
            }
        }

        void RaisePrintDialogOpened()
        {
            if (_printCancelled)
                return;

            if (PrintDialogOpened != null)
            {
                PrintDialogOpened(this, new EventArgs());
            }
        }

        void RaisePrintDialogClosed(bool cancelled)
        {
            if (_printCancelled)
                return;

            if (PrintDialogClosed != null)
            {
                PrintDialogClosed(this, new PrintServicePrintDialogClosedEventArgs(cancelled));
            }
        }

        /// <summary>
        /// Does nothing unless the user chose to override printer settings for this job; it then
        /// puts back the values saved by ModifyPrinterPageSettings.
        /// </summary>
        void RestorePrinterSettings()
        {
            if (!_overridePrinterSettings)
                return;

            _printDialog.PrintTicket.PageMediaSize = _originalPageMediaSize;
            _printDialog.PrintTicket.PageOrientation = _originalPageOrientation;
        }

        #endregion

        #endregion
    }
}

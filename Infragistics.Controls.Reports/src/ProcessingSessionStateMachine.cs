/*
 * Holds one report processor, local or remote, and relays its work to the viewer. CreateProcessor
 * picks the report source and asks the factory for an engine. ProcessReport, Repaginate,
 * GetParametersValues, GetPage and PageCount then call into that processor, and its events are
 * re-raised as this class's events. Printing builds a print service on first use for the current
 * processor and forwards its events the same way. Close detaches handlers, cancels processing and
 * drops the processor, after which the guarded methods do nothing. ProcessReport and Repaginate do
 * not check for a processor, so CreateProcessor must succeed first.
 */
using System;
using System.Collections.Generic;
using System.Printing;
using System.Reflection;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Instance;
using Report = Infragistics.Reports.Report;
using Infragistics.Reports.Logging;

namespace Infragistics.Controls.Reports
{
    internal class ProcessingSessionStateMachine : IProcessingSessionStateMachine
    {
        #region Private fields

        private readonly ILogger _log;

        private readonly IErrorNotifier _errorNotifier;
        /// <summary>
        /// Handed unchanged to every print service this class creates; the class never calls it
        /// itself.
        /// </summary>
        private readonly Func<Page, Models.Presentation.RenderedObject>
            _renderingFunction;
        /// <summary>
        /// Null until CreateProcessor succeeds and again after Close; most public methods check it
        /// and do nothing when it is null.
        /// </summary>
        private IReportProcessor _reportProcessor;
        private ReportSource _reportSource;
        private IReportPrintService _reportPrintService;
        /// <summary>
        /// The processor the current print service was built for, compared by reference so a
        /// replaced processor gets a new service.
        /// </summary>
        private IReportProcessor _printServiceProcessor;

        #endregion

        #region Public interface

        public Report ReportDefinition { get; set; }

        public ReportProcessingMode ProcessingMode { get; set; }

        public Uri DefinitionUri { get; set; }

        public bool DefinitionStreamSet { get; set; }

        public Uri ServerUri { get; set; }

        /// <summary>
        /// Set true when processing, repagination or a parameter request starts; within this class
        /// only the callbacks of the cancel started by Close set it back to false.
        /// </summary>
        public bool RenderInProgress { get; set; }

        public IEnumerable<EmbeddedImage> EmbeddedImages
        {
            get
            {
                // An empty array instead of null when no processor exists, so callers can
                // enumerate without a check.
                return _reportProcessor != null ?
                    (IEnumerable<EmbeddedImage>)_reportProcessor.ReportDefinition.EmbeddedImages :
                    new EmbeddedImage[0];
            }
        }

        public IDictionary<string, string> SelectedParameterValues { get; set; }

        private bool ReportDefinitionSet
        {
            get { return ReportDefinition != null; }
        }

        private bool SourceSet
        {
            // Also true when only DefinitionStreamSet is set, in which case GetReportSource builds
            // the source from a null DefinitionUri.
            get { return DefinitionUri != null || DefinitionStreamSet ; }
        }

        public event EventHandler<ProcessingSessionPageAvailableEventArgs> PageAvailable;

        public event EventHandler<ReportProcessorEventArgs> ProcessingCompleted;

        public event EventHandler<ReportProcessorEventArgs> RepaginatingCompleted;

        public event EventHandler<ReportProcessorEventArgs> CancelProcessingCompleted;

        public event EventHandler<PrintServiceStartedEventArgs> PrintStarted;

        public event EventHandler<PrintServiceFinishedEventArgs> PrintFinished;

        public event EventHandler<PrintServicePageReadyEventArgs> PageReady;

        public event EventHandler<EventArgs> PrintDialogOpened;

        public event EventHandler<PrintServicePrintDialogClosedEventArgs> PrintDialogClosed;

        public event EventHandler<PrintServicePreparingStartedEventArgs> PrintPreparingStarted;

        public event EventHandler<PrintServicePreparingFinishedEventArgs> PrintPreparingFinished;

        #endregion

        #region Constructor

        internal ProcessingSessionStateMachine(
            IErrorNotifier errorNotifier,
            Func<Page, Models.Presentation.RenderedObject> renderingFunction)
        {
            _errorNotifier = errorNotifier;
            _renderingFunction = renderingFunction;
            _log = LogManager.GetLogger(new[] { "Viewer", "Engine" });
        }
        #endregion

        #region IReportProcessing Overrides

        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "We need this in order to be able to report the "
                            + "exceptions to the user.")]
        public bool CreateProcessor(
            IRenderingEngineFactory renderingEngineFactory,
            IEnumerable<IExternalDataSource> externalDataSources,
            Report reportDefinition,
            Assembly reportAssembly)
        {
            // An explicit definition wins; otherwise GetReportSource tries the ReportDefinition
            // property, then DefinitionUri, and may return null, which goes to the factory as is.
            // This step is outside the try, so its exceptions reach the caller unwrapped.
            _reportSource = reportDefinition == null ?
                GetReportSource() :
                new ReportSource(reportDefinition);

            try
            {
                // Local mode hands the assembly and external data sources to a local engine; any
                // other mode creates a remote engine for ServerUri.
                _reportProcessor = ProcessingMode == ReportProcessingMode.Local ?
                    renderingEngineFactory
                        .CreateLocalEngine(_reportSource, reportAssembly, externalDataSources) :
                    renderingEngineFactory
                        .CreateRemoteEngine(_reportSource, ServerUri);

                // Success always returns true; failures throw ReportViewerException rather than
                // returning false.
                return true;
            }
            catch (EngineException e)
            {
                // The wrapped exception keeps only the engine's message; the original exception
                // goes to the log.
                var ex = new ReportViewerException(e.Message);
                _log.Error("EngineException occurred in CreateProcessor method.", e);
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure gets the generic localized message, with the original as inner
                // exception.
                var e = new ReportViewerException(SR.ReportProcessingUnknownErrorErrorMsg, ex);

                _log.Error("Exception occurred in CreateProcessor method.", ex);

                throw e;
            }
        }

        #endregion

        #region Report processing

        public void ProcessReport(PageSettingsData pageSettingsData)
        {
            RenderInProgress = true;
            // Each call attaches the handlers again, so a second call on the same processor would
            // deliver every event twice; call once per processor.
            _reportProcessor.ProcessReportStarted += ReportProcessorProcessReportStarted;
            _reportProcessor.PageAvailable += ReportProcessorPageAvailable;
            _reportProcessor.ProcessReportCompleted += ReportProcessorProcessReportCompleted;
            _reportProcessor.CancelProcessingCompleted += ReportProcessorCancelProcessingCompleted;
            _reportProcessor.RepaginationCompleted += ReportProcessorRepaginationCompleted;

            // The page count result is dropped, because pages and completion reach subscribers
            // through the forwarded events; async errors go to the error notifier.
            var action = new AsyncReportProcessorAction<int>
            {
                Result = pagesCount => { },
                AsyncError = ex => _errorNotifier.CheckIfErrorOccurred(ex)
            };
            _reportProcessor.ProcessReport(SelectedParameterValues, pageSettingsData, action);
        }

        public bool ValidPageSettings(PageSettingsData settings)
        {
            // Sizes must be strictly positive and margins non-negative: width 8.5, height 11 and
            // zero margins pass, while width 0 or a left margin of -0.1 fail. Margins are not
            // compared with the page size, so width 5 with left and right margins of 3 still
            // passes.
            return settings != null
                   && settings.Width > 0.0
                   && settings.Height > 0.0
                   && settings.LeftMargin >= 0.0
                   && settings.RightMargin >= 0.0
                   && settings.TopMargin >= 0.0
                   && settings.BottomMargin >= 0.0;
        }

        public void Repaginate(PageSettingsData pageSettingsData)
        {
            RenderInProgress = true;
            if (ProcessingMode == ReportProcessingMode.Local)
            {
                // Removing before adding leaves exactly one subscription whether or not
                // ProcessReport attached it, so no page is delivered twice. Remote mode relies on
                // the subscription made by ProcessReport.
                _reportProcessor.PageAvailable -= ReportProcessorPageAvailable;
                _reportProcessor.PageAvailable += ReportProcessorPageAvailable;
            }
            var action = new AsyncReportProcessorAction<int>
            {
                Result = pagesCount => { },
                AsyncError = ex => _errorNotifier.CheckIfErrorOccurred(ex)
            };
            _reportProcessor.Repaginate(pageSettingsData, action);
        }

        public bool HasEndedProcessing()
        {
            // False before CreateProcessor and after Close, since no processor exists then.
            return _reportProcessor != null && _reportProcessor.HasEndedProcessing();
        }

        public bool HasEndedRepaginating()
        {
            return _reportProcessor != null && _reportProcessor.HasEndedRepaginating();
        }

        public IReportExporter GetReportExporter()
        {
            // The cast also yields null when the processor does not implement IReportExporter.
            return _reportProcessor != null ? _reportProcessor as IReportExporter : null;
        }

        public void CancelPrinting()
        {
            // Nothing to cancel before the first print.
            if (_reportPrintService == null)
                return;

            _reportPrintService.Cancel();
        }

        public void Close()
        {
            if (_reportProcessor == null)
                return;

            // Detaching first keeps pages and completion raised during the cancel from reaching
            // subscribers; CancelProcessingCompleted stays attached, so its event is still
            // re-raised if the processor raises it.
            _reportProcessor.PageAvailable -= ReportProcessorPageAvailable;
            _reportProcessor.ProcessReportCompleted -= ReportProcessorProcessReportCompleted;
            _reportProcessor.ProcessReportStarted -= ReportProcessorProcessReportStarted;
            _reportProcessor.RepaginationCompleted -= ReportProcessorRepaginationCompleted;

            // RenderInProgress is cleared whether the cancel succeeds or fails.
            var action = new AsyncReportProcessorAction<bool>();
            action.Result = result =>
            {
                RenderInProgress = false;
            };
            action.AsyncError = error =>
            {
                RenderInProgress = false;
            };
            _reportProcessor.CancelProcessing(true, action);

            // Cleared right after starting the cancel, not in its callback, so later calls act as
            // closed while the cancel is still running.
            _reportProcessor = null;
        }

        public void GetPage(int pageNumber, IAsyncReportProcessorAction<Page> callback)
        {
            // With no processor the callback is never invoked, so the caller gets neither a result
            // nor an error; PageCount behaves the same.
            if (_reportProcessor != null)
            {
                _reportProcessor.GetPage(pageNumber, callback);
            }
        }

        public Infragistics.Reports.PageSettings GetPageSettings()
        {
            // Null when there is no processor or it has no definition.
            if (_reportProcessor != null && _reportProcessor.ReportDefinition != null)
            {
                return _reportProcessor.ReportDefinition.PageSettings;
            }
            return null;
        }

        public void GetParametersValues(IDictionary<string, string> selectedParameterValues,
                                        IAsyncReportProcessorAction<IEnumerable<Infragistics.Reports.Engine.Parameter>> action)
        {
            if (_reportProcessor != null)
            {
                // Only the caller's action sees the outcome; RenderInProgress is not reset here.
                RenderInProgress = true;
                _reportProcessor.GetParametersValues(selectedParameterValues, action);
            }
        }

        public void PageCount(IAsyncReportProcessorAction<int> callback)
        {
            if (_reportProcessor != null)
            {
                _reportProcessor.PageCount(callback);
            }
        }

        private static void ReportProcessorProcessReportStarted(object sender, ReportProcessorEventArgs e)
        {
            //Nothing to do here
        }

        #endregion

        #region Printing

        public void Print(PageSettingsData currentPageSettingsData)
        {
            // All three Print overloads do nothing without a processor; this one shows the print
            // dialog, the others print to a given queue and page range.
            if (_reportProcessor != null)
            {
                EnsureReportPrintService();
                _reportPrintService.PrintWithDialog(currentPageSettingsData);
            }
        }

        public void Print(PageSettingsData currentPageSettingsData, PrintTicket printTicket,
            PrintQueue printer, PageRange range)
        {
            if (_reportProcessor == null)
                return;

            EnsureReportPrintService();
            _reportPrintService.Print(currentPageSettingsData, printTicket, printer, range);
        }

        public void Print(PageSettingsData currentPageSettingsData, PaperSettings paperSettings,
            PrintQueue printer, PageRange range)
        {
            if (_reportProcessor == null)
                return;

            EnsureReportPrintService();
            _reportPrintService.Print(currentPageSettingsData, paperSettings, printer, range);
        }

        /// <summary>
        /// The print service of the current processor is made when it first prints: the WPF printing
        /// types it holds are then needed at run time only by a session that prints (the headless
        /// export runs a session too).
        /// </summary>
        private void EnsureReportPrintService()
        {
            // After CreateProcessor replaces processor A with B, the stored A differs from B, so a
            // new service is built for B.
            if (_reportPrintService != null && _printServiceProcessor == _reportProcessor)
                return;

            RecreateReportPrintService(_reportProcessor);
            _printServiceProcessor = _reportProcessor;
        }

        private void RecreateReportPrintService(IReportProcessor reportProcessor)
        {
            if (_reportPrintService != null)
            {
                // Detaching from the old service keeps its late events from reaching this
                // session's subscribers.
                _reportPrintService.PrintStarted -= ReportPrintServicePrintStarted;
                _reportPrintService.PrintFinished -= ReportPrintServicePrintFinished;
                _reportPrintService.PageReady -= ReportPrintServicePageReady;
                _reportPrintService.PrintDialogOpened -= ReportPrintServicePrintDialogOpened;
                _reportPrintService.PrintDialogClosed -= ReportPrintServicePrintDialogClosed;
                _reportPrintService.PreparingStarted -= ReportPrintServicePreparingStarted;
                _reportPrintService.PreparingFinished -= ReportPrintServicePreparingFinished;
            }
            _reportPrintService = new ReportPrintService(reportProcessor, _renderingFunction);
            _reportPrintService.PrintStarted += ReportPrintServicePrintStarted;
            _reportPrintService.PrintFinished += ReportPrintServicePrintFinished;
            _reportPrintService.PageReady += ReportPrintServicePageReady;
            _reportPrintService.PrintDialogOpened += ReportPrintServicePrintDialogOpened;
            _reportPrintService.PrintDialogClosed += ReportPrintServicePrintDialogClosed;
            _reportPrintService.PreparingStarted += ReportPrintServicePreparingStarted;
            _reportPrintService.PreparingFinished += ReportPrintServicePreparingFinished;
        }

        private void ReportPrintServicePreparingStarted(object sender, PrintServicePreparingStartedEventArgs e)
        {
            // The print forwarders pass the print service on as sender, not this session, and
            // raise nothing when no one has subscribed.
            if (PrintPreparingStarted != null)
                PrintPreparingStarted(sender, e);
        }

        private void ReportPrintServicePreparingFinished(object sender, PrintServicePreparingFinishedEventArgs e)
        {
            if (PrintPreparingFinished != null)
                PrintPreparingFinished(sender, e);
        }

        private void ReportPrintServicePrintDialogOpened(object sender, EventArgs e)
        {
            if (PrintDialogOpened != null)
                PrintDialogOpened(sender, e);
        }

        private void ReportPrintServicePrintDialogClosed(object sender, PrintServicePrintDialogClosedEventArgs e)
        {
            if (PrintDialogClosed != null)
                PrintDialogClosed(sender, e);
        }

        private void ReportPrintServicePageReady(object sender, PrintServicePageReadyEventArgs e)
        {
            if (PageReady != null)
                PageReady(sender, e);
        }

        private void ReportPrintServicePrintFinished(object sender, PrintServiceFinishedEventArgs e)
        {
            if (PrintFinished != null)
                PrintFinished(sender, e);
        }

        private void ReportPrintServicePrintStarted(object sender, PrintServiceStartedEventArgs e)
        {
            if (PrintStarted != null)
                PrintStarted(sender, e);
        }

        #endregion

        #region Private helper methods

        private ReportSource GetReportSource()
        {
            // A definition object takes precedence over a URI or stream flag; with neither set the
            // result is null.
            if (ReportDefinitionSet == true)
            {
                return new ReportSource(ReportDefinition);
            }
            if (SourceSet == true)
            {
                return new ReportSource(DefinitionUri);
            }
            return null;
        }

        #endregion

        #region Event handlers

        private void ReportProcessorPageAvailable(object sender, PageAvailableEventArgs e)
        {
            // Unlike the other forwarders, this one builds new args that add this session while
            // keeping the engine's page number and error; the sender stays the processor.
            if (PageAvailable != null)
            {
                PageAvailable(sender,
                    new ProcessingSessionPageAvailableEventArgs(e.PageNumber, e.Error, this));
            }
        }

        private void ReportProcessorProcessReportCompleted(object sender, ReportProcessorEventArgs e)
        {
            if (ProcessingCompleted != null)
            {
                ProcessingCompleted(sender, e);
            }
        }

        private void ReportProcessorRepaginationCompleted(object sender, ReportProcessorEventArgs e)
        {
            if (RepaginatingCompleted != null)
            {
                RepaginatingCompleted(sender, e);
            }
        }

        private void ReportProcessorCancelProcessingCompleted(object sender, ReportProcessorEventArgs e)
        {
            if (CancelProcessingCompleted != null)
            {
                CancelProcessingCompleted(sender, e);
            }
        }

        #endregion
    }
}

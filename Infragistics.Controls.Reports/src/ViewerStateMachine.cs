/*
 * Loads a report definition, gathers parameter values and drives a processing session until its
 * pages can be shown, printed or exported. Render validates the source, defers itself until the
 * viewer's template is ready, closes any earlier session and creates a new one; the definition
 * then comes from the stream, the URI, a directly set Report or the server. ReportLoaded builds
 * the processor, and a first render goes through GetParametersValues, ParametersLoaded and
 * ParametersReady before StartProcessing. PageAvailable and ProcessingCompleted feed
 * ProcessingFinished, which fixes the page count. Callbacks capture their session and compare it
 * with _session, and the flag fields are cleared together in CloseSession.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Printing;
using System.Reflection;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Logging;
using Page = Infragistics.Reports.Instance.Page;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Runs the jobs of a <see cref="XamReportViewer"/>: it loads the report definition, asks for the
    /// parameter values, processes the report through a <see cref="ProcessingSessionStateMachine"/>,
    /// hands the pages to the viewer, and exports, prints, repaginates and cancels. It sets the visual
    /// states the viewer does not set itself and raises the viewer's events and errors.
    /// </summary>
    /// <remarks>
    /// Every callback of the engine, the loader, the exporter and the print service is posted to the
    /// viewer's dispatcher, so the viewer is only touched on its own thread. Each processing run has
    /// its own session; a callback of a session that was closed since is dropped.
    /// </remarks>
    internal sealed class ViewerStateMachine : IViewerStateMachine, IErrorNotifier, IExportCompletedNotifier, IReportExporterEventsNotifier
    {
        #region Private fields

        /// <summary>
        /// The viewer whose toolbar, visual states, current page and events this machine drives.
        /// </summary>
        private readonly XamReportViewer _viewer;
        private readonly ViewerStateLogic _viewerStateLogic;
        private readonly ILogger _log;

        /// <summary>
        /// The current processing session, or null once closed; every session callback compares its
        /// captured session with this field and returns when they differ.
        /// </summary>
        private IProcessingSessionStateMachine _session;
        /// <summary>
        /// Non-null only while a local definition is being downloaded; Cancel uses it to tell
        /// whether anything is running before processing starts.
        /// </summary>
        private ReportLoader _reportLoader;
        private LocalDefaultReportUriResolver _localReportUriResolver;

        /// <summary>
        /// Until this is true, Render stores its arguments in the three fields below instead of
        /// running.
        /// </summary>
        private bool _isVisualReady;
        private bool _renderPending;
        private bool _pendingFirstRender;
        private IDictionary<string, string> _pendingParameterValues;

        /// <summary>
        /// True when the current render must ask for parameter values after the definition is
        /// loaded rather than process at once.
        /// </summary>
        private bool _firstRender;
        /// <summary>
        /// Set by StartProcessing; ParametersReady and Repaginate use it to tell a session still
        /// waiting for parameters from one that has processed.
        /// </summary>
        private bool _processingStarted;
        /// <summary>
        /// True from StartProcessing or Repaginate until ProcessingCompleted; page and completion
        /// callbacks are ignored while it is false.
        /// </summary>
        private bool _isProcessing;
        private bool _isRepaginating;
        /// <summary>
        /// Set just before the parameters view model is loaded; a ParametersReady call made from
        /// inside that load clears it, which tells ParametersLoaded the pane need not be expanded.
        /// </summary>
        private bool _awaitingParameters;
        /// <summary>
        /// Chooses the state ErrorClosed returns to: the empty state after a fatal error, the
        /// previous state otherwise.
        /// </summary>
        private bool _lastErrorFatal;

        private Uri _definitionUri;
        private Stream _definitionStream;
        private Uri _serverUri;
        private Report _reportDefinition;
        private IEnumerable<DataSource> _dataSources;
        private bool _changingSettingsDemarcationFlag;

        private IReportExporter _exporter;
        private Stream _exportStream;
        /// <summary>
        /// Written by NotifyExportCompleted before its work is posted, so it can change off the
        /// dispatcher thread; Export reads it to learn whether the export already ended while the
        /// exporter was being created.
        /// </summary>
        private volatile bool _exportFinished;

        #endregion

        #region Constructor

        /// <summary>
        /// The state logic is given this machine for each of its three arguments; processing starts
        /// in local mode with a new rendering engine factory.
        /// </summary>
        internal ViewerStateMachine(XamReportViewer viewer)
        {
            DataContract.NotNull(viewer, "viewer");

            _viewer = viewer;
            _viewerStateLogic = new ViewerStateLogic(this, this, this);
            _log = LogManager.GetLogger(new[] { "Viewer", "Engine" });

            RenderingEngineFactory = new RenderingEngineFactory();
            ProcessingMode = ReportProcessingMode.Local;
        }

        #endregion

        #region Settings

        /// <summary>
        /// Setting it to true replays a deferred render with the stored first-render flag and
        /// parameter values; setting it to false does not cancel anything.
        /// </summary>
        public bool IsVisualReady
        {
            get { return _isVisualReady; }
            set
            {
                _isVisualReady = value;

                // A render asked for before the template and the Loaded event is replayed now.
                if (value && _renderPending)
                {
                    _renderPending = false;
                    Render(_pendingFirstRender, _pendingParameterValues);
                }
            }
        }

        public bool IsExporting { get; private set; }

        public bool IsPrinting { get; private set; }

        public Uri DefinitionUri
        {
            get { return _definitionUri; }
            set
            {
                // Uri's equality operator compares values, so assigning an equal URI does not
                // trigger an auto render.
                if (_definitionUri == value)
                    return;

                _definitionUri = value;
                SettingChanged();
            }
        }

        /// <summary>
        /// There is no getter; the stream is read again, from its start when it can seek, on each
        /// local render.
        /// </summary>
        public Stream DefinitionStream
        {
            set
            {
                // Compared by reference: assigning the same stream instance again does nothing,
                // while a different stream triggers SettingChanged.
                if (_definitionStream == value)
                    return;

                _definitionStream = value;
                SettingChanged();
            }
        }

        public Uri ServerUri
        {
            get { return _serverUri; }
            set
            {
                if (_serverUri == value)
                    return;

                _serverUri = value;
                SettingChanged();
            }
        }

        public Report ReportDefinition
        {
            get { return _reportDefinition; }
            set
            {
                if (_reportDefinition == value)
                    return;

                _reportDefinition = value;
                SettingChanged();
            }
        }

        public IEnumerable<DataSource> DataSources
        {
            get { return _dataSources; }
            set
            {
                if (_dataSources == value)
                    return;

                _dataSources = value;
                SettingChanged();
            }
        }

        /// <summary>
        /// Written by Render and ParametersReady and copied into the session just before
        /// StartProcessing processes the report.
        /// </summary>
        public IDictionary<string, string> SelectedParameterValues { get; set; }

        public ReportProcessingMode ProcessingMode { get; set; }

        /// <summary>
        /// Grows as PageAvailable reports higher page numbers, is set to the final count by
        /// ProcessingFinished and is reset to 0 by ResetPages.
        /// </summary>
        public int TotalPages { get; private set; }

        /// <summary>
        /// While set, the settings are changed together and none of them renders on its own; clearing
        /// it applies the auto render once for all of them.
        /// </summary>
        public bool ChangingSettingsDemarcationFlag
        {
            get { return _changingSettingsDemarcationFlag; }
            set
            {
                // Only a change from true to false applies the auto render; clearing an already
                // clear flag renders nothing.
                bool wasChanging = _changingSettingsDemarcationFlag;
                _changingSettingsDemarcationFlag = value;

                if (wasChanging && !value)
                    _viewer.ApplyAutoRender();
            }
        }

        /// <summary>
        /// The page settings, in pixels, the report is processed with; null until the first
        /// processing ends or the user repaginates, and then the report's own settings are used.
        /// </summary>
        public PageSettingsData CurrentPageSettingsData { get; set; }

        /// <summary>
        /// ClosePreview replaces a disposable factory with a fresh one after disposing it.
        /// </summary>
        public IRenderingEngineFactory RenderingEngineFactory { get; set; }

        #endregion

        #region Rendering

        /// <summary>
        /// Renders only when the viewer reports valid settings, so a partly set source does not
        /// raise an error.
        /// </summary>
        public void ApplyAutoRender()
        {
            if (_viewer.HasValidSettings())
                _viewer.RenderReport();
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Errors are reported to the user through CheckIfErrorOccurred.")]
        public void Render(bool firstRender, IDictionary<string, string> selectedParameterValues)
        {
            if (!HasReportSource())
            {
                // Server mode without a server URI gets its own message. For example, Server mode
                // with DefinitionUri set and ServerUri null yields ReportServerUrlErrorMsg; any
                // other missing source yields InvalidReportSourceErrorMsg.
                throw new ReportViewerException(ProcessingMode == ReportProcessingMode.Server && ServerUri == null
                    ? SR.ReportServerUrlErrorMsg
                    : SR.InvalidReportSourceErrorMsg);
            }

            if (!IsVisualReady)
            {
                // A first render stays a first render even if a refresh is asked for before the load.
                _pendingFirstRender = firstRender || (_renderPending && _pendingFirstRender);
                // Only the latest parameter values are kept. For example, Render(true, a) then
                // Render(false, b) before the load replays once as Render(true, b).
                _pendingParameterValues = selectedParameterValues;
                _renderPending = true;
                return;
            }

            // Export and print both work on the current session, so they are stopped before that
            // session is closed below.
            if (IsExporting)
                CancelExport();

            if (IsPrinting)
                CancelPrinting();

            // Releases any loader and closes the old session; its queued callbacks are then
            // dropped because their session no longer matches _session.
            CloseSession();

            _firstRender = firstRender;
            SelectedParameterValues = selectedParameterValues;

            ResetPages();
            _viewer.LoadErrorState(null);
            _viewer.SetVisualState(XamReportViewer.VisualLoadingState);

            // The session is stored before loading begins, so callbacks that captured it pass the
            // identity check.
            var session = CreateSession();
            _session = session;
            _viewerStateLogic.ProcessingSession = session;

            if (ProcessingMode == ReportProcessingMode.Server || ReportDefinition != null)
            {
                // The service loads the definition itself; a definition set directly (the designer's
                // preview) is already loaded.
                ReportLoaded(session, ReportDefinition, null);
                return;
            }

            try
            {
                // A stream takes priority over DefinitionUri when both are set; the stream is
                // rewound so that a repeated render reads the whole definition again.
                if (_definitionStream != null)
                {
                    if (_definitionStream.CanSeek)
                        _definitionStream.Seek(0, SeekOrigin.Begin);

                    _reportLoader = new ReportLoader(Utilities.ReadFully(_definitionStream));
                }
                else
                {
                    _localReportUriResolver = new LocalDefaultReportUriResolver();
                    _reportLoader = new ReportLoader(DefinitionUri, _localReportUriResolver);
                }

                // Subscribed before the load starts so a completion raised during LoadReportAsync
                // still reaches the handler.
                _reportLoader.DownloadCompleted += ReportLoaderDownloadCompleted;
                _reportLoader.LoadReportAsync();
            }
            catch (Exception ex)
            {
                // A failure to start loading is fatal: ShowError closes the new session and clears
                // the pages.
                CheckIfErrorOccurred(ex, true);
            }
        }

        /// <summary>
        /// While parameter values are awaited neither _isProcessing nor a loader is set, so this
        /// returns without changing anything.
        /// </summary>
        public void Cancel()
        {
            if (!_isProcessing && _reportLoader == null)
                return;

            CloseSession();
            ResetPages();
            _viewer.SetVisualState(XamReportViewer.VisualEmptyState);
        }

        /// <summary>
        /// Unlike Cancel, this closes and clears unconditionally.
        /// </summary>
        public void ClosePreview()
        {
            CloseSession();
            ResetPages();
            _viewer.SetVisualState(XamReportViewer.VisualEmptyState);

            // The preview's factory owns the application domain the engine ran in.
            var disposable = RenderingEngineFactory as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
                RenderingEngineFactory = new RenderingEngineFactory();
            }
        }

        public bool CanNavigate()
        {
            return _session != null && TotalPages > 0;
        }

        /// <summary>
        /// Out-of-range pages are not shown here; the clamped number is written back to the viewer
        /// instead. For example, with TotalPages 5 a request for page 7 sets CurrentPage to 5, and
        /// a request for -2 sets it to 1.
        /// </summary>
        public void CurrentPageChanged(int actualPage, int newPage)
        {
            // Page 0 means that no page is shown.
            if (newPage == 0)
                return;

            if (_session == null || TotalPages == 0)
            {
                _viewer.CurrentPage = 0;
                return;
            }

            if (newPage < 1)
            {
                _viewer.CurrentPage = 1;
                return;
            }

            if (newPage > TotalPages)
            {
                _viewer.CurrentPage = TotalPages;
                return;
            }

            ShowPage(newPage);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Errors are reported to the user through CheckIfErrorOccurred.")]
        public void Repaginate(PageSettingsData pageSettingsData)
        {
            DataContract.NotNull(pageSettingsData, "pageSettingsData");

            if (_session == null || !_processingStarted)
            {
                // Nothing is processed yet: the settings apply to the next processing.
                CurrentPageSettingsData = pageSettingsData;
                return;
            }

            if (!_session.ValidPageSettings(pageSettingsData))
            {
                CheckIfErrorOccurred(new ReportViewerException(SR.InvalidPageSettingsErrorMsg), false);
                return;
            }

            if (SamePageSettings(CurrentPageSettingsData, pageSettingsData))
                return;

            if (_isProcessing)
            {
                CheckIfErrorOccurred(new ReportViewerException(SR.ReportHasNotFinishedLoadingErrorMsg), false);
                return;
            }

            CurrentPageSettingsData = pageSettingsData;

            // _isRepaginating makes the progress, completion and cancel notifications report a
            // repagination rather than a first processing.
            _isProcessing = true;
            _isRepaginating = true;
            ResetPages();
            _viewer.SetVisualState(XamReportViewer.VisualLoadingState);
            _viewer.NotifyProcessingStarted(true);

            try
            {
                // A synchronous failure is fatal and closes the session; results arrive through
                // the session's RepaginatingCompleted event.
                _session.Repaginate(pageSettingsData);
            }
            catch (Exception ex)
            {
                CheckIfErrorOccurred(ex, true);
            }
        }

        #endregion

        #region Parameters

        /// <summary>
        /// The session is captured so that results arriving after a new render are dropped by
        /// ParametersLoaded and by the check in AsyncError.
        /// </summary>
        public void GetParametersValues(IDictionary<string, string> selectedParameterValues)
        {
            var session = _session;
            if (session == null)
                return;

            session.GetParametersValues(
                selectedParameterValues,
                new AsyncReportProcessorAction<IEnumerable<Infragistics.Reports.Engine.Parameter>>
                {
                    Result = parameters => Post(() => ParametersLoaded(session, parameters)),
                    AsyncError = ex => Post(() =>
                    {
                        if (session != _session)
                            return;

                        _viewer.NotifyReportParametersProcessingError(ex);
                        CheckIfErrorOccurred(ex, true);
                    })
                });
        }

        /// <summary>
        /// With an open session that has not processed yet, the values start processing; otherwise,
        /// as after a resubmission, the report is rendered again as a non-first render, so
        /// parameters are not asked for again.
        /// </summary>
        public void ParametersReady(IDictionary<string, string> selectedParameterValues)
        {
            _awaitingParameters = false;
            _viewer.SetVisualState(XamReportViewer.VisualParametersCollapsedState);

            SelectedParameterValues = selectedParameterValues;

            if (_session != null && !_processingStarted)
                StartProcessing();
            else
                Render(false, selectedParameterValues);
        }

        #endregion

        #region Export

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "The state is restored before the exception is passed on.")]
        public void Export(Stream targetStream, string renderingFormat, IViewboxFactory viewboxFactory, IEnumerable<EmbeddedFont> embeddedFonts)
        {
            if (IsExporting)
                throw new ReportViewerException(SR.ExportAlreadyInProgressErrorMsg);

            IsExporting = true;
            _exportFinished = false;
            _exportStream = targetStream;

            _viewer.NotifyExportStarted();
            _viewer.SetVisualState(XamReportViewer.VisualExportingExpandedState);
            _viewer.SetExportProgress(double.NaN);

            IReportExporter exporter;
            try
            {
                // The logic gets the current session, which may be null, and TotalPages as the
                // number of pages to export.
                _viewerStateLogic.ProcessingSession = _session;
                exporter = _viewerStateLogic.Export(targetStream, renderingFormat, viewboxFactory, embeddedFonts, TotalPages);
            }
            catch (Exception)
            {
                // The listeners of the export events (the toolbar closes the target stream) learn
                // that it ended; the caller gets the exception.
                EndExport();
                _viewer.NotifyExportCanceled(null, targetStream);
                throw;
            }

            // A completion that arrived while the exporter was being created has already set
            // _exportFinished, so this case is skipped and the posted completion ends the export
            // instead.
            if (exporter == null && !_exportFinished)
            {
                // The bitmap service could not be created; the error is already shown. Posted, so that
                // it runs after the viewer has disabled the export buttons.
                _exportFinished = true;
                Post(() =>
                {
                    EndExport();
                    _viewer.NotifyExportCanceled(null, targetStream);
                });
                return;
            }

            // The exporter is kept only for an export still running, so CancelExport never cancels
            // an exporter that has finished.
            if (!_exportFinished)
                _exporter = exporter;
        }

        /// <summary>
        /// The exporter and stream are read before EndExport clears them; setting _exportFinished
        /// keeps a pending Export call from storing an exporter.
        /// </summary>
        public void CancelExport()
        {
            if (!IsExporting)
                return;

            var exporter = _exporter;
            var stream = _exportStream;

            _exportFinished = true;
            EndExport();

            if (exporter != null)
                exporter.CancelExport(null);

            _viewer.NotifyExportCanceled(null, stream);
        }

        public void NotifyExportCompleted(ExportCompletedEventArgs exportCompletedEventArgs)
        {
            _exportFinished = true;

            // Always posted, so that it runs after the viewer has disabled the export buttons.
            Post(() =>
            {
                // After CancelExport or an earlier completion IsExporting is false, so a late
                // completion raises no second event.
                if (!IsExporting)
                    return;

                EndExport();

                if (exportCompletedEventArgs.Error != null)
                {
                    _log.Error("Export failed.", exportCompletedEventArgs.Error);
                    _viewer.NotifyExportCanceled(exportCompletedEventArgs.Error, exportCompletedEventArgs.Stream);
                }
                else
                {
                    _viewer.NotifyExportCompleted(exportCompletedEventArgs);
                }
            });
        }

        public void NotifyExportProgress(int elementsProcessed, int totalElements, bool isSaving)
        {
            Post(() =>
            {
                if (!IsExporting)
                    return;

                // Progress is a percentage: 30 of 120 elements gives 25.0; zero total elements
                // gives NaN.
                _viewer.SetExportProgress(totalElements > 0 ? elementsProcessed * 100.0 / totalElements : double.NaN);
                _viewer.NotifyExportProgress(elementsProcessed, totalElements, isSaving);
            });
        }

        public void NotifyExportWarning(Exception warning)
        {
            // Warnings are logged; the export goes on.
            _log.Warn("Export warning.", warning);
        }

        /// <summary>
        /// Clears the export fields and re-enables the export buttons; shared by completion,
        /// cancellation and failure.
        /// </summary>
        private void EndExport()
        {
            IsExporting = false;
            _exporter = null;
            _exportStream = null;

            _viewer.SetVisualState(XamReportViewer.VisualExportingCollapsedState);
            _viewer.EnableToolBarExportButtons();
        }

        #endregion

        #region Printing

        /// <summary>
        /// IsPrinting is not set here; it is set when the session's PrintStarted callback runs on
        /// the dispatcher.
        /// </summary>
        public void PrintWithDialog()
        {
            EnsureCanPrint();
            _session.Print(CurrentPageSettingsData);
        }

        public void Print(PrintTicket printTicket, PrintQueue printer, PageRange range)
        {
            EnsureCanPrint();
            _session.Print(CurrentPageSettingsData, printTicket, printer, range);
        }

        public void Print(PaperSettings paperSettings, PrintQueue printer, PageRange range)
        {
            EnsureCanPrint();
            _session.Print(CurrentPageSettingsData, paperSettings, printer, range);
        }

        /// <summary>
        /// Does nothing when no print has started; the finished event is raised here with the
        /// canceled flag set.
        /// </summary>
        public void CancelPrinting()
        {
            if (!IsPrinting)
                return;

            IsPrinting = false;

            if (_session != null)
                _session.CancelPrinting();

            // A canceled print service raises nothing more.
            _viewer.NotifyPrintFinished(new PrintFinishedEventArgs(true));
        }

        /// <summary>
        /// Printing needs an open session whose processing has ended; a repagination in progress
        /// also blocks it through _isProcessing.
        /// </summary>
        private void EnsureCanPrint()
        {
            if (IsPrinting)
                throw new ReportViewerException(SR.PrintInProgressErrorMsg);

            if (_session == null || _isProcessing || !_session.HasEndedProcessing())
                throw new ReportViewerException(SR.ReportHasNotFinishedLoadingErrorMsg);
        }

        /// <summary>
        /// Navigation, export and zoom buttons stay disabled until PrintFinished re-enables them.
        /// </summary>
        private void PrintStarted(IProcessingSessionStateMachine session)
        {
            if (session != _session)
                return;

            IsPrinting = true;

            _viewer.DisableToolBarNavigationButtons();
            _viewer.DisableToolBarExportButtons();
            _viewer.DisableToolBarZoomButtons();
            _viewer.ReportPrintProgress(0, 0);
            _viewer.SetVisualState(XamReportViewer.VisualPreparingToPrintState);
            _viewer.NotifyPrintStarted(EventArgs.Empty);
        }

        private void PrintPageReady(IProcessingSessionStateMachine session, PrintServicePageReadyEventArgs e)
        {
            if (session == _session && IsPrinting)
                _viewer.ReportPrintProgress(e.PageNumber, e.TotalPages);
        }

        private void PrintPreparingFinished(IProcessingSessionStateMachine session, PrintServicePreparingFinishedEventArgs e)
        {
            if (session == _session && IsPrinting && !e.Canceled && e.Error == null)
                _viewer.SetVisualState(XamReportViewer.VisualPrintingState);
        }

        /// <summary>
        /// The print error is shown as non-fatal, so the processed report stays loaded, and it is
        /// shown even when IsPrinting was already cleared by a cancel.
        /// </summary>
        private void PrintFinished(IProcessingSessionStateMachine session, PrintServiceFinishedEventArgs e)
        {
            if (session != _session)
                return;

            if (IsPrinting)
            {
                IsPrinting = false;

                _viewer.EnableToolBarNavigationButtons();
                _viewer.EnableToolBarExportButtons();
                _viewer.EnableToolBarZoomButtons();
                _viewer.SetVisualState(XamReportViewer.VisualLoadedState);
                _viewer.NotifyPrintFinished(e.Error != null
                    ? new PrintFinishedEventArgs(e.Error)
                    : new PrintFinishedEventArgs(e.Canceled));
            }

            if (e.Error != null)
                CheckIfErrorOccurred(e.Error, false);
        }

        #endregion

        #region Errors

        /// <summary>
        /// Treats the error as fatal.
        /// </summary>
        public bool CheckIfErrorOccurred(Exception ex)
        {
            return CheckIfErrorOccurred(ex, true);
        }

        /// <summary>
        /// Returns false and does nothing for null; otherwise it logs, shows the error on the
        /// dispatcher thread, directly when already there and posted when not, and returns true.
        /// </summary>
        public bool CheckIfErrorOccurred(Exception ex, bool stopProcessing)
        {
            if (ex == null)
                return false;

            if (stopProcessing)
                _log.Fatal("Report viewer error.", ex);
            else
                _log.Error("Report viewer error.", ex);

            if (_viewer.Dispatcher.CheckAccess())
                ShowError(ex, stopProcessing);
            else
                Post(() => ShowError(ex, stopProcessing));

            return true;
        }

        /// <summary>
        /// Only leaves an error state; if another state was set meanwhile, closing the error pane
        /// keeps it.
        /// </summary>
        public void ErrorClosed(object sender, EventArgs e)
        {
            _viewer.LoadErrorState(null);

            if (!IsErrorState(_viewer.CurrentState))
                return;

            // After a fatal error there is no report left to show.
            _viewer.SetVisualState(_lastErrorFatal ? XamReportViewer.VisualEmptyState : _viewer.PreviousState);
        }

        /// <summary>
        /// The flags are read first because CloseSession clears them before the canceled
        /// notification needs them.
        /// </summary>
        private void ShowError(Exception ex, bool stopProcessing)
        {
            bool wasProcessing = _isProcessing;
            bool wasRepaginating = _isRepaginating;

            if (stopProcessing)
            {
                CloseSession();
                ResetPages();
            }

            if (stopProcessing && wasProcessing)
                _viewer.NotifyProcessingCanceled(wasRepaginating, ex);

            // When the viewer's handler takes the error, no error pane is shown and
            // _lastErrorFatal keeps its earlier value.
            if (_viewer.NotifyRenderingError(new Infragistics.Reports.ErrorEventArgs(ex) { IsFatal = stopProcessing }))
                return;

            // A non-fatal error shows only its message; a fatal one keeps the whole exception,
            // using the BaseException overload when it is one.
            ErrorState errorState;
            if (!stopProcessing)
                errorState = new ErrorState(ex.Message, false);
            else if (ex is BaseException)
                errorState = new ErrorState((BaseException)ex);
            else
                errorState = new ErrorState(ex);

            _lastErrorFatal = stopProcessing;
            _viewer.LoadErrorState(errorState);
            _viewer.SetVisualState(stopProcessing
                ? XamReportViewer.VisualFatalErrorOccurredState
                : XamReportViewer.VisualNonFatalErrorOccurredState);
        }

        private static bool IsErrorState(string state)
        {
            return state == XamReportViewer.VisualFatalErrorOccurredState ||
                   state == XamReportViewer.VisualNonFatalErrorOccurredState;
        }

        #endregion

        #region Processing session

        /// <summary>
        /// Each handler captures this session, so every posted callback can check that it still
        /// belongs to the current render.
        /// </summary>
        private IProcessingSessionStateMachine CreateSession()
        {
            var session = new ProcessingSessionStateMachine(this, _viewer.RenderForPrinting)
            {
                DefinitionUri = DefinitionUri,
                DefinitionStreamSet = _definitionStream != null,
                ServerUri = ServerUri,
                ProcessingMode = ProcessingMode,
                ReportDefinition = ReportDefinition
            };

            session.PageAvailable += (sender, e) => Post(() => PageAvailable(session, e));
            session.ProcessingCompleted += (sender, e) => Post(() => ProcessingCompleted(session, e));
            // Repagination shares the completion handler; _isRepaginating tells the two apart
            // there.
            session.RepaginatingCompleted += (sender, e) => Post(() => ProcessingCompleted(session, e));
            session.PrintStarted += (sender, e) => Post(() => PrintStarted(session));
            session.PageReady += (sender, e) => Post(() => PrintPageReady(session, e));
            session.PrintPreparingFinished += (sender, e) => Post(() => PrintPreparingFinished(session, e));
            session.PrintFinished += (sender, e) => Post(() => PrintFinished(session, e));

            return session;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Errors are reported to the user through CheckIfErrorOccurred.")]
        private void ReportLoaderDownloadCompleted(object sender, ReportDownloadCompletedEventArgs e)
        {
            var loader = (ReportLoader)sender;
            loader.DownloadCompleted -= ReportLoaderDownloadCompleted;

            Post(() =>
            {
                // A new render or a cancel has replaced this loader.
                if (loader != _reportLoader)
                    return;

                // Download and assembly errors are fatal; the loader is released by the
                // CloseSession that ShowError runs.
                if (e.Error != null)
                {
                    CheckIfErrorOccurred(e.Error, true);
                    return;
                }

                Assembly reportAssembly;
                try
                {
                    reportAssembly = loader.LoadAssemblyFromUri();
                }
                catch (Exception ex)
                {
                    CheckIfErrorOccurred(ex, true);
                    return;
                }

                // Loaded: a cancel from now on is a cancel of the processing.
                ReleaseLoader();
                // The loader identity check above ensures _session is still the session this
                // download was started for.
                ReportLoaded(_session, e.Report, reportAssembly);
            });
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Errors are reported to the user through CheckIfErrorOccurred.")]
        private void ReportLoaded(IProcessingSessionStateMachine session, Report report, Assembly reportAssembly)
        {
            try
            {
                var externalDataSources = ProcessingMode == ReportProcessingMode.Local
                    ? CreateExternalDataSources()
                    : null;

                session.CreateProcessor(RenderingEngineFactory, externalDataSources, report, reportAssembly);
            }
            catch (Exception ex)
            {
                CheckIfErrorOccurred(ex, true);
                return;
            }

            if (_firstRender)
            {
                // The viewer resets its parameters pane and calls GetParametersValues, which ends in
                // ParametersReady.
                _viewer.CheckForReportParameters(true);
            }
            else
            {
                StartProcessing();
            }
        }

        private void ParametersLoaded(IProcessingSessionStateMachine session, IEnumerable<Infragistics.Reports.Engine.Parameter> parameters)
        {
            if (session != _session)
                return;

            _awaitingParameters = true;

            // Calls ParametersReady at once unless values have to be asked for.
            _viewer.LoadParametersViewModel(parameters ?? Enumerable.Empty<Infragistics.Reports.Engine.Parameter>());

            // Checked again because a synchronous ParametersReady inside the load may have
            // rendered anew and replaced the session.
            if (_awaitingParameters && session == _session)
            {
                _viewer.SetVisualState(XamReportViewer.VisualParametersExpandedState);
                _viewer.EnableReportParametersPanelControlSubmitButton();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Errors are reported to the user through CheckIfErrorOccurred.")]
        private void StartProcessing()
        {
            var session = _session;

            _processingStarted = true;
            _isProcessing = true;
            _isRepaginating = false;

            ResetPages();
            _viewer.SetVisualState(XamReportViewer.VisualLoadingState);
            _viewer.NotifyProcessingStarted(false);

            session.SelectedParameterValues = SelectedParameterValues;

            try
            {
                // A synchronous failure is fatal; pages and completion arrive through the
                // session's events.
                session.ProcessReport(CurrentPageSettingsData);
            }
            catch (Exception ex)
            {
                CheckIfErrorOccurred(ex, true);
            }
        }

        /// <summary>
        /// A page error is non-fatal and processing goes on; pages reported out of order only ever
        /// raise TotalPages, never lower it.
        /// </summary>
        private void PageAvailable(IProcessingSessionStateMachine session, ProcessingSessionPageAvailableEventArgs e)
        {
            if (session != _session || !_isProcessing)
                return;

            if (e.Error != null)
            {
                CheckIfErrorOccurred(e.Error, false);
                return;
            }

            if (e.PageNumber > TotalPages)
            {
                TotalPages = e.PageNumber;
                _viewer.UpdateToolBarTotalPages(TotalPages);
            }

            _viewer.NotifyProcessingProgress(_isRepaginating, TotalPages);

            // The first page is shown while the others are processed.
            if (_viewer.CurrentPage == 0)
            {
                _viewer.EnableToolBarNavigationButtons();
                _viewer.EnableToolBarZoomButtons();
                _viewer.CurrentPage = 1;
            }
        }

        /// <summary>
        /// A processing error is fatal; otherwise the flags are cleared and the final count is
        /// requested, keeping the repagination flag for the notification.
        /// </summary>
        private void ProcessingCompleted(IProcessingSessionStateMachine session, ReportProcessorEventArgs e)
        {
            if (session != _session || !_isProcessing)
                return;

            if (e.Error != null)
            {
                CheckIfErrorOccurred(e.Error, true);
                return;
            }

            bool repaginating = _isRepaginating;
            _isProcessing = false;
            _isRepaginating = false;

            // AsyncError is not posted here; CheckIfErrorOccurred itself posts the error when
            // called off the dispatcher thread.
            session.PageCount(new AsyncReportProcessorAction<int>
            {
                Result = pageCount => Post(() => ProcessingFinished(session, pageCount, repaginating)),
                AsyncError = ex => CheckIfErrorOccurred(ex, true)
            });
        }

        /// <summary>
        /// The current page is kept within the new count: showing page 7 of a report repaginated to
        /// 5 pages moves to page 5; with 0 pages the loaded state is set and no page is shown.
        /// </summary>
        private void ProcessingFinished(IProcessingSessionStateMachine session, int pageCount, bool repaginating)
        {
            if (session != _session)
                return;

            TotalPages = pageCount;

            // Page settings are taken from the processed report once, so later repaginations
            // compare against them.
            if (CurrentPageSettingsData == null)
                CurrentPageSettingsData = _viewerStateLogic.CreatePageSettingsData();

            _viewer.UpdateToolBarTotalPages(pageCount);
            _viewer.EnableToolBarNavigationButtons();
            _viewer.EnableToolBarZoomButtons();
            _viewer.EnableToolBarExportButtons();
            _viewer.NotifyProcessingCompleted(repaginating, pageCount);

            if (pageCount == 0)
                _viewer.SetVisualState(XamReportViewer.VisualLoadedState);
            else if (_viewer.CurrentPage == 0)
                _viewer.CurrentPage = 1;
            else if (_viewer.CurrentPage > pageCount)
                _viewer.CurrentPage = pageCount;
        }

        /// <summary>
        /// The toolbar shows the new number at once while the page itself is fetched
        /// asynchronously.
        /// </summary>
        private void ShowPage(int pageNumber)
        {
            var session = _session;

            _viewer.UpdateToolBarCurrentPage(pageNumber);

            session.GetPage(pageNumber, new AsyncReportProcessorAction<Page>
            {
                Result = page => Post(() =>
                {
                    // Another page may have been asked for meanwhile.
                    if (session != _session || _viewer.CurrentPage != pageNumber)
                        return;

                    // The flag passed is false while printing or while an error state is shown.
                    _viewer.Render(page, !IsPrinting && !IsErrorState(_viewer.CurrentState));
                }),
                AsyncError = ex => CheckIfErrorOccurred(ex, false)
            });
        }

        /// <summary>
        /// Sets the current page to 0, meaning no page, and disables the toolbar until pages or a
        /// completed processing enable it again.
        /// </summary>
        private void ResetPages()
        {
            TotalPages = 0;
            _viewer.CurrentPage = 0;
            _viewer.ClearPageContainer();
            _viewer.DisableToolbar();
        }

        /// <summary>
        /// Also disposes the local URI resolver created with a URI-based loader.
        /// </summary>
        private void ReleaseLoader()
        {
            if (_reportLoader != null)
            {
                _reportLoader.DownloadCompleted -= ReportLoaderDownloadCompleted;
                _reportLoader.Dispose();
                _reportLoader = null;
            }

            if (_localReportUriResolver != null)
            {
                _localReportUriResolver.Dispose();
                _localReportUriResolver = null;
            }
        }

        /// <summary>
        /// _session is cleared before Close so any callback of this session, even one already
        /// queued, fails its identity check; all processing flags are cleared with it.
        /// </summary>
        private void CloseSession()
        {
            ReleaseLoader();

            if (_session != null)
            {
                var session = _session;
                _session = null;
                _viewerStateLogic.ProcessingSession = null;
                session.Close();
            }

            _processingStarted = false;
            _isProcessing = false;
            _isRepaginating = false;
            _awaitingParameters = false;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// While the demarcation flag is set, changes are batched and the flag's clearing renders
        /// once.
        /// </summary>
        private void SettingChanged()
        {
            if (!ChangingSettingsDemarcationFlag)
                _viewer.ApplyAutoRender();
        }

        /// <summary>
        /// A directly set definition is enough in either mode. Server mode needs both URIs; local
        /// mode needs a URI or a stream, and with both the stream is used.
        /// </summary>
        private bool HasReportSource()
        {
            if (ReportDefinition != null)
                return true;

            if (ProcessingMode == ReportProcessingMode.Server)
                return DefinitionUri != null && ServerUri != null;

            return DefinitionUri != null || _definitionStream != null;
        }

        /// <summary>
        /// The viewer's data sources as the engine takes them: one per target data source, holding the
        /// enumerable the source is bound to.
        /// </summary>
        private IEnumerable<IExternalDataSource> CreateExternalDataSources()
        {
            var result = new List<IExternalDataSource>();
            if (DataSources == null)
                return result;

            int index = 0;
            foreach (var dataSource in DataSources)
            {
                // A null entry throws with its position: the third entry being null gives index 2.
                if (dataSource == null)
                    throw new ReportViewerException(SR.ExternalDataSourceNullErrorMsg(index));

                if (string.IsNullOrEmpty(dataSource.TargetDataSource))
                    throw new ReportViewerException(SR.ExternalDataSourceTargetNameNullErrorMsg);

                // An entry with a null ItemsSource adds no source but still counts toward the
                // index; a non-enumerable one throws with its target name and type.
                var data = dataSource.ItemsSource as IEnumerable;
                if (dataSource.ItemsSource != null && data == null)
                    throw new ReportViewerException(SR.ExternalDataSourceUnknownTypeErrorMsg(dataSource.TargetDataSource, dataSource.ItemsSource.GetType()));

                if (data != null)
                    result.Add(new EnumerableExternalDataSource(dataSource.TargetDataSource, data));

                index++;
            }

            return result;
        }

        /// <summary>
        /// A null first value never matches, so the first repagination after a processing without
        /// stored settings always runs; the second value is never null here because Repaginate
        /// checks it.
        /// </summary>
        private static bool SamePageSettings(PageSettingsData first, PageSettingsData second)
        {
            return first != null &&
                   first.Width.Equals(second.Width) &&
                   first.Height.Equals(second.Height) &&
                   first.LeftMargin.Equals(second.LeftMargin) &&
                   first.TopMargin.Equals(second.TopMargin) &&
                   first.RightMargin.Equals(second.RightMargin) &&
                   first.BottomMargin.Equals(second.BottomMargin) &&
                   first.IsLandscape == second.IsLandscape &&
                   first.IsMirrored == second.IsMirrored;
        }

        /// <summary>
        /// BeginInvoke always queues the action, even on the dispatcher thread, so posted work runs
        /// after the current call returns.
        /// </summary>
        private void Post(Action action)
        {
            _viewer.Dispatcher.BeginInvoke(action);
        }

        #endregion
    }
}

/*
 * Runs one asynchronous report export at a time into a caller's stream, driven by a state value
 * that a shared lock guards. ExportAsync validates the format and raises ExportStarted. It then
 * either exports at once, when an earlier run already processed the report with the same inputs,
 * or builds a processing session. In server mode that session processes immediately; otherwise a
 * ReportLoader fetches the definition and its completion handler starts processing. Page
 * notifications track the page count, and ProcessingCompleted hands off to DoExport, which asks
 * the viewer state logic for an exporter. Errors, Cancel, application shutdown and Dispose all go
 * through CancelInternal, which tears down the session and loader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using Infragistics.Reports;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Engine.Data;
using Infragistics.Reports.Logging;
using FormsApplication = System.Windows.Forms.Application;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Idle is the only state in which ExportAsync and the DataSources and Parameters setters are
    /// accepted, so a running export never sees its inputs change.
    /// </summary>
    internal sealed class ClientExporter : IClientExporter, IDisposable
    {
        #region Public IClientExporter members

        /// <summary>
        /// Raised synchronously on the calling thread before any work begins; a handler may call
        /// Cancel here, and ExportAsync then returns without starting.
        /// </summary>
        public event EventHandler<EventArgs> ExportStarted;

        public event EventHandler<ExportCompletedEventArgs> ExportCompleted;

        /// <summary>
        /// Raised both for a user cancel and for failures; Error is set only when a failure caused
        /// it.
        /// </summary>
        public event EventHandler<ExportCanceledEventArgs> ExportCanceled;

        /// <summary>
        /// Raised from NotifyExportProgress with the counts reported by the export pipeline.
        /// </summary>
        public event EventHandler<ExportProgressEventArgs> ExportProgress;

        public IEnumerable<DataSourceValue> DataSources
        {
            set
            {
                lock (_lock)
                {
                    if (State != ClientExporterState.Idle)
                    {
                        throw new ClientExporterException(SR.CannotChangePropertyErrorMsg);
                    }

                    _dataSources = value;
                    // Forces the next export to process the report again instead of reusing the
                    // previous session.
                    _needsReportProcessing = true;
                }
            }

            get
            {
                return _dataSources;
            }
        }

        public IEnumerable<ParameterValue> Parameters
        {
            set
            {
                lock (_lock)
                {
                    if (State != ClientExporterState.Idle)
                    {
                        throw new ClientExporterException(SR.CannotChangePropertyErrorMsg);
                    }

                    _parameters = value;
                    // Like a new data source, new parameter values invalidate the processed
                    // session.
                    _needsReportProcessing = true;
                }
            }

            get
            {
                return _parameters;
            }
        }

        public IEnumerable<string> AvailableFormats
        {
            get
            {
                // The same list the viewer offers; ValidateExportFormat matches against it after
                // upper-casing the requested name.
                return XamReportViewer.AvailableExportFormats;
            }
        }

        public Uri DefinitionUri { get; internal set; }
        
        public Stream DefinitionStream { get; internal set; }

        public Uri ServiceEndpointUri { get; internal set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void ExportAsync(Stream targetStream, string renderingFormat)
        {
            if (State != ClientExporterState.Idle)
            {
                throw new ClientExporterException(SR.ExportAlreadyInProgressErrorMsg);
            }

            // Set before validation so a second call is rejected; if validation fails the state
            // returns to Idle and the exception reaches the caller.
            State = ClientExporterState.Started;

            try
            {
                ValidateExportFormat(renderingFormat);
                DataContract.NotNull(targetStream, "output");
            }
            catch (Exception ex)
            {
                _log.Error(Infragistics.Reports.SR.ExporterErrorMsg, ex);
                State = ClientExporterState.Idle;
                throw;
            }

            // Raised before _lock is taken, so a handler that calls Cancel is seen by the state
            // check just below.
            if (ExportStarted != null)
            {
                ExportStarted(this, new EventArgs());
            }

            lock (_lock)
            {
                // the cancel requirements was satisfied by the ExportStarted event subscriber
                if (State != ClientExporterState.Started)
                {
                    return;
                }

                // The subscription cancels a run still in flight when the host shuts down; Windows
                // Forms and WPF hosts expose different events, chosen by IsWindowsFormsContext.
                if (IsWindowsFormsContext)
                {
                    FormsApplication.ApplicationExit += ApplicationExit;
                }
                else
                {
                    // Uses the dispatcher of the calling thread.
                    Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
                    dispatcher.ShutdownStarted += ApplicationExit;
                }

                // Kept for the asynchronous steps; DoExport reads them later and CancelInternal
                // clears them.
                _currentTargetStream = targetStream;
                _currentRenderingFormat = renderingFormat;

                // After a successful processing with unchanged data sources and parameters, the
                // existing session is reused and export starts immediately.
                if (!_needsReportProcessing)
                {
                    DoExport();
                    return;
                }

                try
                {
                    if (ProcessingSession != null)
                    {
                        ProcessingSession.Close();
                        ProcessingSession.PageAvailable -= PageAvailable;
                        ProcessingSession.ProcessingCompleted -= ProcessingCompleted;
                    }

                    _totalPages = 0;

                    // A new session is created for each run that needs processing; the notifier
                    // routes its events back to this exporter.
                    ProcessingSession = new ProcessingSessionStateMachine(_clientExporterEventNotifier, page => null)
                        {
                            // On client rendering, DefinitionUri will be set.
                            DefinitionUri = DefinitionUri,

                            // On client rendering with an embedded report definition which is
                            // serialized, DefinitionStreamSet will be true.
                            // Server processing may be allowed to receive a stream too.
                            DefinitionStreamSet = DefinitionStream != null,

                            // On server processing, ServerUri will be set
                            ServerUri = ServiceEndpointUri,
                            ProcessingMode = ServerProcessing
                                ? ReportProcessingMode.Server
                                : ReportProcessingMode.Local
                        };

                    if (ServerProcessing)
                    {
                        // When ProcessReport is called with no argument, the definition
                        // will be downloaded locally and the report loaded.
                        // When ProcessReport is called with a non-null report definition, 
                        // the process starts immediatelly fetching the pages
                        // from the server.
                        ProcessReport(null, null);
                    }
                    else
                    {
                        DisposeReportLoader();

                        // Or the report is local to the client, so we should download it here and load it into the report
                        if (_definitionBuffer != null)
                        {
                            _reportLoader = new ReportLoader(_definitionBuffer);
                        }
                        else
                        {
                            _localReportUriResolver = new LocalDefaultReportUriResolver();
                            _reportLoader = new ReportLoader(DefinitionUri, _localReportUriResolver);
                        }

                        // The handler detaches itself, then either processes the loaded report or
                        // cancels on a download error.
                        _reportLoader.DownloadCompleted += ReportLoaderDownloadCompleted;

                        State = ClientExporterState.Downloading;

                        _reportLoader.LoadReportAsync();
                    }
                }
                catch (Exception ex)
                {
                    // A setup failure cancels the run and raises ExportCanceled with the error,
                    // then is also thrown to the caller wrapped in a ClientExporterException.
                    CheckIfErrorOccurred(ex, true);
                    throw new ClientExporterException(Infragistics.Reports.SR.ProcessingReportErrorMsg, ex);
                }
            }
        }

        public void Cancel()
        {
            // Its own lock serializes concurrent Cancel calls; CancelInternal then takes _lock for
            // the teardown.
            lock (_cancelLock)
            {
                // Nothing to do when no run is active, a cancel is already under way, or Dispose
                // is tearing down.
                if (State == ClientExporterState.Canceling || State == ClientExporterState.Idle || State == ClientExporterState.Disposing)
                {
                    return;
                }

                // we need to unsubscribe the dispatcher because it doesn't allow re-entrancy
                // and re-entrancy will be needed for our safe-dispose logic
                UnsubscribeFromApplicationExit();
                // Passing true ends in Idle and raises ExportCanceled with no Error.
                CancelInternal(true);
            }
        }

        #endregion

        /// <summary>
        /// Handed to the processing session when ProcessReport creates the processor.
        /// </summary>
        internal IRenderingEngineFactory RenderingEngineFactory { get; set; }

        internal bool IsWindowsFormsContext { get; set; }

        ~ClientExporter()
        {
            Dispose(false);
        }

        internal ClientExporter(IViewboxFactory viewboxFactory, Stream definitionStream)
            : this(viewboxFactory)
        {
            DataContract.NotNull(definitionStream, "definitionStream");

            DefinitionStream = definitionStream;
            ServerProcessing = false;

            // Read once, so every export loads from the same bytes regardless of the stream's
            // later position.
            _definitionBuffer = Utilities.ReadFully(definitionStream);
        }

        internal ClientExporter(IViewboxFactory viewboxFactory, Uri definitionUri)
            : this(viewboxFactory)
        {
            DataContract.NotNull(definitionUri, "definitionUri");

            DefinitionUri = definitionUri;
            ServerProcessing = false;
        }

        /// <summary>
        /// The only constructor that selects server processing; both URIs are required.
        /// </summary>
        internal ClientExporter(IViewboxFactory viewboxFactory, Uri definitionUri, Uri serviceEndpointUri)
            : this(viewboxFactory)
        {
            DataContract.NotNull(definitionUri, "definitionUri");
            DataContract.NotNull(serviceEndpointUri, "serviceEndpointUri");

            DefinitionUri = definitionUri;
            ServiceEndpointUri = serviceEndpointUri;
            ServerProcessing = true;
        }

        // Make this overload private so the other overloads become 
        // the constructors of the class
        private ClientExporter(IViewboxFactory viewboxFactory)
        {
            // One notifier fills all three roles ViewerStateLogic takes, so every viewer callback
            // reaches this exporter.
            _viewboxFactory = viewboxFactory;

            _clientExporterEventNotifier = new ClientExporterEventNotifier(this);
            _viewerStateLogic = new ViewerStateLogic(
                _clientExporterEventNotifier,
                _clientExporterEventNotifier,
                _clientExporterEventNotifier);

            _log = LogManager.GetLogger("Engine", "Export");

            // Starts true so the first export always processes the report.
            _needsReportProcessing = true;

            State = ClientExporterState.Idle;
        }

        /// <summary>
        /// Returns false and raises nothing when the run was already canceled or has finished, so
        /// an error arriving after Cancel is swallowed. Otherwise it cancels, raises ExportCanceled
        /// with the exception and returns true. A fatal error tears down the session, loader and
        /// resolver; a non-fatal one only cancels the exporter and keeps the processed session.
        /// </summary>
        internal bool CheckIfErrorOccurred(Exception exception, bool stopProcessing)
        {
            UnsubscribeFromApplicationExit();

            // if there was an error and the user has canceled, don't call CanceledExport event.
            if (State == ClientExporterState.Canceling || State == ClientExporterState.Idle)
            {
                return false;
            }

            if (stopProcessing)
            {
                // this is a fatal error, so Cancel the exporter and the processing
                _log.Fatal(LogSR.ClientExporter_Error, exception);
                CancelInternal(false);
            }
            else
            {
                // this is not fatal, the user should be able to work with the error
                _log.Error(LogSR.ClientExporter_Error, exception);
                CancelExport();
            }

            // CancelInternal(false) leaves the state at Canceling, so Idle is set here before
            // notifying.
            State = ClientExporterState.Idle;

            // In the fatal path CancelInternal has already cleared _currentTargetStream, so Stream
            // is null there; the non-fatal path still carries the target.
            NotifyExportCanceled(new ExportCanceledEventArgs
                {
                    Error = exception,
                    Stream = _currentTargetStream
                });

            return true;
        }

        /// <summary>
        /// Exporter errors go through the non-fatal path, so the processed session survives and a
        /// later export can reuse it.
        /// </summary>
        internal void ExportCompletedInternal(ExportCompletedEventArgs exportCompletedEventArgs)
        {
            UnsubscribeFromApplicationExit();

            if (exportCompletedEventArgs.Error != null)
            {
                CheckIfErrorOccurred(exportCompletedEventArgs.Error, false);
                return;
            }

            State = ClientExporterState.Idle;

            _exporter = null;

            NotifyExportCompleted(exportCompletedEventArgs);
        }

        internal void NotifyExportProgress(int elementsProcessed, int totalElements, bool isSaving)
        {
            _log.InfoFormatted(LogSR.ClientExporter_Progress, elementsProcessed, totalElements, isSaving);

            if (ExportProgress != null)
            {
                ExportProgress(
                    this,
                    new ExportProgressEventArgs(elementsProcessed, totalElements, isSaving));
            }
        }

        /// <summary>
        /// Guards the state, the session and the per-run fields; the State and ProcessingSession
        /// accessors take it again inside blocks that already hold it, which Monitor re-entrancy
        /// allows.
        /// </summary>
        private readonly object _lock = new object();

        private readonly object _cancelLock = new object();

        /// <summary>
        /// False if any name is null or empty; an empty sequence passes.
        /// </summary>
        private static bool CheckDataSourceNames(IEnumerable<string> dataSourceNames)
        {
            return dataSourceNames.All(dataSourceName => !String.IsNullOrEmpty(dataSourceName));
        }

        /// <summary>
        /// Null yields an empty collection. An entry whose Value is not IEnumerable is dropped
        /// without error: sources A holding a list and B holding an int produce only A. ToList
        /// builds the result once.
        /// </summary>
        private static IEnumerable<IExternalDataSource> CreateExternalDataSourceCollection(IEnumerable<DataSourceValue> dataSources)
        {
            if (dataSources == null)
            {
                return Enumerable.Empty<IExternalDataSource>();
            }

            if (!CheckDataSourceNames(dataSources.Select(x => x.Name)))
            {
                throw new ClientExporterException(SR.InvalidDataSourceNamesErrorMsg);
            }

            return dataSources
                .Select(dataSource => new { dataSource, data = dataSource.Value as IEnumerable })
                .Where(d => d.data != null)
                .Select(d => new EnumerableExternalDataSource(d.dataSource.Name, d.data))
                .Cast<IExternalDataSource>()
                .ToList();
        }

        /// <summary>
        /// Null yields null rather than an empty dictionary. Values become their ToString text and
        /// null stays null; a duplicate Name makes ToDictionary throw, which ProcessReport reports
        /// as a fatal error.
        /// </summary>
        private static IDictionary<string, string> GetParametersValues(IEnumerable<ParameterValue> parameters)
        {
            if (parameters == null)
            {
                return null;
            }

            return parameters.ToDictionary(x => x.Name, x => x.Value == null ? null : x.Value.ToString());
        }

        /// <summary>
        /// Unsubscribes first so the handler runs once per run, then cancels like a user request.
        /// </summary>
        private void ApplicationExit(object sender, EventArgs e)
        {
            UnsubscribeFromApplicationExit();
            Cancel();
        }

        private void UnsubscribeFromApplicationExit()
        {
            if (IsWindowsFormsContext)
            {
                FormsApplication.ApplicationExit -= ApplicationExit;
            }
            else
            {
                Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
                dispatcher.ShutdownStarted -= ApplicationExit;
            }
        }

        /// <summary>
        /// Null or empty gives one error and an unknown name another. The input is upper-cased with
        /// the invariant culture, so "pdf" matches a format listed as "PDF".
        /// </summary>
        private void ValidateExportFormat(string renderingFormat)
        {
            if (string.IsNullOrEmpty(renderingFormat))
            {
                throw new ClientExporterException(SR.EmptyExportFormatErrorMsg);
            }

            string lowerCaseFormat = renderingFormat.ToUpper(CultureInfo.InvariantCulture);

            if (!AvailableFormats.Contains(lowerCaseFormat))
            {
                throw new ClientExporterException(SR.InvalidExportFormatErrorMsg);
            }
        }

        private void NotifyExportCompleted(ExportCompletedEventArgs exportCompletedEventArgs)
        {
            // Cleared first so a later CancelExport does not touch a finished exporter.
            _exporter = null;

            if (ExportCompleted != null)
            {
                ExportCompleted(this, exportCompletedEventArgs);
            }
        }

        private void NotifyExportCanceled(ExportCanceledEventArgs args)
        {
            _exporter = null;

            if (ExportCanceled != null)
            {
                ExportCanceled(this, args);
            }
        }

        /// <summary>
        /// Captures the target stream before clearing it so the canceled notification can still
        /// pass it on. The session is closed, detached from this exporter and from the viewer
        /// logic, and its handlers are removed, so no late page or completion event starts an
        /// export. With fireExportCanceledEvent false, the caller sets the final state and sends
        /// any notification.
        /// </summary>
        private void CancelInternal(bool fireExportCanceledEvent)
        {
            Stream targetStream;
            IProcessingSessionStateMachine processingSession;

            lock (_lock)
            {
                State = ClientExporterState.Canceling;

                targetStream = _currentTargetStream;

                CancelExport();

                if (ProcessingSession != null)
                {
                    processingSession = ProcessingSession;

                    processingSession.Close();
                    ProcessingSession = null;
                    _needsReportProcessing = true;
                    _viewerStateLogic.ProcessingSession = null;

                    processingSession.PageAvailable -= PageAvailable;
                    processingSession.ProcessingCompleted -= ProcessingCompleted;
                }

                DisposeReportLoader();

                _currentTargetStream = null;
                _currentRenderingFormat = null;
            }

            if (fireExportCanceledEvent)
            {
                State = ClientExporterState.Idle;

                NotifyExportCanceled(new ExportCanceledEventArgs { Stream = targetStream });
            }
        }

        private void DisposeReportLoader()
        {
            if (_reportLoader != null)
            {
                _reportLoader.Dispose();
                _reportLoader = null;
            }

            if (_localReportUriResolver != null)
            {
                _localReportUriResolver.Dispose();
                _localReportUriResolver = null;
            }
        }

        private void CancelExport()
        {
            if (_exporter != null)
            {
                _exporter.CancelExport(null);
                _exporter = null;
            }
        }

        /// <summary>
        /// Raises ExportCanceled only while a run is active; a run already Idle or Canceling gets
        /// no extra event. Repeated calls return at once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            bool fireCanceledEvent;            
            if (disposing)
            {
                UnsubscribeFromApplicationExit();
            }

            lock (_lock)
            {
                fireCanceledEvent = State != ClientExporterState.Idle && State != ClientExporterState.Canceling;
                State = ClientExporterState.Disposing;
                CancelInternal(fireCanceledEvent);
            }

            _disposed = true;
        }

        private readonly ClientExporterEventNotifier _clientExporterEventNotifier;
        private readonly ViewerStateLogic _viewerStateLogic;
        private readonly IViewboxFactory _viewboxFactory;
        /// <summary>
        /// Null unless the stream constructor was used; ExportAsync then loads from these bytes.
        /// </summary>
        private readonly byte[] _definitionBuffer;

        internal readonly bool ServerProcessing;

        private IEnumerable<ParameterValue> _parameters;
        private IEnumerable<DataSourceValue> _dataSources;

        private readonly ILogger _log;

        private Stream _currentTargetStream;
        private string _currentRenderingFormat;
        /// <summary>
        /// Highest page number reported so far, passed to the exporter as the page count.
        /// </summary>
        private int _totalPages;
        private IReportExporter _exporter;

        private LocalDefaultReportUriResolver _localReportUriResolver;
        private ReportLoader _reportLoader;

        private bool _needsReportProcessing;

        private bool _disposed;

        private ClientExporterState _state;

        private IProcessingSessionStateMachine _processingSessionStateMachine;

        /// <summary>
        /// Reached from ExportAsync in server mode with both arguments null, or from the download
        /// handler with the loaded report and its assembly. Parameter values are applied only when
        /// CreateProcessor reports that the report needs them. Handlers are attached before
        /// processing starts so no page or completion event is missed, and any failure is reported
        /// through the fatal path instead of thrown.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Export must inform all errors to the user via the ExportCanceled event on CheckIfErrorOccurred")]
        private void ProcessReport(Report report, Assembly reportAssembly)
        {
            State = ClientExporterState.Processing;

            try
            {
                var externalDataSources = CreateExternalDataSourceCollection(DataSources);

                bool parametersNeeded = ProcessingSession.CreateProcessor(
                    RenderingEngineFactory,
                    externalDataSources,
                    report,
                    reportAssembly);

                if (parametersNeeded)
                {
                    ProcessingSession.SelectedParameterValues = GetParametersValues(Parameters);    
                }
                
                ProcessingSession.PageAvailable += PageAvailable;
                ProcessingSession.ProcessingCompleted += ProcessingCompleted;
                ProcessingSession.ProcessReport(null);
            }
            catch (Exception ex)
            {
                CheckIfErrorOccurred(ex, true);
            }
        }

        /// <summary>
        /// Keeps the maximum, so pages reported out of order still give the right count: pages 1,
        /// 3, 2 leave 3.
        /// </summary>
        private void PageAvailable(object sender, ProcessingSessionPageAvailableEventArgs e)
        {
            _totalPages = Math.Max(_totalPages, e.PageNumber);
        }

        /// <summary>
        /// A processing error is fatal; success moves straight on to the export.
        /// </summary>
        private void ProcessingCompleted(object sender, ReportProcessorEventArgs e)
        {
            if (e.Error != null)
            {
                CheckIfErrorOccurred(e.Error, true);
                return;
            }

            DoExport();
        }

        /// <summary>
        /// Clears _needsReportProcessing before exporting, so the next run reuses this session. A
        /// failure cancels any partly created exporter and raises ExportCanceled with the error
        /// instead of throwing.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Export must inform all errors to the user via the ExportCanceled event")]
        private void DoExport()
        {
            try
            {
                var emptyEmbeddedFonts = Enumerable.Empty<EmbeddedFont>();

                // Reattached on every run because CancelInternal detaches the session from the
                // viewer logic.
                _viewerStateLogic.ProcessingSession = ProcessingSession;

                State = ClientExporterState.Exporting;
                _needsReportProcessing = false;

                _exporter = _viewerStateLogic.Export(
                    _currentTargetStream,
                    _currentRenderingFormat,
                    _viewboxFactory,
                    emptyEmbeddedFonts,
                    _totalPages);
            }
            catch (Exception ex)
            {
                if (_exporter != null)
                {
                    _exporter.CancelExport(null);
                }

                UnsubscribeFromApplicationExit();
                State = ClientExporterState.Idle;
                NotifyExportCanceled(new ExportCanceledEventArgs
                    {
                        Error = ex,
                        Stream = _currentTargetStream
                    });
            }
        }

        /// <summary>
        /// Detaches itself so this loader reports completion once; on success the report is
        /// processed with the assembly the loader resolves from its URI.
        /// </summary>
        private void ReportLoaderDownloadCompleted(object sender, ReportDownloadCompletedEventArgs e)
        {
            var localReportLoader = (ReportLoader)sender;
            localReportLoader.DownloadCompleted -= ReportLoaderDownloadCompleted;

            if (e.Error == null)
            {
                ProcessReport(e.Report, localReportLoader.LoadAssemblyFromUri());
            }
            else
            {
                CheckIfErrorOccurred(e.Error, true);
            }
        }

        /// <summary>
        /// Every read and write takes _lock, and each write is logged.
        /// </summary>
        private ClientExporterState State
        {
            get
            {
                lock (_lock)
                {
                    return _state;
                }
            }

            set
            {
                lock (_lock)
                {
                    _log.InfoFormatted(LogSR.ClientExporter_StateChange, _state, value);
                    _state = value;
                }
            }
        }

        private IProcessingSessionStateMachine ProcessingSession
        {
            get
            {
                lock (_lock)
                {
                    return _processingSessionStateMachine;
                }
            }

            set
            {
                lock (_lock)
                {
                    _processingSessionStateMachine = value;
                }
            }
        }
    }
}

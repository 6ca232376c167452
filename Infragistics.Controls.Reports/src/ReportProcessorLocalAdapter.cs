/*
 * Adapts a locally run report processor to the processor and exporter interfaces, forwarding
 * processing, paging, parameter, cancel and export calls to a wrapped ReportProcessor. The
 * constructor builds a local-mode service model with a fresh session id, takes the session and
 * processor from that model, and subscribes to the processor's events so they can be raised again
 * from this adapter. Most asynchronous calls give the processor a wrapper action rather than the
 * caller's callback. These wrappers turn failures into EngineException objects through
 * GetEngineException, using an operation-specific fatal error. Dispose releases the service model
 * and the session once; later calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Controls;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Excel;
using Infragistics.Reports.Instance;
using Report = Infragistics.Reports.Report;
using Infragistics.Reports.Pdf;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Report Processor Adapter for <see cref="ReportProcessorFactory.LocalReportProcessorSingleton"/> and <see cref="ReportProcessorFactory.LocalReportProcessorInstance"/>
    /// </summary>
    internal sealed class ReportProcessorLocalAdapter : IReportProcessor, Infragistics.Reports.Engine.IReportExporter, IDisposable
    {
        #region Members
        /// <summary>
        /// The wrapped processor that does all the actual work. It is created over the same service
        /// model as the session, and every public operation forwards to it.
        /// </summary>
        private readonly IReportProcessor _reportProcessor;
        /// <summary>
        /// Built from the local configuration in the constructor; it supplies the session and backs
        /// the processor, and Dispose disposes it.
        /// </summary>
        private readonly IServiceModelManager _serviceModel;
        /// <summary>
        /// Not readonly because Dispose sets it to null after disposing it.
        /// </summary>
        private IReportInstanceSession _session;
        #endregion // Members

        #region Events

        /// <summary>
        /// These four events are raised again, with a null sender, by the private handlers below.
        /// ProcessReportCompleted is also raised directly when ProcessReport's asynchronous work
        /// reports an error.
        /// </summary>
        public event EventHandler<ReportProcessorEventArgs> ProcessReportStarted;
        public event EventHandler<ReportProcessorEventArgs> ProcessReportCompleted;
        public event EventHandler<ReportProcessorEventArgs> CancelProcessingCompleted;
        public event EventHandler<ReportProcessorEventArgs> RepaginationCompleted;

        /// <summary>
        /// Unlike the other events, this one is raised again with this adapter as the sender.
        /// </summary>
        public event EventHandler<PageAvailableEventArgs> PageAvailable;
        #endregion // Events

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportProcessorLocalAdapter"/> class.
        /// </summary>
        /// <param name="reportSource">The report source</param>
        /// <param name="reportAssembly"></param>
        /// <param name="externalDataSources"></param>
        public ReportProcessorLocalAdapter(ReportSource reportSource, Assembly reportAssembly,
                                           IEnumerable<IExternalDataSource> externalDataSources)
        {
            // A source without a definition puts null into the configuration.
            Report report = reportSource.ContainsReportDefinition ? reportSource.ReportDefinition : null;
            // A new GUID per adapter gives two adapters built from the same source distinct
            // session ids; a null list of external data sources is replaced by an empty sequence.
            var configuration = new ServiceModelConfiguration
                {
                    EngineMode = EngineMode.Local,
                    SessionId = Guid.NewGuid().ToString(),
                    ReportDefinition = report,
                    ReportAssembly = reportAssembly,
                    ExternalDataSources = externalDataSources ?? Enumerable.Empty<IExternalDataSource>()
                };
            
            // Setup must come first because both the session lookup and the processor constructor
            // take the resulting model.
            _serviceModel = ServiceModelBuilder.Setup(configuration);
            _session = _serviceModel.GetService<IReportInstanceSession, IReportProcessor>();
            _reportProcessor = new ReportProcessor(_serviceModel);

            // From here on, events the processor raises during any later call reach this adapter's
            // subscribers through the handlers in the Methods region.
            _reportProcessor.PageAvailable += ReportProcessorPageAvailable;
            _reportProcessor.ProcessReportCompleted += ReportProcessorProcessReportCompleted;
            _reportProcessor.ProcessReportStarted += ReportProcessorProcessReportStarted;
            _reportProcessor.CancelProcessingCompleted += ReportProcessorCancelProcessingCompleted;
            _reportProcessor.RepaginationCompleted+=ReportProcessorRepaginationCompleted;
            
            _disposed = false;
        } 
        #endregion // Constructor

        #region Dispose
        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // Passing true also disposes the managed service model and session; the finalizer call
            // is then suppressed for this object.
            Dispose(true /*disposing*/);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guard that makes Dispose idempotent: once set, further calls return without touching the
        /// model or session.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; 
        /// <c>false</c> to release only unmanaged resources. 
        /// </param>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources here
                    _serviceModel.Dispose();

                    // The session is disposed only when its runtime type implements IDisposable,
                    // because the session interface itself does not require it.
                    var disposable = _session as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                } // end if

                // Cleared whether or not managed resources were disposed.
                _session = null;
                _disposed = true;
            } // end if
        } 
        #endregion // Dispose

        #region IReportProcessor Members
        /// <summary>
        /// Gets the report definition.
        /// </summary>
        /// <value>The report definition.</value>
        public Report ReportDefinition
        {
            get
            {
                // Read through to the wrapped processor on every access; this adapter keeps no
                // copy of the definition.
                return _reportProcessor.ReportDefinition;
            }
        }

        #region ProcessReport
        /// <summary>
        /// Passes a null callback. The wrapper action then drops the page count, and only error
        /// reporting through ProcessReportCompleted remains.
        /// </summary>
        public void ProcessReport(IDictionary<string, string> parameters, PageSettingsData pageSettingsData)
        {
            ProcessReport(parameters, pageSettingsData, null);
        }

        /// <summary>
        /// On success the page count reaches the caller only when a callback was given. On failure
        /// the caller's callback is never called. Instead, ProcessReportCompleted is raised with
        /// the converted exception. Errors that are not already engine exceptions are wrapped in a
        /// fatal ProcessingReportEngineError.
        /// </summary>
        public void ProcessReport(IDictionary<string, string> parameters, PageSettingsData pageSettingsData, IAsyncReportProcessorAction<int> callback)
        {
            var action = new AsyncReportProcessorAction<int>
                {
                    Result = (pagesCount) =>
                        {
                            if (callback != null)
                            {
                                callback.Result(pagesCount);
                            }
                        },
                    AsyncError = (ex) =>
                        {
                            var adaptedException = GetEngineException(ex,
                                                                      e =>
                                                                      new ProcessingReportEngineError(e,
                                                                                                      ErrorSeverity.
                                                                                                          Fatal));

                            if (ProcessReportCompleted != null)
                            {
                                ProcessReportCompleted(null,
                                                       new ReportProcessorEventArgs(adaptedException));
                            }
                        }
                };

            // Normalization needs the parameter declarations of the definition, so it runs only
            // when one is known. Without a definition the values go to the processor without this
            // step.
            if (ReportDefinition != null)
            {
                // Normalizes value date parameters that the _reportProcessor doesn't. 
                // We need this to import dates correctly.
                Infragistics.Reports.Parameter.NormalizeDateParameters(ReportDefinition.Parameters, parameters);
            }
            _reportProcessor.ProcessReport(parameters, pageSettingsData, action);
        }
        #endregion // ProcessReport

        /// <summary>
        /// Cancels processing the specified report.
        /// </summary>
        /// <param name="cleanReportResources">If true clean report resources</param>
        /// <param name="callback">The call back.</param>
        public void CancelProcessing(bool cleanReportResources, IAsyncReportProcessorAction<bool> callback)
        {
            // Detaches the page, completed and started handlers before cancelling. From here on
            // those three processor events no longer reach this adapter's subscribers. The cancel
            // and repagination handlers stay attached, so cancel completion is still reported.
            // Nothing in this class subscribes the three handlers again.
            _reportProcessor.PageAvailable -= ReportProcessorPageAvailable;
            _reportProcessor.ProcessReportCompleted -= ReportProcessorProcessReportCompleted;
            _reportProcessor.ProcessReportStarted -= ReportProcessorProcessReportStarted;

            // The caller's callback goes straight through, so errors here are not converted by
            // GetEngineException.
            _reportProcessor.CancelProcessing(cleanReportResources, callback);
        }

        /// <summary>
        /// Determines whether the actual processing as ended.
        /// </summary>
        /// <param name="callback">The callback to get the result.</param>
        public void HasEndedCancelProcessing(IAsyncReportProcessorAction<bool> callback)
        {
            // The callback is checked with DataContract.NotNull before forwarding; the answer
            // comes from the wrapped processor.
            Infragistics.Reports.DataContract.NotNull(callback, "callback");
            _reportProcessor.HasEndedCancelProcessing(callback);
        }

        /// <summary>
        /// Determines whether the actual processing as ended.
        /// </summary>
        /// <param name="callback">The callback to get the result.</param>
        public void HasEndedProcessing(IAsyncReportProcessorAction<bool> callback)
        {
            Infragistics.Reports.DataContract.NotNull(callback, "callback");
            _reportProcessor.HasEndedProcessing(callback);
        }

        /// <summary>
        /// Synchronous form with no callback, answered directly by the wrapped processor.
        /// </summary>
        public bool HasEndedProcessing()
        {
            return _reportProcessor.HasEndedProcessing();
        }

        public bool HasEndedRepaginating()
        {
            return _reportProcessor.HasEndedRepaginating();
        }

        /// <summary>
        /// Gets the report page at the specified page number.
        /// </summary>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="callback">The callback that will get the page.</param>
        public void GetPage(int pageNumber, IAsyncReportProcessorAction<Page> callback)
        {
            // A single page is expressed as a range whose start and end are equal. For example,
            // page 7 becomes "7-7". The invariant culture keeps the range text independent of the
            // current culture.
            string range = string.Format(CultureInfo.InvariantCulture, "{0}-{0}", pageNumber);
            // The range result is unpacked by calling callback.Result once per returned page. All
            // with a lambda that always returns true visits every page. Errors are passed on as
            // the caller's own handler, and the helper converts them first.
            GetPageRangeHelper(range, new AsyncReportProcessorAction<IEnumerable<Page>>
            {
                AsyncError = callback.AsyncError,
                Result = (pages) => pages.All(page =>
                {
                    callback.Result(page);
                    return true;
                })
            });
        }

        /// <summary>
        /// Gets the report pages that match the specified range.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="callback">The callback.</param>
        public void GetPageRange(string range, IAsyncReportProcessorAction<IEnumerable<Page>> callback)
        {
            // Validation and error conversion happen in the helper, which GetPage also uses.
            GetPageRangeHelper(range, callback);
        }

        /// <summary>
        /// Retrieves the fragments information.
        /// </summary>
        /// <param name="callback">The callback to get the results.</param>
        public void GetFragments(IAsyncReportProcessorAction<IEnumerable<Fragment>> callback)
        {
            // Forwarded with the caller's callback, so errors are not converted here.
            Infragistics.Reports.DataContract.NotNull(callback, "callback");
            _reportProcessor.GetFragments(callback);
        }

        public void PageCount(IAsyncReportProcessorAction<int> callback)
        {
            // Forwarded unchanged after the null check; errors are not converted here.
            Infragistics.Reports.DataContract.NotNull(callback, "callback");
            _reportProcessor.PageCount(callback);
        }

        /// <summary>
        /// Success passes the count straight to callback.Result. Failures are converted, with a
        /// fatal RepaginateEngineError for non-engine exceptions, and reported to
        /// callback.AsyncError. Both members are read from callback while the action is built.
        /// </summary>
        public void Repaginate(PageSettingsData pageSettingsData, IAsyncReportProcessorAction<int> callback)
        {
            var action = new AsyncReportProcessorAction<int>
            {
               Result = callback.Result,
               AsyncError = (ex) =>
               {
                   var adaptedException = GetEngineException(ex,
                     (e) =>
                     new RepaginateEngineError(e,
                                               ErrorSeverity.Fatal));
                   callback.AsyncError(adaptedException);
               }
            };
            _reportProcessor.Repaginate(pageSettingsData, action);
        }

        #region Export
        #region Properties for Infragistics.Reports.Engine.IReportExporter

        public Infragistics.Reports.Engine.IReportExporter Export(IBitmapRenderingService bitmapRenderingService, Stream targetStream, string renderingFormat, ExportCallback callback, IEnumerable<EmbeddedFont> embeddedFonts, int totalPages)
        {
            // The callback is checked before any exporter is created.
            DataContract.NotNull(callback, "callback");

            // Assemblies that contain the PDF and Excel document types, listed anew on each call.
            var list = new List<Assembly>
               {
                  typeof(PdfDocument).Assembly,
                  typeof(ExcelDocument).Assembly
               };

            // A new ReportExporter is created for every export and handed this adapter. The result
            // of its Export is returned to the caller.
            var exporter = new ReportExporter(this, list, null, null);
            return exporter.Export(bitmapRenderingService, targetStream, renderingFormat, callback, embeddedFonts, totalPages);
        }

        /// <summary>
        /// Cancel any pending export by this exporter.
        /// </summary>
        /// <param name="exporter">Exporter to be canceled</param>
        public void CancelExport(Infragistics.Reports.Engine.IReportExporter exporter)
        {
            // A null exporter is ignored. Otherwise the given exporter is asked to cancel, with a
            // null argument.
            if (exporter != null)
            {
                exporter.CancelExport(null);
            }
        }
        #endregion Properties for Infragistics.Reports.Engine.IReportExporter
        #endregion // Export

        #region Parameters

        /// <summary>
        /// Gets the parameters values for the given report source.
        /// </summary>
        /// <param name="selectedParametersValues">The selected parameters values.</param>
        /// <param name="callback">The method to invoke with the result</param>
        public void GetParametersValues(IDictionary<string, string> selectedParametersValues, IAsyncReportProcessorAction<IEnumerable<Infragistics.Reports.Engine.Parameter>> callback)
        {
            // Unlike Repaginate, the callback is checked before the wrapper captures it.
            DataContract.NotNull(callback, "callback");

            // Results pass through unchanged. Failures are converted, with
            // GetParametersEngineError as the fallback error, before reaching the caller.
            var action = new AsyncReportProcessorAction<IEnumerable<Infragistics.Reports.Engine.Parameter>>
            {
                Result = parameters => callback.Result(parameters),
                AsyncError = (ex) => 
                {
                    var adaptedException = GetEngineException(ex,
                                                              e =>
                                                              new GetParametersEngineError(e,
                                                                                           ErrorSeverity.Fatal));

                    callback.AsyncError(adaptedException);
                }
            };
            // The same date normalization as ProcessReport, applied to the selected values before
            // the processor reads them.
            if (ReportDefinition != null)
            {
                // Normalizes value date parameters that the _reportProcessor doesn't. 
                // We need this to import dates correctly.
                Infragistics.Reports.Parameter.NormalizeDateParameters(ReportDefinition.Parameters, selectedParametersValues);
            }
            _reportProcessor.GetParametersValues(selectedParametersValues, action);
        }
        #endregion // Parameters

        #region CloseProcessor

        /// <summary>
        /// Closes the processor.
        /// </summary>
        public void CloseProcessor()
        {
        }
        #endregion // CloseProcessor
        #endregion // IReportProcessor

        #region Methods
        /// <summary>
        /// Turns any exception into an EngineException. An existing EngineException is returned as
        /// is. An InternalEngineException becomes a new one with its message, inner exception and
        /// all its errors. Anything else gets a single error from the builder. For example, a plain
        /// exception during repagination becomes an EngineException that carries one fatal
        /// RepaginateEngineError and its message.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Needed to catch a COM exception on the Winforms designer")]
        private static EngineException GetEngineException(Exception ex, Func<Exception, EngineError> specificErrorBuilder)
        {
            var engineError = ex as EngineException;
            if (engineError != null)
            {
                return engineError;
            }

            var internalError = ex as InternalEngineException;
            // If copying the errors or calling the builder throws, the catch block builds the
            // error from that new exception instead of the original one. The catch block itself is
            // not guarded.
            try
            {
                if (internalError != null)
                {
                    engineError = new EngineException(internalError.Message,
                                                      internalError.InnerException);
                    engineError.AddErrorRange(internalError.Errors);
                }
                else
                {
                    var error = specificErrorBuilder(ex);
                    engineError = new EngineException(error.Message);
                    engineError.AddError(error);
                }
            }
            catch (Exception e)
            {
                var error = specificErrorBuilder(e);
                engineError = new EngineException(error.Message);
                engineError.AddError(error);
            }

            return engineError;
        }

        /// <summary>
        /// Only this handler passes the adapter as sender; the event arguments go on unchanged.
        /// </summary>
        private void ReportProcessorPageAvailable(object sender, PageAvailableEventArgs e)
        {
            if (PageAvailable != null)
            {
                PageAvailable(this, e);
            }
        }

        /// <summary>
        /// Raised with a null sender; the arguments from the wrapped processor go on unchanged.
        /// </summary>
        private void ReportProcessorProcessReportStarted(object sender, ReportProcessorEventArgs e)
        {
            if (ProcessReportStarted != null)
            {
                ProcessReportStarted(null, e);
            }
        }

        /// <summary>
        /// Also raised from ProcessReport's error path, so subscribers see both normal completions
        /// and converted failures here.
        /// </summary>
        private void ReportProcessorProcessReportCompleted(object sender, ReportProcessorEventArgs e)
        {
            if(ProcessReportCompleted != null)
                ProcessReportCompleted(null, e);
        }

        /// <summary>
        /// Only re-raises; Repaginate's callback result does not go through this path.
        /// </summary>
        private void ReportProcessorRepaginationCompleted(object sender, ReportProcessorEventArgs e)
        {
            if (RepaginationCompleted != null)
                RepaginationCompleted(null, e);
        }

        /// <summary>
        /// Stays subscribed after CancelProcessing, so cancel completion still reaches subscribers.
        /// </summary>
        private void ReportProcessorCancelProcessingCompleted(object sender, ReportProcessorEventArgs e)
        {
            if (CancelProcessingCompleted != null)
            {
                CancelProcessingCompleted(null, e);
            }
        }

        /// <summary>
        /// Shared by GetPage and GetPageRange. Range text is checked with
        /// Utilities.ValidatePageRange before the processor is contacted. An invalid range is
        /// reported through callback.AsyncError with an EngineException that holds only the message
        /// of an InvalidPageRangeEngineError, and the method returns.
        /// </summary>
        private void GetPageRangeHelper(string range, IAsyncReportProcessorAction<IEnumerable<Page>> callback)
        {
            DataContract.NotNull(range, "range");
            DataContract.NotNull(callback, "callback");

            if (!Utilities.ValidatePageRange(range))
            {
                var error = new InvalidPageRangeEngineError(ErrorSeverity.Fatal);
                callback.AsyncError(new EngineException(error.Message));
                return;
            }

            // One builder serves every error of this request; non-engine failures become a fatal
            // GetPageRangeEngineError.
            Func<Exception, EngineError> getPageRangeErrorBuilder =
                (ex) => new GetPageRangeEngineError(ex, ErrorSeverity.Fatal); 

            var action = new AsyncReportProcessorAction<IEnumerable<Page>>
            {
                Result = (pages) =>
                {
                    // A null page list is dropped: the caller gets neither a result nor an error.
                    // Through GetPage, that means no page callback at all.
                    if (pages != null)
                    {
                        callback.Result(pages);
                    }
                },
                AsyncError = (ex) => 
                {
                    var adaptedException = GetEngineException(ex, getPageRangeErrorBuilder);
                    callback.AsyncError(adaptedException);
                }
            };

            // The validated range text is passed unchanged, so "7-7" from GetPage reaches the
            // processor as written.
            _reportProcessor.GetPageRange(range, action);
        }
        #endregion // Methods
    }
}

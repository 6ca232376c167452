/*
 * Adapts a remote report-processing service to the local report processor and exporter contracts,
 * so a viewer can process, page through, repaginate, cancel and export a report held in a server
 * session. ProcessReport first opens a session. Its completion stores the session token, loads the
 * report definition, starts server processing and starts a one-second timer that polls the page
 * count to raise PageAvailable. Page, fragment, count and end-of-processing queries need that
 * token and return without any callback until it exists. Most service replies arrive as client
 * events wired in the constructor and go to one stored callback per operation kind, while
 * page-range requests carry their callback as the call's user state. Pages are fetched in prefetch
 * ranges and kept in a cache that is cleared whenever processing or repagination starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Windows.Threading;
using Infragistics.Controls.Reports.ReportProcessorService;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Controls;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Instance;
using Report = Infragistics.Reports.Report;
using Infragistics.Reports.Pdf;
using Infragistics.Reports.Server;
using Infragistics.Reports.Excel;
using System.Globalization;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Page bookkeeping is shared between callers and service completion handlers, so the fields
    /// below that track it are guarded by the locks declared with them.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", 
        Justification = "To be reviewed")]
    internal sealed class ReportProcessorServerAdapter : IReportProcessor, IReportExporter
    {
        #region Members
        /// <summary>
        /// Threshold for prefetch ranges: ComputePrefetchingRange keeps growing a range while its
        /// size is at most this value, so a range can end up two pages larger, for example nine
        /// pages for page 10 on an empty cache.
        /// </summary>
        private const int PrefetchingRangeSize = 7;

        /// <summary>
        /// Ranges whose pages are currently being fetched; GetPage skips the server call when the
        /// requested page lies inside one of them. Guarded by locking the list itself.
        /// </summary>
        private readonly IList<Range> _requestedRanges = new List<Range>();
        private readonly ReportSource _reportSource;
        private readonly double _systemDpi;

        /// <summary>
        /// Pages already received, keyed by page number; reset when processing or repagination
        /// starts and on cancel.
        /// </summary>
        private readonly Cache<int, Page> _cache;
        /// <summary>
        /// Loaded from the session's definition XML; page and fragment XML are read against it, so
        /// it has to be set before any page or fragment reply is handled.
        /// </summary>
        private Report _reportDefinition;
        /// <summary>
        /// Server session data, including the token passed by every call made after session
        /// creation; null until the session exists.
        /// </summary>
        private ReportData _reportData;

        /// <summary>
        /// One stored callback per operation kind; each completion handler reports to whatever
        /// callback is stored when the service event fires, so a newer call of the same kind takes
        /// over the reply.
        /// </summary>
        private IAsyncReportProcessorAction<IEnumerable<Fragment>> _getFragmentsCallback;
        private IAsyncReportProcessorAction<IEnumerable<Infragistics.Reports.Engine.Parameter>> _getParametersValuesCallback;
        private IAsyncReportProcessorAction<int> _processReportCallback;
        private IAsyncReportProcessorAction<int> _repaginateCallback;
        private IAsyncReportProcessorAction<int> _pageCountCallback;
        private IAsyncReportProcessorAction<bool> _hasEndedProcessingCallback;
        private IAsyncReportProcessorAction<bool> _cancelProcessingCallback;

        /// <summary>
        /// Page number of the most recent GetPage call and of the last page handed back, both
        /// guarded by _synclock; they differ while the latest request is still outstanding.
        /// </summary>
        private int _lastRequestedPage;
        private int _lastReturneddPage;
        /// <summary>
        /// Generation counter bumped by each Repaginate; a GetPage reply launched under an older
        /// value is dropped.
        /// </summary>
        private int _repaginationsLaunched;

        private bool _disposed;
        /// <summary>
        /// Set when processing or repagination completes, even with an error, and cleared when
        /// either starts; it stops timer-driven PageAvailable events and decides whether
        /// post-processing pages may be cached.
        /// </summary>
        private bool _processingCompleted;
        /// <summary>
        /// Records a cancel that arrived before the session existed; the session-creation handler
        /// reads it under _isCancelLock and cancels the new session.
        /// </summary>
        private bool _isCanceled;
        private readonly object _isCancelLock = new Object();
        private ReportProcessorServiceClient _service;

        private readonly object _synclock = new object();

        /// <summary>
        /// Kept from ProcessReport so the session-creation handler can pass the values and page
        /// settings on when it starts processing.
        /// </summary>
        private Dictionary<string, string> _selectedParameterValues;
        /// <summary>
        /// Polls the page count every second while processing or repagination runs.
        /// </summary>
        private DispatcherTimer _getPageCountDispatcherTimer;
        private PageSettingsData _pageSettingsData;

        #endregion

        #region Events

        /// <summary>
        /// ProcessReportStarted is raised with a null sender; the other events pass this adapter as
        /// sender.
        /// </summary>
        public event EventHandler<ReportProcessorEventArgs> ProcessReportStarted;
        public event EventHandler<ReportProcessorEventArgs> ProcessReportCompleted;
        public event EventHandler<ReportProcessorEventArgs> CancelProcessingCompleted;
        public event EventHandler<ReportProcessorEventArgs> RepaginationCompleted;
        /// <summary>
        /// Raised with the current count by the polling timer while processing runs and with the
        /// final count at completion; never raised for a count of zero.
        /// </summary>
        public event EventHandler<PageAvailableEventArgs> PageAvailable;
        #endregion

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Work in progress.")]
        public ReportProcessorServerAdapter(ReportSource reportSource, Uri reportServerUrl, double systemDpi)
        {
            _reportSource = reportSource;
            _systemDpi = systemDpi;

            _cache = new Cache<int, Page>(new TimeSpan(-1), 50);

            // The client must exist before events are wired; the cancel completion is wired here
            // too, and DetachServerEvents(false) leaves it attached so a cancel can still report
            // back.
            ConfigureReportsServer(reportServerUrl);
            AttachServerEvents(true);
        }

        /// <summary>
        /// Maps a service-call failure to the exception the caller sees: an unreachable endpoint
        /// becomes a ReportServerException with the invalid-endpoint message, a typed service fault
        /// becomes an EngineException carrying the server's engine error list and detail, and
        /// anything else, including exceptions not raised by communication, becomes a
        /// ReportServerException with the connection-error message.
        /// </summary>
        public static EngineException CreateReportServerCustomException(Exception ex)
        {
            EndpointNotFoundException innerExEndpoint = ex as EndpointNotFoundException;

            if (innerExEndpoint != null)
            {
                return new ReportServerException(SR.InvalidEndpointErrorMsg );
            }

            FaultException<ReportProcessorServiceErrorData> innerExReportProcessorService
                = ex as FaultException<ReportProcessorServiceErrorData>;

            if (innerExReportProcessorService != null)
            {
                // The fault's message becomes the top-level message, and the server's engine
                // errors are copied onto the exception alongside its detail.
                var exception = new EngineException(innerExReportProcessorService.Message);
                exception.AddErrorRange(innerExReportProcessorService.Detail.EngineErrorsList );
                exception.Detail = innerExReportProcessorService.Detail.Detail;
                return exception;
            }

            //UnableToConnectToServer
            return new ReportServerException(SR.ServerConnectionErrorMsg);
        }

        #region IReportProcessor implementation

        /// <summary>
        /// Standard dispose pattern; the real work is in Dispose(bool), and there is no finalizer
        /// work left to suppress beyond that.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <see cref="IReportProcessor.ReportDefinition"/>
        /// </summary>
        public Report ReportDefinition
        {
            get
            {
                return _reportDefinition;
            }
        }

        /// <summary>
        /// <see cref="IReportProcessor.ProcessReport"/>
        /// </summary>
        public void ProcessReport(IDictionary<string, string> selectedParameterValues, PageSettingsData pageSettingsData, IAsyncReportProcessorAction<int> callback)
        {
            // A callback is required because the result only arrives later, through
            // ServiceCreateSessionForReportCompleted and then ServiceProcessReportCompleted.
            DataContract.NotNull(callback, "callback");
            
            // Pages from an earlier run do not belong to the new session; this also forgets
            // in-flight ranges and the last returned page.
            RemoveAllPagesFromCache();

            // Cleared so HasEndedProcessing and the page-caching rule in GetPage treat the new run
            // as unfinished.
            _processingCompleted = false;
            _processReportCallback = callback;

            _pageSettingsData = pageSettingsData;
            
            // The server gets the client's DPI as invariant-culture text: 120.5 becomes "120.5" on
            // every locale, never "120,5".
            var context = new Dictionary<string, string>
                              {
                                  {"systemDpi", _systemDpi.ToString(CultureInfo.InvariantCulture)}
                              };
            // The as-cast yields null for any IDictionary that is not a Dictionary<string,
            // string>, and that null is what later reaches the server.
            _selectedParameterValues = selectedParameterValues as Dictionary<string, string>;

            //we must create new report processing session on report server 
            //which will return the results through ServiceCreateSessionForReportCompleted
            _service.CreateSessionForReportAsync(_reportSource, context);
        }

        public void ProcessReport(IDictionary<string, string> parameters, PageSettingsData pageSettingsData)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Clears the cache at once. If the session does not exist yet only the flag is set, and
        /// the session-creation handler issues the cancel when the token arrives. Otherwise polling
        /// stops and every completion event except cancel is detached before the server is asked,
        /// so late processing or page replies are ignored while the cancel result still reaches the
        /// callback.
        /// </summary>
        public void CancelProcessing(bool cleanReportResources, IAsyncReportProcessorAction<bool> callback)
        {
            DataContract.NotNull(callback, "callback");
            _cancelProcessingCallback = callback;

            _cache.Reset();

            lock (_isCancelLock)
            {
                // The check and the flag share _isCancelLock with the handler that stores
                // _reportData, so a cancel cannot fall between the token arriving and the flag
                // being read.
                if (_reportData == null)
                {
                    _isCanceled = true;
                    return;
                }
            }

            StopGetPageCountTimer();
            DetachServerEvents(false);
            // The caller's cleanReportResources choice is used only on this path; a cancel
            // deferred until session creation always asks for cleanup.
            _service.CancelAsync(_reportData.Token, cleanReportResources);
        }

        /// <summary>
        /// <see cref="IReportProcessor.HasEndedProcessing"/>
        /// </summary>
        public void HasEndedProcessing(IAsyncReportProcessorAction<bool> callback)
        {
            // Answers locally once processing is known to be complete; otherwise asks the server,
            // whose answer goes to the stored callback.
            DataContract.NotNull(callback, "callback");
            if (_reportData == null)
            {
                return;
            }
            _hasEndedProcessingCallback = callback;
            if (_processingCompleted)
            {
                _hasEndedProcessingCallback.Result(_processingCompleted);
            }
            else
            {
                _service.HasEndedProcessingAsync(_reportData.Token);
            }
        }

        /// <summary>
        /// <see cref="IReportProcessor.HasEndedProcessing"/>
        /// </summary>
        public bool HasEndedProcessing()
        {
            return _processingCompleted;
        }

        /// <summary>
        /// <see cref="IReportProcessor.HasEndedRepaginating"/>
        /// </summary>
        public bool HasEndedRepaginating()
        {
            return _processingCompleted;
        }

        /// <summary>
        /// <see cref="IReportProcessor.HasEndedCancelProcessing"/>
        /// </summary>
        public void HasEndedCancelProcessing(IAsyncReportProcessorAction<bool> callback)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// <see cref="IReportProcessor.GetPage"/>
        /// </summary>
        public void GetPage(int pageNumber, IAsyncReportProcessorAction<Page> callback)
        {
            // Serves a page from the cache when possible; otherwise asks the server for a prefetch
            // range around it, unless an in-flight range already covers it. Only the most recent
            // request is answered: when a range arrives its pages are cached and the page matching
            // _lastRequestedPage goes to this call's callback, even if that is not the page this
            // call asked for. A request overtaken by a newer one, or launched before a
            // repagination, gets no callback.
            DataContract.NotNull(callback, "callback");
            if (_reportData == null)
            {
                return;
            }

            Page page = null;
            lock (_synclock)
            {
                // The cache is consulted only when the requested page differs from the last one
                // handed back; asking again for that same page goes on to the range logic below.
                _lastRequestedPage = pageNumber;
                if (_lastRequestedPage != _lastReturneddPage && _cache.TryGet(pageNumber, out page))
                {
                    _lastReturneddPage = _lastRequestedPage;
                }
            }

            if (page != null)
            {
                callback.Result(page);
                return;
            }

            // Captured so the reply can tell whether a repagination started in the meantime.
            int repaginationsCount = _repaginationsLaunched;
            var range = ComputePrefetchingRange(pageNumber);

            lock (_requestedRanges)
            {
                // Example: with 6-14 in flight, a request for page 11 returns here, and page 11 is
                // delivered when 6-14 arrives because it is then the last requested page.
                if (_requestedRanges.Any(r => r.From <= pageNumber && pageNumber <= r.To))
                {
                    // a range containing the requested page is already being asked
                    return;
                }
                _requestedRanges.Add(range);
            }

            var getPageRangeCallback = new AsyncReportProcessorAction<IEnumerable<Page>>
            {
                Result = pages =>
                {
                    lock (_requestedRanges)
                    {
                        _requestedRanges.Remove(range);
                    }
                    // A reply launched before a newer repagination is discarded without caching
                    // anything or calling back.
                    if (_repaginationsLaunched != repaginationsCount)
                    {
                        return;
                    }

                    Page lastRequestedPage = null;
                    lock (_synclock)
                    {
                        foreach (Page p in pages)
                        {
                            // Once processing is complete, pages still flagged for post-processing
                            // are not cached, so a later request fetches them again; while
                            // processing runs they are cached and RemoveInvalidPagesFromCache
                            // drops them at completion.
                            if (!_processingCompleted || !p.RequiresPostProcessing)
                            {
                                _cache.Set(p.PageNumber, p);
                            }
                            // Moving _lastReturneddPage to the delivered page ensures the newest
                            // request is answered only once.
                            if (p.PageNumber == _lastRequestedPage && _lastRequestedPage != _lastReturneddPage)
                            {
                                _lastReturneddPage = _lastRequestedPage;
                                lastRequestedPage = p;
                            }
                        }
                    }

                    if (lastRequestedPage != null)
                    {
                        callback.Result(lastRequestedPage);
                    }
                },
                AsyncError = ex =>
                {
                    // Freeing the range lets a later request for these pages try the server again.
                    lock (_requestedRanges)
                    {
                        _requestedRanges.Remove(range);
                    }
                    callback.AsyncError(ex);
                }
            };
            // The range travels as text such as "6-14"; the handler above is passed as the user
            // state that ServiceGetPageRangeCompleted casts back.
            _service.GetPageRangeAsync(_reportData.Token, range.ToString(), getPageRangeCallback);
        }

        /// <summary>
        /// <see cref="IReportProcessor.GetPageRange"/>
        /// </summary>
        public void GetPageRange(string range, IAsyncReportProcessorAction<IEnumerable<Page>> callback)
        {
            // Direct range query with no caching or prefetching; a malformed range string is
            // rejected locally with an EngineException and never reaches the server.
            DataContract.NotNull(callback, "callback");
            if (_reportData == null)
            {
                return;
            }

            if (!Utilities.ValidatePageRange(range))
            {
                callback.AsyncError(new EngineException(SR.InvalidPageRangeErrorMsg));
                return;
            }

            _service.GetPageRangeAsync(_reportData.Token, range, callback);
        }

        public void GetFragments(IAsyncReportProcessorAction<IEnumerable<Fragment>> callback)
        {
            DataContract.NotNull(callback, "callback");
            if (_reportData == null)
            {
                return;
            }

            // A second GetFragments before the first completes replaces this callback, so both
            // server replies go to the newer one.
            _getFragmentsCallback = callback;
            _service.GetFragmentsAsync(_reportData.Token);
        }

        /// <summary>
        /// <see cref="IReportProcessor.PageCount"/>
        /// </summary>
        public void PageCount(IAsyncReportProcessorAction<int> callback)
        {
            DataContract.NotNull(callback, "callback");
            if (_reportData == null)
            {
                return;
            }

            // GetPageDispatcherTimerTick also goes through here, so each timer tick replaces the
            // stored callback.
            _pageCountCallback = callback;
            _service.PageCountAsync(_reportData.Token);
        }

        /// <summary>
        /// <see cref="IReportProcessor.Repaginate"/>
        /// </summary>
        public void Repaginate(PageSettingsData pageSettingsData, IAsyncReportProcessorAction<int> callback)
        {
            // Restarts page production with new settings on the existing session: clears the cache
            // and in-flight ranges, bumps the generation counter so outstanding GetPage replies
            // are dropped, and restarts the page-count poll before asking the server.
            DataContract.NotNull(callback, "callback");

            RemoveAllPagesFromCache();

            _processingCompleted = false;
            // Interlocked keeps the increment atomic; GetPage's reply handler compares its
            // captured value against this counter.
            Interlocked.Increment(ref _repaginationsLaunched);
            _repaginateCallback = callback;

            // Stopping first unhooks any timer still running, so only one poller ticks.
            StopGetPageCountTimer();
            _getPageCountDispatcherTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 1) };
            _getPageCountDispatcherTimer.Tick += GetPageDispatcherTimerTick;
            _getPageCountDispatcherTimer.Start();

            _service.RepaginateAsync(_reportData.Token, pageSettingsData);
        }
        /// <summary>
        /// <see cref="IReportProcessor.Export"/>
        /// </summary>
        public IReportExporter Export(IBitmapRenderingService bitmapRenderingService
            , Stream targetStream, string renderingFormat, ExportCallback callback
            , IEnumerable<EmbeddedFont> embeddedFonts, int totalPages)
        {
            // The PDF and Excel assemblies are handed to the exporter as plugins, and this adapter
            // is passed as the processor it works against.
            List<Assembly> plugins = new List<Assembly>
            {
                typeof (PdfDocument).Assembly,
                typeof (ExcelDocument).Assembly
            };
            ReportExporter exporter = new ReportExporter(this, plugins, null, null);
            return exporter.Export(bitmapRenderingService, targetStream, renderingFormat, callback, embeddedFonts,
                                   totalPages);
        }

        /// <summary>
        /// <see cref="IReportProcessor.Export"/>
        /// </summary>
        public void Export(IBitmapRenderingService bitmapRenderingService, Stream targetStream, string renderingFormat,
                           IEnumerable<EmbeddedFont> embeddedFonts, int totalPages)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// <see cref="IReportProcessor.CancelExport"/>
        /// </summary>
        public void CancelExport(IReportExporter exporter)
        {
            // A null exporter is ignored.
            if (exporter != null)
            {
                exporter.CancelExport(null);
            }
        }

        /// <summary>
        /// <see cref="IReportProcessor.GetParametersValues"/>
        /// </summary>
        public void GetParametersValues(IDictionary<string, string> selectedParametersValues, IAsyncReportProcessorAction<IEnumerable<Infragistics.Reports.Engine.Parameter>> callback)
        {
            // Needs no session, because the server is asked with the report source itself; date
            // parameters are normalized against the definition only once an earlier session has
            // loaded one.
            _getParametersValuesCallback = callback;

            if (_reportDefinition != null)
            {
                Infragistics.Reports.Parameter.NormalizeDateParameters(_reportDefinition.Parameters, selectedParametersValues);
            }

            // As in ProcessReport, any implementation other than Dictionary<string, string>
            // reaches the server as null.
            var selectedParamValues = selectedParametersValues as Dictionary<string, string>;

            _service.GetParametersValuesAsync(_reportSource, selectedParamValues);
        }

        /// <summary>
        /// <see cref="IReportProcessor.CloseProcessor"/>
        /// </summary>
        public void CloseProcessor()
        {
        }

        #endregion

        /// <summary>
        /// Inflates raw deflate data into a new byte array; the server sends each fragment in this
        /// form.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times",
            Justification = "Stream.Dipose can be called multiple times without raising ObjectDisposedException")]
        private static byte[] Decompress(byte[] compressedData)
        {
            using (var source = new MemoryStream(compressedData))
            {
                using (var gzip = new DeflateStream(source, CompressionMode.Decompress))
                {
                    using (var destination = new MemoryStream())
                    {
                        gzip.CopyTo(destination);
                        return destination.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Grows a range around the requested page one step on each side per pass. A side stops at
        /// page 1 or at the first cached page, and both stop once the size exceeds
        /// PrefetchingRangeSize. Page 10 on an empty cache goes 10-10, 9-11, 8-12, 7-13, then 6-14
        /// (size 9). Page 2 gives 1-3, then the low side stops at 0 and the high side runs on to
        /// 1-8. With page 8 cached, page 10 gives 9-16.
        /// </summary>
        private Range ComputePrefetchingRange(int pageNumber)
        {
            var result = new Range { From = pageNumber, To = pageNumber };
            bool recomputeBelow = true;
            bool recomputeAbove = true;
            while ((recomputeBelow || recomputeAbove) && result.Size <= PrefetchingRangeSize)
            {
                // let's see if the lower bound can be extended below
                int below = result.From - 1;
                TryToExtendRange(below, newValue => result.From = newValue, ref recomputeBelow);

                // let's see if the upper bound can be extended above
                int above = result.To + 1;
                TryToExtendRange(above, newValue => result.To = newValue, ref recomputeAbove);
            }
            return result;
        }

        /// <summary>
        /// Applies position through action only while recompute is still true, position is at least
        /// 1 and the page is not cached; otherwise it clears recompute, so one refusal ends growth
        /// on that side for the rest of the computation.
        /// </summary>
        private void TryToExtendRange(int position, Action<int> action, ref bool recompute)
        {
            Page page;
            if (recompute && position >= 1 && !_cache.TryGet(position, out page))
            {
                action(position);
            }
            else
            {
                recompute = false;
            }
        }

        #region Events handlers

        /// <summary>
        /// Each tick asks the server for the current count; a positive count raises PageAvailable
        /// only while processing is still running, and an error from the count query is reported
        /// through CancelProcessingCompleted.
        /// </summary>
        private void GetPageDispatcherTimerTick(object sender, EventArgs e)
        {
            var callback = new AsyncReportProcessorAction<int>
                               {
                                   Result = pageCount =>
                                                {
                                                    if (pageCount > 0 && PageAvailable != null && !_processingCompleted)
                                                    {
                                                         PageAvailable(this, new PageAvailableEventArgs(pageCount,null));
                                                    }
                                                },
                                   AsyncError = ex =>
                                                    {
                                                        if (ex != null && CancelProcessingCompleted != null)
                                                        {
                                                            CancelProcessingCompleted(this, new ReportProcessorEventArgs(ex));
                                                        }
                                                    }
                               };
            PageCount(callback);

        }

        /// <summary>
        /// Does nothing when no timer exists. If an UnauthorizedAccessException is thrown it is
        /// ignored, and the field then keeps its timer.
        /// </summary>
        private void StopGetPageCountTimer()
        {
            if (_getPageCountDispatcherTimer != null)
            {
                try
                {
                    _getPageCountDispatcherTimer.Tick -= GetPageDispatcherTimerTick;
                    _getPageCountDispatcherTimer.Stop();
                    _getPageCountDispatcherTimer = null;
                }
                catch (UnauthorizedAccessException )
                {
                } 
            }
        }

        /// <summary>
        /// Forwards the server's count, or the mapped error, to whichever callback PageCount stored
        /// last.
        /// </summary>
        private void ServicePageCountCompleted(object sender, PageCountCompletedEventArgs e)
        {
            if (_pageCountCallback == null)
            {
                return;
            }

            if (e.Error != null)
            {
                var innerEx = CreateReportServerCustomException(e.Error);
                _pageCountCallback.AsyncError(innerEx);
            }
            else
            {
                _pageCountCallback.Result(e.Result);
            }
        }

        private void ServiceGetPageRangeCompleted(object sender, GetPageRangeCompletedEventArgs e)
        {
            // The user state is the callback given to GetPageRangeAsync: either GetPage's range
            // handler or a GetPageRange caller's callback.
            var callback = (IAsyncReportProcessorAction<IEnumerable<Page>>)e.UserState;
            if (e.Error != null)
            {
                var innerEx = CreateReportServerCustomException(e.Error);
                callback.AsyncError(innerEx);
            }
            else
            {
                ServiceGetPageRangeCompletedHelper(e.Result, callback);
            }
        }

        /// <summary>
        /// Turns the server's page XML into Page objects read against the loaded report definition,
        /// merges the serialized data sources into each page, and delivers the whole list in one
        /// callback. Any failure while reading or merging is reported as an EngineException
        /// wrapping the cause, and no partial list is delivered.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Need to catch generic exception here.")]
        private void ServiceGetPageRangeCompletedHelper(ReportPageRange result, IAsyncReportProcessorAction<IEnumerable<Page>> callback)
        {
            if (callback == null)
            {
                return;
            }

            try
            {
                var reportDataDocument = new Infragistics.Models.Data.DataDocument(_reportDefinition);
                var settings = new Infragistics.Models.Data.Serialization.DataXmlReaderSettings
                {
                    ExternalDocuments = new[] { reportDataDocument },
                    ReferenceCollector = null
                };
                
                var pagesList = new List<Page>();

                foreach (var pagexml in result.Pages)
                {
                    var page = Infragistics.Models.Data.Serialization.DataXmlReader.LoadFromString<Page>(pagexml, settings);

                    // The map is rebuilt for every page from the same reply-wide list; when two
                    // entries share an id the first wins, because the deferred filter checks the
                    // map as it fills.
                    var serializedReportDataSources = new Dictionary<Guid, byte[]>();

                    foreach (var serializedReportDataSource in result.SerializedReportDataSources
                                    .Where(serializedReportDataSource => !serializedReportDataSources.ContainsKey(serializedReportDataSource.ReportDataSourceId)))
                    {
                        // Data source text is stored as UTF-8 bytes, the form the merge visitor's
                        // constructor takes.
                        serializedReportDataSources.Add(serializedReportDataSource.ReportDataSourceId, Encoding.UTF8.GetBytes(serializedReportDataSource.ReportDataSource));
                    }

                    var mergedvisitor = new DataSourceMergeVisitor(page, serializedReportDataSources);
                    // The merge runs before the page is added, so delivered pages already hold
                    // their data.
                    mergedvisitor.VisitEnter();

                    pagesList.Add(page);
                }

                callback.Result(pagesList.AsEnumerable());
            }
            catch (Exception ex)
            {
                var innerEx = new EngineException(SR.GetPageRangeErrorMsg, ex);
                callback.AsyncError(innerEx);
            }
        }

        /// <summary>
        /// Follows the same pattern as the page-range helper but for fragments, which arrive
        /// compressed: each one is inflated, decoded as UTF-8, read as a Fragment against the
        /// report definition and merged with FragmentDataSourceMergeVisitor before the list goes to
        /// the stored callback.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", 
            Justification = "Need to catch generic exception here.")]
        private void ServiceGetFragmentsCompleted(object sender, GetFragmentsCompletedEventArgs e)
        {
            if (_getFragmentsCallback == null)
            {
                return;
            }

            try
            {
                if (e.Error != null)
                {
                    var innerEx = CreateReportServerCustomException(e.Error);
                    _getFragmentsCallback.AsyncError(innerEx);
                    return;
                }

                var reportDataDocument = new Infragistics.Models.Data.DataDocument(_reportDefinition);
                var settings = new Infragistics.Models.Data.Serialization.DataXmlReaderSettings
                {
                    ExternalDocuments = new[] { reportDataDocument },
                    ReferenceCollector = null
                };

                var reportFragments = e.Result;
                var encoding = new UTF8Encoding();

                var fragmentsList = new List<Fragment>();
                foreach (var fragmentZip in reportFragments.Fragments)
                {
                    var fragmentUnzip = Decompress(fragmentZip);

                    var fragment = Infragistics.Models.Data.Serialization.DataXmlReader.LoadFromString<Fragment>(encoding.GetString(fragmentUnzip, 0, fragmentUnzip.Length), settings);

                    var serializedReportDataSources = new Dictionary<Guid, byte[]>();
                    foreach (var serializedReportDataSource in reportFragments.SerializedReportDataSources
                                    .Where(serializedReportDataSource => !serializedReportDataSources.ContainsKey(serializedReportDataSource.ReportDataSourceId)))
                    {
                        serializedReportDataSources.Add(serializedReportDataSource.ReportDataSourceId, Encoding.UTF8.GetBytes(serializedReportDataSource.ReportDataSource));
                    }
                    var mergedvisitor = new FragmentDataSourceMergeVisitor(fragment, serializedReportDataSources);
                    mergedvisitor.VisitEnter();

                    fragmentsList.Add(fragment);
                }

                _getFragmentsCallback.Result(fragmentsList);
            }
            catch (Exception ex)
            {
                var innerEx = new EngineException(SR.GetFragmentsErrorMsg , ex);
                _getFragmentsCallback.AsyncError(innerEx);
            }
        }

        /// <summary>
        /// Forwards the server's answer to the callback stored by the asynchronous
        /// HasEndedProcessing.
        /// </summary>
        private void ServiceHasEndedProcessingCompleted(object sender, HasEndedProcessingCompletedEventArgs e)
        {
            if (_hasEndedProcessingCallback == null)
            {
                return;
            }

            if (e.Error != null)
            {
                var innerEx = CreateReportServerCustomException(e.Error);
                _hasEndedProcessingCallback.AsyncError(innerEx);
            }
            else
            {
                _hasEndedProcessingCallback.Result(e.Result);
            }
        }

        /// <summary>
        /// Resetting _lastReturneddPage to 0 lets the next GetPage treat any page as new; clearing
        /// the in-flight ranges lets new requests reach the server instead of waiting on replies
        /// sent before the reset.
        /// </summary>
        private void RemoveAllPagesFromCache()
        {
            _cache.Reset();
            lock (_requestedRanges)
            {
                _requestedRanges.Clear();
            }
            lock (_synclock)
            {
                _lastReturneddPage = 0;
            }
        }

        /// <summary>
        /// Called when processing or repagination finishes: pages flagged as needing
        /// post-processing are dropped, and the last-returned marker is reset when it pointed at
        /// one of them, so the next request for that page is treated as new.
        /// </summary>
        private void RemoveInvalidPagesFromCache()
        {
            //remove pages marked as requiring post-processing
            IEnumerable<Page> updatedPages = _cache.Where(page => page.RequiresPostProcessing);

            foreach (Page updatedPage in updatedPages)
            {
                _cache.Remove(updatedPage.PageNumber);
                if (updatedPage.PageNumber == _lastReturneddPage)
                {
                    lock (_synclock)
                    {
                        _lastReturneddPage = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Flagged pages are purged, polling stops and the completed flag is set before the
        /// callback check, so these steps happen even on error or with no callback. On success
        /// listeners get PageAvailable with the final count, then ProcessReportCompleted, and then
        /// the callback receives the count.
        /// </summary>
        private void ServiceProcessReportCompleted(object sender, ProcessReportCompletedEventArgs e)
        {
            RemoveInvalidPagesFromCache();

            StopGetPageCountTimer();
            _processingCompleted = true;

            if (_processReportCallback == null)
            {
                return;
            }

            if (e.Error != null)
            {
                var innerEx = CreateReportServerCustomException(e.Error);
                _processReportCallback.AsyncError(innerEx);
            }
            else
            {       
                int pageCount = e.Result;

                if (pageCount > 0 && PageAvailable != null)
                {
                    PageAvailable(this, new PageAvailableEventArgs(pageCount,null));
                }

                if (ProcessReportCompleted != null)
                {
                    ProcessReportCompleted(this, new ReportProcessorEventArgs());
                }

                _processReportCallback.Result(e.Result);
            }
        }

        /// <summary>
        /// Detaching the cancel handler completes the unhooking that CancelProcessing started, so
        /// after this completion the adapter handles no service events.
        /// </summary>
        private void ServiceCancelCompleted(object sender, AsyncCompletedEventArgs e)
        {
            DetachServerEvents(true);

            if (_cancelProcessingCallback == null)
            {
                return;
            }

            if (e.Error != null)
            {
                var innerEx = CreateReportServerCustomException(e.Error);
                _cancelProcessingCallback.AsyncError(innerEx);
            }
            else
            {
                _cancelProcessingCallback.Result(true);
            }

        }

        /// <summary>
        /// Raised with a null sender and the given error, which is null on the only call path
        /// shown.
        /// </summary>
        private void RaiseProcessReportStartedEvent(Exception error)
        {
            if (ProcessReportStarted != null)
            {
                ProcessReportStarted(null, new ReportProcessorEventArgs(error));
            }
        }

        /// <summary>
        /// Forwards the parameter list, or the mapped error, to the stored callback.
        /// </summary>
        private void GetParametersValuesCompleted(object sender, GetParametersValuesCompletedEventArgs e)
        {
            if (_getParametersValuesCallback == null)
            {
                return;
            }

            if (e.Error != null)
            {
                var innerEx = CreateReportServerCustomException(e.Error);
                _getParametersValuesCallback.AsyncError(innerEx);
            }
            else
            {
                _getParametersValuesCallback.Result(e.Result);
            }
        }

        /// <summary>
        /// Stores the session data under _isCancelLock; if a cancel was requested earlier, the new
        /// session is cancelled with cleanup and nothing else happens. Otherwise this loads the
        /// report definition, normalizes date parameters, starts server processing, raises
        /// ProcessReportStarted and starts the one-second page-count poll. Any exception, including
        /// a definition that fails to load, goes through the mapping helper, which turns
        /// unrecognized exceptions into the connection-error message.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", 
            Justification = "Need to catch generic exception here.")]
        private void ServiceCreateSessionForReportCompleted(object sender, CreateSessionForReportCompletedEventArgs e)
        {
            if (_processReportCallback == null)
            {
                return;
            }

            try
            {
                if (e.Error != null)
                {
                    var innerEx = CreateReportServerCustomException(e.Error);
                    _processReportCallback.AsyncError(innerEx);
                }
                else
                {
                    lock (_isCancelLock)
                    {
                        _reportData = e.Result;
                        if (_isCanceled)
                        {
                            _service.CancelAsync(_reportData.Token, true);
                            return;
                        }
                    }

                    // The definition has to be loaded before page or fragment replies arrive,
                    // since their XML is read against it.
                    _reportDefinition = Infragistics.Models.Data.Serialization.DataXmlReader.LoadFromString<Report>(_reportData.ReportDefinition, null);
                    Infragistics.Reports.Parameter.NormalizeDateParameters(_reportDefinition.Parameters, _selectedParameterValues);
                    _service.ProcessReportAsync(_reportData.Token, _selectedParameterValues, _pageSettingsData);

                    RaiseProcessReportStartedEvent(e.Error);

                    _getPageCountDispatcherTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 1) };
                    _getPageCountDispatcherTimer.Tick += GetPageDispatcherTimerTick;
                    _getPageCountDispatcherTimer.Start();
                }
            }
            catch (Exception ex)
            {
                var innerEx = CreateReportServerCustomException(ex);
                _processReportCallback.AsyncError(innerEx);
            }
        }

        /// <summary>
        /// Mirrors ServiceProcessReportCompleted for repagination, raising RepaginationCompleted
        /// where that handler raises ProcessReportCompleted.
        /// </summary>
        private void ServiceRepaginateCompleted(object sender, RepaginateCompletedEventArgs e)
        {
            RemoveInvalidPagesFromCache();
            StopGetPageCountTimer();
            _processingCompleted = true;

            if (_repaginateCallback == null)
            {
                return;
            }

            if (e.Error != null)
            {
                var innerEx = CreateReportServerCustomException(e.Error);
                _repaginateCallback.AsyncError(innerEx);
            }
            else
            {
                int pageCount = e.Result;

                if (pageCount > 0 && PageAvailable != null)
                {
                    PageAvailable(this, new PageAvailableEventArgs(pageCount, null));
                }

                if (RepaginationCompleted != null)
                {
                    RepaginationCompleted(this, new ReportProcessorEventArgs());
                }

                _repaginateCallback.Result(e.Result);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Wires every completion event; the cancel event is optional so the rest can be unhooked
        /// while the cancel result is still heard.
        /// </summary>
        private void AttachServerEvents(bool attachCancel)
        {
            _service.CreateSessionForReportCompleted += ServiceCreateSessionForReportCompleted;
            _service.GetParametersValuesCompleted += GetParametersValuesCompleted;
            _service.ProcessReportCompleted += ServiceProcessReportCompleted;
            _service.HasEndedProcessingCompleted += ServiceHasEndedProcessingCompleted;
            _service.PageCountCompleted += ServicePageCountCompleted;
            _service.GetPageRangeCompleted += ServiceGetPageRangeCompleted;
            _service.GetFragmentsCompleted += ServiceGetFragmentsCompleted;
            _service.RepaginateCompleted += ServiceRepaginateCompleted;

            if (attachCancel)
            {
                _service.CancelCompleted += ServiceCancelCompleted;
            }
        }

        /// <summary>
        /// Removing a handler that is not attached has no effect on a .NET event, so this can
        /// follow an earlier partial detach.
        /// </summary>
        private void DetachServerEvents(bool detachCancel)
        {
            _service.CreateSessionForReportCompleted -= ServiceCreateSessionForReportCompleted;
            _service.GetParametersValuesCompleted -= GetParametersValuesCompleted;
            _service.ProcessReportCompleted -= ServiceProcessReportCompleted;
            _service.HasEndedProcessingCompleted -= ServiceHasEndedProcessingCompleted;
            _service.PageCountCompleted -= ServicePageCountCompleted;
            _service.GetPageRangeCompleted -= ServiceGetPageRangeCompleted;
            _service.GetFragmentsCompleted -= ServiceGetFragmentsCompleted;
            _service.RepaginateCompleted -= ServiceRepaginateCompleted;

            if (detachCancel)
            {
                _service.CancelCompleted -= ServiceCancelCompleted;
            }
        }

        /// <summary>
        /// Runs once; later calls return at once. Polling stops, the cache is disposed and all
        /// service events are unhooked before the client is closed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            if (disposing)
            {
                StopGetPageCountTimer();
                _cache.Dispose();
                if (_service != null)
                {
                    DetachServerEvents(true);
                    _service.Close();
                }
            }
            _disposed = true;
        }

        #endregion

        /// <summary>
        /// Uses binary-encoded messages over HTTP, with reader quotas and buffer sizes raised to
        /// int.MaxValue so large page and fragment payloads are accepted; cookies are off, and each
        /// operation may run up to one hour before the client times out.
        /// </summary>
        private void ConfigureReportsServer(Uri serviceUri)
        {
            //Set up the RP Web Service
            var binElement = new BinaryMessageEncodingBindingElement();
            binElement.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binElement.ReaderQuotas.MaxArrayLength = int.MaxValue;
            var httpElement = new HttpTransportBindingElement
            {
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                AllowCookies = false
            };
            var endpoint = new EndpointAddress(serviceUri);
            var binding = new CustomBinding(binElement, httpElement);
            _service = new ReportProcessorServiceClient(binding, endpoint);
            _service.Endpoint.Behaviors.Add(new ReportProcessorServiceBehavior());
            _service.InnerChannel.OperationTimeout = new TimeSpan(1, 0, 0);

        }

        #region Auxiliary Structures
        /// <summary>
        /// Inclusive page range: Size counts both ends, so 6-14 has size 9, and ToString gives the
        /// "6-14" form sent to the server.
        /// </summary>
        private struct Range
        {
            public int From;
            public int To;
            public int Size { get { return To - From + 1; } }

            public override string ToString()
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}-{1}", From, To);
            }
        }
        #endregion
    }
}

// Stand-in for the service side of the report server (the implementation of IReportProcessorService
// that the viewer's ReportProcessorServerAdapter calls): one report processor of the engine per
// session token, definitions loaded from a folder, pages and fragments sent as the model framework's
// XML whose references name the objects of the definition sent with the session, by id.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Infragistics.Controls.Reports.ReportProcessorService;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Data.Visitors;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Server
{
    using Parameter = Infragistics.Reports.Engine.Parameter;
    using Report = Infragistics.Reports.Report;

    /// <summary>
    /// The report service: every call but GetParametersValues works on the session that
    /// CreateSessionForReport opened; failures come back as faults carrying the engine's errors.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    internal sealed class ReportProcessorService : IReportProcessorService
    {
        private readonly ConcurrentDictionary<string, Session> _sessions = new ConcurrentDictionary<string, Session>();
        private readonly string _reportsFolder;

        public ReportProcessorService(string reportsFolder)
        {
            _reportsFolder = reportsFolder;
        }

        #region Operations

        public Parameter[] GetParametersValues(ReportSource reportSource, Dictionary<string, string> selectedParametersValues)
        {
            return Run(() =>
                {
                    using (Session session = Open(reportSource, null))
                    {
                        return session.Await<IEnumerable<Parameter>>(callback => session.Processor.GetParametersValues(selectedParametersValues, callback)).ToArray();
                    }
                }, e => new GetParametersEngineError(e, ErrorSeverity.Fatal));
        }

        public ReportData CreateSessionForReport(ReportSource reportSource, Dictionary<string, string> settings)
        {
            return Run(() =>
                {
                    Session session = Open(reportSource, settings);
                    _sessions[session.Token] = session;
                    return new ReportData { Token = session.Token, ReportDefinition = DataXmlWriter.SaveToString(session.Report) };
                }, e => new CreateNewSessionEngineError(e, ErrorSeverity.Fatal));
        }

        public int ProcessReport(string token, Dictionary<string, string> selectedParameterValues, PageSettingsData pageSettingsData)
        {
            return Run(() =>
                {
                    Session session = Find(token);
                    session.Canceled.Reset();
                    return session.Await<int>(callback => session.Processor.ProcessReport(selectedParameterValues, pageSettingsData, callback));
                }, e => new ProcessingReportEngineError(e, ErrorSeverity.Fatal));
        }

        public int PageCount(string token)
        {
            return Run(() =>
                {
                    Session session = Find(token);
                    return session.Await<int>(session.Processor.PageCount);
                }, e => new GetPageCountEngineError(e, ErrorSeverity.Fatal));
        }

        public ReportPageRange GetPageRange(string token, string range)
        {
            return Run(() =>
                {
                    Session session = Find(token);
                    List<Page> pages = session.Await<IEnumerable<Page>>(callback => session.Processor.GetPageRange(range, callback)).ToList();
                    return new ReportPageRange
                        {
                            Pages = pages.Select(page => DataXmlWriter.SaveToString(page)).ToList(),
                            SerializedReportDataSources = DataSourceMergeVisitor.Serialize(pages)
                        };
                }, e => new GetPageRangeEngineError(e, ErrorSeverity.Fatal));
        }

        public bool HasEndedProcessing(string token)
        {
            return Run(() => Find(token).Processor.HasEndedProcessing(), e => new ProcessingReportEngineError(e, ErrorSeverity.Fatal));
        }

        public void Cancel(string token, bool cleanReportResources)
        {
            Run(() =>
                {
                    Session session = Find(token);
                    session.Canceled.Set();
                    bool canceled = session.Await<bool>(callback => session.Processor.CancelProcessing(cleanReportResources, callback), false);
                    if (cleanReportResources && _sessions.TryRemove(token, out session))
                    {
                        session.Dispose();
                    }

                    return canceled;
                }, e => new CancelExecutionEngineError(e, ErrorSeverity.Fatal));
        }

        public int Repaginate(string token, PageSettingsData pageSettingsData)
        {
            return Run(() =>
                {
                    Session session = Find(token);
                    return session.Await<int>(callback => session.Processor.Repaginate(pageSettingsData, callback));
                }, e => new RepaginateEngineError(e, ErrorSeverity.Fatal));
        }

        public ReportFragments GetFragments(string token)
        {
            return Run(() =>
                {
                    Session session = Find(token);
                    List<Fragment> fragments = session.Await<IEnumerable<Fragment>>(session.Processor.GetFragments).ToList();
                    return new ReportFragments
                        {
                            Fragments = fragments.Select(fragment => Deflate(Encoding.UTF8.GetBytes(DataXmlWriter.SaveToString(fragment)))).ToList(),
                            SerializedReportDataSources = DataSourceMergeVisitor.Serialize(fragments)
                        };
                }, e => new GetFragmentsEngineError(e, ErrorSeverity.Fatal));
        }

        #endregion // Operations

        #region The asynchronous pattern of the contract (the client's side; the service answers synchronously)

        public IAsyncResult BeginGetParametersValues(ReportSource reportSource, Dictionary<string, string> selectedParametersValues, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }

        public Parameter[] EndGetParametersValues(IAsyncResult result) { throw new NotSupportedException(); }

        public IAsyncResult BeginCreateSessionForReport(ReportSource reportSource, Dictionary<string, string> settings, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }

        public ReportData EndCreateSessionForReport(IAsyncResult result) { throw new NotSupportedException(); }

        public IAsyncResult BeginProcessReport(string token, Dictionary<string, string> selectedParameterValues, PageSettingsData pageSettingsData, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }

        public int EndProcessReport(IAsyncResult result) { throw new NotSupportedException(); }

        public IAsyncResult BeginPageCount(string token, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }

        public int EndPageCount(IAsyncResult result) { throw new NotSupportedException(); }

        public IAsyncResult BeginGetPageRange(string token, string range, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }

        public ReportPageRange EndGetPageRange(IAsyncResult result) { throw new NotSupportedException(); }

        public IAsyncResult BeginHasEndedProcessing(string token, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }

        public bool EndHasEndedProcessing(IAsyncResult result) { throw new NotSupportedException(); }

        public IAsyncResult BeginCancel(string token, bool cleanReportResources, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }

        public void EndCancel(IAsyncResult result) { throw new NotSupportedException(); }

        public IAsyncResult BeginRepaginate(string token, PageSettingsData pageSettingsData, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }

        public int EndRepaginate(IAsyncResult result) { throw new NotSupportedException(); }

        public IAsyncResult BeginGetFragments(string token, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }

        public ReportFragments EndGetFragments(IAsyncResult result) { throw new NotSupportedException(); }

        #endregion

        #region Sessions

        /// <summary>
        /// Loads the definition a report source names and starts an engine on it. Every object of the
        /// definition gets an id first, so that the pages refer to it in a way the client can follow.
        /// </summary>
        private Session Open(ReportSource reportSource, IDictionary<string, string> settings)
        {
            DataContract.NotNull(reportSource, "reportSource");
            DataContract.NotNull(reportSource.ReportUri, "reportSource.ReportUri");

            ReportDownloadCompletedEventArgs loaded = null;
            using (var loader = new ReportLoader(reportSource.ReportUri, new FolderUriResolver(_reportsFolder)))
            using (var done = new ManualResetEvent(false))
            {
                loader.DownloadCompleted += (sender, e) =>
                    {
                        loaded = e;
                        done.Set();
                    };
                loader.LoadReportAsync();
                done.WaitOne();
                if (loaded.Error != null)
                {
                    throw loaded.Error;
                }

                DataId.GenerateUuid(loaded.Report);
                new DataObjectVisitor((visitor, item) =>
                    {
                        DataId.GenerateUuid(item);
                        return true;
                    }).Visit(loaded.Report);

                var configuration = new ServiceModelConfiguration
                    {
                        EngineMode = EngineMode.Server,
                        SessionId = Guid.NewGuid().ToString(),
                        ReportSource = reportSource,
                        ReportDefinition = loaded.Report,
                        ReportAssembly = loader.LoadAssemblyFromUri(),
                        Settings = settings ?? new Dictionary<string, string>()
                    };
                return new Session(configuration);
            }
        }

        private Session Find(string token)
        {
            Session session;
            if (token == null || !_sessions.TryGetValue(token, out session))
            {
                var error = new InvalidSessionEngineError(ErrorSeverity.Fatal);
                var exception = new EngineException(error.Message);
                exception.AddError(error);
                throw exception;
            }

            return session;
        }

        /// <summary>
        /// One engine: its services, its processor and the definition it processes.
        /// </summary>
        private sealed class Session : IDisposable
        {
            private readonly IServiceModelManager _serviceModel;

            public Session(ServiceModelConfiguration configuration)
            {
                Token = configuration.SessionId;
                Report = configuration.ReportDefinition;
                _serviceModel = ServiceModelBuilder.Setup(configuration);
                Processor = new ReportProcessor(_serviceModel);
                Canceled = new ManualResetEvent(false);
            }

            public string Token { get; private set; }

            public Report Report { get; private set; }

            public IReportProcessor Processor { get; private set; }

            /// <summary>
            /// Set by Cancel: a call waiting for the engine (which answers no canceled processing) gives up.
            /// </summary>
            public ManualResetEvent Canceled { get; private set; }

            /// <summary>
            /// Calls the engine and waits for its answer; an error it answers is thrown.
            /// </summary>
            public T Await<T>(Action<IAsyncReportProcessorAction<T>> call)
            {
                return Await(call, true);
            }

            public T Await<T>(Action<IAsyncReportProcessorAction<T>> call, bool cancelable)
            {
                T result = default(T);
                Exception error = null;
                using (var done = new ManualResetEvent(false))
                {
                    call(new AsyncReportProcessorAction<T>
                        {
                            Result = value =>
                                {
                                    result = value;
                                    done.Set();
                                },
                            AsyncError = ex =>
                                {
                                    error = ex;
                                    done.Set();
                                }
                        });
                    if (cancelable && WaitHandle.WaitAny(new WaitHandle[] { done, Canceled }) == 1)
                    {
                        var canceled = new CancelExecutionEngineError(ErrorSeverity.Fatal);
                        var exception = new EngineException(canceled.Message);
                        exception.AddError(canceled);
                        throw exception;
                    }

                    done.WaitOne();
                }

                if (error != null)
                {
                    throw error;
                }

                return result;
            }

            public void Dispose()
            {
                _serviceModel.Dispose();
                Canceled.Dispose();
            }
        }

        /// <summary>
        /// Resolves a relative report uri against the reports folder; an absolute file uri stays as it is.
        /// </summary>
        private sealed class FolderUriResolver : IReportUriResolver
        {
            private readonly string _folder;

            public FolderUriResolver(string folder)
            {
                _folder = folder;
            }

            public void Resolve(Uri reportUri, Action<UriResolverData> result)
            {
                Uri resolved = reportUri.IsAbsoluteUri
                    ? reportUri
                    : new Uri(Path.Combine(_folder, Uri.UnescapeDataString(reportUri.OriginalString).TrimStart('/')));
                if (resolved.IsFile && File.Exists(resolved.LocalPath))
                {
                    result(new UriResolverData { ReportUri = resolved });
                    return;
                }

                var error = new ReportDefinitionNotFoundEngineError(reportUri, ErrorSeverity.Fatal);
                var exception = new EngineException(error.Message);
                exception.AddError(error);
                result(new UriResolverData { Error = exception });
            }
        }

        #endregion // Sessions

        #region Helpers

        /// <summary>
        /// Runs an operation; what it throws goes back as a fault with the engine's errors, or with
        /// the operation's own error where the exception carries none.
        /// </summary>
        private static T Run<T>(Func<T> operation, Func<Exception, EngineError> operationError)
        {
            try
            {
                return operation();
            }
            catch (Exception ex)
            {
                var engineException = ex as BaseException;
                List<EngineError> errors = engineException != null ? engineException.Errors.ToList() : new List<EngineError>();
                if (errors.Count == 0)
                {
                    errors.Add(operationError(ex));
                }

                var data = new ReportProcessorServiceErrorData
                    {
                        EngineErrorsList = errors,
                        Detail = engineException != null && engineException.Detail != null ? engineException.Detail : errors[0].Detail
                    };
                throw new FaultException<ReportProcessorServiceErrorData>(data, new FaultReason(engineException != null ? ex.Message : errors[0].Message));
            }
        }

        private static byte[] Deflate(byte[] data)
        {
            using (var compressed = new MemoryStream())
            {
                using (var deflate = new DeflateStream(compressed, CompressionMode.Compress))
                {
                    deflate.Write(data, 0, data.Length);
                }

                return compressed.ToArray();
            }
        }

        #endregion // Helpers
    }
}

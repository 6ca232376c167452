/*
 * Runs the report engine of the designer's preview in an application domain of its own, so that the
 * assemblies and the configuration of the previewed project stay out of the designer's domain.
 * InitAppDomain writes the connection strings into the preview's configuration file and creates the
 * domain on it; InitializeReportProcessor hands the definition, as DataXml, to a host object created
 * in that domain, which loads the project's assemblies and runs a ReportProcessor in preview mode.
 * Calls go to the host; results come back through callback objects that live in this domain. Pages
 * and fragments cross the boundary as DataXml whose references point, by id, at the objects of the
 * definition this side holds (the factory gives every definition object an id before); the rows of
 * their charts, which the XML doesn't hold, cross beside them and are put back as the server
 * adapter puts back those the report server sends.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Text;
using Infragistics.Models.Data.Serialization;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Fragment = Infragistics.Reports.Instance.Fragment;
using Page = Infragistics.Reports.Instance.Page;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// <see cref="IReportProcessor"/> of the designer's preview: the engine runs in a separate application domain.
    /// </summary>
    internal sealed class ReportProcessorPreviewAdapter : IReportProcessor
    {
        #region Members

        private readonly string[] _assemblyPaths;
        private readonly Dictionary<string, ConnectionStringData> _connectionStrings;
        private readonly string _configFilePath;
        private ReportProcessorPreviewHost _host;
        private Report _reportDefinition;
        private DataXmlReaderSettings _readerSettings;

        #endregion // Members

        #region Events

        public event EventHandler<ReportProcessorEventArgs> ProcessReportStarted;
        public event EventHandler<ReportProcessorEventArgs> ProcessReportCompleted;
        public event EventHandler<ReportProcessorEventArgs> CancelProcessingCompleted;
        public event EventHandler<ReportProcessorEventArgs> RepaginationCompleted;
        public event EventHandler<PageAvailableEventArgs> PageAvailable;

        #endregion // Events

        #region Constructor and initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportProcessorPreviewAdapter"/> class.
        /// </summary>
        /// <param name="assemblyPaths">The assemblies of the previewed project, loaded in the preview's domain.</param>
        /// <param name="connectionStrings">The connection strings the report's data sources name.</param>
        /// <param name="configFilePath">The configuration file of the preview's domain.</param>
        public ReportProcessorPreviewAdapter(IEnumerable<string> assemblyPaths, IDictionary<string, ConnectionStringData> connectionStrings, string configFilePath)
        {
            _assemblyPaths = assemblyPaths != null ? assemblyPaths.ToArray() : new string[0];
            _connectionStrings = connectionStrings != null
                ? new Dictionary<string, ConnectionStringData>(connectionStrings)
                : new Dictionary<string, ConnectionStringData>();
            _configFilePath = configFilePath;
        }

        /// <summary>
        /// Creates the application domain the preview's engine runs in, with the connection strings in its
        /// configuration file.
        /// </summary>
        internal static AppDomain InitAppDomain(string basePath, IDictionary<string, ConnectionStringData> connectionStrings, Configuration configuration)
        {
            DataContract.NotNull(configuration, "configuration");

            if (connectionStrings != null)
            {
                foreach (var connectionString in connectionStrings)
                {
                    configuration.ConnectionStrings.ConnectionStrings.Remove(connectionString.Key);
                    configuration.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(
                        connectionString.Key,
                        connectionString.Value.ConnectionString,
                        connectionString.Value.ProviderName ?? string.Empty));
                }
            }

            configuration.Save(ConfigurationSaveMode.Modified);

            var setup = new AppDomainSetup
                {
                    ApplicationBase = basePath,
                    ConfigurationFile = configuration.FilePath
                };

            return AppDomain.CreateDomain("ReportPreview" + Guid.NewGuid().ToString("N"), null, setup);
        }

        /// <summary>
        /// Starts the engine for <paramref name="reportDefinition"/> in <paramref name="domain"/>.
        /// </summary>
        internal void InitializeReportProcessor(AppDomain domain, Report reportDefinition)
        {
            DataContract.NotNull(domain, "domain");
            DataContract.NotNull(reportDefinition, "reportDefinition");

            _reportDefinition = reportDefinition;
            _readerSettings = new DataXmlReaderSettings
                {
                    ExternalDocuments = new[] { new Infragistics.Models.Data.DataDocument(reportDefinition) }
                };

            var hostType = typeof(ReportProcessorPreviewHost);
            _host = (ReportProcessorPreviewHost)domain.CreateInstanceAndUnwrap(hostType.Assembly.FullName, hostType.FullName);
            _host.Initialize(
                _assemblyPaths,
                _connectionStrings,
                _configFilePath,
                DataXmlWriter.SaveToString(reportDefinition),
                new PreviewEvents(this));
        }

        #endregion // Constructor and initialization

        #region IReportProcessor Members

        public Report ReportDefinition
        {
            get { return _reportDefinition; }
        }

        public void GetParametersValues(IDictionary<string, string> parameters, IAsyncReportProcessorAction<IEnumerable<Infragistics.Reports.Engine.Parameter>> callback)
        {
            _host.GetParametersValues(ToDictionary(parameters), Callback<Infragistics.Reports.Engine.Parameter[], IEnumerable<Infragistics.Reports.Engine.Parameter>>(callback, values => values));
        }

        public void ProcessReport(IDictionary<string, string> parameters, PageSettingsData pageSettingsData, IAsyncReportProcessorAction<int> callback)
        {
            _host.ProcessReport(ToDictionary(parameters), pageSettingsData, Callback<int, int>(callback, count => count));
        }

        public void ProcessReport(IDictionary<string, string> parameters, PageSettingsData pageSettingsData)
        {
            ProcessReport(parameters, pageSettingsData, null);
        }

        public void PageCount(IAsyncReportProcessorAction<int> callback)
        {
            _host.PageCount(Callback<int, int>(callback, count => count));
        }

        public void GetPage(int pageNumber, IAsyncReportProcessorAction<Page> callback)
        {
            string range = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}-{0}", pageNumber);
            _host.GetPageRange(range, Callback<PreviewItems, Page>(callback, pages => ReadPages(pages).FirstOrDefault()));
        }

        public void GetPageRange(string range, IAsyncReportProcessorAction<IEnumerable<Page>> callback)
        {
            _host.GetPageRange(range, Callback<PreviewItems, IEnumerable<Page>>(callback, ReadPages));
        }

        public void GetFragments(IAsyncReportProcessorAction<IEnumerable<Fragment>> callback)
        {
            _host.GetFragments(Callback<PreviewItems, IEnumerable<Fragment>>(callback, fragments => ReadAll<Fragment>(fragments, (fragment, dataSources) => new FragmentDataSourceMergeVisitor(fragment, dataSources))));
        }

        public void CancelProcessing(bool cleanReportResources, IAsyncReportProcessorAction<bool> callback)
        {
            _host.CancelProcessing(cleanReportResources, Callback<bool, bool>(callback, result => result));
        }

        public bool HasEndedProcessing()
        {
            return _host.HasEndedProcessing();
        }

        public bool HasEndedRepaginating()
        {
            return _host.HasEndedRepaginating();
        }

        public void HasEndedCancelProcessing(IAsyncReportProcessorAction<bool> callback)
        {
            _host.HasEndedCancelProcessing(Callback<bool, bool>(callback, result => result));
        }

        public void HasEndedProcessing(IAsyncReportProcessorAction<bool> callback)
        {
            _host.HasEndedProcessing(Callback<bool, bool>(callback, result => result));
        }

        public void Repaginate(PageSettingsData pageSettingsData, IAsyncReportProcessorAction<int> callback)
        {
            _host.Repaginate(pageSettingsData, Callback<int, int>(callback, count => count));
        }

        public void CloseProcessor()
        {
            _host.CloseProcessor();
        }

        #endregion // IReportProcessor Members

        #region Helpers

        private static Dictionary<string, string> ToDictionary(IDictionary<string, string> parameters)
        {
            return parameters != null ? new Dictionary<string, string>(parameters) : null;
        }

        private IEnumerable<Page> ReadPages(PreviewItems pages)
        {
            return ReadAll<Page>(pages, (page, dataSources) => new DataSourceMergeVisitor(page, dataSources));
        }

        /// <summary>
        /// Reads the pages or fragments that crossed the boundary and gives their charts the rows that came beside them.
        /// </summary>
        private IEnumerable<T> ReadAll<T>(PreviewItems items, Func<T, IDictionary<Guid, byte[]>, DataSourceMergeVisitor> merge) where T : class
        {
            return items == null
                ? Enumerable.Empty<T>()
                : items.Items.Select(xml =>
                    {
                        T item = DataXmlReader.LoadFromString<T>(xml, _readerSettings);
                        merge(item, items.DataSources).VisitEnter();
                        return item;
                    }).ToList();
        }

        /// <summary>
        /// A callback the host can call from the preview's domain, which converts what crossed the boundary
        /// and hands it to <paramref name="callback"/>; none when there is no callback, so that the engine
        /// reports a failure through its completion event.
        /// </summary>
        private static PreviewCallback<TRemote> Callback<TRemote, TLocal>(IAsyncReportProcessorAction<TLocal> callback, Func<TRemote, TLocal> convert)
        {
            if (callback == null)
                return null;

            return new PreviewCallback<TRemote>(
                value =>
                {
                    if (callback.Result == null)
                        return;

                    TLocal converted;
                    try
                    {
                        converted = convert(value);
                    }
                    catch (Exception ex)
                    {
                        if (callback.AsyncError != null)
                            callback.AsyncError(ex);
                        return;
                    }

                    callback.Result(converted);
                },
                error =>
                {
                    if (callback.AsyncError != null)
                        callback.AsyncError(error);
                });
        }

        private static void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
        {
            if (handler != null)
                handler(null, args);
        }

        #endregion // Helpers

        #region Cross-domain objects

        /// <summary>
        /// Pages or fragments as DataXml, with the rows of their charts' series by the ids the series keep.
        /// </summary>
        [Serializable]
        internal sealed class PreviewItems
        {
            public string[] Items { get; set; }

            public Dictionary<Guid, byte[]> DataSources { get; set; }
        }

        /// <summary>
        /// The result or the error of one call, raised in this domain by the host.
        /// </summary>
        internal sealed class PreviewCallback<T> : MarshalByRefObject
        {
            private readonly Action<T> _result;
            private readonly Action<Exception> _error;

            internal PreviewCallback(Action<T> result, Action<Exception> error)
            {
                _result = result;
                _error = error;
            }

            public void Result(T value)
            {
                _result(value);
            }

            public void AsyncError(Exception error)
            {
                _error(error);
            }

            public override object InitializeLifetimeService()
            {
                // Lives as long as the adapter references it, not for a lease.
                return null;
            }
        }

        /// <summary>
        /// The engine's events, raised in this domain by the host.
        /// </summary>
        internal sealed class PreviewEvents : MarshalByRefObject
        {
            private readonly ReportProcessorPreviewAdapter _adapter;

            internal PreviewEvents(ReportProcessorPreviewAdapter adapter)
            {
                _adapter = adapter;
            }

            public void ProcessReportStarted(Exception error)
            {
                Raise(_adapter.ProcessReportStarted, new ReportProcessorEventArgs(error));
            }

            public void ProcessReportCompleted(Exception error)
            {
                Raise(_adapter.ProcessReportCompleted, new ReportProcessorEventArgs(error));
            }

            public void RepaginationCompleted(Exception error)
            {
                Raise(_adapter.RepaginationCompleted, new ReportProcessorEventArgs(error));
            }

            public void CancelProcessingCompleted(Exception error)
            {
                Raise(_adapter.CancelProcessingCompleted, new ReportProcessorEventArgs(error));
            }

            public void PageAvailable(int pageNumber, Exception error)
            {
                Raise(_adapter.PageAvailable, new PageAvailableEventArgs(pageNumber, error));
            }

            public override object InitializeLifetimeService()
            {
                return null;
            }
        }

        #endregion // Cross-domain objects
    }

    /// <summary>
    /// Created in the preview's application domain: runs the engine there and answers the adapter.
    /// </summary>
    internal sealed class ReportProcessorPreviewHost : MarshalByRefObject
    {
        private IServiceModelManager _serviceModel;
        private IReportProcessor _processor;

        /// <summary>
        /// Loads the project's assemblies and the definition, and starts a processor in preview mode whose
        /// events go to <paramref name="events"/>.
        /// </summary>
        public void Initialize(string[] assemblyPaths, Dictionary<string, ConnectionStringData> connectionStrings, string configFilePath, string reportXml, ReportProcessorPreviewAdapter.PreviewEvents events)
        {
            if (!string.IsNullOrEmpty(configFilePath))
                AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", configFilePath);

            foreach (var assemblyPath in assemblyPaths)
                Assembly.LoadFrom(assemblyPath);

            var configuration = new ServiceModelConfiguration
                {
                    EngineMode = EngineMode.Preview,
                    SessionId = Guid.NewGuid().ToString(),
                    ReportDefinition = DataXmlReader.LoadFromString<Report>(reportXml, null),
                    ConnectionStrings = connectionStrings,
                    ExternalDataSources = Enumerable.Empty<IExternalDataSource>()
                };

            _serviceModel = ServiceModelBuilder.Setup(configuration);
            _processor = new ReportProcessor(_serviceModel);

            _processor.ProcessReportStarted += (sender, e) => events.ProcessReportStarted(e.Error);
            _processor.ProcessReportCompleted += (sender, e) => events.ProcessReportCompleted(e.Error);
            _processor.RepaginationCompleted += (sender, e) => events.RepaginationCompleted(e.Error);
            _processor.CancelProcessingCompleted += (sender, e) => events.CancelProcessingCompleted(e.Error);
            _processor.PageAvailable += (sender, e) => events.PageAvailable(e.PageNumber, e.Error);
        }

        public void GetParametersValues(Dictionary<string, string> parameters, ReportProcessorPreviewAdapter.PreviewCallback<Infragistics.Reports.Engine.Parameter[]> callback)
        {
            _processor.GetParametersValues(parameters, Forward<IEnumerable<Infragistics.Reports.Engine.Parameter>, Infragistics.Reports.Engine.Parameter[]>(callback, values => values == null ? null : values.ToArray()));
        }

        public void ProcessReport(Dictionary<string, string> parameters, PageSettingsData pageSettingsData, ReportProcessorPreviewAdapter.PreviewCallback<int> callback)
        {
            _processor.ProcessReport(parameters, pageSettingsData, Forward<int, int>(callback, count => count));
        }

        public void PageCount(ReportProcessorPreviewAdapter.PreviewCallback<int> callback)
        {
            _processor.PageCount(Forward<int, int>(callback, count => count));
        }

        public void GetPageRange(string range, ReportProcessorPreviewAdapter.PreviewCallback<ReportProcessorPreviewAdapter.PreviewItems> callback)
        {
            _processor.GetPageRange(range, Forward<IEnumerable<Page>, ReportProcessorPreviewAdapter.PreviewItems>(callback, Items));
        }

        public void GetFragments(ReportProcessorPreviewAdapter.PreviewCallback<ReportProcessorPreviewAdapter.PreviewItems> callback)
        {
            _processor.GetFragments(Forward<IEnumerable<Fragment>, ReportProcessorPreviewAdapter.PreviewItems>(callback, Items));
        }

        public void CancelProcessing(bool cleanReportResources, ReportProcessorPreviewAdapter.PreviewCallback<bool> callback)
        {
            _processor.CancelProcessing(cleanReportResources, Forward<bool, bool>(callback, result => result));
        }

        public bool HasEndedProcessing()
        {
            return _processor.HasEndedProcessing();
        }

        public bool HasEndedRepaginating()
        {
            return _processor.HasEndedRepaginating();
        }

        public void HasEndedCancelProcessing(ReportProcessorPreviewAdapter.PreviewCallback<bool> callback)
        {
            _processor.HasEndedCancelProcessing(Forward<bool, bool>(callback, result => result));
        }

        public void HasEndedProcessing(ReportProcessorPreviewAdapter.PreviewCallback<bool> callback)
        {
            _processor.HasEndedProcessing(Forward<bool, bool>(callback, result => result));
        }

        public void Repaginate(PageSettingsData pageSettingsData, ReportProcessorPreviewAdapter.PreviewCallback<int> callback)
        {
            _processor.Repaginate(pageSettingsData, Forward<int, int>(callback, count => count));
        }

        public void CloseProcessor()
        {
            _processor.CloseProcessor();
            _serviceModel.Dispose();
        }

        public override object InitializeLifetimeService()
        {
            // The adapter holds the host for the whole preview.
            return null;
        }

        /// <summary>
        /// Pages or fragments as they cross the boundary: their XML, and the rows of their charts serialized as the report server sends them.
        /// </summary>
        private static ReportProcessorPreviewAdapter.PreviewItems Items<T>(IEnumerable<T> items) where T : Infragistics.Models.Data.DataObject
        {
            List<T> list = items.ToList();
            return new ReportProcessorPreviewAdapter.PreviewItems
                {
                    Items = list.Select(item => DataXmlWriter.SaveToString(item)).ToArray(),
                    DataSources = DataSourceMergeVisitor.Serialize(list).ToDictionary(d => d.ReportDataSourceId, d => Encoding.UTF8.GetBytes(d.ReportDataSource))
                };
        }

        /// <summary>
        /// The engine's callback for one call: converts the result into what can cross the boundary.
        /// </summary>
        private static AsyncReportProcessorAction<TLocal> Forward<TLocal, TRemote>(ReportProcessorPreviewAdapter.PreviewCallback<TRemote> callback, Func<TLocal, TRemote> convert)
        {
            if (callback == null)
                return null;

            return new AsyncReportProcessorAction<TLocal>
                {
                    Result = value =>
                    {
                        TRemote converted;
                        try
                        {
                            converted = convert(value);
                        }
                        catch (Exception ex)
                        {
                            callback.AsyncError(ex);
                            return;
                        }

                        callback.Result(converted);
                    },
                    AsyncError = callback.AsyncError
                };
        }
    }
}

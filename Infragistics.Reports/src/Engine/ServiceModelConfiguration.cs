/*
 * The settings of one engine session: what the report processor was asked for (mode, session,
 * definition, assembly, data handed in, connection strings, parameters and page settings) and the
 * services handed in ready made. ServiceModelBuilder.Setup turns it into a service model.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Infragistics.Reports.Client;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Holds the configuration of one report processing session.
    /// </summary>
    internal class ServiceModelConfiguration : IServiceModelConfiguration
    {
        #region Members
        private readonly IDictionary<Type, IEngineService> _preconfiguredServices = new Dictionary<Type, IEngineService>();
        private bool _isFirstTime = true;
        #endregion // Members

        #region Constructor
        public ServiceModelConfiguration()
        {
            EngineMode = EngineMode.Local;
            ConnectionStrings = new Dictionary<string, ConnectionStringData>();
            ExternalDataSources = new IExternalDataSource[0];
            Settings = new Dictionary<string, string>();
            Parameters = new Dictionary<string, string>();
            CleanupTimeSpan = TimeSpan.FromMinutes(Utilities.TimeoutInMinutes);
        }
        #endregion // Constructor

        #region IServiceModelConfiguration Members
        public EngineMode EngineMode { get; set; }

        public Uri ServerUri { get; set; }

        public string SessionId { get; set; }

        public bool SessionRestoreRequired { get; set; }

        public bool TypeCheckingEnabled { get; set; }

        public ReportSource ReportSource { get; set; }

        public Report ReportDefinition { get; set; }

        public Assembly ReportAssembly { get; set; }

        public IDictionary<string, ConnectionStringData> ConnectionStrings { get; set; }

        public IEnumerable<IExternalDataSource> ExternalDataSources { get; set; }

        public IDictionary<string, string> Settings { get; set; }

        public IDictionary<string, string> Parameters { get; set; }

        public PageSettingsData PageSettings { get; set; }

        public IDictionary<Type, IEngineService> PreconfiguredServices
        {
            get { return _preconfiguredServices; }
        }

        public bool IsSilverlight
        {
            get { return false; }
        }

        public bool IsDotNet
        {
            get { return true; }
        }

        public bool IsPreview
        {
            get { return EngineMode == EngineMode.Preview; }
        }

        public bool IsServerProcessing
        {
            get { return EngineMode == EngineMode.Server; }
        }

        /// <summary>
        /// True until the first read, so only the first processing of a session sees it set.
        /// </summary>
        public bool IsFirstTime
        {
            get
            {
                bool result = _isFirstTime;
                _isFirstTime = false;
                return result;
            }
        }

        public bool SkipCustomStorageCreation { get; set; }

        public Type CustomStorageType { get; set; }

        public TimeSpan CleanupTimeSpan { get; set; }

        public TService PreconfigureService<TService>(TService service, bool overwrite) where TService : IEngineService
        {
            IEngineService existing;
            if (!overwrite && _preconfiguredServices.TryGetValue(typeof(TService), out existing))
            {
                return (TService)existing;
            }

            _preconfiguredServices[typeof(TService)] = service;
            return service;
        }
        #endregion // IServiceModelConfiguration Members
    }
}

/*
 * Engine service carrying the inputs a run starts from: engine mode, server address, session id
 * and restore flag, report source, definition and assembly, connection strings, external data
 * sources, settings, parameters and page settings. Read-only flags describe the platform, the
 * processing mode and the storage setup, and PreconfigureService takes a service with an overwrite
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Infragistics.Reports.Client;

namespace Infragistics.Reports.Engine
{
    internal interface IServiceModelConfiguration : IEngineService
    {
        EngineMode EngineMode { get; set; }

        Uri ServerUri { get; set; }

        string SessionId { get; set; }

        bool SessionRestoreRequired { get; set; }

        bool TypeCheckingEnabled { get; set; }

        ReportSource ReportSource { get; set; }
        
        Report ReportDefinition { get; set; }
        Assembly ReportAssembly { get; set; }
        IDictionary<string, ConnectionStringData> ConnectionStrings { get; set; }
        IEnumerable<IExternalDataSource> ExternalDataSources { get; set; }
        IDictionary<string, string> Settings { get; set; }
        IDictionary<string, string> Parameters { get; set; }
        PageSettingsData PageSettings { get; set; }
        /// <summary>
        /// The dictionary is keyed by service type, so it holds at most one preconfigured instance
        /// per type.
        /// </summary>
        IDictionary<Type, IEngineService> PreconfiguredServices { get; }

        bool IsSilverlight { get; }
        bool IsDotNet { get; }
        bool IsPreview { get; }
        bool IsServerProcessing { get; }

		bool IsFirstTime { get; }

		bool SkipCustomStorageCreation { get; set; }

		Type CustomStorageType { get; }

		TimeSpan CleanupTimeSpan { get; }

        /// <summary>
        /// The constraint to IEngineService matches the value type of PreconfiguredServices.
        /// </summary>
        TService PreconfigureService<TService>(TService service, bool overwrite) where TService : IEngineService;
    }
}

/*
 * Builds the service model of one engine session. The manager holds the services registered with
 * it (the configuration, the report model, storage, session, type factory and connection strings)
 * and creates the others on first request from the MEF exports of this assembly: each engine
 * service is exported as IEngineService with its "ServiceType" metadata and takes the manager
 * through its importing constructor. Every service is created once per manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Infragistics.Reports.Engine.Data;
using Infragistics.Reports.Expressions;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Creates the service model for a configuration.
    /// </summary>
    internal static class ServiceModelBuilder
    {
        internal const string ServiceTypeMetadata = "ServiceType";

        /// <summary>
        /// Creates a service model holding the configuration and the services every session needs,
        /// and configures the evaluation context with the report's functions and data sources.
        /// </summary>
        public static IServiceModelManager Setup(IServiceModelConfiguration configuration)
        {
            DataContract.NotNull(configuration, "configuration");

            var serviceModel = new ServiceModelManager();
            serviceModel.RegisterService<IServiceModelConfiguration>(configuration);
            foreach (KeyValuePair<Type, IEngineService> service in configuration.PreconfiguredServices)
            {
                serviceModel.RegisterService(service.Value, service.Key);
            }

            serviceModel.RegisterIfMissing<ITypeFactory>(() => new ReflectionTypeFactory());
            serviceModel.RegisterIfMissing<IReportModelManager>(() => new ReportModelManager(serviceModel));
            serviceModel.RegisterIfMissing<IReportStorage>(() => new ReportStorage(configuration.SessionId));
            serviceModel.RegisterIfMissing<IReportInstanceSession>(() => new ReportInstanceSession(configuration.SessionId));
            serviceModel.RegisterIfMissing<IConnectionStringProvider>(() => new ConnectionStringProvider(configuration));

            EvaluationContextFactory.Configure(serviceModel);
            return serviceModel;
        }

        /// <summary>
        /// The types of an assembly that can be loaded; under a runtime without some of the
        /// assemblies an assembly refers to, the others are still returned.
        /// </summary>
        internal static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(type => type != null);
            }
        }

        /// <summary>
        /// A MEF catalog of the classes of an assembly exported under a contract type. A class whose
        /// members cannot all be read on this runtime (one that needs WPF under Mono) is left out.
        /// </summary>
        internal static TypeCatalog CreateCatalog(Assembly assembly, Type contractType)
        {
            return new TypeCatalog(LoadableTypes(assembly).Where(type => !type.IsAbstract && IsExported(type, contractType)));
        }

        private static bool IsExported(Type type, Type contractType)
        {
            try
            {
                if (!type.GetCustomAttributes(typeof(ExportAttribute), true).Cast<ExportAttribute>().Any(e => e.ContractType == contractType))
                {
                    return false;
                }

                foreach (MemberInfo member in type.GetMembers(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    member.IsDefined(typeof(ExportAttribute), false);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region ServiceModelManager
        /// <summary>
        /// Holds the services of one session.
        /// </summary>
        private sealed class ServiceModelManager : IServiceModelManager
        {
            private readonly object _lock = new object();
            private readonly Dictionary<Type, IEngineService> _services = new Dictionary<Type, IEngineService>();
            private CompositionContainer _container;
            private bool _disposed;

            public void RegisterService(IEngineService engineService, Type serviceType)
            {
                DataContract.NotNull(serviceType, "serviceType");
                lock (_lock)
                {
                    _services[serviceType] = engineService;
                }
            }

            public void RegisterService<TService>(TService engineService) where TService : IEngineService
            {
                RegisterService(engineService, typeof(TService));
            }

            internal void RegisterIfMissing<TService>(Func<TService> factory) where TService : IEngineService
            {
                lock (_lock)
                {
                    if (!_services.ContainsKey(typeof(TService)))
                    {
                        _services[typeof(TService)] = factory();
                    }
                }
            }

            public TService GetService<TService, TConsumer>() where TService : IEngineService
            {
                lock (_lock)
                {
                    IEngineService service;
                    if (_services.TryGetValue(typeof(TService), out service))
                    {
                        return (TService)service;
                    }

                    Lazy<IEngineService, IDictionary<string, object>> export = Container
                        .GetExports<IEngineService, IDictionary<string, object>>()
                        .FirstOrDefault(e => e.Metadata.ContainsKey(ServiceTypeMetadata) && Equals(e.Metadata[ServiceTypeMetadata], typeof(TService)));
                    if (export == null)
                    {
                        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                            "No engine service of type {0} is available to {1}.", typeof(TService).Name, typeof(TConsumer).Name));
                    }

                    service = export.Value;
                    _services[typeof(TService)] = service;
                    return (TService)service;
                }
            }

            private CompositionContainer Container
            {
                get
                {
                    if (_container == null)
                    {
                        _container = new CompositionContainer(CreateCatalog(typeof(ServiceModelBuilder).Assembly, typeof(IEngineService)));
                        _container.ComposeExportedValue<IServiceModelManager>(this);
                    }

                    return _container;
                }
            }

            public void Dispose()
            {
                List<IDisposable> disposables;
                lock (_lock)
                {
                    if (_disposed)
                    {
                        return;
                    }

                    _disposed = true;
                    disposables = _services.Values.OfType<IDisposable>().Where(d => !ReferenceEquals(d, this)).Distinct().ToList();
                    _services.Clear();
                }

                foreach (IDisposable disposable in disposables)
                {
                    disposable.Dispose();
                }

                if (_container != null)
                {
                    _container.Dispose();
                    _container = null;
                }
            }
        }
        #endregion // ServiceModelManager
    }
}

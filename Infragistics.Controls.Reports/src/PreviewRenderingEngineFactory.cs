/*
 * Builds local report processors for preview, each one running inside a separate AppDomain that is
 * created on the first local request and reused until disposal unloads it. A local request gives
 * the report definition and its child objects new ids, registers a logger factory inside that
 * domain, then hands the definition to a new ReportProcessorPreviewAdapter bound to the domain.
 * The adapter also gets the assembly paths, connection strings and the config file path chosen
 * when the domain was made, so the domain has to exist before the adapter is built. Remote
 * creation is always refused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Logging;
using Infragistics.Models.Data;

namespace Infragistics.Controls.Reports
{
	internal class PreviewRenderingEngineFactory : IRenderingEngineFactory, IDisposable
	{
		private readonly string _basePath;
		private readonly IEnumerable<string> _assemblyPaths;
		private readonly IDictionary<string, ConnectionStringData> _connectionStrings;

		/// <summary>
		/// Created lazily by CreateLocalEngine and shared by every adapter this factory returns;
		/// null until the first request whose source has a report definition.
		/// </summary>
		private AppDomain _reportProcessorDomain;
		private bool _disposed;
		/// <summary>
		/// Set only in CreateProcessorDomain, so it stays null until the domain exists.
		/// </summary>
		private string _configFilePath;

		private readonly ILogger _logger = LogManager.GetLogger(new[] { "Viewer", "Engine" });

		public PreviewRenderingEngineFactory(string basePath, IEnumerable<string> assemblyPaths, IDictionary<string, ConnectionStringData> connectionStrings)
		{
			this._basePath = basePath;
			this._assemblyPaths = assemblyPaths;
			this._connectionStrings = connectionStrings;
		}

		public IReportProcessor CreateRemoteEngine(ReportSource reportSource, Uri reportServerUri)
		{
			throw new InvalidOperationException("Preview can't be executed using server mode processing.");
		}

		public IReportProcessor CreateLocalEngine(ReportSource reportSource, Assembly reportAssembly, IEnumerable<IExternalDataSource> dataSources)
		{
			this._logger.InfoFormatted(LogSR.PreviewRenderingEngineFactory_CreateLocalEngineStart);

			// A source with no definition yields null rather than an exception, and no domain is
			// created for it.
			if (!reportSource.ContainsReportDefinition)
				return null;

			if (this._reportProcessorDomain == null)
				this._reportProcessorDomain = this.CreateProcessorDomain();

			// Runs on every call, not only when the domain is first created, so each local engine
			// request creates and registers another remote logger factory.
			this.ConfigureRemoteLogger();

			var reportDefinition = GenerateReportDefinitionGuids(reportSource.ReportDefinition);

			var processorAdapter = new ReportProcessorPreviewAdapter(this._assemblyPaths, this._connectionStrings, this._configFilePath);

			this._logger.InfoFormatted(LogSR.PreviewRenderingEngineFactory_ReportProcessorInitialize);

			processorAdapter.InitializeReportProcessor(this._reportProcessorDomain, reportDefinition);

			return processorAdapter;
		}

		public void Dispose()
		{
			if (!this._disposed)
			{
				try
				{
					if (this._reportProcessorDomain != null)
					{
						// Unloading the domain ends every adapter from this factory that still
						// runs in it.
						AppDomain.Unload(this._reportProcessorDomain);
					}
				}
				catch (CannotUnloadAppDomainException)
				{
					// We don't want to bring down the process if it's already been unloaded.
				}

				this._disposed = true;
			}

			GC.SuppressFinalize(this);
		}

		private static Report GenerateReportDefinitionGuids(Report reportDefinition)
		{
			// The root is given its id directly here; the visitor then applies
			// CalculateReportDefinitionGuids to the objects it walks.
			DataId.GenerateUuid(reportDefinition);

			var visitor = new ReportingDataObjectVisitor(CalculateReportDefinitionGuids);
			visitor.VisitItem(reportDefinition);

			return reportDefinition;
		}

		private static bool CalculateReportDefinitionGuids(Models.Data.Visitors.DataObjectVisitor visitor, Models.Data.DataObject reportDefChildren)
		{
			DataId.GenerateUuid(reportDefChildren);

			return true;
		}

		private AppDomain CreateProcessorDomain()
		{
			// Generate a unique file name, we don't need to access the file, we just want to make sure
			// the file is unique to the entire OS not just in the directory.
			var configFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			// A random name can match an existing temp file, so names are drawn until one is free;
			// the file itself is not created here.
			while (File.Exists(configFilePath))
			{
				configFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			}

			var configFileMap = new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = configFilePath };
			var configInfo = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(configFileMap, System.Configuration.ConfigurationUserLevel.None);

			// Kept so every adapter built later points its report processor at the same mapped
			// config file.
			this._configFilePath = configInfo.FilePath;
			return ReportProcessorPreviewAdapter.InitAppDomain(this._basePath, this._connectionStrings, configInfo);
		}

		private void ConfigureRemoteLogger()
		{
			var loggerFactory = new LoggerFactory();

			var assemblyQualifiedName = typeof(LoggerFactory);

			try
			{
				var assemblyName = assemblyQualifiedName.Assembly.GetName().FullName;
				var assemblyTypename = assemblyQualifiedName.FullName ?? string.Empty;

				this._logger.InfoFormatted(LogSR.PreviewRenderingEngineFactory_CreateLoggerFactory, assemblyName, assemblyTypename);
				// The factory type is instantiated inside the processor domain by assembly and
				// type name; Initialize then receives the local factory created above.
				var remoteLoggerFactory = (LoggerFactory)this._reportProcessorDomain.CreateInstanceAndUnwrap(assemblyName, assemblyTypename);

				this._logger.InfoFormatted(LogSR.PreviewRenderingEngineFactory_RemoteLoggerCreate);
				remoteLoggerFactory.Initialize(loggerFactory);

				this._logger.InfoFormatted(LogSR.PreviewRenderingEngineFactory_RemoteLoggerRegister);
				remoteLoggerFactory.Register();

				this._logger.InfoFormatted(LogSR.PreviewRenderingEngineFactory_CreateLocalEngineEnd);
			}
			catch (Exception ex)
			{
				this._logger.Error(LogSR.PreviewRenderingEngineFactory_Exception, ex);
				// The failure is logged and rethrown, so CreateLocalEngine builds no adapter when
				// the remote logger cannot be set up.
				throw;
			}
		}
	}
}

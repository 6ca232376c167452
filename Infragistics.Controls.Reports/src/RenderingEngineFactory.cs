/*
 * Builds the report processor the viewer renders with: for remote rendering a server adapter over
 * a report source and server URI, and for local rendering an adapter over a report assembly and
 * external data sources.
 */
using System.Reflection;
using System.Windows;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using System.Collections.Generic;
using System;

namespace Infragistics.Controls.Reports
{
    internal class RenderingEngineFactory : IRenderingEngineFactory
    {
        public IReportProcessor CreateRemoteEngine(ReportSource reportSource, Uri reportServerUri)
        {
            // The system DPI is read each time this is called and passed to the server adapter.
            return new ReportProcessorServerAdapter(reportSource, reportServerUri, Infragistics.Reports.DpiProvider.Instance.SystemDpi);
        }

        public IReportProcessor CreateLocalEngine(ReportSource reportSource, Assembly reportAssembly, IEnumerable<IExternalDataSource> externalDataSources)
        {
            return new ReportProcessorLocalAdapter(reportSource, reportAssembly, externalDataSources);
        }
    }
}

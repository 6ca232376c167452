using System;
using System.Collections.Generic;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Creates ReportProcessor using diferent settings.
    /// </summary>
    internal interface IRenderingEngineFactory
    {
        /// <summary>
        /// Initializes a <see cref="IReportProcessor"/> instance that renders reports on the server.
        /// </summary>
        /// <param name="reportSource">The report source.</param>
        /// <param name="reportServerUri">The report server URI.</param>
        /// <returns>
        /// <see cref="IReportProcessor"/> instance.
        /// </returns>
        IReportProcessor CreateRemoteEngine(ReportSource reportSource, Uri reportServerUri);

        /// <summary>
        /// Initializes a <see cref="IReportProcessor"/> instance that renders report on the client machine.
        /// </summary>
        /// <param name="reportSource">The report source.</param>
        /// <param name="reportAssembly">The report assembly.</param>
        /// <param name="externalDataSources">The external data sources.</param>
        /// <returns>
        /// <see cref="IReportProcessor"/> instance.
        /// </returns>
        IReportProcessor CreateLocalEngine(ReportSource reportSource, System.Reflection.Assembly reportAssembly, IEnumerable<IExternalDataSource> externalDataSources);
    }
}

using System.Collections.Generic;

namespace Infragistics.Reports.Engine
{
    internal interface IReportDataSourceManager : IEngineService
    {
        /// <summary>
        /// Gets the query parameter names.
        /// </summary>
        /// <param name="dataSourceName">Name of the data source.</param>
        /// <returns></returns>
        IEnumerable<string> GetQueryParameterNames(string dataSourceName);

        /// <summary>
        /// Gets the report data source.
        /// </summary>
        /// <param name="dataSourceName">Name of the data source.</param>
        /// <returns></returns>
        IReportDataSource GetReportDataSource(string dataSourceName);

        /// <summary>
        /// Gets the report data source.
        /// </summary>
        /// <param name="reportDataSource">The report data source.</param>
        /// <returns></returns>
        IReportDataSource GetReportDataSource(DataSource reportDataSource);

        /// <summary>
        /// Removes the report data sources.
        /// </summary>
        void RemoveReportDataSources();
    }
}

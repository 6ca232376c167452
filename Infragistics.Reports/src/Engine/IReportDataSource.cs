/*
 * A report data source identified by a Guid. It can produce a processed data source for given data
 * requirements, and a cursor for walking its groups.
 */
using System;
using System.Collections;
using Infragistics.Models.Data;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IReportDataSource
    {
        IReportDataSource GetProcessedDataSource(IDataRequirements dataRequirements, IServiceModelManager serviceModel);

        IReportDataSourceCursor GetCursor();

        DataSource CurrentModelDataSource { get; }

        Guid ReportDataSourceId { get; }

        /// <summary>
        /// GetEnumerator is a property, not a method, so foreach cannot use this interface
        /// directly.
        /// </summary>
        IEnumerator GetEnumerator { get; }
    }
}

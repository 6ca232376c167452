/*
 * Engine service that hands out report data sources, either by Guid or for a data region at a
 * given cursor. It removes them one at a time, per region, per region and cursor location, or all
 * together.
 */
using System;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IPlanner : IEngineService
    {
        bool IsInvoiceMode { get; }

        bool SerializeDataSources { get; }

        void InitializePlanner();
        IReportDataSource GetDataSourceById(Guid dataSourceId);
        void RemoveDataSourceById(Guid dataSourceId);

        IReportDataSource GetDataSourceFor(IDataRegion dataRegion, IReportDataSourceCursor dataCursor);
        void RemoveDataSourceFor(IDataRegion dataRegion);
        void RemoveDataSourceFor(IDataRegion dataRegion, IDataCursorLocation dataCursorLocation);

        void RemoveAllDataSources();

        /// <summary>
        /// Like IPlanSchemaManager.GetSchema, this maps a report item to a data processing scheme.
        /// </summary>
        IDataProcessingScheme GetDataProcessingSchemeFor(ReportItem item);
    }
}

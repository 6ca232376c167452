/*
 * Services that a report item processor calls back into: data source cursor and id lookup, data
 * source removal, processors for nested items, binding resolution that yields binding errors, the
 * system DPI and the report definition.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Reports.Engine
{
    internal interface IReportItemProcessorHost
    {
        IDataSourceCursor GetReportDataSourceCursor(ReportItem reportItem);
        Guid GetReportDataSourceId(IDataRegion dataRegionItem);
        void RemoveDataSource(IDataRegion dataRegion);
        IReportItemProcessor GetReportItemProcessorFor(ReportItem reportItem, bool nestedItem);
        IEnumerable<BindingEngineError> ResolveBindings(IBindable reportItem);
        double SystemDpi { get; }
        Report ReportDefinition { get; }
    }
}

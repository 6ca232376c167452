/*
 * Engine service that, for a given control type, finds factories for the four per-item roles:
 * validator, planner, processor and measurer. Each result is a Lazy paired with metadata naming
 * the control type, so a factory is only created when its Value is read.
 */
using System;
using System.Collections.Generic;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IControlModelDiscoverer : IEngineService
    {
        IEnumerable<Lazy<Func<ReportItem, IControlModelManager, IReportItemValidator>, IControlFactoryMetadataView>> DiscoverValidator(Type controlType);

        IEnumerable<Lazy<Func<ReportItem, IControlModelManager, IReportItemPlanner>, IControlFactoryMetadataView>> DiscoverPlanner(Type controlType);

        /// <summary>
        /// Processor factories also take the processor host, which the other three roles do not.
        /// </summary>
        IEnumerable<Lazy<Func<ReportItem, IReportItemProcessorHost, IControlModelManager, IReportItemProcessor>, IControlFactoryMetadataView>> DiscoverProcessor(Type controlType);

        IEnumerable<Lazy<Func<Infragistics.Reports.Instance.ReportItem, IControlModelManager, IReportItemMeasurer>, IControlFactoryMetadataView>> DiscoverMeasurer(Type controlType);
    }
}

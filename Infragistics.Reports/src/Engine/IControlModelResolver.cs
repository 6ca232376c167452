/*
 * Engine service with Try-style lookups of the factory for one role of a control type. Each
 * Resolve overload returns a flag and fills its out parameter, and the out delegate's type selects
 * the validator, planner, processor or measurer role.
 */
using System;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IControlModelResolver : IEngineService
    {
        bool Resolve(Type controlType, out Func<ReportItem, IControlModelManager, IReportItemValidator> validatorFactory);

        bool Resolve(Type controlType, out Func<ReportItem, IControlModelManager, IReportItemPlanner> plannerFactory);

        bool Resolve(Type controlType, out Func<ReportItem, IReportItemProcessorHost, IControlModelManager, IReportItemProcessor> processorFactory);

        bool Resolve(Type controlType, out Func<Infragistics.Reports.Instance.ReportItem, IControlModelManager, IReportItemMeasurer> measurerFactory);
    }
}

/*
 * Registry of per-control-type factories for validators, planners, processors and measurers, with
 * getters that produce the matching object for a report item. Register is overloaded on the
 * factory delegate type, one overload per role. Each factory receives an IControlModelManager, and
 * because this interface also extends IServiceModelFacade, the created object can reach every
 * engine service through it.
 */
using System;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IControlModelManager : IServiceModelFacade, IEngineService
    {
        void Register(Type controlType, Func<ReportItem, IControlModelManager, IReportItemValidator> validatorFactory);

        void Register(Type controlType, Func<ReportItem, IControlModelManager, IReportItemPlanner> plannerFactory);

        void Register(Type controlType, Func<ReportItem, IReportItemProcessorHost, IControlModelManager, IReportItemProcessor> processorFactory);

        void Register(Type controlType, Func<Infragistics.Reports.Instance.ReportItem, IControlModelManager, IReportItemMeasurer> measurerFactory);

        IReportItemValidator GetValidator(ReportItem reportItem);

        IReportItemPlanner GetPlanner(ReportItem reportItem);

        /// <summary>
        /// Processors alone need a host, and it is supplied here with each call rather than at
        /// registration.
        /// </summary>
        IReportItemProcessor GetProcessor(ReportItem reportItem, IReportItemProcessorHost host);

        IReportItemMeasurer GetMeasurer(Infragistics.Reports.Instance.ReportItem reportItem);
    }
}

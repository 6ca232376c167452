/*
 * Built for each item by the planner factories, it returns that item's data processing scheme.
 */
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IReportItemPlanner
    {
        IDataProcessingScheme GetProcessingPlan();
    }
}

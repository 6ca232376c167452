/*
 * One sort key: an expression and whether it sorts descending.
 */
using Infragistics.Reports.Expressions;


namespace Infragistics.Reports.Engine
{
    internal interface ISortDataRequirement
    {
        Expression Expression { get; set; }

        bool IsDesc { get; set; }
    }
}

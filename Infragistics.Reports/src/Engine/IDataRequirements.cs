using System.Collections.Generic;
using Infragistics.Reports.Instance;
using Infragistics.Reports.Expressions;


namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Represents the data requirements for a specific <see cref="IDataRegion"/> instance.
    /// </summary>
    internal interface IDataRequirements
    {
        /// <summary>
        /// Gets the expressions used to group the data.
        /// </summary>
        Expressions.Expression[] ExpressionsToGroupBy { get; }

        /// <summary>
        /// Gets the data source of the data.
        /// </summary>
        DataSource ReportDataSource { get; }

        /// <summary>
        /// Gets the data region item.
        /// </summary>
        /// <value>The data region item.</value>
        IDataRegion DataRegionItem { get; }

        /// <summary>
        /// Gets the sort expressions.
        /// </summary>
        /// <value>The sort expressions.</value>
        ISortDataRequirement[] SortExpressions { get; }

        /// <summary>
        /// Gets the filters.
        /// </summary>
        /// <value>The filters.</value>
        Expressions.Expression[] Filters { get; }

        /// <summary>
        /// Gets the child data requirements items.
        /// </summary>
        IEnumerable<IDataRequirements> ChildDataRequirementsItems { get; }

        void AddChildDataRequirementsItem(IDataRequirements dataRequirements);
    }
}

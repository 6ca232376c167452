using System.Collections.Generic;
using Infragistics.Reports.Expressions;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Represents a data processing step that will pre-process data for a data bounded item in the report
    /// </summary>
    internal interface IDataProcessingScheme
    {
        IDataProcessingScheme Parent { get; set; }

        IDataRegion DataRegionItem { get; set; }

        DataSource ReportDataSource { get; set; }

        Group Group { get; set; }

        SortExpression[] SortExpressions { get; set; }

        Filter[] Filters { get; set; }

        IEnumerable<IDataProcessingScheme> ChildDataProcessingItems { get; }

        bool ConsiderAggregates { get; set; }

        IDictionary<DataSource, ICollection<FunctionCallExpression>> ExternalAggregateExpressions { get; set; }

        IEnumerable<Expressions.FunctionCallExpression> AggregateExpressions { get; set; }

        void AddChildProcessingItem(IDataProcessingScheme dataProcessingItem);
    }
}

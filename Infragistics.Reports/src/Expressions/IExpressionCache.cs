/*
 * Caches evaluation results keyed by target data source, group path and expression, so one
 * expression can hold different values in different groups.
 */
using System.Collections.Generic;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    internal interface IExpressionCache
    {
        bool TryGetValue(DataSource targetDataSource, IEnumerable<object> groupPath, Expression expression, out EvaluationResult value);

        void AddValue(DataSource targetDataSource, IEnumerable<object> groupPath, Expression expression, EvaluationResult value);

        void Clear();
    }
}

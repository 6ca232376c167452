using System.Collections.Generic;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents the result of evaluating an expression.
    /// </summary>
    internal class EvaluationResult
    {
        internal object Value { get; set; }
        internal IEnumerable<ExpressionError> Errors { get; set; }
    }
}

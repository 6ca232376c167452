/*
 * Carries one parse's expression tree, its aggregate function calls and any errors back to
 * callers.
 */
using System.Collections.Generic;

namespace Infragistics.Reports.Expressions
{
    internal class ParseResult
    {
        /// <summary>
        /// Null when the parser threw; Errors then holds exactly one error.
        /// </summary>
        internal Expression Expression { get; set; }
        internal IEnumerable<FunctionCallExpression> AggregateExpressions { get; set; }
        internal IEnumerable<ExpressionError> Errors { get; set; }
    }
}

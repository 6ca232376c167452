/*
 * Makes a first semantic pass over function calls, before type checking. On entry it checks that
 * the function exists and that some overload takes the given number of arguments. It then marks
 * aggregate calls and stores their scope. On leave it reports aggregates nested inside aggregate
 * arguments. Errors go to the shared error manager, whose whole list Validate returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Infragistics.Reports.Logging;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Base validator for expressions.
    /// </summary>
    internal class ValidatorVisitor : ExpressionVisitorBase
    {
        private readonly IEvaluationContext _context;
        private readonly ErrorManager _errorManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorVisitor"/> class.
        /// </summary>
        /// <param name="context">The evaluation context.</param>
        /// <param name="errorManager">The error manager.</param>
        public ValidatorVisitor(IEvaluationContext context, ErrorManager errorManager)
        {
            DataContract.NotNull(context, "context");
            DataContract.NotNull(errorManager, "errorManager");

            _context = context;
            _errorManager = errorManager;
        }

        #region IVisitor Members

        /// <summary>
        /// Visits function call expression.
        /// </summary>
        /// <param name="expression">The expression to be visited.</param>
        /// <remarks>
        /// Check to see if the function defined is part of the available functions, and then
        /// check to see if the number of parameters supplied matches at least one of the methods
        /// defined. If any of the above check does not pass push an error. If the first check passes,
        /// set to see if the function is an aggregate. If so check to see if the scope is expressed and
        /// check if the scope is using a constant string expression.
        /// </remarks>
        public override void VisitEnter(FunctionCallExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            // Null PrimaryExpression means we have a function call expression.
            if (expression.PrimaryExpression == null || expression.PrimaryExpression is ContextExpression)
            {
                ICollection<FunctionCall> functionAliases;
                // The name is upper-cased with the invariant culture before the lookup, so the
                // match ignores case. An unknown name stops all further checks for this call.
                if (!_context.Functions.TryGetValue(expression.FunctionName.Value.ToUpperInvariant(), out functionAliases))
                {
                    _errorManager.SemErr(SR.InvalidFunctionErrorMsg(expression.FunctionName.Value));
                    return;
                }

                // A missing argument list counts as zero arguments.
                int argumentCount = expression.Arguments != null ? expression.Arguments.Arguments.Count : 0;
                // Passes if at least one overload has the same arity. The argument types are not
                // examined here.
                if (!functionAliases.Where(
                    f =>
                    argumentCount == (f.Parameters != null ? f.Parameters.Count : 0)).Any())
                {
                    _errorManager.SemErr(SR.ParameterCountMismatchAtErrorMsg(expression));
                    return;
                }

                // Whether the call is an aggregate is taken from the first overload registered
                // under the name.
                expression.IsAggregate = functionAliases.First().IsAggregate;

                if (expression.IsAggregate)
                {
                    AggregateFunctionCall functionAlias = (AggregateFunctionCall)functionAliases.First();
                    // If the expression is aggregated obtain the scope and set the expression scope.
                    bool isError;
                    // GetScope receives the raw argument nodes and reports through isError when
                    // the scope is not given as a constant string. The scope set here is used
                    // later when the type checker sets the aggregate scope.
                    expression.Scope = functionAlias.GetScope(expression.Arguments != null ? expression.Arguments.Arguments : null, out isError);

                    // Check for errors in the scope expression
                    if (isError)
                    {
                        _errorManager.SemErr(SR.ScopeMustBeConstantStringErrorMsg(expression));
                    }
                }
            }
        }

        /// <summary>
        /// Visits function call expression.
        /// </summary>
        /// <param name="expression">The expression to be visited.</param>
        /// <remarks>
        /// Verify that if the function call expression is an aggregate and the aggregate expression 
        /// contains nested aggregates, push an error. Otherwise accept the expresion.
        /// </remarks>
        public override void VisitLeave(FunctionCallExpression expression)
        {
            DataContract.NotNull(expression, "expression");
            // Tested on leave, after the arguments have been visited, so ContainsAggregates can
            // reflect the nested calls.
            if (expression.IsAggregate &&
                expression.Arguments != null &&
                expression.Arguments.ContainsAggregates)
            {
                _errorManager.SemErr(SR.CannotNestAggregateCallsErrorMsg(expression));
            }
        }

        #endregion IVisitor Members

        internal IList<ExpressionError> Validate(Expression expression)
        {
            expression.Accept(this);
            // The error manager's full list is returned, including any errors recorded before this
            // pass.
            return _errorManager.Errors;
        }
    }
}

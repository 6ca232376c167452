/*
 * Engine service that evaluates expressions in its context, or compiles them into LINQ lambdas,
 * precalculator actions or evaluator functions over a data source accessor. Partial evaluation
 * begins per expression and ends per aggregate call.
 */
using System;
using System.Linq.Expressions;
using Infragistics.Reports.Engine;


namespace Infragistics.Reports.Expressions
{
    internal interface IExpressionEvaluator : IEngineService
    {
    	IEvaluationContext EvaluationContext { get; }

    	EvaluationResult Evaluate(Expression expression);

    	bool IsPrecalculated(Expression expression);

		EvaluationResult DoPartialEvaluation(Expression expression);

		/// <summary>
		/// Expression here resolves to this namespace's own type, because types in the enclosing
		/// namespace take precedence over using directives; only LambdaExpression comes from
		/// System.Linq.Expressions.
		/// </summary>
		LambdaExpression GenerateLinqExpression(Expression expression, System.Type parameterType, System.Type groupingType, bool isOverGrouping);

    	Action<IReportDataSourceAccessor> GeneratePrecalculator(Expression expression);

		Func<IReportDataSourceAccessor,object> GenerateEvaluator(Expression expression);

    	object EndPartialEvaluation(FunctionCallExpression aggregateExpression);
    }
}

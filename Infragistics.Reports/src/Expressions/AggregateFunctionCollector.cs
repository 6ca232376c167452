/*
 * Gathers the aggregate function calls in an expression tree: GetAggregateFunctions has the tree
 * accept this visitor, VisitEnter adds each call whose IsAggregate is set, and the filled list is
 * returned.
 */
using System.Collections.Generic;

namespace Infragistics.Reports.Expressions
{
	internal class AggregateFunctionCollector : ExpressionVisitorBase
	{
		public override void VisitEnter(FunctionCallExpression expression)
		{
			DataContract.NotNull(expression, "expression");

			if (expression.IsAggregate)
			{
				_aggregateFunctions.Add(expression);
			}
		}

		internal ICollection<FunctionCallExpression> GetAggregateFunctions(Expression expression)
		{
			DataContract.NotNull(expression, "expression");

			expression.Accept(this);
			return _aggregateFunctions;
		}


		/// <summary>
		/// The list lives as long as the instance and is not cleared, so a second call also returns
		/// calls found earlier.
		/// </summary>
		private readonly ICollection<FunctionCallExpression> _aggregateFunctions = new List<FunctionCallExpression>();
	}
}

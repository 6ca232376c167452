/*
 * Base for aggregates, which compute either over a whole sequence at once or as a running fold:
 * DoPartialEvaluation is called per row with the prior accumulator, then EndEvaluation, which by
 * default returns the accumulator unchanged.
 */
namespace Infragistics.Reports.Expressions
{
    using System.Collections.Generic;
    using System.Linq;

    internal abstract class AggregateFunctionCall : FunctionCall
	{
		#region Properties

		public override bool IsAggregate
		{
			get { return true; }
		} 

		#endregion

		#region Methods

		public abstract object Evaluate(IEnumerable<object> values, params object[] options);
		public abstract object DoPartialEvaluation(object previousValue, object parameter);

        public virtual object EndEvaluation(object lastValue)
		{
			return lastValue;
		} 

        /// <summary>
        /// Scope is the optional second argument: fewer than two arguments gives null, a string
        /// literal gives its text, e.g. "Group1", and anything else gives null with invalidScope
        /// set.
        /// </summary>
        internal virtual string GetScope(IEnumerable<Expression> arguments, out bool invalidScope)
        {
            invalidScope = false;

            if (arguments == null || arguments.Count() < 2)
                return null;

            var scopeExpression = arguments.ElementAt(1) as StringLiteral;
            if (scopeExpression != null)
                return scopeExpression.Value;

            invalidScope = true;
            return null;
        } 
		#endregion
	}
}

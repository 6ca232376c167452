/*
 * Call node: an optional target expression, the function name, the argument list, and an aggregate
 * flag and a scope name that are assigned from outside. Accept visits the target before entering
 * the call, so in obj.F(x) the visitor finishes obj before VisitEnter of the call.
 */
namespace Infragistics.Reports.Expressions
{
    internal class FunctionCallExpression : Expression
    {
        #region Properties
        internal Expression PrimaryExpression { get; set; }
        internal IdentifierLiteral FunctionName { get; set; }
        internal ArgumentList Arguments { get; set; }

        internal override bool ContainsAggregates
        {
            // Arguments must be set here. Round(Sum(x)) reports true through its argument even
            // when Round itself is not flagged.
            get { return Arguments.ContainsAggregates || IsAggregate; }
        }

        internal override bool RequiresPostProcessing
        {
            get { return (PrimaryExpression != null && PrimaryExpression.RequiresPostProcessing) || (Arguments != null && Arguments.RequiresPostProcessing); }
        }

        internal bool IsAggregate { get; set; }

        internal string Scope { get; set; }
        #endregion

        #region Methods

        public override string ToString()
        {
            return "(" + PrimaryExpression + ").F<" + FunctionName + ">(" + Arguments + ")";
        }

        #endregion

		#region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            if (PrimaryExpression != null)
                PrimaryExpression.Accept(visitor);

            visitor.VisitEnter(this);

            if (Arguments != null)
                Arguments.Accept(visitor);

            visitor.VisitLeave(this);
        }
		#endregion
	}
}

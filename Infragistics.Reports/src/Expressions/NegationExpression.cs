/*
 * Unary minus node with the same shape as NOT: it prints as -(inner), forwards both flags from its
 * single operand, and visits as enter, operand, leave. E.g. -(a + b) prints as -(Plus(Id<a>,
 * Id<b>)).
 */
namespace Infragistics.Reports.Expressions
{
    internal class NegationExpression : Expression
    {
		#region Properties
        internal Expression InternalExpression { get; set; }
		#endregion

		#region Methods

        public override string ToString()
        {
            return "-(" + InternalExpression + ")";
        }

        internal override bool ContainsAggregates
        {
            get { return InternalExpression.ContainsAggregates; }
        }

        #endregion

        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            InternalExpression.Accept(visitor);
            visitor.VisitLeave(this);
        }

        #endregion


        internal override bool RequiresPostProcessing
        {
            get { return InternalExpression.RequiresPostProcessing; }
        }
    }
}

/*
 * Logical NOT node that wraps one operand: it prints as NOT(inner), passes the aggregate and
 * post-processing flags through from that operand, and visits as enter, operand, leave.
 * InternalExpression must be set before any of these, since none of them checks it for null.
 */
namespace Infragistics.Reports.Expressions
{
    internal class NotExpression : Expression
    {
        #region Properties
        internal Expression InternalExpression { get; set; }
        #endregion

        #region Methods

        public override string ToString()
        {
            return "NOT(" + InternalExpression + ")";
        }
        #endregion

        internal override bool ContainsAggregates
        {
            get { return InternalExpression.ContainsAggregates; }
        }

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

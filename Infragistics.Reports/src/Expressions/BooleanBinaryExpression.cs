/*
 * Logical operator nodes. They share a ShortCircuit flag that the constructors leave false. Only
 * the factory's ANDALSO and ORELSE cases set it, together with the AndAlso or OrElse operator, so
 * the same And and Or classes stand for both the plain and the short-circuit forms. Accept visits
 * both operands whatever the flag holds.
 */
namespace Infragistics.Reports.Expressions
{
	internal abstract class BooleanBinaryExpression : BinaryExpression
	{
		#region Properties

		/// <summary>
		/// Defaults to false; it is set only alongside the AndAlso and OrElse operators.
		/// </summary>
		internal bool ShortCircuit { get; set; }

		#endregion
	}

	internal class AndExpression : BooleanBinaryExpression
	{
		#region Constructors

		public AndExpression()
		{
			Operator = Operators.And;
		}

        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }

		#endregion

		#endregion
	}

	internal class OrExpression : BooleanBinaryExpression
	{
		#region Constructors
		public OrExpression()
		{
			Operator = Operators.Or;
		}

        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }

		#endregion


		#endregion
	}

	internal class XorExpression : BooleanBinaryExpression
	{
		#region Constructors

		public XorExpression()
		{
			Operator = Operators.Xor;
		}

		#region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }

		#endregion

		#endregion
	}
}

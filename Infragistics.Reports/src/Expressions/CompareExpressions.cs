/*
 * Comparison nodes, one class for each comparison operator the factory recognises (=, <>, >=, <=,
 * >, <). Each constructor sets only the Operator value. Each Accept uses the same enter, left,
 * right, leave walk as the other binary nodes, so the left operand is always visited before the
 * right, which matters for the ordered comparisons, where swapping operands flips the result.
 */
namespace Infragistics.Reports.Expressions
{
	/// <summary>
	/// Built for '='; prints as Equal(left, right), using the Operators member name.
	/// </summary>
	internal class EqualExpression : BinaryExpression
	{
		#region Constructors

		public EqualExpression()
		{
			Operator = Operators.Equal;
		}

		#region CodeDom

        /// <summary>
        /// Enter, left, right, leave: a visitor that builds the comparison from its operands gets
        /// them in source order.
        /// </summary>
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

	/// <summary>
	/// Built for '&lt;&gt;'; prints as Different(left, right).
	/// </summary>
	internal class DifferentExpression : BinaryExpression
	{
		#region Constructors

		public DifferentExpression()
		{
			Operator = Operators.Different;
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

	/// <summary>
	/// Built for '&gt;='; in a &gt;= b, the left operand a is visited first.
	/// </summary>
	internal class EqualOrGreaterThanExpression : BinaryExpression
	{
		#region Constructors

		public EqualOrGreaterThanExpression()
		{
			Operator = Operators.EqualOrGreaterThan;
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

	/// <summary>
	/// Built for '&lt;='.
	/// </summary>
	internal class EqualOrLessThanExpression : BinaryExpression
	{
		#region Constructors

		public EqualOrLessThanExpression()
		{
			Operator = Operators.EqualOrLessThan;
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

	/// <summary>
	/// Built for '&gt;'.
	/// </summary>
	internal class GreaterThanExpression : BinaryExpression
	{
		#region Constructors
		public GreaterThanExpression()
		{
			Operator = Operators.GreaterThan;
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

	/// <summary>
	/// Built for '&lt;'.
	/// </summary>
	internal class LessThanExpression : BinaryExpression
	{
		#region Constructors
		public LessThanExpression()
		{
			Operator = Operators.LessThan;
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

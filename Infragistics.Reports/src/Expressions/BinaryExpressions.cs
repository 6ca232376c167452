/*
 * Arithmetic, shift, LIKE and IS operator nodes. Each constructor fixes the Operator value that
 * the node prints, and each Accept walks the tree in the same order: VisitEnter on the node, then
 * the left subtree, then the right, then VisitLeave. A visitor therefore gets a hook before and
 * after the operands. Both operands must be set before Accept, since neither is checked for null.
 */
namespace Infragistics.Reports.Expressions
{
	/// <summary>
	/// Binary plus expression
	/// </summary>
	internal class AddExpression : BinaryExpression
	{
		#region Constructors

		/// <summary>
		/// Built for '+'; prints as Plus(left, right).
		/// </summary>
		public AddExpression()
		{
			Operator = Operators.Plus;
		}
		#endregion

        #region CodeDom

        /// <summary>
        /// For a + b * c the visitor sees Enter(+), then a, then Enter(*), b, c, Leave(*), then
        /// Leave(+).
        /// </summary>
        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }
        #endregion	

	}

	/// <summary>
	/// Binary minus expression
	/// </summary>
	internal class SubstractExpression : BinaryExpression
	{
		#region Constructors

		public SubstractExpression()
		{
			Operator = Operators.Minus;
		}

		#endregion

        #region CodeDom

        /// <summary>
        /// Left is visited first, which matters here because a - b and b - a differ.
        /// </summary>
        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }
        #endregion	


	}

	/// <summary>
	/// Binary multiplication operator
	/// </summary>
	internal class MultiplyExpression : BinaryExpression
	{
		#region Constructors

		/// <summary>
		/// Built for '*'; like every node here it prints the Operators member name, e.g.
		/// Multiplication(Id&lt;a&gt;, Id&lt;b&gt;).
		/// </summary>
		public MultiplyExpression()
		{
			Operator = Operators.Multiplication;
		}
		#endregion

        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }
        #endregion	

	}

	/// <summary>
	/// Binary divide expression
	/// </summary>
	internal class DivideExpression : BinaryExpression
	{
		#region Constructors

		/// <summary>
		/// Both '/' and '\' build this class; only the Operator value set here tells the two apart.
		/// </summary>
		public DivideExpression(bool isIntegerDivision)
		{
			Operator = isIntegerDivision ? Operators.IntegerDivision : Operators.Division;
		}

		#endregion

        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }
        #endregion


	}

	/// <summary>
	/// Modulo expression
	/// </summary>
	internal class ModulusExpression : BinaryExpression
	{
		#region Constructors

		/// <summary>
		/// Built by the factory for MOD in any letter case.
		/// </summary>
		public ModulusExpression()
		{
			Operator = Operators.Mod;
		} 
		#endregion
        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }
        #endregion

	}

    /// <summary>
    /// Bitwise left shift operand.
    /// </summary>
    internal class LeftShiftExpression : BinaryExpression
    {
        #region Constructors

        /// <summary>
        /// Built by the factory for '&lt;&lt;'.
        /// </summary>
        public LeftShiftExpression()
        {
            Operator = Operators.LeftShift;
        } 
        #endregion
        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }
        #endregion
    }

    /// <summary>
    /// Bitwise right shift operand.
    /// </summary>
    internal class RightShiftExpression : BinaryExpression
    {
        #region Constructors

        /// <summary>
        /// Built by the factory for '&gt;&gt;'.
        /// </summary>
        public RightShiftExpression()
        {
            Operator = Operators.RightShift;
        } 
        #endregion
        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }
        #endregion	

    }

	/// <summary>
	/// Built by the factory for LIKE in any letter case; both operands are visited as in any binary
	/// node.
	/// </summary>
	internal class LikeExpression : BinaryExpression
	{
		#region Constructors

		public LikeExpression()
		{
			Operator = Operators.Like;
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
	/// Built by the factory for IS in any letter case.
	/// </summary>
	internal class IsExpression : BinaryExpression
	{
		#region Constructors

		public IsExpression()
		{
			Operator = Operators.Is;
		}
		#endregion

        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            LeftOperand.Accept(visitor);
            RightOperand.Accept(visitor);
            visitor.VisitLeave(this);
        }
        #endregion
	}
}

/*
 * Dotted member chain: an optional leading expression followed by a list of member expressions,
 * printed joined by dots and visited inside one enter and leave pair, leading part first. It
 * always reports no aggregates and takes its post-processing flag only from the leading
 * expression.
 */
namespace Infragistics.Reports.Expressions
{
	using System.Collections.Generic;
	using System.Text;

	internal class MemberAccessExpression : Expression
	{
        #region Constructors

        public MemberAccessExpression()
        {
            Members = new List<Expression>();
        }

		#endregion

		#region Methods

		public void AddMember(Expression expression)
		{
			Members.Add(expression);
		}

		/// <summary>
		/// A null InnerExpression appends nothing, so members a and b alone print
		/// '.Id&lt;a&gt;.Id&lt;b&gt;', with a leading dot.
		/// </summary>
		public override string ToString()
		{
			var builder = new StringBuilder();

			builder.Append(InnerExpression);
			foreach (var expression in Members)
			{
				builder.Append(".");
				builder.Append(expression);
			}

			return builder.ToString();
		} 

		#endregion

        internal override bool ContainsAggregates
        {
            get { return false; }
        }

		internal Expression InnerExpression { get; set; }
		internal IList<Expression> Members { get; set; }

		internal override bool RequiresPostProcessing
		{
			get
			{
				if (InnerExpression == null)
					return false;
				return InnerExpression.RequiresPostProcessing;
			}
		}

		#region CodeDom

		internal override void Accept(IExpressionVisitor visitor)
		{
			visitor.VisitEnter(this);

			if (InnerExpression != null)
				InnerExpression.Accept(visitor);

			foreach (var expression in Members)
				expression.Accept(visitor);

			visitor.VisitLeave(this);
		}

		#endregion
	}
}

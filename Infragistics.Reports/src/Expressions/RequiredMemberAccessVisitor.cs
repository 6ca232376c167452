/*
 * Collects every member access whose inner expression is a Variables or Parameters context, so
 * callers can learn which variables and parameters an expression reads. Visit starts the traversal
 * and returns what VisitLeave gathered.
 */
using System.Collections.Generic;

using Infragistics.Reports.Logging;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// This implementation of the visitor pattern will get the required member accessors.
    /// </summary>
    internal class RequiredMemberAccessVisitor : ExpressionVisitorBase
    {
        /// <summary>
        /// Filled by VisitLeave and never cleared, so a second Visit on the same instance returns
        /// the earlier matches along with the new ones.
        /// </summary>
        private readonly IList<MemberAccessExpression> _requiredMembers;

        /// <summary>
        /// Initializes a new instance of the <see cref="RequiredMemberAccessVisitor"/> class.
        /// </summary>
        internal RequiredMemberAccessVisitor()
        {
            _requiredMembers = new List<MemberAccessExpression>();
        }
        
        /// <summary>
        /// Returns the required member accessors for the specified <see cref="Expression"/>.
        /// </summary>
        /// <param name="expression"></param>
        internal IEnumerable<MemberAccessExpression> Visit(Expression expression)
        {
            DataContract.NotNull(expression, "expression");
            expression.Accept(this);
            // Returns the list itself, which holds one entry for each place a variable or
            // parameter is referenced, so duplicates are possible.
            return _requiredMembers;
        }

        #region IVisitor Members

        public override void VisitLeave(MemberAccessExpression expression)
        {
            DataContract.NotNull(expression, "expression");
       
            // Member accesses whose inner expression is not a context expression are not
            // collected.
            ContextExpression scopeExpression = expression.InnerExpression as ContextExpression;
            if (scopeExpression != null)
            {
                if (scopeExpression.Scope == ContextScope.Variables ||
                    scopeExpression.Scope == ContextScope.Parameters)
                {
                    _requiredMembers.Add(expression);
                }
            }
        }

        #endregion IVisitor Members
    }
}

/*
 * Renames a parameter in the member accesses of a parsed expression by changing the identifier
 * node and its token text. It then shifts the columns of the later tokens on the same line by the
 * change in length, so the token positions match the new text.
 */
using System;
using System.Collections.Generic;

using Infragistics.Reports.Logging;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// This implementation of the visitor pattern will change the name of the object used to access the parameters.
    /// </summary>
    internal class ExpressionParameterRenamer : ExpressionVisitorBase
    {
        private readonly IList<Token> _tokens;
        private readonly string _oldParameterName;
        private readonly string _newParameterName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressionParameterRenamer"/> class.
        /// </summary>
        /// <param name="tokens">The list of tokens.</param>
        /// <param name="oldParameterName">Name of the old parameter.</param>
        /// <param name="newParameterName">Name of the new parameter.</param>
        public ExpressionParameterRenamer(IList<Token> tokens, string oldParameterName, string newParameterName)
        {
            DataContract.NotNull(oldParameterName, "oldParameterName");
            DataContract.NotNull(newParameterName, "newParameterName");
            DataContract.NotNull(tokens, "tokens");

            _oldParameterName = oldParameterName;
            _newParameterName = newParameterName;

            _tokens = tokens;            
        }

        #region IVisitor Members

        /// <summary>
        /// Visits the expression by changing the parameter name.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// Only parameters with the specified name will be processed.
        /// If the parameter is a match, the name of the parameter will be replaced with the one specified to the constructor.
        /// </remarks>
        public override void VisitEnter(MemberAccessExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            ContextExpression scopeExpression = expression.InnerExpression as ContextExpression;
            // && binds tighter than ||, so this returns when the inner expression is a context
            // whose scope is not Parameters, or when Members is empty.
            if (scopeExpression != null && scopeExpression.Scope != ContextScope.Parameters || expression.Members.Count == 0)
            {
                return;
            }

            // The first member is taken as the parameter name. The cast throws
            // InvalidCastException if that member is not an IdentifierLiteral.
            IdentifierLiteral left = (IdentifierLiteral)expression.Members[0];
            if (left.Value.Equals(_oldParameterName, StringComparison.OrdinalIgnoreCase))
            {
                // The token text is the bare name with no quotes, so the delta is a plain
                // difference in length. Renaming Year to FiscalYear gives 10 - 4 = 6, so every
                // later token on that line moves six columns to the right.
                int valueDelta = _newParameterName.Length - left.Token.val.Length;
                int tokenIndex = _tokens.IndexOf(left.Token) + 1;

                left.Value = _newParameterName;
                left.Token.val = _newParameterName;
                
                // A token that is not in the list gives tokenIndex 0, and no shift is made.
                if (valueDelta != 0 && tokenIndex != 0)
                {
                    for (; tokenIndex < _tokens.Count; tokenIndex++)
                    {
                        Token token = _tokens[tokenIndex];
                        // The rename does not change columns on other lines, so the walk stops at
                        // the first change of line.
                        if (token.line != left.Token.line)
                        {
                            break;
                        }

                        token.col += valueDelta; // list shared so it will be effected by all
                    }
                }
            }
        }

        #endregion IVisitor Members
    }
}

/*
 * Renames a data source wherever it appears as the second argument of an aggregate call in a
 * parsed expression, changing both the literal node and its token. The caller passes in the
 * expression's token list. VisitEnter(FunctionCallExpression) rewrites a matching string literal,
 * then shifts the column of each later token on the same line by the change in token length, so
 * the token positions match the rewritten text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Infragistics.Reports.Logging;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// This implementation of the visitor pattern will change the data source name passed as the second argument of aggregate functions to specified value.
    /// </summary>
    internal class ExpressionDataSourceRenamer : ExpressionVisitorBase
    {
        /// <summary>
        /// The tokens of the parsed expression in source order. The literal's token is looked up
        /// here to find which tokens follow it and need their columns moved.
        /// </summary>
        private readonly IList<Token> _tokens;
        private readonly string _oldDataSourceName;
        private readonly string _newDataSourceName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressionDataSourceRenamer" /> class.
        /// </summary>
        /// <param name="tokens">The list of tokens.</param>
        /// <param name="oldDataSourceName">Name of the old data source.</param>
        /// <param name="newDataSourceName">Name of the new data source.</param>
        public ExpressionDataSourceRenamer(IList<Token> tokens, string oldDataSourceName, string newDataSourceName)
        {
            DataContract.NotNull(oldDataSourceName, "oldDataSourceName");
            DataContract.NotNull(newDataSourceName, "newDataSourceName");
            DataContract.NotNull(tokens, "tokens");

            _oldDataSourceName = oldDataSourceName;
            _newDataSourceName = newDataSourceName;

            _tokens = tokens;
        }

        #region IVisitor Members

        /// <summary>
        /// Visits the expression by changing the data source name.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// Only the second argument of aggregate expressions will be checked for the specified name.
        /// If the argument is a match, the name of the argument will be replaced with the one specified to the constructor.
        /// </remarks>
        public override void VisitEnter(FunctionCallExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            // Only aggregate calls with at least two arguments can carry a data source name, and
            // the name is read from index 1 only. Every other call is left unchanged.
            if (!expression.IsAggregate ||
                expression.Arguments == null ||
                expression.Arguments.Arguments == null ||
                expression.Arguments.Arguments.Count < 2)
            {
                return;
            }

            // A data source given by anything other than a string literal is not renamed.
            StringLiteral name = expression.Arguments.Arguments[1] as StringLiteral;
            if (name == null)
            {
                return;
            }

            if (name.Value.Equals(_oldDataSourceName, StringComparison.OrdinalIgnoreCase))
            {
                // The token text is written as a verbatim string literal, so its length includes
                // the @ and both quotes. The delta is taken before val is overwritten. Example:
                // the old token "Orders" is 8 characters and the new name Customers gives
                // @"Customers" of 12 characters, so valueDelta is 4.
                string newValue = string.Format("@\"{0}\"", _newDataSourceName);
                int valueDelta = newValue.Length - name.Token.val.Length;
                int tokenIndex = _tokens.IndexOf(name.Token) + 1;

                name.Value = _newDataSourceName;
                name.Token.val = newValue;

                // IndexOf returns -1 for a token that is not in the list, which makes tokenIndex 0
                // and skips the shift. A zero delta also needs no shift.
                if (valueDelta != 0 && tokenIndex != 0)
                {
                    for (; tokenIndex < _tokens.Count; tokenIndex++)
                    {
                        Token token = _tokens[tokenIndex];
                        // Only tokens on the renamed token's line follow it within that row, so
                        // the walk stops at the first token on another line.
                        if (token.line != name.Token.line)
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

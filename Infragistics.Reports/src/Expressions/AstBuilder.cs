using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents a constructor of an abstract syntax tree of an expression.
    /// </summary>
    internal class AstBuilder
    {
        private const string AtSymbol = "@";
        private readonly Stack<Expression> _operands;

        /// <summary>
        /// Initializes a new instance of the <see cref="AstBuilder"/> class.
        /// </summary>
        public AstBuilder()
        {
            this._operands = new Stack<Expression>();
        }

        /// <summary>
        /// Builds the boolean literal.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="value">if set to <c>true</c> the boolean is <c>true</c>; otherwise <c>false</c>.</param>
        /// <returns>A boolen literal.</returns>
        internal static BooleanLiteral BuildBooleanLiteral(Token token, bool value)
        {
            return new BooleanLiteral
            {
                Value = value,
                Token = token
            };
        }

        /// <summary>
        /// Builds the integer literal.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>An integer literal.</returns>
        internal static IntegerLiteral BuildIntegerLiteral(Token token)
        {
            return new IntegerLiteral
            {
                Value = long.Parse(token.val, NumberStyles.Integer, CultureInfo.InvariantCulture),
                Token = token
            };
        }

        /// <summary>
        /// Builds the double literal.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>A double literal.</returns>
        internal static DoubleLiteral BuildDoubleLiteral(Token token)
        {
            double value;
            // NOTE: This is so we can parse numbers without using locale specific formatting
            value = double.Parse(token.val, NumberStyles.Float, CultureInfo.InvariantCulture);

            return new DoubleLiteral
            {
                Value = value,
                Token = token
            };
        }

        /// <summary>
        /// Builds the string literal. 
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>A string literal.</returns>
        internal static StringLiteral BuildStringLiteral(Token token)
        {
            // NOTE: This means the string has an escape character @ before it. 
            // Normally in the parser we can handle the @ escape character 
            // through terminals but in this case we need the escape character to
            // be removed and kept in the string instead. E.g. "@"Hello"" maps to
            // @"Hello" where @ is not an escape character but merely part of
            // the string. 
            bool verbatimStringLiteral = token.val.StartsWith(AtSymbol, StringComparison.OrdinalIgnoreCase);

            string temp = token.val.Substring(verbatimStringLiteral ? 2 : 1, token.val.Length - (verbatimStringLiteral ? 3 : 2));

            return new StringLiteral
            {
                Value = verbatimStringLiteral ? StringHelper.ParseVerbatimStringLiteral(temp) : StringHelper.ParseLiteral(temp),
                Token = token
            };
        }

        /// <summary>
        /// Builds the character literal. This is as opposed to a identifier literal,
        /// although the character literals may as well be identifiers.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        internal static CharacterLiteral BuildCharacterLiteral(Token token)
        {
            return new CharacterLiteral
            {
                Value = StringHelper.ToChar(token.val.Substring(1, token.val.Length - 2)),
                Token = token
            };
        }

        /// <summary>
        /// Builds the identifier literal.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>An identifier literal.</returns>
        internal static Expression BuildIdentifierLiteral(Token token)
        {
            // NOTE: This is just a placeholder.
            return new IdentifierLiteral
            {
                Value = token.val,
                Token = token
            };
        }

        /// <summary>
        /// Builds the or expression.
        /// </summary>
        /// <param name="unaryExpression">The unary expression.</param>
        /// <param name="orExpression">The or expression.</param>
        /// <returns></returns>
        internal static Expression BuildOrExpression(Expression unaryExpression, Expression orExpression)
        {
            return orExpression ?? unaryExpression;
        }

        /// <summary>
        /// Builds the member access expression.
        /// </summary>
        /// <param name="member">The member.</param>
        /// <returns>A member access expression.</returns>
        /// <remarks>
        /// A sample member expression is "Customer.Orders" where Customer is the inner expression 
        /// and Orders is the member expression.
        /// </remarks>
        internal static MemberAccessExpression BuildMemberAccessExpression(Expression member)
        {
            MemberAccessExpression expression = new MemberAccessExpression();
            MemberAccessExpression memberAccess = member as MemberAccessExpression;
            if (memberAccess != null)
            {
                // NOTE: Copy over the inner expression.
                expression.AddMember(memberAccess.InnerExpression);

                // NOTE: Then copy over all the other members.
                foreach (Expression exp in memberAccess.Members)
                {
                    expression.AddMember(exp);
                }

                return expression;
            }

            expression.AddMember(member);

            return expression;
        }

        internal static void SetInnerExpressionToMemberAccess( MemberAccessExpression expression, Expression innerExpression )
        {
            MemberAccessExpression innerMemberAccess = innerExpression as MemberAccessExpression;
            if (innerMemberAccess != null)
            {
                expression.Members.Insert(0, innerExpression);
            }
            else
            {
                expression.InnerExpression = innerExpression;
            }
        }

        /// <summary>
        /// Builds the global member access expression.
        /// </summary>
        /// <param name="member">The member</param>
        /// <param name="evaluationContext">The evaluation context.</param>
        /// <param name="errorManager">The error manager.</param>
        /// <returns>A member access expression.</returns>
        /// <remarks>
        /// This method always relies on the dominant context within a given evaluation context.
        /// If there are more than one scope that uses the given names, an error is reported.
        /// If there are not scopes that use the given name, an error is reported.
        /// A sample member expression is "Customer.Orders" where Customer is the inner expression 
        /// and Orders is the member expression.
        /// </remarks>
        internal static MemberAccessExpression BuildGlobalMemberAccessExpression(Expression member, IEvaluationContext evaluationContext, ErrorManager errorManager)
        {
            // NOTE: Construct the member access expression in the same way as the normal one.
            MemberAccessExpression memberAccess = BuildMemberAccessExpression(member);

            // NOTE: This is the root element which is the only thing we are parsing to get the context.
            string name = ((IdentifierLiteral)memberAccess.Members.ElementAt(0)).Value;
            ContextScope[] contextScopes = evaluationContext.GetContextScopes(name).ToArray();

            if (contextScopes.Length > 1)
            {
                // This means there is more than one context that has the identifier, and we don't know which one to use.
                errorManager.SemErr( SR.AmbiguousScopeErrorMsg( member ) );
            }
            else if (contextScopes.Length < 1)
            {
                // This means there is no context that has the given identifier.
                errorManager.SemErr( SR.UnableToFindScopeErrorMsg( member ) );
            }
            else
            {
                // We can go ahead and construct the given context.
                memberAccess.InnerExpression = new ContextExpression(contextScopes[0]);
            }

            return memberAccess;
        }

        /// <summary>
        /// Builds the function call.
        /// </summary>
        /// <param name="functionName">Name of the function.</param>
        /// <param name="arguments">The arguments.</param>
        /// <returns>A function call expression.</returns>
        internal static Expression BuildFunctionCall(IdentifierLiteral functionName, ArgumentList arguments)
        {
            return new FunctionCallExpression { FunctionName = functionName, Arguments = arguments };
        }

        /// <summary>
        /// Indicates whether the specified expression is a valid context expression.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>
        /// Returns <c>true</c> is the expression is a valid context expression; otherwise <c>false</c>.</returns>
        internal static bool IsContextExpression(Expression expression)
        {
            return ContextExpression.IsContextExpression( expression );
        }

        /// <summary>
        /// Builds the context expression.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>A context expression.</returns>
        internal static Expression BuildContextExpression(Expression expression)
        {
            IdentifierLiteral input = expression as IdentifierLiteral;
            return new ContextExpression(input.Value);
        }

        /// <summary>
        /// Builds the unary expression.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="call">The call.</param>
        /// <returns>A unary expression.</returns>
        internal static Expression BuildUnaryExpression(Expression value, Expression call)
        {
            FunctionCallExpression expression = (FunctionCallExpression)call;
            expression.PrimaryExpression = value;
            return call;
        }

        /// <summary>
        /// Builds the negation expression.
        /// </summary>
        /// <param name="innerExpression">The inner expression.</param>
        /// <returns>A negation expression.</returns>
        internal Expression BuildNegationExpression(Expression innerExpression)
        {
            NegationExpression expression = new NegationExpression
            {
                InternalExpression = innerExpression
            };

            // NOTE: This is not a binary expression and hence does not require 2 operands.
            this.Pop();
            this.Push(expression);

            return expression;
        }

        /// <summary>
        /// Builds the not expression.
        /// </summary>
        /// <param name="innerExpression">The inner expression.</param>
        /// <returns>A not expression.</returns>
        internal Expression BuildNotExpression(Expression innerExpression)
        {
            NotExpression expression = new NotExpression
            {
                InternalExpression = innerExpression
            };

            // NOTE: This is not a binary expression and hence does not require 2 operands.
            this.Pop();
            this.Push(expression);

            return expression;
        }

        /// <summary>
        /// Builds the binary expression.
        /// </summary>
        /// <param name="operator">The operator.</param>
        /// <returns>A binary expression.</returns>
        internal Expression BuildBinaryExpression(string @operator)
        {
            // NOTE: This is a stack so we need to pop in reverse order.
            Expression rightOperand = this.Pop();
            Expression leftOperand = this.Pop();

            // NOTE: If we did not build a binary expression, return the left operand.
            if (rightOperand == null)
            {
                return leftOperand;
            }

            BinaryExpression expression = BinaryExpression.Create(@operator);

            expression.LeftOperand = leftOperand;
            expression.RightOperand = rightOperand;

            this.Push(expression);

            return expression;
        }

        /// <summary>
        /// Pushes the expression onto the stack.
        /// </summary>
        /// <param name="expression">The expression.</param>
        internal void Push(Expression expression)
        {
            if (expression != null)
            {
                this._operands.Push(expression);
            }
        }

        /// <summary>
        /// Pops the expression from the stack.
        /// </summary>
        /// <returns>An expression.</returns>
        internal Expression Pop()
        {
            return this._operands.Count > 0 ? this._operands.Pop() : null;
        }
    }
}

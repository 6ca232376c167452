namespace Infragistics.Reports.Expressions
{
    using System;
    using System.Linq;

    /// <summary>
    /// Denotes the $this, $instance, $parent or $global
    /// </summary>
    internal class ContextExpression : Expression
    {
        /// <summary>
        /// Returns a pretty formatted string our of the expression.
        /// </summary>
        /// <returns>A string</returns>
        public override string ToString()
        {
            return "Ctx<" + Scope + ">";
        }

        /// <summary>
        /// Determines if the expression is a context expression.
        /// </summary>
        /// <param name="expression">The expression to check</param>
        /// <returns>True if it is, false otherwise</returns>
        internal static bool IsContextExpression(Expression expression)
        {
            var identifier = ((IdentifierLiteral)expression).Value;
            return EvaluationContext.Tokens.RootTokens.Any(
                s => s.Equals(identifier, StringComparison.OrdinalIgnoreCase));
        }

        internal override bool ContainsAggregates
        {
            get
            {
                return false;
            }
        }

        internal override bool RequiresPostProcessing
        {
            get
            {
                return Scope == ContextScope.Global;
            }
        }


        internal override void Accept(IExpressionVisitor visitor)
        {
            ((IVisitor<ContextExpression>)visitor).VisitEnter(this);
            ((IVisitor<ContextExpression>)visitor).VisitLeave(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContextExpression"/> class.
        /// </summary>
        /// <param name="identifier">The name of the context to use</param>
        internal ContextExpression(string identifier)
        {
            Scope = ParseScope(identifier);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContextExpression"/> class.
        /// </summary>
        /// <param name="scope">The scope of the context</param>
        internal ContextExpression(ContextScope scope)
        {
            Scope = scope;
        }

        /// <summary>
        /// Gets or sets the scope of the context.
        /// </summary>
        internal ContextScope Scope
        {
            get;
            set;
        }

        /// <summary>
        /// Parses the scope given his name as a <see cref="ContextScope"/>.
        /// </summary>
        /// <param name="scope">The string to use</param>
        /// <returns>One of <see cref="ContextScope"/> if the string is a valid scope.</returns>
        private static ContextScope ParseScope(string scope)
        {
            var soft = EvaluationContext.Tokens.RootTokens
                                .FirstOrDefault(s => s.Equals(scope, StringComparison.OrdinalIgnoreCase));
            if (soft != null)
            {
                return (ContextScope)Enum.Parse(typeof(ContextScope), scope, true);
            }

            return ContextScope.Custom;
        }
    }
}

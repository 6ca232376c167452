/*
 * Base of every syntax-tree node: each node reports whether it contains aggregates or needs
 * post-processing, accepts a visitor, and carries its result type, source tokens and computed
 * result. Equality and hashing both use the printed form with case ignored, so differently built
 * trees that print alike count as equal.
 */
namespace Infragistics.Reports.Expressions
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Base class for all expressions
    /// </summary>
    internal abstract class Expression
    {
        #region Properties

        internal abstract bool ContainsAggregates { get; }
        #endregion

        #region Methods

        internal abstract void Accept(IExpressionVisitor visitor);

        public override bool Equals(object obj)
        {
            var e = obj as Expression;
            if (e == null)
                return false;

            return ToString().Equals(obj.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Upper-casing keeps the hash consistent with the case-insensitive Equals.
            return ToString().ToUpperInvariant().GetHashCode();
        }
        #endregion

        #region Members
        internal IType ResultType { get; set; }
		internal virtual bool RequiresPostProcessing { get { return false; } }
		internal IList<Token> TokenInfo { get; set; }
		internal object Result { get; set; }

		internal virtual string ToOriginalString()
		{
			if (TokenInfo == null || TokenInfo.Count == 0)
				return string.Empty;

			var builder = new StringBuilder();

			var line = 1;
			var col = 1;

			for (int i = 0; i < TokenInfo.Count; i++)
			{
				var token = TokenInfo[i];

				while (token.line > line)
				{
					for (int j = 0; j < token.line - line; j++)
						builder.AppendLine();
					line = token.line;
					col = 1;
				}

				if (token.col > col)
				{
					builder.Append(' ', token.col - col);
					col += (token.col) - col;
				}

				builder.Append(token.val);
				col += token.val.Length;
			}

            return builder.ToString();
		}

		#endregion
    }
}

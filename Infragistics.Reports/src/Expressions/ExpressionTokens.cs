/*
 * Literal text of the expression language's comparison, arithmetic, logical and pattern operators
 * and its punctuation, shared as constants. Word operators are written in upper case.
 */
namespace Infragistics.Reports.Expressions
{
    internal static class ExpressionTokens
    {
        internal const string Equal = "=";
        internal const string Different = "<>";
        /// <summary>
        /// The two-character comparisons begin with the same character as LessThan or GreaterThan,
        /// and Different and LeftShift also begin with "&lt;". Any matching against these constants
        /// must therefore try the longer forms first, or "&lt;=" would split into "&lt;" and "=".
        /// </summary>
        internal const string EqualOrLessThan = "<=";
        internal const string EqualOrGreaterThan = ">=";
        internal const string LessThan = "<";
        internal const string GreaterThan = ">";

        internal const string Plus = "+";
        internal const string Minus = "-";
        internal const string Multiplication = "*";
        internal const string Division = "/";
        /// <summary>
        /// This is a single backslash; the doubled form is only C# escaping.
        /// </summary>
        internal const string IntegerDivision = "\\";
        internal const string LeftShift = "<<";
        internal const string RightShift = ">>";
        internal const string Mod = "MOD";
        internal const string And = "AND";
        internal const string Or = "OR";
        internal const string Not = "NOT";
        internal const string Xor = "XOR";
        /// <summary>
        /// AndAlso and OrElse begin with And and Or, so matching by prefix must take the longer
        /// word first.
        /// </summary>
        internal const string AndAlso = "ANDALSO";
        internal const string OrElse = "ORELSE";

        internal const string Like = "LIKE";
        internal const string Is = "IS";

        internal const string OpenParenthesis = "(";
        internal const string CloseParenthesis = ")";
        internal const string Dot = ".";
        /// <summary>
        /// Comma carries a trailing space, so it equals ", " rather than a bare comma.
        /// </summary>
        internal const string Comma = ", ";
        internal const string Whitespace = " ";
        /// <summary>
        /// This is a single double-quote character, escaped for C#.
        /// </summary>
        internal const string DoubleQuote = "\"";
        internal const string At = "@";
        internal const string Apostrophe = "'";
    }
}

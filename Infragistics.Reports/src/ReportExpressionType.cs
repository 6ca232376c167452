namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Identifies the type of report expression used in a <see cref="Binding"/>.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum ReportExpressionType
    {
        /// <summary>
        /// This binding uses the XPath expression language.
        /// </summary>
        Expression = 0,
        /// <summary>
        /// This binding uses the LinqExpression language.
        /// </summary>
        Linq = 1,
    }
}

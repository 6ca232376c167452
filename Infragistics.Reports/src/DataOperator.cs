namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Defines the filter and sort operations.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum DataOperator
    {
        Equal = 0,
        Like = 1,
        NotEqual = 2,
        GreaterThan = 3,
        GreaterThanOrEqual = 4,
        LessThan = 5,
        LessThanOrEqual = 6,
        TopN = 7,
        BottomN = 8,
        TopPercent = 9,
        BottomPercent = 10,
        In = 11,
        Between = 12,
    }
}

namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// An enumeration that identifies the chart type options.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum ChartType
    {
        Column = 0,
        Area = 1,
        Line = 2,
        FinancialOHLC = 3,
        FinancialCandlestick = 4,
    }
}

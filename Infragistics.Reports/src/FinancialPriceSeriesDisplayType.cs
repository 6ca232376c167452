namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes the displayType of a FinancialPriceSeries on a Chart.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum FinancialPriceSeriesDisplayType
    {
        Candlestick = 0,
        OHLC = 1,
    }
}

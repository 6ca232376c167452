namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes the location to apply a page break.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum PageBreakLocation
    {
        None = 0,
        Start = 1,
        End = 2,
        StartAndEnd = 3,
        Between = 4,
    }
}

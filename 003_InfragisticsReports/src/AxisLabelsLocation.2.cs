namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes the placement of axis labels.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum AxisLabelsLocation
    {
        OutsideTop = 0,
        OutsideBottom = 1,
        OutsideLeft = 2,
        OutsideRight = 3,
        InsideTop = 4,
        InsideBottom = 5,
        InsideLeft = 6,
        InsideRight = 7,
    }
}

namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes a DataAxis on a DataChart.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum AxisType
    {
        PrimaryX = 0,
        PrimaryY = 1,
        PrimaryZ = 2,
        SecondaryX = 3,
        SecondaryY = 4,
    }
}

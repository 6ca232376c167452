namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes options for report items to dock in a section.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum DockEdge
    {
        OutsideLeft = 0,
        OutsideBottom = 1,
        OutsideRight = 2,
        OutsideTop = 3,
        InsideLeft = 4,
        InsideBottom = 5,
        InsideRight = 6,
        InsideTop = 7,
        Central = 8,
    }
}

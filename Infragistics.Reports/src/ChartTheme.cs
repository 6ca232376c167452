namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// An enumeration that identifies the chart theme options.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum ChartTheme
    {
        Aquarius = 0,
        LucidDream = 1,
        Luminol = 2,
        Nautilus = 3,
        Neon = 4,
        Peach = 5,
        Pumpkin = 6,
        RedPlanet = 7,
        RoyaleVelvet = 8,
        ThemePark = 9,
    }
}

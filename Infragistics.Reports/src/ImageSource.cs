namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes the source for an image to retrieve.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum ImageSource
    {
        External = 0,
        Embedded = 1,
        Database = 2,
    }
}

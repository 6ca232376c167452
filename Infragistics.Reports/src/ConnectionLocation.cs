namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes the location to retrieve a connection from.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum ConnectionLocation
    {
        None = 0,
        AppSettings = 1,
    }
}

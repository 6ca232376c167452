namespace Infragistics.Reports
{
    using System.CodeDom.Compiler;

    /// <summary>
    /// This enumeration describes the row types of a DataRow object.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum RowType
    {
        Header = 0,
        Footer = 1,
        Detail = 2,
        GroupHeader = 3,
        GroupFooter = 4,
    }
}

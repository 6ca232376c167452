namespace Infragistics.Reports
{
    using System;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Describes DataElement styles for XmlDataSources.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal enum DataElementStyle
    {
        Attribute = 0,
        Element = 1,
    }
}

using System;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// A Metadata view for translators
    /// Code first example at:
    /// http://msdn.microsoft.com/en-us/library/ee155691.aspx
    /// </summary>
    public interface IItemRendererMetadata
    {
        string[] Platform { get; }
        Type ReportItemType { get; }
    }
}

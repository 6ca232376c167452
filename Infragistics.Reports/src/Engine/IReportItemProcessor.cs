using Infragistics.Reports.Instance;
using Rectangle = System.Windows.Rect;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Represents the object that will process a particular instance of a the type of <see cref="ReportItem"/>.
    /// </summary>
    internal interface IReportItemProcessor
    {
        ReportItem ReportItemDefinition { get; }
        ProcessingStatus ProcessingStatus { get; }
        Infragistics.Reports.Instance.ReportItem ProcessItem(Rectangle boundaries);

        void Cancel();

    }
}

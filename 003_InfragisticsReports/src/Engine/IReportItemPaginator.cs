using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IReportItemPaginator
    {
        bool NeedMoreHorizontalSpace { get; }
        bool NeedMoreVerticalSpace { get; }

        Infragistics.Reports.Instance.ReportItem GetNextItem(Rectangle parentLocalViewPort);
    }
}

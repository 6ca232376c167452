/*
 * Returns the next report instance item for a parent viewport, and flags whether more horizontal
 * or vertical space is needed.
 */
using Infragistics.Reports.Instance;
using Rectangle = System.Windows.Rect;

namespace Infragistics.Reports.Engine
{
    internal interface IReportItemPaginator
    {
        bool NeedMoreHorizontalSpace { get; }
        bool NeedMoreVerticalSpace { get; }

        Infragistics.Reports.Instance.ReportItem GetNextItem(Rectangle parentLocalViewPort);
    }
}

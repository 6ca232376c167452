/*
 * Enter and leave callbacks for one report item type T during a traversal.
 */
namespace Infragistics.Reports.Instance
{
    internal interface IVisitor<T> where T : ReportItem
    {
        void VisitEnter(T reportItem);
        void VisitLeave(T reportItem);
    }
}

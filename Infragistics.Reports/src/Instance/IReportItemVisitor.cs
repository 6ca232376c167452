/*
 * Bundles enter and leave callbacks for each listed report item kind with parameterless enter and
 * leave hooks and a settable cancellation provider.
 */
namespace Infragistics.Reports.Instance
{   
    internal interface IReportItemVisitor
    :
        IVisitor<Fragment>,
        IVisitor<Page>,
        IVisitor<Section>,
        IVisitor<Label>,
        IVisitor<Table>,
        IVisitor<TableRecord>,
        IVisitor<TableRecordField>,
        IVisitor<Image>,
        IVisitor<HorizontalLine>,
        IVisitor<Chart>
    {
        void VisitEnter();
        void VisitLeave();
        ICancelationProvider CancelationProvider { get; set; }
    }
}

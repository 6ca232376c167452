/*
 * Extends the report item visitor with a total page count that can be read and set.
 */
namespace Infragistics.Reports.Instance
{
    internal interface IReportItemVisitorWithTotalPages : IReportItemVisitor
    {
        int TotalPages { get; set; }
    }
}

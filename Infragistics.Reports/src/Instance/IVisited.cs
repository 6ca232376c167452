/*
 * Declares one Accept overload for each report item kind, so the compiler picks the overload from
 * each argument's static type.
 */
namespace Infragistics.Reports.Instance
{
    internal interface IVisited
    {
        /// <summary>
        /// Handles arguments whose static type is only ReportItem, because overloads bind at
        /// compile time.
        /// </summary>
        void Accept(ReportItem reportItem);
        void Accept(Fragment fragment);
        void Accept(Page page);
        void Accept(Section section);
        void Accept(Label label);
        void Accept(Table table);
        void Accept(TableRecord tableRecord);
        void Accept(TableRecordField tableRecordField);
        void Accept(Image image);
        void Accept(HorizontalLine horizontalLine);
        void Accept(Chart chart);
    }
}

using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Infragistics.Models.Data;
using Infragistics.Models.Presentation;

namespace Infragistics.Reports
{
    internal static partial class TableExtensions
    {
        #region Public methods

        /// <summary>
        /// Gets the position in pixels with origin on the top-left corner of the report
        /// </summary>
        /// <param name="cell">The cell to calculate the position</param>
        /// <returns>The point representing the position</returns>
        public static Point GetCellPosition(Models.Data.DataObject cell)
        {
            ReportItem reportItem = cell as ReportItem;
            if (reportItem == null)
                return new Point(0.0, 0.0);
            Table table = reportItem.Parent as Table;
            if (table == null)
                return new Point(0.0, 0.0);

            // getting the left position
            int columnNumber = Cell.GetColumn(cell);
            double left = table.Left.InPixels + table.BorderThickness.Left.InPixels;
            for (int i = 0; i < columnNumber; i++)
                left += table.GetColumn(i).Width.InPixels;

            // getting the top position
            int rowNumber = Cell.GetRow(cell);
            double top = table.Top.InPixels + table.BorderThickness.Top.InPixels;
            for (int i = 0; i < rowNumber; i++)
                top += table.GetRow(i).Height.InPixels;

            return new Point(left, top);
        }

        /// <summary>
        /// Gets the size in pixels of the cell
        /// </summary>
        /// <param name="cell">The cell to calculate the size</param>
        /// <returns>The size with width and height in pixels of the cell</returns>
        public static Size GetCellSize(Models.Data.DataObject cell)
        {
            ReportItem reportItem = cell as ReportItem;
            if (reportItem == null)
                return new Size(0.0, 0.0);
            Table table = reportItem.Parent as Table;
            if (table == null)
                return new Size(0.0, 0.0);

            int colSpan = Cell.GetColumnSpan(cell);
            int rowSpan = Cell.GetRowSpan(cell);
            int row = Cell.GetRow(cell);
            int col = Cell.GetColumn(cell);

            double width = 0;
            double height = 0;
            for (int i = 0; i < colSpan; i++)
            {
                TabularColumn column = table.GetColumn(col + i);
                width += column.Width.InPixels;
            }
            for (int i = 0; i < rowSpan; i++)
            {
                TabularRow itemRow = table.GetRow(row + i);
                height += itemRow.Height.InPixels;
            }
            return new Size(width, height);
        }
        #endregion
    }
}

/*
 * Builds a row-by-column occupancy matrix for a table. Each grid position covered by a cell holds
 * the (row, column) of that cell's top-left anchor, which the editing methods use to find the cell
 * spanning a position.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    internal static partial class TableExtensions
    {
        /// <summary>
        /// Creates the auxiliar matrix that maps the coodinates of a cell.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "Return", Justification = "-")]
        [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "Body", Justification = ".")]
        public static Pair<int, int>[,] GetAuxiliarMatrixTable(Table table)
        {
            Pair<int, int>[,] matrix = new Pair<int, int>[table.RowsDefinition.Items.Count, table.ColumnsDefinition.Items.Count];
            foreach (ReportItem cell in table.Cells)
            {
                int column = Cell.GetColumn(cell);
                int row = Cell.GetRow(cell);
                int rowSpan = Cell.GetRowSpan(cell);
                int colSpan = Cell.GetColumnSpan(cell);

                // Each position inside the cell's span records its anchor. Example: a cell at row
                // 1, column 0 with column span 2 fills [1,0] and [1,1] with (1,0). A span reaching
                // past the defined rows or columns throws IndexOutOfRangeException.
                for (int i = 0; i < colSpan; i++)
                    for (int j = 0; j < rowSpan; j++)
                        matrix[row + j, column + i] = new Pair<int, int>(row, column);
            }

            return matrix;
        }
    }
}

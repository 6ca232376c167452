/*
 * Moves a block of table columns, their cells and their column definitions to a target position,
 * or shows a message and returns false. An occupation matrix gives, for each row and column, the
 * row (First) and column (Second) of the cell covering it. Spanning cells that cross the block's
 * edge must span the target position and are then kept in place; a target covered by any other
 * spanning cell blocks the move. After a snapshot of cell columns and column order, cells and
 * columns are shifted, the matrix is rebuilt and checked, and the snapshot is restored if the
 * check fails.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;

namespace Infragistics.Reports
{
    internal static partial class TableExtensions
    {
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "..")]
        public static bool MoveColumns(this Table table, int[] columnsNumber, int targetPosition)
        {
            IList<Models.Data.DataObject> fixedCells = new List<Models.Data.DataObject>();

            // The first and last entries are taken as the lowest and highest moved columns, so the
            // array is expected in ascending order; an empty array throws.
            int higherColumnNumber = columnsNumber[columnsNumber.Length - 1];
            int lowerColumnNumber = columnsNumber[0];

            Pair<int, int>[,] occupationMatrix = GetAuxiliarMatrixTable(table);
            // Points are (column, row); the rectangle covers the moved columns over every row,
            // edges included.
            Rect interestRect = new Rect(new Point(lowerColumnNumber, 0), new Point(higherColumnNumber, occupationMatrix.GetUpperBound(0)));
            // collect cells that are out of the group that are occupying some cell that belongs to the group
            for (int i = 0; i <= occupationMatrix.GetUpperBound(0); i++)
                for (int j = lowerColumnNumber; j <= higherColumnNumber; j++)
                {
                    // An entry naming its own position is a cell's origin; any other entry is
                    // covered by a spanning cell.
                    if (occupationMatrix[i, j].First == i && occupationMatrix[i, j].Second == j)
                        continue;

                    if (!interestRect.Contains(new Point(occupationMatrix[i, j].Second, occupationMatrix[i, j].First)))
                    {
                        ReportItem item = table.GetCell(occupationMatrix[i, j].First, occupationMatrix[i, j].Second);
                        int col = Cell.GetColumn(item);
                        int colSpan = Cell.GetColumnSpan(item);
                        // A cell from outside that spans into the block may stay only if the
                        // target falls within columns col to col + colSpan; a cell at column 1
                        // spanning 3 allows targets 1 to 4.
                        if (targetPosition < col || targetPosition > (col + colSpan))
                        {
                            MessageBox.Show(SR.TableColumnCanNotBeMoved);
                            return false;
                        }
                        // Fixed cells keep their column through the move.
                        fixedCells.Add(item);
                    }
                }

            ReportItem[] columnCells = new List<ReportItem>(table.Cells.Where(cell => columnsNumber.Contains(Cell.GetColumn(cell)))).ToArray();

            // collect cells from the group that are occupying cells that are out of the group
            IEnumerable<ReportItem> overlappingCells = columnCells.Where(cell => Cell.GetColumnSpan(cell) > 1);
            foreach (ReportItem cell in overlappingCells)
            {
                int colStart = Cell.GetColumn(cell);
                int rowStart = Cell.GetRow(cell);
                int colSpan = Cell.GetColumnSpan(cell);
                // The last column a moved cell covers is colStart + colSpan - 1; if that lies
                // outside the block the cell spans out of it, and the same target rule applies.
                if (!interestRect.Contains(new Point(colStart + colSpan - 1, rowStart)))
                {
                    if (targetPosition < colStart || targetPosition > (colStart + colSpan))
                    {
                        MessageBox.Show(SR.TableColumnCanNotBeMoved);
                        return false;
                    }
                    fixedCells.Add(cell);
                }

            }

            // check weather the movement will be valid. 
            // A movement is not valid if the target position falls inside a spanning cell that is not fixed
            for (int row = 0; row <= occupationMatrix.GetUpperBound(0); row++)
            {
                // A target past the last column has no matrix entry, so nothing can block it
                // there.
                if (targetPosition > occupationMatrix.GetUpperBound(1))
                    continue;
                int rowN = occupationMatrix[row, targetPosition].First;
                int colN = occupationMatrix[row, targetPosition].Second;
                if (rowN == row && colN == targetPosition)
                    continue;

                // The target is covered by a cell whose origin is elsewhere; that is allowed only
                // for a fixed cell.
                if (!fixedCells.Any(cell => Cell.GetRow(cell) == rowN && Cell.GetColumn(cell) == colN))
                {
                    MessageBox.Show(SR.TableColumnCanNotBeMoved);
                    return false;
                }
            }



            // Materialized now, before the column list is reordered.
            IEnumerable<TabularColumn> cols = table.ColumnsDefinition.Items
                                                   .Where(column => columnsNumber.Contains(column.ColumnNumber)).ToList();

            // Snapshots of column order and cell columns, used to undo the move if the check after
            // it fails.
            List<TabularColumn> previousColumns = table.ColumnsDefinition.Items.ToList();
            Dictionary<ReportItem, int> previousCellColumns = table.Cells.ToDictionary(cell => cell, cell => Cell.GetColumn(cell));

            // Move cells that are in some cells that belongs to group columns that are not members of the group
            RefreshTableCells(table);
            // Moving right, the block lands just before the original target column: block 1..2
            // with target 4 sends column 3 to 1 and the block to 2 and 3.
            if (targetPosition > higherColumnNumber)
            {
                IEnumerable<ReportItem> cells = table.Cells.Where(cell => Cell.GetColumn(cell) > higherColumnNumber && Cell.GetColumn(cell) < targetPosition);
                foreach (ReportItem item in cells)
                    if (!fixedCells.Contains(item))
                        Cell.SetColumn(item, Cell.GetColumn(item) - columnsNumber.Length);

                int auxColPosition = targetPosition - columnsNumber.Length;
                foreach (ReportItem item in columnCells)
                    if (!fixedCells.Contains(item))
                        Cell.SetColumn(item, Cell.GetColumn(item) - lowerColumnNumber + auxColPosition);

                foreach (TabularColumn col in cols)
                {
                    int fromIndex = col.ColumnNumber;
                    table.ColumnsDefinition.Items.RemoveAt(fromIndex);
                    table.ColumnsDefinition.Items.Insert(auxColPosition + fromIndex - lowerColumnNumber, col);
                }
            }
            else
            {
                // Moving left, the columns from the target up to the block shift right by the
                // block's size: block 3..4 with target 1 sends columns 1 and 2 to 3 and 4, and the
                // block to 1 and 2.
                IEnumerable<ReportItem> cells = table.Cells.Where(cell => Cell.GetColumn(cell) >= targetPosition && Cell.GetColumn(cell) < lowerColumnNumber);
                foreach (ReportItem item in cells)
                    if (!fixedCells.Contains(item))
                        Cell.SetColumn(item, Cell.GetColumn(item) + columnsNumber.Length);

                foreach (ReportItem item in columnCells)
                    if (!fixedCells.Contains(item))
                        Cell.SetColumn(item, Cell.GetColumn(item) - lowerColumnNumber + targetPosition);

                foreach (TabularColumn col in cols)
                {
                    int fromIndex = col.ColumnNumber;
                    table.ColumnsDefinition.Items.RemoveAt(fromIndex);
                    table.ColumnsDefinition.Items.Insert(targetPosition + fromIndex - lowerColumnNumber, col);
                }
            }

            occupationMatrix = GetAuxiliarMatrixTable(table);
            for (int row = 0; row <= occupationMatrix.GetUpperBound(0); row++)
                for (int column = 0; column <= occupationMatrix.GetUpperBound(1); column++)
                {
                    if (occupationMatrix[row, column].First == 0 && occupationMatrix[row, column].Second == 0)
                    {
                        ReportItem item = table.GetCell(0, 0);
                        int colSpan = Cell.GetColumnSpan(item);
                        int rowSpan = Cell.GetRowSpan(item);
                        // An entry naming (0, 0) outside the span of the cell at (0, 0) cannot
                        // belong to that cell, so the new layout is rejected.
                        if (colSpan - 1 < column || rowSpan - 1 < row)
                        {
                            // the move is undone: the cells and columns go back where they were
                            foreach (KeyValuePair<ReportItem, int> cellColumn in previousCellColumns)
                                Cell.SetColumn(cellColumn.Key, cellColumn.Value);
                            // Removing and reinserting each saved column at its old index restores
                            // the prior column order.
                            for (int index = 0; index < previousColumns.Count; index++)
                            {
                                table.ColumnsDefinition.Items.Remove(previousColumns[index]);
                                table.ColumnsDefinition.Items.Insert(index, previousColumns[index]);
                            }
                            RefreshTableCells(table);

                            MessageBox.Show(SR.TableColumnCanNotBeMoved);
                            return false;
                        }
                    }
                }

            RefreshTableCells(table);
            return true;
        }
    }
}

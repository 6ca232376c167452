/*
 * Edits a table's grid: it inserts and deletes columns, rows and group header or footer rows while
 * keeping every cell's row, column and spans consistent. Each insert or delete first builds the
 * occupancy matrix from GetAuxiliarMatrixTable, using the coordinates from before the change. It
 * then edits the row or column definitions and shifts cell coordinates. Next it uses the matrix to
 * decide, for each position, whether to add an empty label, grow or shrink a spanning cell, or
 * remove a cell. Finally it adjusts the table's width or height. RefreshTableCells runs at the
 * start and end of each edit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    /// <summary>
    /// <see cref="Table"/> extensions methods class
    /// </summary>
    internal static partial class TableExtensions
    {
        /// <summary>
        /// Group name for which DeleteGroupInternal returns early, so this group is never taken out
        /// of the chain.
        /// </summary>
        private const string DetailGroupName = "Detail_Collection";

        #region Public methods
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Tablix will never be null as is an extension method.")]
        public static void AddColumn(this Table table, int columnNumber, Measure width)
        {
            RefreshTableCells(table);
            // The matrix keeps the coordinates from before the insert. Later lookups stay valid
            // because only cells at or right of columnNumber are shifted, and any spanning cell
            // found through the matrix starts left of it.
            Pair<int, int>[,] aux = TableExtensions.GetAuxiliarMatrixTable(table);
            IList<ReportItem> cellsModified = new List<ReportItem>();

            DetailColumn newCol = new DetailColumn { Width = width };
            table.ColumnsDefinition.Items.Insert(columnNumber, newCol);

            // Cells starting at or after the insertion point move one column right. Their spans
            // are unchanged, so a cell starting exactly at columnNumber does not grow.
            IEnumerable<ReportItem> cols = table.Cells.Where(cell => Cell.GetColumn(cell) >= columnNumber);
            foreach (ReportItem cell in cols)
                Cell.SetColumn(cell, Cell.GetColumn(cell) + 1);

            // For each row, this decides how to fill the new column. If inserting past the last
            // old column, or if the cell covering the old position starts exactly there, nothing
            // spans across the boundary and an empty label is added. Otherwise a cell from the
            // left spans across and is widened. Example: for a cell at column 0 with span 3 and an
            // insert at 1, aux[row,1] is (row,0), so the span becomes 4.
            for (int rowIndex = 0; rowIndex < table.RowsDefinition.Items.Count; rowIndex++)
                if (aux.GetUpperBound(1) < columnNumber)
                    table.Cells.Add(CreateLabel(string.Empty, rowIndex, columnNumber));
                else if (aux[rowIndex, columnNumber].Second == columnNumber)
                    table.Cells.Add(CreateLabel(string.Empty, rowIndex, columnNumber));
                else
                {
                    Pair<int, int> realCellIndex = aux[rowIndex, columnNumber];
                    ReportItem item = table.Cells.FirstOrDefault(cell => Cell.GetColumn(cell) == realCellIndex.Second && Cell.GetRow(cell) == realCellIndex.First);
                    // A cell spanning several rows is met once per row, and this list makes it
                    // grow only once. Example: a 2x2 cell at (0,0), with an insert at column 1, is
                    // met in rows 0 and 1 but widened to 3 just once.
                    if (cellsModified.Contains(item))
                        continue;
                    Cell.SetColumnSpan(item, Cell.GetColumnSpan(item) + 1);
                    cellsModified.Add(item);
                }

            // A negative result means the columns now exceed the table's inner width, so the table
            // is widened by the overflow. Example: an inner width of 300 px with columns of 100,
            // 100 and 150 gives -50 and adds 50 px. Spare width is left as is.
            double widthToIncrement = GetWidthToIncrement(table);
            if (widthToIncrement < 0)
                table.Width = table.Width.IncreaseBy(Math.Abs(widthToIncrement)).ConvertTo(table.Width.Unit);

            RefreshTableCells(table);
        }

        /// <summary>
        /// Group header and footer rows need a group name, so this overload rejects those types and
        /// passes an empty name for the others.
        /// </summary>
        public static void AddRow(this Table table, RowType type, int rowNumber, Measure height)
        {
            if (type == RowType.GroupFooter || type == RowType.GroupHeader)
                throw new ArgumentException(SR.InvalidRowTypeErrorMsg, "type");

            table.AddRow(type, rowNumber, height, string.Empty);
        }


        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table can not be null")]
        public static void AddRow(this Table table, RowType type, int rowNumber, Measure height, string groupName)
        {
            RefreshTableCells(table);
            Pair<int, int>[,] aux = TableExtensions.GetAuxiliarMatrixTable(table);
            IList<ReportItem> cellsModified = new List<ReportItem>();

            TabularRow newRow = CreateRow(table, type, height, groupName);
            table.RowsDefinition.Items.Insert(rowNumber, newRow);

            IEnumerable<ReportItem> rows = table.Cells.Where(cell => Cell.GetRow(cell) >= rowNumber);
            foreach (ReportItem cell in rows)
                Cell.SetRow(cell, Cell.GetRow(cell) + 1);

            // This makes the same decision as AddColumn, along the new row. It adds an empty label
            // when inserting below the last old row or when the covering cell starts in that row.
            // Otherwise the cell from above is made one row taller, once per cell.
            for (int columnIndex = 0; columnIndex < table.ColumnsDefinition.Items.Count; columnIndex++)
                if (aux.GetUpperBound(0) < rowNumber)
                    table.Cells.Add(CreateLabel(string.Empty, rowNumber, columnIndex));
                else if (aux[rowNumber, columnIndex].First == rowNumber)
                    table.Cells.Add(CreateLabel(string.Empty, rowNumber, columnIndex));
                else
                {
                    Pair<int, int> realCellIndex = aux[rowNumber, columnIndex];
                    ReportItem item = table.Cells.FirstOrDefault(cell => Cell.GetColumn(cell) == realCellIndex.Second && Cell.GetRow(cell) == realCellIndex.First);
                    if (cellsModified.Contains(item))
                        continue;
                    Cell.SetRowSpan(item, Cell.GetRowSpan(item) + 1);
                    cellsModified.Add(item);
                }

            // Grows the table only when the rows exceed its inner height, in the same way as the
            // column case.
            double heightToIncrement = GetHeightToIncrement(table);
            if (heightToIncrement < 0)
                table.Height = table.Height.IncreaseBy(Math.Abs(heightToIncrement)).ConvertTo(table.Height.Unit);

            RefreshTableCells(table);
        }

        /// <summary>
        /// Creates the group, finds where its header belongs by name order, inserts the header row
        /// there and returns that index.
        /// </summary>
        public static int AddGroupWithHeaderRow(this Table table, string groupName, Measure height, IEnumerable<GroupExpression> groupByExpressions, IEnumerable<SortExpression> sortExpressions, IEnumerable<Filter> filterExpressions)
        {
            CreateGroup(table, groupName, groupByExpressions, sortExpressions, filterExpressions);
            int groupHeaderPosition = table.GetGroupHeaderPosition(groupName);
            table.AddRow(RowType.GroupHeader, groupHeaderPosition, height, groupName);
            return groupHeaderPosition;
        }

        public static int AddGroupFooterRow(this Table table, string groupName, Measure height)
        {
            // A footer can only be added for a group that already exists in the chain. The footer
            // is inserted at the index from GetGroupFooterPosition, which is also returned.
            if (table.GetGroup(groupName) == null)
                throw new InvalidOperationException("Group should be previously created");
            int groupFooterPosition = table.GetGroupFooterPosition(groupName);
            table.AddRow(RowType.GroupFooter, groupFooterPosition, height, groupName);
            return groupFooterPosition;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table can not be null")]
        public static void DeleteColumn(this Table table, int columnNumber)
        {
            RefreshTableCells(table);
            Pair<int, int>[,] aux = TableExtensions.GetAuxiliarMatrixTable(table);
            IList<ReportItem> cellsModified = new List<ReportItem>();

            TabularColumn colToRemove = table.ColumnsDefinition.Items[columnNumber];
            table.ColumnsDefinition.Items.RemoveAt(columnNumber);

            // Copied into a list because cells are removed from table.Cells during the loop.
            List<ReportItem> columnCells = new List<ReportItem>(table.Cells.Where(cell => Cell.GetColumn(cell) == columnNumber));
            foreach (ReportItem cell in columnCells)
            {
                // A cell spanning past the deleted column loses one column of span and moves one
                // right. The shift below brings it back to columnNumber, so its right edge stays
                // put.
                if (Cell.GetColumnSpan(cell) > 1)
                {
                    Cell.SetColumnSpan(cell, Cell.GetColumnSpan(cell) - 1);
                    Cell.SetColumn(cell, Cell.GetColumn(cell) + 1);

                }
                else
                    table.Cells.Remove(cell);
            }

                // Cells that start left of the deleted column but cover it lose one column of
                // span, once each. The null check skips positions whose anchor was removed or
                // moved by the loop above.
                for (int rowIndex = 0; rowIndex < table.RowsDefinition.Items.Count; rowIndex++)
                    if (aux[rowIndex, columnNumber] != new Pair<int, int>(rowIndex, columnNumber))
                    { //search the real cell to really be altered
                        Pair<int, int> realCellIndex = aux[rowIndex, columnNumber];
                        ReportItem item = table.Cells.FirstOrDefault(cell => Cell.GetColumn(cell) == realCellIndex.Second && Cell.GetRow(cell) == realCellIndex.First);
                        if (item != null && !cellsModified.Contains(item))
                        {
                            Cell.SetColumnSpan(item, Cell.GetColumnSpan(item) - 1);
                            cellsModified.Add(item);
                        }
                    }

                // Closes the gap: each cell at or right of the deleted column moves one left.
                IEnumerable<ReportItem> cols = table.Cells.Where(cell => Cell.GetColumn(cell) >= columnNumber);
                foreach (ReportItem cell in cols)
                    Cell.SetColumn(cell, Cell.GetColumn(cell) - 1);

                // Shrinks the table by the removed column's pixel width, then converts back to the
                // table's own unit.
                table.Width = table.Width.IncreaseBy(-colToRemove.Width.InPixels).ConvertTo(table.Width.Unit);
            
            RefreshTableCells(table);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table can not be null")]
        public static void DeleteRow(this Table table, int rowNumber)
        {
            RefreshTableCells(table);
            Pair<int, int>[,] aux = TableExtensions.GetAuxiliarMatrixTable(table);
            IList<ReportItem> cellsModified = new List<ReportItem>();

            TabularRow rowToRemove = table.RowsDefinition.Items[rowNumber];
            table.RowsDefinition.Items.RemoveAt(rowNumber);

            // When no remaining row carries the deleted row's group name, the group is removed
            // from the chain. This check matters because DeleteGroupInternal throws if any row
            // still uses the name.
            if (!table.RowsDefinition.Items.Any(row => row.GroupName == rowToRemove.GroupName))
                DeleteGroupInternal(table, rowToRemove.GroupName);

            // Snapshot of the cells starting in the deleted row, taken before any span changes.
            ReportItem[] rowCells = new List<ReportItem>(table.Cells.Where(cell => Cell.GetRow(cell) == rowNumber)).ToArray();
            for (int colIndex = 0; colIndex < table.ColumnsDefinition.Items.Count; colIndex++)
                if (aux[rowNumber, colIndex] != new Pair<int, int>(rowNumber, colIndex))
                { //search the real cell to really be altered
                    Pair<int, int> realCellIndex = aux[rowNumber, colIndex];
                    ReportItem item = table.Cells.FirstOrDefault(cell => Cell.GetColumn(cell) == realCellIndex.Second && Cell.GetRow(cell) == realCellIndex.First);
                    // Cells starting in this row are skipped because their other columns also map
                    // to them in the matrix; the next loop handles them. Cells from rows above
                    // that span into the deleted row lose one row of span, once each.
                    if (item != null && !cellsModified.Contains(item) && !rowCells.Contains(item))
                    {
                        Cell.SetRowSpan(item, Cell.GetRowSpan(item) - 1);
                        cellsModified.Add(item);
                    }
                }

            // A cell spanning below the deleted row loses a row and moves down one. The shift that
            // follows moves it back to rowNumber.
            foreach (ReportItem cell in rowCells)
            {
                if (Cell.GetRowSpan(cell) > 1)
                {
                    Cell.SetRowSpan(cell, Cell.GetRowSpan(cell) - 1);
                    Cell.SetRow(cell, Cell.GetRow(cell) + 1);
                }
                else
                    table.Cells.Remove(cell);
            }

                // Rows below the deleted one move up. After the previous loop no cell starts at
                // rowNumber, so a strict greater-than covers all of them.
                IEnumerable<ReportItem> rows = table.Cells.Where(cell => Cell.GetRow(cell) > rowNumber);
                foreach (ReportItem cell in rows)
                    Cell.SetRow(cell, Cell.GetRow(cell) - 1);

                table.Height = table.Height.IncreaseBy(-rowToRemove.Height.InPixels).ConvertTo(table.Height.Unit);

            RefreshTableCells(table);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table can not be null")]
        public static void DeleteGroup(this Table table, string groupName)
        {
            // The group's rows are deleted from the bottom up, and each index is looked up afresh
            // because every DeleteRow shifts indices. The last deletion leaves no row with the
            // name, so DeleteRow also removes the group.
            List<TabularRow> headers = new List<TabularRow>(table.RowsDefinition.Items.Where(row => row.GroupName == groupName));
            headers.Reverse();
            foreach (TabularRow row in headers)
                table.DeleteRow(table.RowsDefinition.Items.IndexOf(row));
        }
        #endregion //Public methods

        #region Private methods
        /// <summary>
        /// Adds a temporary label and removes it at once, so the cell list passes through an add
        /// and a remove but ends with the same items. The editing methods call this before building
        /// the occupancy matrix and after their edits.
        /// </summary>
        private static void RefreshTableCells(Table table)
        {
            Label aux = new Label();
            table.Cells.Add(aux);
            table.Cells.Remove(aux);
        }

        /// <summary>
        /// Returns the inner width in pixels (table width minus left and right borders) minus the
        /// sum of the column widths. A positive result means spare width; a negative one means the
        /// columns overflow.
        /// </summary>
        private static double GetWidthToIncrement(Table table)
        {
            double width = table.Width.InPixels - table.BorderThickness.Left.InPixels - table.BorderThickness.Right.InPixels;
            foreach (TabularColumn column in table.ColumnsDefinition.Items)
                width -= column.Width.InPixels;
            return width;
        }

        private static double GetHeightToIncrement(Table table)
        {
            double height = table.Height.InPixels - table.BorderThickness.Top.InPixels - table.BorderThickness.Bottom.InPixels;
            foreach (TabularRow row in table.RowsDefinition.Items)
                height -= row.Height.InPixels;
            return height;
        }

        /// <summary>
        /// Builds a growable label at the given row and column. A one-time binding to the text is
        /// added only for non-empty values, so the empty labels used for new cells carry no
        /// binding.
        /// </summary>
        private static Label CreateLabel(string value, int row, int column)
        {
            Label label = new Label { CanGrow = true, Text = value };
            if (!string.IsNullOrEmpty(value))
                label.Bindings.Add(new Binding { Mode = BindingMode.OnlyOnce, Source = value, Target = "Text" });
            Cell.SetRow(label, row);
            Cell.SetColumn(label, column);
            return label;
        }
        #endregion // Private methods
    }
}

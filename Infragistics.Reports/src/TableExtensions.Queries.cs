using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    internal static partial class TableExtensions
    {
        #region Getters
        /// <summary>
        /// Gets the cell identified with firstRow & firstColumn as coordiantes
        /// </summary>
        /// <param name="table">this</param>
        /// <param name="rowNumber">The row coordinate</param>
        /// <param name="columnNumber">The column coordinate</param>
        /// <returns>The <see cref="ReportItem"/> identified</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table can not be null")]
        public static ReportItem GetCell(this Tabular table, int rowNumber, int columnNumber)
        {
            return table.Cells.FirstOrDefault(cell => Cell.GetColumn(cell) == columnNumber && Cell.GetRow(cell) == rowNumber);
        }

        /// <summary>
        /// Gets all the cells that have colNumber as column coordinate
        /// </summary>
        /// <param name="table">this</param>
        /// <param name="columnNumber">The column coordinate</param>
        /// <returns>The list of <see cref="ReportItem"/> at <paramref name="columnNumber"/></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table can not be null")]
        public static IEnumerable<ReportItem> GetColumnCells(this Tabular table, int columnNumber)
        {
            return table.Cells.Where(cell => Cell.GetColumn(cell) == columnNumber);
        }

        /// <summary>
        /// Gets all the cells that have colNumber as column coordinate
        /// </summary>
        /// <param name="table">this</param>
        /// <param name="rowNumber">The row coordinate</param>
        /// <returns>The list of <see cref="ReportItem"/> at <paramref name="rowNumber"/></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table can not be null")]
        public static IEnumerable<ReportItem> GetRowCells(this Tabular table, int rowNumber)
        {
            return table.Cells.Where(cell => Cell.GetRow(cell) == rowNumber);
        }

        /// <summary>
        /// Gets the row that is identified with rowNumber as row coordinate
        /// </summary>
        /// <param name="table">this</param>
        /// <param name="rowNumber">The row to look for</param>
        /// <returns>The <see cref="TabularRow"/> identified; <c>null</c> if it doesn't exist</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table can not be null")]
        public static TabularRow GetRow(this Tabular table, int rowNumber)
        {
            if (table.RowsDefinition.Items.Count > rowNumber)
                return table.RowsDefinition.Items[rowNumber];
            return null;
        }

        /// <summary>
        /// Gets the column that is identified with rowNumber as column coordinate
        /// </summary>
        /// <param name="table">this</param>
        /// <param name="columnNumber">The columm to look for</param>
        /// <returns>The <see cref="TabularColumn"/> identified</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table can not be null")]
        public static TabularColumn GetColumn(this Tabular table, int columnNumber)
        {
            return table.ColumnsDefinition.Items[columnNumber];
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table can not be null")]
        public static int GetGroupsCount(this TabularRows tabularRows)
        {
            if (tabularRows.Groups == null || tabularRows.Groups.Count == 0)
                return 0;

            int countDepth = 0;
            Group group = tabularRows.Groups[0];
            while (group != null)
            {
                countDepth++;
                if (group.Children != null && group.Children.Count > 0)
                    group = group.Children[0];
                else
                    break;
            }
            return countDepth;
        }

        /// <summary>
        /// Check if exist any group without its associated footer row.
        /// </summary>
        /// <param name="table">Table instance where force check is performed.</param>
        /// <returns><c>true</c> if exist group header without a group footer, <c>false</c> otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "..")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "..")]
        public static bool IsAnyGroupFooterMissing(this Table table)
        {
            IEnumerable<TabularRow> headerRows = table.RowsDefinition.Items
                                 .Where(item => item.Type == RowType.GroupHeader);
            IEnumerable<TabularRow> footerRows = table.RowsDefinition.Items
                                                        .Where(item => item.Type == RowType.GroupFooter);
            foreach (TabularRow headerRow in headerRows)
            {
                string groupName = headerRow.GroupName;
                if (!footerRows.Any(row => row.GroupName == groupName))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A <see cref="Tabular"/> Item
        /// </summary>
        /// <param name="item">The item to test</param>
        /// <returns>true if it's a cell; false in the other case</returns>
        public static bool IsTablixCell(Models.Data.DataObject item)
        {
            ReportItem reportItem = item as ReportItem;
            return reportItem != null && reportItem.Parent != null && (((object)reportItem.Parent).GetType() == typeof(Table));
        }

        /// <summary>
        /// Know if the row of the cell sent is an odd number
        /// </summary>
        /// <param name="item">The cell to test</param>
        /// <returns>true if the row of the cell sent is an odd number; false in the other case</returns>
        public static bool IsOddRowCell(Models.Data.DataObject item)
        {
            return Cell.GetRow(item) % 2 == 0 ? true : false;
        }

        /// <summary>
        /// gets the group with groupName as name.
        /// </summary>
        /// <param name="groupName">the name of the group</param>
        /// <param name="table">the table to search in</param>
        /// <returns>the found group, null if not found.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Table will never be null")]
        public static Group GetGroup(this Tabular table, string groupName)
        {
            if (table.RowsDefinition.Groups == null || table.RowsDefinition.Groups.Count == 0)
                return null;
            Group group = table.RowsDefinition.Groups[0];
            while (group != null)
            {
                if (group.Name == groupName)
                    return group;
                if (group.Children != null && group.Children.Count > 0)
                    group = group.Children[0];
                else
                    group = null;
            }
            return group;
        }
        #endregion

        #region Public methods
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "..")]
        [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "Body", Justification = "..")]
        public static bool CanBeMerged(this Table table, IList<ReportItem> selectedItems)
        {
            if (selectedItems.Count == 0)
                return false;

            int minX, minY, maxX, maxY;
            TabularRow commonRow = table.GetRow(Cell.GetRow(selectedItems[0]));
            RowType type = commonRow.Type;

            if (selectedItems.Any(selectedItem => table.GetRow(Cell.GetRow(selectedItem)).Type != type))
                return false;

            // Grou Header or Group Footer rows only could be merged at columns level.
            if (type == RowType.GroupHeader || type == RowType.GroupFooter)
            {
                string commonGroupName = commonRow.GroupName;
                if (selectedItems.Any(item => table.GetRow(Cell.GetRow(item)).GroupName != commonGroupName))
                    return false;
            }

            GetMinMaxValues(selectedItems, out minX, out minY, out maxX, out maxY);
            int xCount = maxX - minX;
            int yCount = maxY - minY;

            // rectangular matrix of bools with all cells marked as false
            bool[,] matrixCells = new bool[xCount, yCount];
            InitializeMatrixCells(matrixCells, xCount, yCount);

            // check wether each cell was selected
            foreach (ReportItem cell in selectedItems)
                CheckCells(matrixCells, cell, minX, minY);

            // check wether the rectangular matrix is complete
            // there are no holes in "border matrix" 
            for (int i = 0; i < xCount; i++)
                for (int j = 0; j < yCount; j++)
                    if (!matrixCells[i, j])
                        return false;

            return true;
        }


        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "..")]
        [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "Body", Justification = "..")]
        public static bool CanBeCopied(this Table table, IList<ReportItem> selectedItems)
        {
            DataContract.NotNull(table, "table");

            if (selectedItems.Count == 0)
                return false;

            int minX, minY, maxX, maxY;
            GetMinMaxValues(selectedItems, out minX, out minY, out maxX, out maxY);
            int xCount = maxX - minX;
            int yCount = maxY - minY;

            // rectangular matrix of bools with all cells marked as false
            bool[,] matrixCells = new bool[xCount, yCount];
            InitializeMatrixCells(matrixCells, xCount, yCount);

            // check wether each cell was selected
            foreach (ReportItem cell in selectedItems)
                CheckCells(matrixCells, cell, minX, minY);

            // check wether the rectangular matrix is complete
            // there are no holes in "border matrix" 
            for (int i = 0; i < xCount; i++)
                for (int j = 0; j < yCount; j++)
                    if (!matrixCells[i, j])
                        return false;


            return true;
        }

        /// <summary>
        /// Merges all the cells contained in cellToMergeList into a single cell
        /// </summary>
        /// <param name="table">this</param>
        /// <param name="cellsToMerge">The list with the cells to merge</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "..")]
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "..")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "..")]
        public static void MergeCells(this Table table, IList<ReportItem> cellsToMerge)
        {
            RefreshTableCells(table);

            ReportItem firstCell = GetFirstCell(cellsToMerge);
            int firstCol = Cell.GetColumn(firstCell);
            int firstRow = Cell.GetRow(firstCell);

            int colSpan, rowSpan;
            GetNecesaryColRowSpan(firstCell, cellsToMerge, out colSpan, out rowSpan);

            // set the common properties to the cell
            Cell.SetColumn(firstCell, firstCol);
            Cell.SetRow(firstCell, firstRow);
            Cell.SetRowSpan(firstCell, rowSpan);
            Cell.SetColumnSpan(firstCell, colSpan);

            foreach (ReportItem cell in cellsToMerge)
                if (cell != firstCell)
                    table.Cells.Remove(cell);
                    
        }

        /// <summary>
        /// Splits a ReportItem cell that has colSpan and/or rowSpan in single cells
        /// </summary>
        /// <param name="table">this</param>
        /// <param name="splittedCell">The report item to split</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "splitted", Justification = "..")]
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "..")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "..")]
        public static void SplitCell(this Table table, ReportItem splittedCell)
        {
            RefreshTableCells(table);

            int colNumber = Cell.GetColumn(splittedCell);
            int rowNumber = Cell.GetRow(splittedCell);
            int rowSpan = Cell.GetRowSpan(splittedCell);
            int colSpan = Cell.GetColumnSpan(splittedCell);
            Cell.SetColumnSpan(splittedCell, 1);
            Cell.SetRowSpan(splittedCell, 1);
            for (int colIndex = 0; colIndex < colSpan; colIndex++)
                for (int rowIndex = 0; rowIndex < rowSpan; rowIndex++)
                    if (rowIndex != 0 || colIndex != 0)
                    {
                        Label aux = new Label();
                        Cell.SetColumn(aux, colNumber + colIndex);
                        Cell.SetRow(aux, rowNumber + rowIndex);
                        CopyCellFormat(splittedCell, aux);
                        table.Cells.Add(aux);
                    }
        }
        #endregion //Public methods

        #region Private methods

        [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "0#", Justification = "Have to be multidimensional")]
        private static void InitializeMatrixCells(bool[,] matrixCells, int x, int y)
        {
            for (int i = 0; i < x; i++)
                for (int j = 0; j < y; j++)
                    matrixCells[i, j] = false;
        }

        [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "0#", Justification = "Have to be multidimensional")]
        private static void CheckCells(bool[,] matrixCells, ReportItem cell, int minX, int minY)
        {
            for (int i = 0; i < Cell.GetColumnSpan(cell); i++)
                for (int j = 0; j < Cell.GetRowSpan(cell); j++)
                    matrixCells[Cell.GetColumn(cell) - minX + i, Cell.GetRow(cell) - minY + j] = true;
        }

        private static void GetMinMaxValues(IEnumerable<ReportItem> selectedItems, out int minX, out int minY, out int maxX, out int maxY)
        {
            int minCol = int.MaxValue;
            int minRow = int.MaxValue;
            int maxCol = int.MinValue;
            int maxRow = int.MinValue;

            foreach (ReportItem cell in selectedItems)
            {
                if (Cell.GetColumn(cell) < minCol)
                    minCol = Cell.GetColumn(cell);

                if (Cell.GetRow(cell) < minRow)
                    minRow = Cell.GetRow(cell);

                if (Cell.GetColumn(cell) + Cell.GetColumnSpan(cell) > maxCol)
                    maxCol = Cell.GetColumn(cell) + Cell.GetColumnSpan(cell);

                if (Cell.GetRow(cell) + Cell.GetRowSpan(cell) > maxRow)
                    maxRow = Cell.GetRow(cell) + Cell.GetRowSpan(cell);
            }

            minX = minCol;
            minY = minRow;
            maxX = maxCol;
            maxY = maxRow;
        }

        private static ReportItem GetFirstCell(IEnumerable<ReportItem> selectedItems)
        {
            int minCol = int.MaxValue;
            int minRow = int.MaxValue;
            foreach (ReportItem cell in selectedItems)
            {
                if (Cell.GetColumn(cell) < minCol)
                    minCol = Cell.GetColumn(cell);

                if (Cell.GetRow(cell) < minRow)
                    minRow = Cell.GetRow(cell);
            }

            return selectedItems.FirstOrDefault(selectedItem => (Cell.GetRow(selectedItem) == minRow) && (Cell.GetColumn(selectedItem) == minCol));
        }

        private static void GetNecesaryColRowSpan(ReportItem firstCell, IEnumerable<ReportItem> cells, out int col, out int row)
        {
            int rowSpan = Cell.GetRowSpan(firstCell);
            int colSpan = Cell.GetColumnSpan(firstCell);

            foreach (ReportItem cell in cells)
                if (cell != firstCell)
                {
                    int neededColSpan = Cell.GetColumn(cell) + Cell.GetColumnSpan(cell) - Cell.GetColumn(firstCell);
                    if (colSpan < neededColSpan)
                        colSpan = neededColSpan;

                    int neededRowSpan = Cell.GetRow(cell) + Cell.GetRowSpan(cell) - Cell.GetRow(firstCell);
                    if (rowSpan < neededRowSpan)
                        rowSpan = neededRowSpan;
                }

            row = rowSpan;
            col = colSpan;
        }

        #endregion //Private methods
    }
}

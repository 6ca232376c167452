/*
 * Picks insertion indices for new group header and footer rows by comparing group names with
 * string.Compare. Headers go before the first header whose name sorts at or after the new name,
 * and otherwise above the first detail row. Footers go after the last footer whose name sorts at
 * or after the new name, and otherwise after the last detail row. ExistGroup searches the group
 * chain by following first children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    /// <summary>
    /// <see cref="Table"/> extensions methods class
    /// </summary>
    internal static partial class TableExtensions
    {
        #region Public methods
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.Compare(System.String,System.String)", Justification = "..")]
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "..")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "..")]
        public static int GetGroupHeaderPosition(this Table table, string groupName)
        {
            List<TabularRow> rows = table.RowsDefinition.Items
                                         .Where(row => row.Type == RowType.GroupHeader)
                                         .ToList();
            if (rows.Count() > 0)
            {
                int i = 0;
                // Stops at the first header whose group name does not sort after the new one, and
                // the new header takes that row's index, just before it. Example: with headers A
                // and C, a new B returns C's index.
                while (rows.Count > i && (string.Compare(groupName, rows[i].GroupName) > 0))
                    i++;
                if (rows.Count > i)
                    return table.RowsDefinition.Items.IndexOf(rows[i]);
            }
            // With no header that sorts at or after the new name, the header goes just above the
            // first detail row.
            TabularRow detailRow = table.RowsDefinition.Items
                                        .FirstOrDefault(row => row.Type == RowType.Detail);
            return table.RowsDefinition.Items.IndexOf(detailRow);
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "..")]
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.Compare(System.String,System.String)", Justification = "..")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "groupName", Justification = "..")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "..")]
        public static int GetGroupFooterPosition(this Table table, string groupName)
        {
            List<TabularRow> rows = table.RowsDefinition.Items
                                         .Where(row => row.Type == RowType.GroupFooter)
                                         .ToList();
            if (rows.Count() > 0)
            {
                int i = rows.Count;
                // Scans footers from the end and stops at the last one whose name does not sort
                // before the new name; the new footer goes right after it. Example: with footers C
                // and A, a new B passes A and stops at C, so it lands between C and A.
                while (i > 0 && (string.Compare(groupName, rows[i - 1].GroupName) > 0))
                    i--;
                if (i > 0)
                    return table.RowsDefinition.Items.IndexOf(rows[i - 1]) + 1;
            }
            // With no such footer, the footer goes right after the last detail row.
            TabularRow detailRow = table.RowsDefinition.Items
                                        .LastOrDefault(row => row.Type == RowType.Detail);
            return table.RowsDefinition.Items.IndexOf(detailRow) + 1;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Follows first children from Groups[0] and returns true on a name match. It returns false
        /// when the group list is missing or empty.
        /// </summary>
        private static bool ExistGroup(Table table, string groupName)
        {
            if (table.RowsDefinition.Groups == null || table.RowsDefinition.Groups.Count == 0)
                return false;
            Group group = table.RowsDefinition.Groups[0];
            while (group != null)
            {
                if (group.Name == groupName)
                    return true;
                if (group.Children != null && group.Children.Count > 0)
                    group = group.Children[0];
                else
                    group = null;
            }
            return false;
        }
        #endregion
    }
}

/*
 * Removes one named group from the table's group chain, which starts at Groups[0] and continues
 * through each group's first child. It throws while any row still uses the group name. It does
 * nothing for the detail group, or when the first group has no children.
 */
using System;
using System.Linq;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    internal static partial class TableExtensions
    {
        #region Private Methods
        private static void DeleteGroupInternal(Table table, string groupName)
        {
            // We suppose that exist the detail group....
            Group detailGroup = table.RowsDefinition.Groups[0];
            if (table.RowsDefinition.Items.Any(row => row.GroupName == groupName))
                throw new ArgumentException(SR.CannotDeleteAssociatedGroupErrorMsg, "groupName");

            // case only detail group
            if (detailGroup.Children == null || detailGroup.Children.Count == 0 || groupName == DetailGroupName)
                return;

            Group parentContainer = null;
            detailGroup = table.RowsDefinition.Groups[0];
            // Walks down first children to the named group while keeping its parent, then puts the
            // group's first child in its place. Example: with chain A > B > Detail, deleting B
            // leaves A > Detail, and deleting A leaves B > Detail as the root.
            while (detailGroup.Name != groupName)
            {
                parentContainer = detailGroup;
                detailGroup = parentContainer.Children[0];
            }
            Group detailChild = detailGroup.Children[0];
            detailGroup.Children.Clear();
            if (parentContainer != null)
            {
                parentContainer.Children.Clear();
                parentContainer.Children.Add(detailChild);
            }
            else
            {
                table.RowsDefinition.Groups.Clear();
                table.RowsDefinition.Groups.Add(detailChild);
            }
        }
        #endregion
    }
}

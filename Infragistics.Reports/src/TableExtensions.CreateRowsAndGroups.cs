/*
 * Creates table rows by type and keeps the table's groups as a single chain that ends in the
 * detail group. CreateRow makes sure that the group named by a detail, group header or group
 * footer row exists, creating it through CreateGroup, which inserts each new group just above the
 * detail group. Groups therefore nest in the order they are created, with the first one outermost.
 */
using System.Collections.Generic;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    internal static partial class TableExtensions
    {
        #region Private methods
        private static TabularRow CreateRow(Table table, RowType type, Measure height, string groupName)
        {
            switch (type)
            {
                // Header and footer rows need no group; a header row is set to repeat on each new
                // page.
                case RowType.Header:
                    return new HeaderRow
                    {
                        Height = height,
                        RepeatInNewPage = true
                    };
                case RowType.Detail:
                    // On a table with no groups, this creates the detail group as the only root.
                    if (!ExistGroup(table, DetailGroupName))
                        CreateGroup(table, DetailGroupName, null, null, null);
                    return new DetailRow
                    {
                        Height = height,
                        GroupName = DetailGroupName
                    };
                case RowType.Footer:
                    return new FooterRow
                    {
                        Height = height
                    };
                // A new group name is added to the chain before its header row is returned; the
                // footer case does the same.
                case RowType.GroupHeader:
                    if (!ExistGroup(table, groupName))
                        CreateGroup(table, groupName, null, null, null);
                    return new GroupHeaderRow
                    {
                        Height = height,
                        GroupName = groupName
                    };
                case RowType.GroupFooter:
                    if (!ExistGroup(table, groupName))
                        CreateGroup(table, groupName, null, null, null);
                    return new GroupFooterRow
                    {
                        Height = height,
                        GroupName = groupName
                    };
                // Other row types create nothing and yield null.
                default:
                    return null;
            }
        }

        private static void CreateGroup(Table table, string groupName, IEnumerable<GroupExpression> groupByExpressions, IEnumerable<SortExpression> sortExpressions, IEnumerable<Filter> filterExpressions)
        {
            Group group = new Group { Name = groupName };

            // everything goes on this group
            if (filterExpressions != null)
                group.Filters.AddRange(filterExpressions);
            if (groupByExpressions != null)
                group.GroupExpressions.AddRange(groupByExpressions);
            if (sortExpressions != null)
                group.SortExpressions.AddRange(sortExpressions);

            // With no groups, a named group first needs the detail group, which the recursive call
            // makes; the detail group itself becomes the sole root, marked as detail.
            if (table.RowsDefinition.Groups.Count == 0)
            {
                if (groupName != DetailGroupName)
                    CreateGroup(table, DetailGroupName, null, null, null);
                else
                {
                    group.IsDetail = true;
                    table.RowsDefinition.Groups.Add(group);
                    return;
                }
            }

            // Example: an empty table given group A gets the detail group first, then this branch
            // makes A the root with the detail group as its one child.
            if (table.RowsDefinition.Groups.Count == 1 && table.RowsDefinition.Groups[0].IsDetail)
            {
                Group detailGroup = table.RowsDefinition.Groups[0];
                group.Children.Add(detailGroup);
                table.RowsDefinition.Groups.Clear();
                table.RowsDefinition.Groups.Add(group);
                return;
            }
            else
            {
                // Otherwise the first-child path is followed from the root down to the detail
                // group, and the new group is spliced between it and its parent: A → detail plus B
                // gives A → B → detail.
                Group rootGroup = table.RowsDefinition.Groups[0];
                Group parentGroup = null;
                while (!rootGroup.IsDetail)
                {
                    parentGroup = rootGroup;
                    rootGroup = rootGroup.Children[0];
                }
                if (parentGroup != null)
                {
                    parentGroup.Children.Remove(rootGroup);
                    group.Children.Add(rootGroup);
                    parentGroup.Children.Add(group);
                }
            }
        }
        #endregion
    }
}

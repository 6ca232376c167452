using System.Collections.Generic;

namespace Infragistics.Reports.Engine
{
    internal interface IDataCursorLocation
    {
        /// <summary>
        /// Gets the path of the current location of the cursor.
        /// </summary>
        /// <remarks>The items in the returned collection are not in the same form as the Grouping results. Consider this simple situation where there is a table with one group that you want to move the cursor around:
        /// <list type="bullet">
        /// <item>When the cursor has not yet moved to any group, <see cref="Path"/> returns null.</item>
        /// <item>When the cursor is at group with 'Fruit' value, <see cref="Path"/> returns 'Fruit'.</item>
        /// <item>Now imagine we have subgroups by type. When the cursor is at sub-group with 'Fruit' value at the first level and 'Apples' value at the second level, <see cref="Path"/> returns 'Fruit', 'Apples'</item>
        /// </list>
        /// Other thing to point is that we return the value of the group or subgroup as represented with the group the cursor is currently in or moved to. This information is used to ensure that the results generated and cache do not contain intersecting data</remarks>
        IEnumerable<IGroupItem> Path { get; }
    }
}

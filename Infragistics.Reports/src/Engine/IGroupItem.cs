using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Reports.Engine
{
    internal interface IGroupItem
    {
        /// <summary>
        /// Gets or sets the count of the group.
        /// </summary>
        /// <value>Count of the group.</value>
        int Count { get; set; }

        /// <summary>
        /// Gets or sets the value of the group.
        /// </summary>
        /// <value>Value of the group.</value>
        object Value { get; set; }

        /// <summary>
        /// Gets or sets the first item of the group.
        /// </summary>
        /// <value>The first item of the group.</value>
        object FirstItem { get; set; }


        /// <summary>
        /// Gets or sets the type of the items of the group.
        /// </summary>
        /// <value>Type of the items of the group.</value>
        System.Type ItemType { get; set; }

        /// <summary>
        /// Gets or sets the subgroups of the group.
        /// </summary>
        /// <value>Subgroups of the group.</value>
        IEnumerable<IGroupItem> Subgroups { get; set; }

        /// <summary>
        /// Gets or sets the records of the group only if there is no grouping expression defined.
        /// </summary>
        /// <value>Records of the group.</value>
        IEnumerable Records { get; set; }

        void AddCachedValue(object expression, object value);

        bool TryGetCachedValue(object expression, out object value);
    }
}

using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Models.Data;

namespace Infragistics.Reports.Engine
{
    internal interface IReportDataSourceCursor
    {
        /// <summary>
        /// Moves the cursor to the first group.
        /// </summary>
        void PushGroup();

        /// <summary>
        /// Moves to the parent group.
        /// </summary>
        bool PopGroup();

        /// <summary>
        /// Resets the cursor to it's initial state.
        /// </summary>
        void Reset();

        /// <summary>
        /// Moves to the next group.
        /// </summary>
        /// <returns>true if it moved successfully.</returns>
        bool MoveNext();

        bool NextGroup();

        bool HasMoreGroups();

        object CurrentRecord();

        DataSource CurrentModelDataSource { get; }

        IEnumerable CurrentGroupValues { get; }

        IQueryable CurrentGroupRecords { get; }
		
		IEnumerable<object> CurrentGroupPath { get; }

        IDataCursorLocation CursorLocation { get; }

        IReportDataSourceCursor Parent { get; set; }

        void AddCachedValue(object expression, object value);

        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate", Justification = "the base dictionary can contains any kind of objects")]
        bool TryGetCachedValue(object expression, out object value);
    }
}

using Infragistics.Models.Data;

namespace Infragistics.Reports.Engine
{
    internal interface IDataSourceCursor
    {
        /// <summary>
        /// Moves the cursor to the first group.
        /// </summary>
        /// <returns>if it successfully return the first group.</returns>
        bool PushGroup();

        /// <summary>
        /// Moves to the parent group.
        /// </summary>
        void PopGroup();

        /// <summary>
        /// Resets the cursor to it's initial state.
        /// </summary>
        void Reset();

        /// <summary>
        /// Moves to the next group in the current group.
        /// </summary>
        /// <returns>true if it moved successfully.</returns>
        bool MoveNextGroup();

        bool MoveNext();

        /// <summary>
        /// Determines whether the cursor has more groups in the current group.
        /// </summary>
        /// <returns>true whether there are other groups in the current item.</returns>
        bool HasMoreGroups();
    }
}

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Represents the functionality required to recalculate the sizes and apply layout
    /// changes to report items.
    /// </summary>
    internal interface IReportItemMeasurer
    {
        /// <summary>
        /// Forces measurement and relayout around this item.
        /// </summary>
        /// <returns>True if a relayout is required.</returns>
        bool MeasureAndRelayout();
    }
}

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Specifies the orientation of the page for printing.
    /// </summary>
    public enum PageOrientation
    {
        /// <summary>
        /// The page is always displayed in portrait orientation.
        /// </summary>
        Portrait,

        /// <summary>
        /// The page is always displayed in landscape orientation.
        /// </summary>
        Landscape,
    }
}

namespace Infragistics.Win.UltraWinReportViewer
{
    internal enum ProcessingMode
    {
        /// <summary>
        /// Report data is processed in the viewer's/client's environment
        /// </summary>
        Local,
        /// <summary>
        /// Report data is processed in a report server
        /// </summary>
        Server
    }
}

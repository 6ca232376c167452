namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Defines the states of the client exporter.
    /// </summary>
    internal enum ClientExporterState
    {
        Idle,
        Started,
        Downloading,
        Processing,
        Exporting,
        Canceling,
        Disposing
    }
}

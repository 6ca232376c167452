// Stand-in for WPF's PrintTicket (ReachFramework), for runtimes without WPF: see ReachFramework.csproj.
namespace System.Printing
{
    /// <summary>
    /// The settings of a print job.
    /// </summary>
    public sealed class PrintTicket
    {
    }
}

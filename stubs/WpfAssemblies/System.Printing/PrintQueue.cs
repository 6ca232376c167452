// Stand-in for WPF's PrintQueue (System.Printing), for runtimes without WPF: see System.Printing.csproj.
namespace System.Printing
{
    /// <summary>
    /// A printer and its queue of print jobs.
    /// </summary>
    public class PrintQueue
    {
    }
}

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Store meta data for global environment information
    /// </summary>
    public interface IRegionInfo
    {
        bool IsMetric { get; }
    }
}

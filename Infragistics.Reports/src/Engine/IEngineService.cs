namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Contract under which the services of the report engine are exported to and found by the
    /// service model; the "ServiceType" export metadata names the service interface.
    /// </summary>
    public interface IEngineService
    {
    }
}

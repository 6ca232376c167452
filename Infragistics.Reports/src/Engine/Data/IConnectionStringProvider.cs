/*
 * Engine service that looks up connection string data by connection name and location.
 */
namespace Infragistics.Reports.Engine.Data
{
    internal interface IConnectionStringProvider : IEngineService
    {
        ConnectionStringData GetConnectionString(string connectionName, ConnectionLocation location);
    }
}

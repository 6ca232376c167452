/*
 * Finds a named connection string: in the application's configuration file when the definition
 * says AppSettings, else among those handed to the session.
 */
using System.Configuration;

namespace Infragistics.Reports.Engine.Data
{
    /// <summary>
    /// Resolves the connection names of SQL data sources.
    /// </summary>
    internal class ConnectionStringProvider : IConnectionStringProvider
    {
        private readonly IServiceModelConfiguration _configuration;

        public ConnectionStringProvider(IServiceModelConfiguration configuration)
        {
            _configuration = configuration;
        }

        public ConnectionStringData GetConnectionString(string connectionName, ConnectionLocation location)
        {
            if (string.IsNullOrEmpty(connectionName))
            {
                return null;
            }

            if (location == ConnectionLocation.AppSettings)
            {
                ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[connectionName];
                return settings == null ? null : new ConnectionStringData { ConnectionString = settings.ConnectionString, ProviderName = settings.ProviderName };
            }

            ConnectionStringData data;
            return _configuration.ConnectionStrings != null && _configuration.ConnectionStrings.TryGetValue(connectionName, out data) ? data : null;
        }
    }
}

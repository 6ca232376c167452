using System;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// A named connection string with the data provider it is meant for, as the host hands it to the
    /// engine (also across application domains) and as an <see cref="Data.IConnectionStringProvider"/> finds it.
    /// </summary>
    [Serializable]
    public class ConnectionStringData
    {
        /// <summary>
        /// Gets or sets the connection string.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Gets or sets the invariant name of the data provider, such as "System.Data.SqlClient".
        /// </summary>
        public string ProviderName { get; set; }
    }
}

using System.Collections;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Data handed to the engine by the application under the name of a report data source; it is
    /// used instead of fetching that data source.
    /// </summary>
    public class EnumerableExternalDataSource : IExternalDataSource
    {
        public EnumerableExternalDataSource(string dataSourceName, IEnumerable data)
        {
            DataContract.NotNull(dataSourceName, "dataSourceName");
            DataSourceName = dataSourceName;
            Data = data;
        }

        public string DataSourceName { get; private set; }

        public IEnumerable Data { get; private set; }
    }
}

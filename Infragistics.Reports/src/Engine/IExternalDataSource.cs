/*
 * A named, untyped enumerable of data supplied from outside the report.
 */
using System.Collections;

namespace Infragistics.Reports.Engine
{
    public interface IExternalDataSource
    {
        string DataSourceName { get; }
        IEnumerable Data { get; }
    }
}

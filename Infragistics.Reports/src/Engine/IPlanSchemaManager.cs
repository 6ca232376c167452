/*
 * Engine service returning every data processing scheme, or the scheme for one report item.
 */
using System.Collections.Generic;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IPlanSchemaManager : IEngineService
    {
        IEnumerable<IDataProcessingScheme> GetAllSchemas();

        IDataProcessingScheme GetSchema(ReportItem item);
    }
}

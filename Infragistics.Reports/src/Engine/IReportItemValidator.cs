/*
 * Checks one report item and yields the engine errors it finds.
 */
using System.Collections.Generic;

namespace Infragistics.Reports.Engine
{
    internal interface IReportItemValidator
    {
        IEnumerable<EngineError> Validate();
    }
}

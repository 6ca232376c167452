/*
 * Engine service collecting engine errors, listing them and reporting whether any are fatal.
 */
using System.Collections.Generic;

namespace Infragistics.Reports.Engine
{
    internal interface IErrorManager : IEngineService
    {
        void AddError(EngineError engineError);

        IEnumerable<EngineError> Errors { get; }

        bool ContainsFatalErrors { get; }
    }
}

using Infragistics.Reports.Engine.Data;
using Infragistics.Reports.Expressions;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Resolves an engine service of the requested type.
    /// </summary>
    internal interface IServiceModelResolver : IEngineService
    {
        bool Resolve<TService>(out TService service);
    }
}

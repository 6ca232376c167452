/*
 * Engine service resolving the bindings of a bindable item, optionally only its post-processing
 * bindings, and returning a flag.
 */
namespace Infragistics.Reports.Engine
{
    internal interface IBindingManager : IEngineService
    {
        bool ResolveBindings(IBindable item);
        bool ResolveBindings(IBindable item, bool onlyPostProcessingBindings);
    }
}

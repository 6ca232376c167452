/*
 * Engine service recording a cancel request that other code can poll through IsCanceled.
 */
namespace Infragistics.Reports.Engine
{
    internal interface ICancellationManager : IEngineService
    {
        void Cancel();

        bool IsCanceled { get; }
    }
}

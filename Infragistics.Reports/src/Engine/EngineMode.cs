/*
 * Modes the engine can run in; Preview is zero, so it is the enum's default value.
 */
namespace Infragistics.Reports.Engine
{
    internal enum EngineMode
    {
        Preview = 0,
        Local,
        Server,
        Any
    }
}

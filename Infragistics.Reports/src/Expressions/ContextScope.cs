/*
 * Scopes an identifier can belong to in the evaluation context; Fields is zero.
 */
namespace Infragistics.Reports.Expressions
{
    internal enum ContextScope
    {
        Fields,
        Parameters,
        Global,
        Variables,
        Custom
    }
}

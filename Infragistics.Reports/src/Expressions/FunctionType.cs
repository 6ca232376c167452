/*
 * Tells built-in functions apart from user-defined ones; BuiltIn is the default.
 */
namespace Infragistics.Reports.Expressions
{
    internal enum FunctionType
    {
        BuiltIn,
        UserDefined
    }
}

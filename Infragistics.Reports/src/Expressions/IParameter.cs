/*
 * Name and IType of one parameter listed by IMethodInfo.
 */
namespace Infragistics.Reports.Expressions
{
    internal interface IParameter
    {
        IType ParameterType { get; }

        string Name { get; }
    }
}

/*
 * Reflection-like view of a property, whose value read also accepts index arguments.
 */
namespace Infragistics.Reports.Expressions
{
    internal interface IPropertyInfo
    {
        IType PropertyType { get; }

        string Name { get; }

        object GetValue(object instance, object[] index);
    }
}

/*
 * Reflection-like view of a field: its name, its IType and a value read from an instance.
 */
namespace Infragistics.Reports.Expressions
{
    internal interface IFieldInfo
    {
        string Name { get; }

        IType FieldType { get; }
        
        object GetValue(object instance);
    }
}

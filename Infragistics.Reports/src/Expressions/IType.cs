/*
 * Type abstraction mirroring System.Type. It offers value and generic checks, subclass and
 * assignability tests, generic arguments, and members as IMethodInfo, IPropertyInfo and
 * IFieldInfo. Equality can be checked against either an IType or a System.Type, and ToType
 * converts back.
 */
namespace Infragistics.Reports.Expressions
{
    internal interface IType
    {
        bool IsValueType { get; }
        bool IsGenericType { get; }

        bool IsSubclassOf(IType type);
        bool IsAssignableFrom(IType type);

        IType GetGenericTypeDefinition();
        IType[] GetGenericArguments();
        System.TypeCode GetTypeCode(IType type);

        IMethodInfo[] GetMethods();

        IPropertyInfo GetProperty(string name);
        IPropertyInfo[] GetProperties();

        IFieldInfo GetField(string name);
        IFieldInfo[] GetFields();

        System.Type ToType();

        bool Equals(IType type);

        bool Equals(System.Type type);

        int GetHashCode();

        string TypeName { get; }
    }
}

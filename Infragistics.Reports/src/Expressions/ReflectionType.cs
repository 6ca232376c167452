/*
 * Wraps a CLR Type so that the expression code can inspect types, members and equality through
 * IType without touching reflection directly. A fixed table gives one shared wrapper per basic
 * type, and FromType hands out those instances, so a basic type can be compared by reference. Any
 * other type gets a fresh wrapper on each call. Members are looked up by name ignoring case, and
 * each member found is returned in its own Reflection wrapper. Equality and hashing follow the
 * wrapped CLR type alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents an <see cref="IType"/> backed by a CLR <see cref="Type"/>.
    /// </summary>
    /// <remarks>
    /// The basic types are shared instances, so that they can be compared by reference;
    /// two instances over the same CLR type are equal.
    /// </remarks>
    internal class ReflectionType : IType
    {
        #region Members

        /// <summary>
        /// Built once when the class is initialized and holds 18 entries; each GetXxxType getter
        /// below indexes it, and every key they use is present.
        /// </summary>
        private static readonly IDictionary<Type, ReflectionType> BasicTypes = new[]
            {
                typeof(bool), typeof(char), typeof(string), typeof(sbyte), typeof(byte), typeof(short),
                typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float),
                typeof(double), typeof(decimal), typeof(DateTime), typeof(TimeSpan), typeof(Guid), typeof(object)
            }.ToDictionary(type => type, type => new ReflectionType(type));

        /// <summary>
        /// Used only by GetProperty and GetField, so a name like "count" finds Count. If two
        /// members differ only in case, the lookup throws AmbiguousMatchException.
        /// </summary>
        private const BindingFlags MemberLookup = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase;

        private readonly Type _type;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReflectionType"/> class.
        /// </summary>
        /// <param name="type">The CLR type.</param>
        public ReflectionType(Type type)
        {
            DataContract.NotNull(type, "type");
            _type = type;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Each getter returns the shared instance, so GetIntType() == FromType(typeof(int)) holds
        /// by reference.
        /// </summary>
        internal static IType GetBoolType() { return BasicTypes[typeof(bool)]; }

        internal static IType GetCharType() { return BasicTypes[typeof(char)]; }

        internal static IType GetStringType() { return BasicTypes[typeof(string)]; }

        internal static IType GetSbyteType() { return BasicTypes[typeof(sbyte)]; }

        internal static IType GetByteType() { return BasicTypes[typeof(byte)]; }

        internal static IType GetShortType() { return BasicTypes[typeof(short)]; }

        internal static IType GetUshortType() { return BasicTypes[typeof(ushort)]; }

        internal static IType GetIntType() { return BasicTypes[typeof(int)]; }

        internal static IType GetUintType() { return BasicTypes[typeof(uint)]; }

        internal static IType GetLongType() { return BasicTypes[typeof(long)]; }

        internal static IType GetUlongType() { return BasicTypes[typeof(ulong)]; }

        internal static IType GetFloatType() { return BasicTypes[typeof(float)]; }

        internal static IType GetDoubleType() { return BasicTypes[typeof(double)]; }

        internal static IType GetDecimalType() { return BasicTypes[typeof(decimal)]; }

        internal static IType GetDateTimeType() { return BasicTypes[typeof(DateTime)]; }

        internal static IType GetTimeSpanType() { return BasicTypes[typeof(TimeSpan)]; }

        internal static IType GetGuidType() { return BasicTypes[typeof(Guid)]; }

        internal static IType GetObjectType() { return BasicTypes[typeof(object)]; }

        /// <summary>
        /// Wraps a CLR type, returning the shared instance of a basic type.
        /// </summary>
        /// <param name="type">The CLR type, or null.</param>
        /// <returns>The wrapping type, or null for a null type.</returns>
        internal static IType FromType(Type type)
        {
            // Returning null rather than throwing lets callers pass the result of a reflection
            // call straight through.
            if (type == null)
            {
                return null;
            }

            ReflectionType basicType;
            // A type outside the table, such as a List<int>, gets a new wrapper on every call, so
            // two wrappers of it are equal only through Equals.
            return BasicTypes.TryGetValue(type, out basicType) ? basicType : new ReflectionType(type);
        }

        #endregion

        #region IType Members

        public bool IsValueType
        {
            get { return _type.IsValueType; }
        }

        public bool IsGenericType
        {
            get { return _type.IsGenericType; }
        }

        public string TypeName
        {
            get { return _type.FullName; }
        }

        public bool IsSubclassOf(IType type)
        {
            // A null argument gives false. Like the CLR call, it is false when both sides are the
            // same type.
            return type != null && _type.IsSubclassOf(type.ToType());
        }

        public bool IsAssignableFrom(IType type)
        {
            return type != null && _type.IsAssignableFrom(type.ToType());
        }

        public IType GetGenericTypeDefinition()
        {
            // Follows the CLR rule and throws InvalidOperationException when the wrapped type is
            // not generic.
            return FromType(_type.GetGenericTypeDefinition());
        }

        public IType[] GetGenericArguments()
        {
            return _type.GetGenericArguments().Select(FromType).ToArray();
        }

        /// <summary>
        /// Reads the argument's CLR type, not this instance's; for example, a wrapper of int gives
        /// TypeCode.Int32 whatever type this is.
        /// </summary>
        public TypeCode GetTypeCode(IType type)
        {
            return Type.GetTypeCode(type.ToType());
        }

        public IMethodInfo[] GetMethods()
        {
            // Default CLR lookup: public instance and static methods, including inherited ones and
            // property accessors, which IsSpecialName marks.
            return _type.GetMethods().Select(method => (IMethodInfo)new ReflectionMethodInfo(method)).ToArray();
        }

        public IPropertyInfo GetProperty(string name)
        {
            PropertyInfo property = _type.GetProperty(name, MemberLookup);
            return property != null ? new ReflectionPropertyInfo(property) : null;
        }

        public IPropertyInfo[] GetProperties()
        {
            return _type.GetProperties().Select(property => (IPropertyInfo)new ReflectionPropertyInfo(property)).ToArray();
        }

        public IFieldInfo GetField(string name)
        {
            FieldInfo field = _type.GetField(name, MemberLookup);
            return field != null ? new ReflectionFieldInfo(field) : null;
        }

        public IFieldInfo[] GetFields()
        {
            return _type.GetFields().Select(field => (IFieldInfo)new ReflectionFieldInfo(field)).ToArray();
        }

        public Type ToType()
        {
            return _type;
        }

        public bool Equals(IType type)
        {
            // Compares wrapped CLR types, so a shared basic instance and a fresh wrapper of the
            // same type are equal.
            return type != null && _type == type.ToType();
        }

        public bool Equals(Type type)
        {
            return _type == type;
        }

        #endregion

        #region Object Members

        public override bool Equals(object obj)
        {
            var type = obj as IType;
            // A Type is compared directly; for any other object, obj as Type is null, and since
            // _type is never null the result is false.
            return type != null ? Equals(type) : Equals(obj as Type);
        }

        public override int GetHashCode()
        {
            // Hashes the CLR type, so equal wrappers, and a wrapper and its own Type, give the
            // same hash.
            return _type.GetHashCode();
        }

        #endregion
    }
}

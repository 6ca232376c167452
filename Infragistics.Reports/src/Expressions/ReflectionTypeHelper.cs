/*
 * Answers type questions for the expression engine over the IType abstraction, with static
 * System.Type overloads that mirror the instance ones. Nullable<T> is unwrapped to T before most
 * checks, so int? counts as an integer scalar. Scalar checks use fixed integer and float lists,
 * and a precedence table ranks scalars for widening. CanConvertTo, CompareConversionTypes,
 * IsBetterThan and CompareConversions rank candidate function overloads against argument types. A
 * shared Padlock guards both the lazily built singleton and the default-value cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Reports.Expressions
{
    internal class ReflectionTypeHelper : ITypeHelper
    {
        #region Members

        /// <summary>
        /// Maps upper-case type names to ITypes; ParseType upper-cases its input first, so lookups
        /// ignore case, and only these seventeen names are recognised.
        /// </summary>
        internal static readonly IDictionary<string, IType> SupportedTypes = new Dictionary<string, IType>
                                                                        {
                                                                            {"SBYTE", ReflectionType.GetSbyteType()},
                                                                            {"BYTE", ReflectionType.GetByteType()},
                                                                            {"SHORT", ReflectionType.GetShortType()},
                                                                            {"USHORT", ReflectionType.GetUshortType()},
                                                                            {"INT", ReflectionType.GetIntType()},
                                                                            {"UINT", ReflectionType.GetUintType()},
                                                                            {"LONG", ReflectionType.GetLongType()},
                                                                            {"ULONG", ReflectionType.GetUlongType()},
                                                                            {"FLOAT", ReflectionType.GetFloatType()},
                                                                            {"DOUBLE", ReflectionType.GetDoubleType()},
                                                                            {"DECIMAL", ReflectionType.GetDecimalType()},
                                                                            {"CHAR", ReflectionType.GetCharType()},
                                                                            {"STRING", ReflectionType.GetStringType()},
                                                                            {"GUID", ReflectionType.GetGuidType()},
                                                                            {"TIMESPAN", ReflectionType.GetTimeSpanType()},
                                                                            {"DATETIME", ReflectionType.GetDateTimeType()},
                                                                            {"OBJECT", ReflectionType.GetObjectType()},
                                                                        };
        /// <summary>
        /// Single lock shared by the Instance getter, the DefaultValueCache getter and
        /// GetDefaultValue; GetDefaultValue holds it while reading DefaultValueCache, which takes
        /// it again, and this works because Monitor locks are reentrant on the same thread.
        /// </summary>
        private static readonly object Padlock = new object();
        /// <summary>
        /// Integer scalars for IsInteger; char is not among them, so it is neither an integer nor a
        /// scalar here and CanConvertTo does not pair it with numeric types through the scalar
        /// rule.
        /// </summary>
        private static readonly IEnumerable<IType> IntegerTypes = new[]
                                                                        {
                                                                            ReflectionType.GetShortType(),
                                                                            ReflectionType.GetIntType(),
                                                                            ReflectionType.GetLongType(),
                                                                            ReflectionType.GetUshortType(),
                                                                            ReflectionType.GetUintType(),
                                                                            ReflectionType.GetUlongType(),
                                                                            ReflectionType.GetByteType(),
                                                                            ReflectionType.GetSbyteType()
                                                                        };

        /// <summary>
        /// Floating scalars for IsFloat; decimal is grouped here with float and double.
        /// </summary>
        private static readonly IEnumerable<IType> FloatTypes = new[]
                                                                    {
                                                                        ReflectionType.GetFloatType(),
                                                                        ReflectionType.GetDoubleType(),
                                                                        ReflectionType.GetDecimalType()
                                                                    };
        /// <summary>
        /// Widening rank for GetLargerScalar: a higher byte wins, so double outranks float and both
        /// outrank decimal. Types missing from the table, such as char or string, read as 0 through
        /// TryGetValue's default. The custom comparer matches keys through IType.Equals and
        /// GetHashCode.
        /// </summary>
        private static readonly IDictionary<IType, byte> ScalarPrecedences = new Dictionary<IType, byte>(new ScalarPrecedencesComparer())
                                                                                {
                                                                                    {ReflectionType.GetSbyteType(), 1},
                                                                                    {ReflectionType.GetByteType(), 2},
                                                                                    {ReflectionType.GetShortType(), 3},
                                                                                    {ReflectionType.GetUshortType(), 4},
                                                                                    {ReflectionType.GetIntType(), 5},
                                                                                    {ReflectionType.GetUintType(), 6},
                                                                                    {ReflectionType.GetLongType(), 7},
                                                                                    {ReflectionType.GetUlongType(), 8},
                                                                                    {ReflectionType.GetDecimalType(), 9},
                                                                                    {ReflectionType.GetFloatType(), 10},
                                                                                    {ReflectionType.GetDoubleType(), 11},
                                                                                };
        /// <summary>
        /// Static, so every instance shares it; built lazily by the DefaultValueCache getter.
        /// </summary>
        private static IDictionary<IType, object> _defaultValueCache;
        private static ReflectionTypeHelper _instance;
        #endregion

        #region ITypeHelper Members

        /// <summary>
        /// Created once under Padlock and seeded with string mapped to string.Empty, so
        /// GetDefaultValue returns an empty string rather than null for strings; every other type
        /// is added by GetDefaultValue on its first request.
        /// </summary>
        public IDictionary<IType, object> DefaultValueCache
        {
            get
            {
                lock (Padlock)
                {
                    if (_defaultValueCache != null)
                    {
                        return _defaultValueCache;
                    }
                    _defaultValueCache = new Dictionary<IType, object>
                                                                    {
                                                                        {ReflectionType.GetStringType(), string.Empty}
                                                                    };
                    return _defaultValueCache;
                }
            }
        }

        #endregion

        #region Static Properties

        /// <summary>
        /// Lazy singleton; taking the lock means concurrent first calls through this getter create
        /// only one instance.
        /// </summary>
        internal static ReflectionTypeHelper Instance
        {
            get
            {
                lock (Padlock)
                {
                    return _instance ?? (_instance = new ReflectionTypeHelper());
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A scalar is any type that, after Nullable unwrapping, is in IntegerTypes or FloatTypes.
        /// </summary>
        public bool IsScalar(IType type)
        {
            type = GetNonNullableType(type);
            return IsInteger(type) || IsFloat(type);
        }

        internal static bool IsScalar(Type type)
        {
            type = GetNonNullableType(type);
            return IsInteger(type) || IsFloat(type);
        }

        /// <summary>
        /// Matches by IType.Equals against each listed integer type; e.g. Nullable&lt;uint&gt;
        /// unwraps to uint and returns true.
        /// </summary>
        public bool IsInteger(IType type)
        {
            type = GetNonNullableType(type);
            return IntegerTypes.Any(t => t.Equals(type));
        }

        /// <summary>
        /// Same test for System.Type, converting each listed IType with ToType before comparing.
        /// </summary>
        internal static bool IsInteger(Type type)
        {
            type = GetNonNullableType(type);
            return IntegerTypes.Any(t => t.ToType().Equals(type));
        }

        public bool IsFloat(IType type)
        {
            type = GetNonNullableType(type);
            return FloatTypes.Any(t => t.Equals(type));
        }

        internal static bool IsFloat(Type type)
        {
            type = GetNonNullableType(type);
            return FloatTypes.Any(t => t.ToType().Equals(type));
        }

        /// <summary>
        /// Compares the unwrapped IType to typeof(T) through the IType's own Equals, and returns
        /// false for null.
        /// </summary>
        public bool IsOfType<T>(IType type)
        {
            type = GetNonNullableType(type);
            return type != null && type.Equals(typeof(T));
        }

        internal static bool IsOfType<T>(Type type)
        {
            type = GetNonNullableType(type);
            return type.Equals(typeof(T));
        }

        /// <summary>
        /// Returns whichever argument ranks higher in ScalarPrecedences, after Nullable unwrapping;
        /// ties, including two unranked types at 0, return the second. Example: int (5) against
        /// double (11) gives double, and decimal (9) against float (10) gives float.
        /// </summary>
        public IType GetLargerScalar(IType firstScalar, IType secondScalar)
        {
            firstScalar = GetNonNullableType(firstScalar);
            secondScalar = GetNonNullableType(secondScalar);

            byte firstPrecedence;
            ScalarPrecedences.TryGetValue(firstScalar, out firstPrecedence);

            byte secondPrecedence;
            ScalarPrecedences.TryGetValue(secondScalar, out secondPrecedence);

            return firstPrecedence <= secondPrecedence ? secondScalar : firstScalar;
        }

        /// <summary>
        /// Every test here is checked in both directions, so the answer is symmetric:
        /// CanConvertTo(a, b) equals CanConvertTo(b, a). Any two scalars count as convertible
        /// regardless of range or precision, e.g. double and byte; otherwise the types must match
        /// or be related by inheritance or assignability.
        /// </summary>
        public bool CanConvertTo(IType fromType, IType toType)
        {
            fromType = GetNonNullableType(fromType);
            toType = GetNonNullableType(toType);

            if (fromType.Equals(toType)) return true;
            if (IsOfType<bool>(fromType) && IsOfType<bool>(toType)) return true;
            if (IsScalar(fromType) && IsScalar(toType)) return true;
            if (IsOfType<string>(fromType) && IsOfType<string>(toType)) return true;
            if (fromType.IsSubclassOf(toType) || toType.IsSubclassOf(fromType)) return true;
            return fromType.IsAssignableFrom(toType) || toType.IsAssignableFrom(fromType);
        }

        /// <summary>
        /// Same rules as the IType overload, applied to System.Type.
        /// </summary>
        internal static bool CanConvertTo(Type fromType, Type toType)
        {
            fromType = GetNonNullableType(fromType);
            toType = GetNonNullableType(toType);

            if (fromType.Equals(toType)) return true;
            if (IsOfType<bool>(fromType) && IsOfType<bool>(toType)) return true;
            if (IsScalar(fromType) && IsScalar(toType)) return true;
            if (IsOfType<string>(fromType) && IsOfType<string>(toType)) return true;
            if (fromType.IsSubclassOf(toType) || toType.IsSubclassOf(fromType)) return true;
            return fromType.IsAssignableFrom(toType) || toType.IsAssignableFrom(fromType);
        }

        /// <summary>
        /// Unknown names yield null rather than an exception; a null string throws when
        /// ToUpperInvariant dereferences it. Example: "datetime" becomes "DATETIME" and resolves to
        /// the DateTime type.
        /// </summary>
        public IType ParseType(string typeString)
        {
            IType result;
            SupportedTypes.TryGetValue(typeString.ToUpperInvariant(), out result);
            return result;
        }

        /// <summary>
        /// Overload tie-breaker: first beats second only when no argument prefers second's
        /// parameter and at least one prefers first's, per CompareConversionTypes. Parameters are
        /// indexed by argument position, so both overloads need at least as many parameters as
        /// there are arguments. Example: per-argument results 1 then 0 give true, 1 then -1 give
        /// false at the -1, and 0 then 0 give false.
        /// </summary>
        public bool IsBetterThan(ArgumentList arguments, FunctionCall first, FunctionCall second)
        {
            bool hasGreaterConversionFound = false;
            var firstParamTypes = first.Parameters.Select(p => p.VariableType).ToArray();
            var secondParamTypes = second.Parameters.Select(p => p.VariableType).ToArray();

            int i = 0;
            
            foreach (Expression arg in arguments.Arguments)
            {
                int result = this.CompareConversionTypes(arg.ResultType, firstParamTypes[i], secondParamTypes[i]);
                if (result < 0)
                    return false;
                else if (result > 0)
                    hasGreaterConversionFound = true;

                i++;
            }

            return hasGreaterConversionFound;
        }

        /// <summary>
        /// Counts the arguments whose unwrapped result type does not Equals the unwrapped parameter
        /// type at the same position, so 0 means every argument matches exactly. Example: arguments
        /// (int, string) against parameters (int?, object) give 1, since int? unwraps to int but
        /// string differs from object.
        /// </summary>
        public int CompareConversions(ArgumentList arguments, FunctionCall functionCall)
        {
            var paramTypes = functionCall.Parameters.Select(p => p.VariableType).ToArray();

            int index = 0;
            int result = 0;

            foreach (Expression arg in arguments.Arguments)
            {
                var source = GetNonNullableType(arg.ResultType);
                var first = GetNonNullableType(paramTypes[index]);

                if (!source.Equals(first))
                    result += 1;

                index++;
            }

            return result;
        }

        /// <summary>
        /// Returns 1 when converting source to first is preferred, -1 when second is preferred and
        /// 0 when neither is; a null in any argument gives 0. The checks run in order: identical
        /// targets, an exact match with source, one-way convertibility, signed over unsigned
        /// integral, then the larger float type. The == tests compare IType references, so an exact
        /// match needs the very same instance; GetLargerScalar returns one of its own arguments,
        /// which keeps the == tests after it meaningful.
        /// </summary>
        public int CompareConversionTypes(IType source, IType first, IType second)
        {
            if (source == null || first == null || second == null)
                return 0;

            source = this.GetNonNullableType(source);
            first = this.GetNonNullableType(first);
            second = this.GetNonNullableType(second);

            if (first == second)
                return 0;

            if (source == first)
                return 1;

            if (source == second)
                return -1;

            bool firstCanConvert = this.CanConvertTo(first, second);
            bool secondCanConvert = this.CanConvertTo(second, first);

            if (firstCanConvert && !secondCanConvert)
                return 1;

            if (secondCanConvert && !firstCanConvert)
                return -1;

            // When source matched neither target, a signed integral target beats an unsigned one,
            // e.g. first int and second uint yield 1.
            if (this.IsSignedIntegralType(first) && this.IsUnsignedIntegralType(second))
                return 1;

            if (this.IsSignedIntegralType(second) && this.IsUnsignedIntegralType(first))
                return -1;

            // Both targets in the float family: the higher-ranked one wins, e.g. first double and
            // second float give 1, while first decimal and second double give -1.
            if (this.IsFloat(first) && this.IsFloat(second))
            {
                IType largerScalar = this.GetLargerScalar(first, second);
                if (largerScalar == first)
                    return 1;

                if (largerScalar == second)
                    return -1;
            }

            return 0;
        }

        /// <summary>
        /// Classifies by TypeCode: only SByte, Int16, Int32 and Int64 count as signed integral;
        /// float, double, decimal and char do not.
        /// </summary>
        public bool IsSignedIntegralType(IType type)
        {
            TypeCode typeCode = type.GetTypeCode(type);

            switch (typeCode)
            {
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Counterpart covering Byte, UInt16, UInt32 and UInt64 only; char is not included.
        /// </summary>
        public bool IsUnsignedIntegralType(IType type)
        {
            TypeCode typeCode = type.GetTypeCode(type);

            switch (typeCode)
            {
                case TypeCode.Byte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True only for a constructed Nullable&lt;T&gt;; null yields false.
        /// </summary>
        public bool IsNullableType(IType type)
        {
            return type != null && type.IsGenericType && type.GetGenericTypeDefinition().ToType() == typeof(Nullable<>);
        }

        internal static bool IsNullableType(Type type)
        {
            return type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        /// <summary>
        /// Returns T for Nullable&lt;T&gt; and the argument itself otherwise, including null, which
        /// callers rely on to pass null straight through.
        /// </summary>
        public IType GetNonNullableType(IType type)
        {
            return IsNullableType(type) ? type.GetGenericArguments()[0] : type;
        }

        internal static Type GetNonNullableType(Type type)
        {
            return IsNullableType(type) ? type.GetGenericArguments()[0] : type;
        }

        /// <summary>
        /// Value types get the result of Activator.CreateInstance on the underlying System.Type,
        /// e.g. 0 for int or false for bool; reference types get null, except string, which the
        /// seeded cache answers with string.Empty. The computed value is stored, so each type is
        /// created only once.
        /// </summary>
        public object GetDefaultValue(IType type)
        {
            object defaultValue;

            lock (Padlock)
            {
                if (!DefaultValueCache.TryGetValue(type, out defaultValue))
                {
                    defaultValue = type.IsValueType
                                   ? Activator.CreateInstance(type.ToType())
                                   : null;

                    DefaultValueCache[type] = defaultValue;
                }
            }

            return defaultValue;
        }

        #endregion

        #region Classes

        /// <summary>
        /// Key comparer for ScalarPrecedences: delegates to IType.Equals and GetHashCode, treating
        /// a null x as unequal to anything and hashing null as 0.
        /// </summary>
        private class ScalarPrecedencesComparer : IEqualityComparer<IType>
        {
            #region IEqualityComparer<IType> Members

            public bool Equals(IType x, IType y)
            {
                return x != null && x.Equals(y);
            }

            public int GetHashCode(IType obj)
            {
                return obj == null ? 0 : obj.GetHashCode();
            }

            #endregion
        }

        #endregion
    }
}

/*
 * Declares the type queries that expression code relies on: classifying types as scalar, integer
 * or float, picking between two scalars, checking convertibility and nullability, supplying
 * default values, and ranking function-call candidates against an argument list.
 */
namespace Infragistics.Reports.Expressions
{   
    using System.Collections.Generic;

    internal interface ITypeHelper
    {
        bool IsScalar(IType type);
        bool IsInteger(IType type);
        bool IsFloat(IType type);
        bool IsOfType<T>(IType type);
        IType GetLargerScalar(IType firstScalar, IType secondScalar);
        bool CanConvertTo(IType fromType, IType toType);
        IType ParseType(string typeString);
        /// <summary>
        /// Compares two candidate calls against the same argument list and returns a bool saying
        /// whether the first ranks above the second.
        /// </summary>
        bool IsBetterThan(ArgumentList arguments, FunctionCall first, FunctionCall second);
        int CompareConversions(ArgumentList arguments, FunctionCall functionCall);
        int CompareConversionTypes(IType source, IType first, IType second);
        bool IsSignedIntegralType(IType type);
        bool IsUnsignedIntegralType(IType type);
        bool IsNullableType(IType type);
        IType GetNonNullableType(IType type);
        object GetDefaultValue(IType type);
        IDictionary<IType, object> DefaultValueCache { get; }
    }
}

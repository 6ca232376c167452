/*
 * Works with type names given as strings: detecting and unwrapping nullable names, testing them
 * against the BasicTypes name list, turning string values into typed objects through the
 * BasicTypes parse functions, and resolving names to Type objects. A nullable name is recognized
 * by its "System.Nullable`1" prefix, and its inner type name is the text between the first "<" and
 * the next ">". MapBasicTypeToExpressionsType instead works from a Type's full name and collapses
 * the basic types into a few expression categories.
 */
using System;
using System.Linq;
using Infragistics.Reports.Expressions;

namespace Infragistics.Reports
{
    internal class TypesHelper
    {
        const string NullableTypeName = "System.Nullable`1";

        internal static Boolean IsBasicType(String typeName)
        {
            // The inner name is what gets checked, so "System.Nullable`1<System.Int32>" is tested
            // as "System.Int32".
            if (IsNullableBasicType(typeName))
                typeName = UnwrapNullableBasicType(typeName);
            return BasicTypes.Instance.BasicTypeNames.Contains(typeName);
        }

        /// <summary>
        /// Only FormatException and ArgumentNullException give false; any other exception from the
        /// parse function propagates to the caller.
        /// </summary>
        internal static Boolean IsValidArgument(String typeName, String value)
        {
            try
            {
                GetValue(typeName, value);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArgumentNullException)
            {
                return false;
            }
        }

        internal static Object GetValue(String typeName, String value)
        {
            // Drops an assembly qualification after the first comma, e.g. "System.Int32, mscorlib"
            // becomes "System.Int32".
            var indexOfType = typeName.IndexOf(",", StringComparison.CurrentCulture);
            if (indexOfType >= 0)
                typeName = typeName.Substring(0, indexOfType);
            if (IsNullableBasicType(typeName))
            {
                // An empty nullable value means null without parsing; for non-nullable types the
                // value goes to the parse function unchanged, null included.
                if (String.IsNullOrEmpty(value))
                    return null;
                typeName = UnwrapNullableBasicType(typeName);
            }
            Func<String, Object> parseFunction;
            if (BasicTypes.Instance.ParseFunctions.TryGetValue(typeName, out parseFunction))
            {
                return parseFunction(value);
            }
            // Names without a parse function return the input string itself.
            return value;
        }

        /// <summary>
        /// Compares full names case-insensitively: integral types map to Int, Single, Double and
        /// Decimal to Single, Char and String to String, DateTime to DateTime, anything else to
        /// null.
        /// </summary>
        internal static Type MapBasicTypeToExpressionsType(Type type)
        {
            var typeName = type.FullName;
            if (BasicTypes.Instance.BooleanTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase))
                return BasicTypes.Instance.Boolean;
            if (BasicTypes.Instance.ShortTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase) ||
                BasicTypes.Instance.UshortTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase) ||
                BasicTypes.Instance.IntTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase) ||
                BasicTypes.Instance.UintTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase) ||
                BasicTypes.Instance.LongTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase) ||
                BasicTypes.Instance.UlongTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase) ||
                BasicTypes.Instance.ByteTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase) ||
                BasicTypes.Instance.SByteTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase))
                return BasicTypes.Instance.Int;
            if (BasicTypes.Instance.SingleTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase) ||
                BasicTypes.Instance.DoubleTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase) ||
                BasicTypes.Instance.DecimalTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase))
                return BasicTypes.Instance.Single;
            if (BasicTypes.Instance.CharTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase) ||
                BasicTypes.Instance.StringTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase))
                return BasicTypes.Instance.String;
            if (BasicTypes.Instance.DateTimeTypeName.Equals(typeName, StringComparison.OrdinalIgnoreCase))
                return BasicTypes.Instance.DateTime;
            return null;
        }

        internal static Type GetBasicType(String typeName)
        {
            if (IsNullableBasicType(typeName))
            {
                typeName = UnwrapNullableBasicType(typeName);
            }
            // Type.GetType returns null for a name it cannot resolve.
            return Type.GetType(typeName);
        }

        internal static Boolean IsNullableBasicType(String typeName)
        {
            if (String.IsNullOrEmpty(typeName))
                return false;
            // Prefix match only, with a culture-sensitive comparison; the generic argument is not
            // examined here.
            return typeName.StartsWith(NullableTypeName, StringComparison.CurrentCulture);
        }

        internal static String UnwrapNullableBasicType(String typeName)
        {
            if (String.IsNullOrEmpty(typeName))
            {
                return null;
            }
            // For "System.Nullable`1<System.Int32>" the start moves past "<" and the text up to
            // ">" is "System.Int32"; null is returned when either bracket is absent.
            var indexOfName = typeName.IndexOf("<", StringComparison.CurrentCulture);
            if (indexOfName < 0)
            {
                return null;
            }
            indexOfName++;
            var indexOfNameEnd = typeName.IndexOf(">", indexOfName, StringComparison.CurrentCulture);
            if (indexOfNameEnd < 0)
            {
                return null;
            }
            return typeName.Substring(indexOfName, indexOfNameEnd - indexOfName);
        }

        internal static Type LoadType(string typeName)
        {
            // Without an assembly qualification, Type.GetType only searches the calling assembly
            // and mscorlib.
            return Type.GetType(typeName);
        }
    }
}

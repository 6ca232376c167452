/*
 * Static runtime helpers for an expression evaluator: they implement operators, aggregates, member
 * access and function calls over untyped object values, and most are also exposed as MethodInfo
 * fields so callers can bind to them by reflection. Arithmetic promotes both operands to the
 * larger scalar type picked by ReflectionTypeHelper, computes in ulong, decimal, long or double,
 * and then narrows the result with DownscaleIntegerType or DownscaleDecimalType. Relational
 * operators first align the operand types with SmartTypeConvertion and then compare through
 * IComparable. Aggregator reads values through an IReportDataSourceAccessor and caches the result
 * per expression in that accessor, while Aggregator2 works on an in-memory value. Eval and Caller
 * resolve methods by name and rank the overloads with the private parameter-matching helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Collections;

namespace Infragistics.Reports.Expressions
{
	internal class EvaluatorHelper
	{
		#region Static Members
		/// <summary>
		/// Each lookup needs exactly one static method of that name in this class; protected static
		/// members match BindingFlags.NonPublic. Renaming such a method would leave the field null,
		/// and overloading it would make GetMethod throw AmbiguousMatchException while the type
		/// initializes.
		/// </summary>
		internal static readonly MethodInfo AggregatorMethod = typeof(EvaluatorHelper).GetMethod("Aggregator", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo Aggregator2Method = typeof(EvaluatorHelper).GetMethod("Aggregator2", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo AccessorMethod = typeof(EvaluatorHelper).GetMethod("Accessor", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo CallerMethod = typeof(EvaluatorHelper).GetMethod("Caller", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo EvaluatorMethod = typeof(EvaluatorHelper).GetMethod("Eval", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo NotMethod = typeof(EvaluatorHelper).GetMethod("Not", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo NegateMethod = typeof(EvaluatorHelper).GetMethod("Negate", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo AddMethod = typeof(EvaluatorHelper).GetMethod("Add", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo SubtractMethod = typeof(EvaluatorHelper).GetMethod("Subtract", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo MultiplyMethod = typeof(EvaluatorHelper).GetMethod("Multiply", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo DivideMethod = typeof(EvaluatorHelper).GetMethod("Divide", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo IntegralDivideMethod = typeof(EvaluatorHelper).GetMethod("IntegralDivide", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo ModuloMethod = typeof(EvaluatorHelper).GetMethod("Modulo", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo LikeMethod = typeof(EvaluatorHelper).GetMethod("Like", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo EqualMethod = typeof(EvaluatorHelper).GetMethod("Equal", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo NotEqualMethod = typeof(EvaluatorHelper).GetMethod("NotEqual", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo GreaterThanOrEqualMethod = typeof(EvaluatorHelper).GetMethod("GreaterThanOrEqual", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo LessThanOrEqualMethod = typeof(EvaluatorHelper).GetMethod("LessThanOrEqual", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo GreaterThanMethod = typeof(EvaluatorHelper).GetMethod("GreaterThan", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo LessThanMethod = typeof(EvaluatorHelper).GetMethod("LessThan", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo LazyAndMethod = typeof(EvaluatorHelper).GetMethod("LazyAnd", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo AndMethod = typeof(EvaluatorHelper).GetMethod("And", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo LazyOrMethod = typeof(EvaluatorHelper).GetMethod("LazyOr", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo OrMethod = typeof(EvaluatorHelper).GetMethod("Or", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo XorMethod = typeof(EvaluatorHelper).GetMethod("Xor", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo LeftShiftMethod = typeof(EvaluatorHelper).GetMethod("LeftShift", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo RightShiftMethod = typeof(EvaluatorHelper).GetMethod("RightShift", BindingFlags.NonPublic | BindingFlags.Static);
		internal static readonly MethodInfo IsMethod = typeof(EvaluatorHelper).GetMethod("Is", BindingFlags.NonPublic | BindingFlags.Static);

		/// <summary>
		/// A null value, or one that ReflectionTypeHelper says cannot convert, maps to zero instead
		/// of throwing. This lets SUM and AVERAGE run over mixed or null items, with those items
		/// counted as 0; for example, ints 2, null, 4 average to (2+0+4)/3 = 2.
		/// </summary>
		internal static readonly Func<object, decimal> DecimalConverter = 
			x => (x == null || !ReflectionTypeHelper.CanConvertTo(x.GetType(), typeof(decimal))) ? new decimal(0) : Convert.ToDecimal(x, CultureInfo.InvariantCulture);
		internal static readonly Func<object, double> DoubleConverter =
			x => (x == null || !ReflectionTypeHelper.CanConvertTo(x.GetType(), typeof(double))) ? 0 : Convert.ToDouble(x, CultureInfo.InvariantCulture);
		internal static readonly Func<object, long> LongConverter =
			x => (x == null || !ReflectionTypeHelper.CanConvertTo(x.GetType(), typeof(long))) ? 0 : Convert.ToInt64(x, CultureInfo.InvariantCulture);
		internal static readonly Func<object, ulong> ULongConverter =
			x => (x == null || !ReflectionTypeHelper.CanConvertTo(x.GetType(), typeof(ulong))) ? 0 : Convert.ToUInt64(x, CultureInfo.InvariantCulture);

		#endregion // Static Members

		#region Methods

		/// <summary>
		/// The pool of static methods that Eval searches. OrderByDescending and ThenBy are stable
		/// sorts, so when candidates rank equally, Math wins over DateTime, then String, then
		/// CultureResolver.
		/// </summary>
		internal static readonly MethodInfo[][] StaticMethodsByClass = 
			new[]
			{
				typeof(Math).GetMethods(BindingFlags.Static | BindingFlags.Public),
                typeof(DateTime).GetMethods(BindingFlags.Static | BindingFlags.Public),
                typeof(String).GetMethods(BindingFlags.Static | BindingFlags.Public),
                typeof(CultureResolver).GetMethods(BindingFlags.Static | BindingFlags.Public)
			};


		/// <summary>
		/// Computes FIRST, LAST, MIN, MAX, COUNT, SUM or AVERAGE over the values that the accessor
		/// projects through the selector, and caches the result per expression in that accessor.
		/// </summary>
		protected static object Aggregator(IReportDataSourceAccessor accesor, FunctionCallExpression expression, Func<object, object> selector)
		{
			// Without a selector there is nothing to project, so no aggregate is computed.
			if (selector == null)
				return null;
			// With no data source, the selector runs once on null and its result stands in for the
			// aggregate.
			if (accesor == null)
				return selector(null);
			object result;

			// A cache hit returns the stored value without enumerating the data again.
			if (!accesor.TryGetCachedValue(expression, out result))
			{
				// A scoped expression uses the GetValues overload that takes the scope. A null
				// sequence is replaced by an empty one so that the aggregates below see no items
				// instead of failing.
				IEnumerable<object> target = expression.Scope == null ? accesor.GetValues(selector) : accesor.GetValues(selector, expression.Scope);
				if (target == null) target = Enumerable.Empty<object>();

				var operand = target;
				// Names are matched case-insensitively. An unknown name matches no case and leaves
				// result as the failed cache lookup set it, and that value is then cached.
				var functionName = expression.FunctionName.Value.ToUpperInvariant();
				var nonNullOperand = operand.Where(item => item != null);
				switch (functionName)
				{
					case "FIRST":
						// On an empty sequence FIRST and LAST yield null.
						result = operand.FirstOrDefault();
						break;
					case "LAST":
						result = operand.LastOrDefault();
						break;
					case "MIN":
						// Min and Max over object use the default comparer, so the items must be
						// comparable with one another. Null items are skipped, and an empty
						// sequence yields null.
						result = operand.Min();
						break;
					case "MAX":
						result = operand.Max();
						break;
					case "COUNT":
						// COUNT includes null items and is returned as a boxed long.
						result = LongConverter(operand.Count());
						break;
					case "SUM":
                        // The type of the first non-null item decides the arithmetic. Integers are
                        // summed as long and narrowed to fit that type, decimal is summed as
                        // decimal, and anything else is summed as double and narrowed by
                        // DownscaleDecimalType. An empty or all-null sequence gives 0.0 as a
                        // double.
                        result = nonNullOperand.Any() ? (ReflectionTypeHelper.Instance.IsInteger(new ReflectionType(nonNullOperand.First().GetType())) ?
                                        DownscaleIntegerType(operand.Sum(LongConverter), nonNullOperand.First().GetType()) :
                                        nonNullOperand.First().GetType() == typeof(decimal) ? (object)operand.Sum(DecimalConverter) : DownscaleDecimalType(operand.Sum(DoubleConverter), nonNullOperand.First().GetType())) : 0.0;
						break;
					case "AVERAGE":
                        // The integer branch also yields a double, because Average of longs is a
                        // double and DownscaleDecimalType keeps doubles for integer types; for
                        // example, ints 1 and 2 give 1.5. Null items still count in the divisor.
                        result = nonNullOperand.Any() ? (ReflectionTypeHelper.Instance.IsInteger(new ReflectionType(nonNullOperand.First().GetType())) ?
                                        DownscaleDecimalType(operand.Average(LongConverter), nonNullOperand.First().GetType()) :
                                        nonNullOperand.First().GetType() == typeof(decimal) ? (object)operand.Average(DecimalConverter) : DownscaleDecimalType(operand.Average(DoubleConverter), nonNullOperand.First().GetType())) : 0.0;
						break;
				}
				// The result is stored even when it is null, so later calls with the same
				// expression and accessor reuse it.
				accesor.AddCachedValue(expression, result);
			}
			return result;
		}

		/// <summary>
		/// Does the same aggregation as Aggregator over a value already in hand, without caching,
		/// and applies the selector to every item itself.
		/// </summary>
		protected static object Aggregator2(object source, FunctionCallExpression expression, Func<object, object> selector)
		{
			object result = null;
			if (selector == null)
				return null;
			if (source == null)
				return selector(null);
			// Only a reference-type sequence is an IEnumerable<object>. A string, or a List<int>,
			// is therefore treated as one single item.
			var operand = source as IEnumerable<object> ?? Enumerable.Repeat(source, 1);
			var functionName = expression.FunctionName.Value.ToUpperInvariant();
			// The projection is lazy, so each of Any, First, Sum and the others below enumerates
			// it again and runs the selector again.
			operand = operand.Select(selector);
			var nonNullOperand = operand.Where(item => item != null);
			switch (functionName)
			{
				case "FIRST":
					result = operand.FirstOrDefault();
					break;
				case "LAST":
					result = operand.LastOrDefault();
					break;
				case "MIN":
					result = operand.Min();
					break;
				case "MAX":
					result = operand.Max();
					break;
				case "COUNT":
					result = LongConverter(operand.Count());
					break;
                case "SUM":
                    result = nonNullOperand.Any() ? (ReflectionTypeHelper.Instance.IsInteger(new ReflectionType(nonNullOperand.First().GetType())) ?
                                    DownscaleIntegerType(operand.Sum(LongConverter), nonNullOperand.First().GetType()) :
                                    nonNullOperand.First().GetType() == typeof(decimal) ? (object)operand.Sum(DecimalConverter) : DownscaleDecimalType(operand.Sum(DoubleConverter), nonNullOperand.First().GetType())) : 0.0;
                    break;
                case "AVERAGE":
                    result = nonNullOperand.Any() ? (ReflectionTypeHelper.Instance.IsInteger(new ReflectionType(nonNullOperand.First().GetType())) ?
                                    DownscaleDecimalType(operand.Average(LongConverter), nonNullOperand.First().GetType()) :
                                    nonNullOperand.First().GetType() == typeof(decimal) ? (object)operand.Average(DecimalConverter) : DownscaleDecimalType(operand.Average(DoubleConverter), nonNullOperand.First().GetType())) : 0.0;
                    break;
			}
			return result;
		}

		/// <summary>
		/// Reads a named member from a data-source accessor, a variable dictionary, or a plain
		/// object, checked in that order.
		/// </summary>
		protected static object Accessor(object target, string propertyName)
		{
			// An accessor resolves the name itself and takes priority over every other lookup.
			var accesor = target as IReportDataSourceAccessor;
			if (accesor != null)
			{
				return accesor.GetValue(propertyName);
			}

			// Variable names are stored upper-case, so the name must be present under its
			// ToUpperInvariant form; the variable's Value() is returned, not the Variable object.
			var dictionary = target as IDictionary<string, Variable>;
			if (dictionary != null)
				return dictionary[propertyName.ToUpperInvariant()].Value();

			// A collection that lacks the property itself stands for its first element. For
			// example, Name on a list reads Name from item 0, while Count still resolves on the
			// list. An empty collection gives a null target and so a null result.
			var enumerable = target as IEnumerable;
			if (enumerable != null && GetPropertyInfo(target, propertyName) == null)
				target = enumerable.Cast<object>().FirstOrDefault();

			return GetPropertyValue(target, propertyName);
		}

		/// <summary>
		/// Calls a method named methodName on target, matched case-insensitively. Candidates need
		/// the same argument count and arguments convertible to their parameter types; null
		/// arguments fit any parameter.
		/// </summary>
		protected static object Caller(object target, string methodName, params object[] parameterValues)
		{
            if (target == null)
                return null;

            // Ranking puts first the overload with the most arguments whose runtime type equals
            // the parameter type, and breaks ties by preferring fewer object parameters.
            var methods = target.GetType().GetMethods()
                .Where(methodInfo => SameName(methodInfo, methodName) && CompatibleParameterTypes(methodInfo.GetParameters(), parameterValues))
                .OrderByDescending(methodInfo => ParametersWithSameType(methodInfo.GetParameters(), parameterValues))
                .ThenBy(methodInfo => ParametersWithObjectType(methodInfo.GetParameters()));
            
            if (methods.Any())
			{
                var method = methods.First();
				var parameters = method.GetParameters().ToList();
				// Each argument is converted to its parameter type with the invariant culture, and
				// nulls are passed through unconverted. If no candidate matches, the method
				// returns null.
				return method.Invoke(target, parameters.Select(p =>
					parameterValues[parameters.IndexOf(p)] != null ?
						Convert.ChangeType(parameterValues[parameters.IndexOf(p)], p.ParameterType, CultureInfo.InvariantCulture) : null).ToArray());
			}

			return null;
		}

		/// <summary>
		/// Evaluates a global function call. A few names are handled directly, and the rest are
		/// resolved among the static methods of the classes in StaticMethodsByClass.
		/// </summary>
		protected static object Eval(string methodName, params object[] parameterValues)
		{
			// IsNull and If must be given at least one and three arguments respectively, because
			// the code indexes them without checks.
			if (methodName.Equals("IsNull", StringComparison.OrdinalIgnoreCase))
				return parameterValues[0] == null;

			if (methodName.Equals("If", StringComparison.OrdinalIgnoreCase))
			{
				// Both branches arrive already evaluated, so If only chooses between values.
				// Convert.ToBoolean treats null as false, which selects the third argument.
				if (Convert.ToBoolean(parameterValues[0], CultureInfo.InvariantCulture))
					return parameterValues[1];

				return parameterValues[2];
			}

			if (methodName.Equals("Like", StringComparison.OrdinalIgnoreCase))
				return new LikeFunctionCall().Evaluate(parameterValues);

			// Remainder is an alias that resolves to Math.IEEERemainder through the reflection
			// search below.
			if (methodName.Equals("Remainder", StringComparison.OrdinalIgnoreCase))
				methodName = "IEEERemainder";

            // For example, Abs with an int argument finds Math.Abs(int), Abs(long) and Abs(double)
            // if all are convertible. Abs(int) has one exact type match, so it ranks first. The
            // method is invoked with a null target because every candidate is static.
            var methods = StaticMethodsByClass.SelectMany(classMethods => classMethods.Where(methodInfo =>
                    SameName(methodInfo, methodName)
                    && CompatibleParameterTypes(methodInfo.GetParameters(), parameterValues)))
                    .OrderByDescending(methodInfo => ParametersWithSameType(methodInfo.GetParameters(), parameterValues))
                    .ThenBy(methodInfo => ParametersWithObjectType(methodInfo.GetParameters()));
            
            if (methods.Any())
			{
                var method = methods.First();
				var parameters = method.GetParameters().ToList();
				return method.Invoke(null, parameters.Select(p =>
					   parameterValues[parameters.IndexOf(p)] != null ?
						   Convert.ChangeType(parameterValues[parameters.IndexOf(p)], p.ParameterType, CultureInfo.InvariantCulture) : null).ToArray());
			}

			return null;
		}

		#region UNARY

		/// <summary>
		/// Null counts as false, so Not(null) is false rather than true. Other values go through
		/// their text, so "True" and "false" work, and text that Boolean.Parse rejects raises
		/// FormatException.
		/// </summary>
		protected static object Not(object value)
		{
			if (value == null)
				return false;
			
			return !Boolean.Parse(value.ToString());
		}

		/// <summary>
		/// Integer types are negated as long, so an int comes back as a long. Every other type,
		/// decimal included, is negated as double.
		/// </summary>
		protected static object Negate(object value)
		{
			if (value == null)
				return null;
			ReflectionType valueType = new ReflectionType(value.GetType());
			if (ReflectionTypeHelper.Instance.IsInteger(valueType))
				return -Convert.ToInt64(value, CultureInfo.InvariantCulture);
			return -Convert.ToDouble(value, CultureInfo.InvariantCulture);
		}

		#endregion // UNARY

		#region ARITHMETIC

		/// <summary>
		/// Adds two values or joins them as text. Numeric results follow the larger scalar type of
		/// the two operands.
		/// </summary>
		protected static object Add(object left, object right)
		{
			// A string or char on either side turns the operation into concatenation, with null as
			// empty; for example, 1 + "a" gives "1a".
			if (left is String || right is String || left is Char || right is Char)
			{
				return Convert.ToString(left ?? String.Empty, CultureInfo.InvariantCulture) +
					Convert.ToString(right ?? String.Empty, CultureInfo.InvariantCulture);
			}
			// A null operand counts as int 0 in the numeric paths, so null + 5 gives 5.
			left = left ?? 0;
			right = right ?? 0;
			ReflectionType leftType = new ReflectionType(left.GetType());
			ReflectionType rightType = new ReflectionType(right.GetType());
			IType largerScalar = ReflectionTypeHelper.Instance.GetLargerScalar(leftType, rightType);
			if (largerScalar.ToType() == typeof(ulong))
				return Convert.ToUInt64(left, CultureInfo.InvariantCulture) + Convert.ToUInt64(right, CultureInfo.InvariantCulture);
			if (largerScalar.ToType() == typeof(decimal))
				return Convert.ToDecimal(left, CultureInfo.InvariantCulture) + Convert.ToDecimal(right, CultureInfo.InvariantCulture);
			if (ReflectionTypeHelper.Instance.IsInteger(largerScalar))
				return DownscaleIntegerType(Convert.ToInt64(left, CultureInfo.InvariantCulture) +
					Convert.ToInt64(right, CultureInfo.InvariantCulture), largerScalar.ToType());
			if (ReflectionTypeHelper.Instance.IsFloat(largerScalar))
				return DownscaleDecimalType(Convert.ToDouble(left, CultureInfo.InvariantCulture) +
					Convert.ToDouble(right, CultureInfo.InvariantCulture), largerScalar.ToType());
			// When no numeric category fits, the text of SR.ExpressionsIncompatibleOperands is
			// returned as the result value; no exception is thrown.
			return SR.ExpressionsIncompatibleOperands;
		}

		/// <summary>
		/// Subtracts with the same promotion rules as Add.
		/// </summary>
		protected static object Subtract(object left, object right)
		{
			// Two DateTime values subtract to a TimeSpan. A DateTime paired with anything else
			// falls through to the scalar path.
			if (left is DateTime && right is DateTime)
				return ((DateTime)left) - ((DateTime)right);
			left = left ?? 0;
			right = right ?? 0;
			ReflectionType leftType = new ReflectionType(left.GetType());
			ReflectionType rightType = new ReflectionType(right.GetType());
			IType largerScalar = ReflectionTypeHelper.Instance.GetLargerScalar(leftType, rightType);
			if (largerScalar.ToType() == typeof(ulong))
				return Convert.ToUInt64(left, CultureInfo.InvariantCulture) - Convert.ToUInt64(right, CultureInfo.InvariantCulture);
			if (largerScalar.ToType() == typeof(decimal))
				return Convert.ToDecimal(left, CultureInfo.InvariantCulture) - Convert.ToDecimal(right, CultureInfo.InvariantCulture);
			if (ReflectionTypeHelper.Instance.IsInteger(largerScalar))
				return DownscaleIntegerType(Convert.ToInt64(left, CultureInfo.InvariantCulture) -
					Convert.ToInt64(right, CultureInfo.InvariantCulture), largerScalar.ToType());
			if (ReflectionTypeHelper.Instance.IsFloat(largerScalar))
				return DownscaleDecimalType(Convert.ToDouble(left, CultureInfo.InvariantCulture) -
					Convert.ToDouble(right, CultureInfo.InvariantCulture), largerScalar.ToType());
			return SR.ExpressionsIncompatibleOperands;
		}

		/// <summary>
		/// Both operands go through double, so the result is always a double; null counts as 0.
		/// </summary>
		protected static object Power(object left, object right)
		{
			left = left ?? 0;
			right = right ?? 0;
			return Math.Pow(Convert.ToDouble(left, CultureInfo.InvariantCulture), Convert.ToDouble(right, CultureInfo.InvariantCulture));
		}

		protected static object Multiply(object left, object right)
		{
			left = left ?? 0;
			right = right ?? 0;
			ReflectionType leftType = new ReflectionType(left.GetType());
			ReflectionType rightType = new ReflectionType(right.GetType());
			IType largerScalar = ReflectionTypeHelper.Instance.GetLargerScalar(leftType, rightType);
			if (largerScalar.ToType() == typeof(ulong))
				return Convert.ToUInt64(left, CultureInfo.InvariantCulture) * Convert.ToUInt64(right, CultureInfo.InvariantCulture);
			if (largerScalar.ToType() == typeof(decimal))
				return Convert.ToDecimal(left, CultureInfo.InvariantCulture) * Convert.ToDecimal(right, CultureInfo.InvariantCulture);
			if (ReflectionTypeHelper.Instance.IsInteger(largerScalar))
				return DownscaleIntegerType(Convert.ToInt64(left, CultureInfo.InvariantCulture) *
					Convert.ToInt64(right, CultureInfo.InvariantCulture), largerScalar.ToType());
			if (ReflectionTypeHelper.Instance.IsFloat(largerScalar))
				return DownscaleDecimalType(Convert.ToDouble(left, CultureInfo.InvariantCulture) *
					Convert.ToDouble(right, CultureInfo.InvariantCulture), largerScalar.ToType());
			return SR.ExpressionsIncompatibleOperands;
		}

		/// <summary>
		/// Divides with type promotion. The ulong and decimal paths keep their type; every other
		/// combination divides as double, so 7 / 2 gives 3.5.
		/// </summary>
		protected static object Divide(object left, object right)
		{
			left = left ?? 0;
			right = right ?? 0;
			Type leftType = left.GetType();
			Type rightType = right.GetType();
			ReflectionType leftReflectionType = new ReflectionType(leftType);
			ReflectionType rightReflectionType = new ReflectionType(rightType);
			IType largerScalar = ReflectionTypeHelper.Instance.GetLargerScalar(leftReflectionType, rightReflectionType);
			// These paths use the type's own division, so a zero divisor raises
			// DivideByZeroException here instead of producing infinity.
			if (largerScalar.ToType() == typeof(ulong))
				return Convert.ToUInt64(left, CultureInfo.InvariantCulture) / Convert.ToUInt64(right, CultureInfo.InvariantCulture);
			if (largerScalar.ToType() == typeof(decimal))
				return Convert.ToDecimal(left, CultureInfo.InvariantCulture) / Convert.ToDecimal(right, CultureInfo.InvariantCulture);
            // A nonzero value divided by zero gives positive infinity whatever the sign of the
            // dividend, so -5 / 0 is +Infinity. 0 / 0 falls to the double division and gives NaN.
            return (Convert.ToDouble(right, CultureInfo.InvariantCulture) == 0 && Convert.ToDouble(left, CultureInfo.InvariantCulture) != 0) ? 
                Double.PositiveInfinity : 
                Convert.ToDouble(left, CultureInfo.InvariantCulture) / Convert.ToDouble(right, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Divides as double and truncates toward zero; for example, -7 \ 2 = -3.5 becomes -3. The
		/// result is a double, and a nonzero value divided by zero gives positive infinity.
		/// </summary>
		protected static object IntegralDivide(object left, object right)
		{
			left = left ?? 0;
			right = right ?? 0;
            return (Convert.ToDouble(right, CultureInfo.InvariantCulture) == 0 && Convert.ToDouble(left, CultureInfo.InvariantCulture) != 0) ? 
                Double.PositiveInfinity : 
                Truncate(Convert.ToDouble(left, CultureInfo.InvariantCulture) / Convert.ToDouble(right, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Computes the remainder in double, so its sign follows the dividend: -7 % 3 gives -1. A
		/// nonzero value modulo zero returns int 0 instead of NaN.
		/// </summary>
		protected static object Modulo(object left, object right)
		{
			left = left ?? 0;
			right = right ?? 0;
            return (Convert.ToDouble(right, CultureInfo.InvariantCulture) == 0 && Convert.ToDouble(left, CultureInfo.InvariantCulture) != 0) ?
                0 :
			Convert.ToDouble(left, CultureInfo.InvariantCulture) % Convert.ToDouble(right, CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Turns a SQL-style pattern into an anchored, case-insensitive regular expression, with %
        /// matching any run of characters and _ matching one. Other regex metacharacters in the
        /// pattern are not escaped; "a.c" matches "abc". A null operand becomes empty text.
        /// </summary>
        protected static object Like(object left, object right)
        {
            var result = Regex.IsMatch(Convert.ToString(left, CultureInfo.InvariantCulture),
                "^" + Convert.ToString(right, CultureInfo.InvariantCulture).Replace("%", ".*").Replace("_", ".") + "$",
                RegexOptions.IgnoreCase);
            return result;
        }

		#endregion // ARITHMETIC

		#region RELATIONAL

		/// <summary>
		/// After SmartTypeConvertion, both sides must implement IComparable; otherwise the result
		/// is false. This holds for every relational method here, so NotEqual is not always the
		/// inverse of Equal; for two nulls, both return false. Equal(null, 0) is true because the
		/// null becomes the int default 0.
		/// </summary>
		protected static object Equal(object left, object right)
		{
            SmartTypeConvertion(ref left, ref right);
            var a = left as IComparable;
            var b = right as IComparable;
            bool result = a != null && b != null && a.CompareTo(b) == 0;
			return result;
		}

		protected static object NotEqual(object left, object right)
		{
            SmartTypeConvertion(ref left, ref right);
            var a = left as IComparable;
            var b = right as IComparable;
            bool result = a != null && b != null && a.CompareTo(b) != 0;
			return result;
		}

		protected static object GreaterThanOrEqual(object left, object right)
		{
            SmartTypeConvertion(ref left, ref right);
            var a = left as IComparable;
            var b = right as IComparable;
            bool result = a != null && b != null && a.CompareTo(b) >= 0;
			return result;
		}

		protected static object LessThanOrEqual(object left, object right)
		{
            SmartTypeConvertion(ref left, ref right);
            var a = left as IComparable;
            var b = right as IComparable;
            bool result = a != null && b != null && a.CompareTo(b) <= 0;
			return result;
		}

		protected static object GreaterThan(object left, object right)
		{
            SmartTypeConvertion(ref left, ref right);
            var a = left as IComparable;
            var b = right as IComparable;
            bool result = a != null && b != null && a.CompareTo(b) > 0;
			return result;
		}

		protected static object LessThan(object left, object right)
		{
            SmartTypeConvertion(ref left, ref right);
            var a = left as IComparable;
            var b = right as IComparable;
            bool result = a != null && b != null && a.CompareTo(b) < 0;
			return result;
		}

		#endregion // RELATIONAL

		#region LOGICAL

		/// <summary>
		/// Both operands arrive already evaluated. Convert.ToBoolean maps null to false and nonzero
		/// numbers to true. Or and Xor follow the same conversion rules.
		/// </summary>
		protected static object And(object left, object right)
		{
			bool leftBool = Convert.ToBoolean(left, CultureInfo.InvariantCulture);
			bool rightBool = Convert.ToBoolean(right, CultureInfo.InvariantCulture);
			bool result = leftBool ? rightBool : false;
			return result;
		}

		/// <summary>
		/// Evaluates right only when left is true. Both delegates receive the same accessor p, so
		/// side effects and cache entries in the right-hand side happen only when it is needed.
		/// </summary>
		protected static object LazyAnd(Func<IReportDataSourceAccessor, object> left, Func<IReportDataSourceAccessor, object> right, IReportDataSourceAccessor p)
		{
			bool result = Convert.ToBoolean(left(p), CultureInfo.InvariantCulture);
			if (result)
				result = Convert.ToBoolean(right(p), CultureInfo.InvariantCulture);
			return result;
		}

		protected static object Or(object left, object right)
		{
			bool leftBool = Convert.ToBoolean(left, CultureInfo.InvariantCulture);
			bool rightBool = Convert.ToBoolean(right, CultureInfo.InvariantCulture);
			bool result = leftBool ? true : rightBool;
			return result;
		}

		/// <summary>
		/// Mirrors LazyAnd: right is evaluated only when left converts to false.
		/// </summary>
		protected static object LazyOr(Func<IReportDataSourceAccessor, object> left, Func<IReportDataSourceAccessor, object> right, IReportDataSourceAccessor p)
		{
			bool result = Convert.ToBoolean(left(p), CultureInfo.InvariantCulture);
			if (!result)
				result = Convert.ToBoolean(right(p), CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// True when exactly one operand converts to true.
		/// </summary>
		protected static object Xor(object left, object right)
		{
			bool leftBool = Convert.ToBoolean(left, CultureInfo.InvariantCulture);
			bool rightBool = Convert.ToBoolean(right, CultureInfo.InvariantCulture);
			bool result = leftBool ? !rightBool : rightBool;
			return result;
		}

		#endregion // LOGICAL

		/// <summary>
		/// Returns false when right is not an IType. Otherwise it compares left's runtime type with
		/// the type right describes, accepting an exact match or a subclass. left must be non-null.
		/// </summary>
		protected static object Is(object left, object right)
		{
			IType t = right as IType;
			return t != null && (left.GetType() == t.ToType() || 
				 left.GetType().IsInstanceOfType(t.ToType()) || left.GetType().IsSubclassOf(t.ToType()));
		}
		
		#region BITWISE

		/// <summary>
		/// The shift count must be a boxed long, since unboxing with (long) requires that exact
		/// type. uint, int and ulong values keep their type; any other left operand must be a boxed
		/// long. C# masks the count to 5 bits for 32-bit values and 6 bits for 64-bit values, so
		/// for an int, a count of 33 shifts by 1. RightShift follows the same rules.
		/// </summary>
		protected static object LeftShift(object left, object right)
		{
			if (left is uint)
				return (uint)left << (int)((long)right);
			if (left is int)
				return (int)left << (int)((long)right);
			if (left is ulong)
				return (ulong)left << (int)((long)right);
			return (long)left << (int)((long)right);
		}

		protected static object RightShift(object left, object right)
		{
			if (left is uint)
				return (uint)left >> (int)((long)right);
			if (left is int)
				return (int)left >> (int)((long)right);
			if (left is ulong)
				return (ulong)left >> (int)((long)right);
			return (long)left >> (int)((long)right);
		}

		#endregion // BITWISE

		

		/// <summary>
		/// Normalizes the comparison to -1, 0 or 1 and throws only when neither operand implements
		/// IComparable.
		/// </summary>
		protected static int Compare(object o1, object o2)
		{
            IComparable c1 = o1 as IComparable;
            IComparable c2 = o2 as IComparable;
            if (c1 == null && c2 == null)
				throw new InvalidOperationException(SR.ExpressionsOperandsCannotBeCompared);
            if (c1 != null)
                return Math.Sign(c1.CompareTo(c2));
			return Math.Sign(c2.CompareTo(c1));
		}

        /// <summary>
        /// A null is replaced with a usable default for type t: false for bool, empty text for
        /// string, a default instance for value types, and null for reference types. A non-null
        /// value is returned unchanged, even if it is not of type t.
        /// </summary>
        protected static object NullChecker(object o, Type t)
		{
			object valueO = o; 
			
			if (o == null)
			{
				if (t == typeof(bool))
				{
					valueO = false;
				}
				else if (t == typeof(string))
				{
					return String.Empty;
				}
				else if (t.IsValueType)
				{
					return Activator.CreateInstance(t);
				}
				else
				{
					return null;
				}
			}
			return valueO;
		}

        private static bool SameName(MethodInfo methodInfo, string methodName)
        {
            return methodInfo.Name.Equals(methodName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// An overload is a candidate only with exactly as many parameters as there are values and
        /// with every value convertible by position; Array.IndexOf supplies that position.
        /// </summary>
        private static bool CompatibleParameterTypes(ParameterInfo[] parameterInfos, object[] parameterValues)
        {
            return parameterInfos.Length == parameterValues.Length
                && parameterInfos.All(parameterInfo => CanConverTo(parameterValues[Array.IndexOf(parameterInfos, parameterInfo)], parameterInfo.ParameterType));
        }

        private static bool CanConverTo(object value, Type type)
        {
            return value == null || ReflectionTypeHelper.CanConvertTo(value.GetType(), type);
        }

        /// <summary>
        /// Counts exact runtime-type matches by position, and a null value counts as a match. Eval
        /// and Caller prefer the overload with the highest count.
        /// </summary>
        private static int ParametersWithSameType(ParameterInfo[] parameterInfos, object[] parameterValues)
        {
            return parameterInfos.Count(parameterInfo => SameType(
                parameterValues[Array.IndexOf(parameterInfos, parameterInfo)], parameterInfo.ParameterType));
        }

        private static int ParametersWithObjectType(IEnumerable<ParameterInfo> parameterInfos)
        {
            return parameterInfos.Count(parameterInfo => parameterInfo.ParameterType == typeof(object));
        }

        private static bool SameType(object value, Type type)
        {
            return value == null || value.GetType() == type;
        }


		/// <summary>
		/// Brings both operands to one type before comparison: a null takes the default of the
		/// other side's type, and two different scalar types are both converted to the larger one.
		/// </summary>
		private static void SmartTypeConvertion(ref object left, ref object right)
		{
			// if we have two nulls there is no point of making conversions
			if (left == null && right == null)
				return;

			// When one side is null, both type variables take the non-null side's type. So after
			// the null is replaced with that type's default, no conversion follows; for example,
			// null vs int 5 becomes 0 vs 5.
			ReflectionType leftType = new ReflectionType((left != null) ? left.GetType() : right.GetType());
			ReflectionType rightType = new ReflectionType((right != null) ? right.GetType() : left.GetType());
			// Replacing nulls with the other value type
			if (left == null)
				left = ReflectionTypeHelper.Instance.GetDefaultValue(rightType);
			if (right == null)
				right = ReflectionTypeHelper.Instance.GetDefaultValue(leftType);

			// Only two non-null scalars of different types are converted. For example, int 3
			// against double 2.5 turns whichever side is not the larger scalar into that type,
			// using the invariant culture.
			if (leftType != rightType && ReflectionTypeHelper.Instance.IsScalar(leftType) && ReflectionTypeHelper.Instance.IsScalar(rightType))
			{
				IType lagerScalar = ReflectionTypeHelper.Instance.GetLargerScalar(leftType, rightType);
				if (lagerScalar != leftType)
					left = Convert.ChangeType(left, lagerScalar.ToType(), CultureInfo.InvariantCulture);
				if (rightType != lagerScalar)
					right = Convert.ChangeType(right, lagerScalar.ToType(), CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Picks the result type for an integer computed as long. The operand type is kept when the
		/// value fits, a wider type of the same signedness is used when it does not, and long is
		/// the fallback.
		/// </summary>
		private static object DownscaleIntegerType(long value, Type type)
		{
			// Non-negative values try the unsigned types first. For example, with type byte, 300
			// passes the uint and ushort thresholds and ScaleToUShort's test 300 > sbyte.MaxValue,
			// so it is returned as ushort 300; by the same test, byte results from 128 to 255 also
			// become ushort.
			if (value >= 0)
			{
				if (type == typeof(ulong) || ScaleToULong(value, type))
					return (ulong)value;
				if (type == typeof(uint) || ScaleToUInt(value, type))
					return (uint)value;
				if (type == typeof(ushort) || ScaleToUShort(value, type))
					return (ushort)value;
				if (type == typeof(byte))
					return (byte)value;	
			}
			// Negative values, and non-negative ones whose type is signed, land here. For example,
			// with type int, 3,000,000,000 exceeds int.MaxValue, so it stays long; byte 3 - byte 5
			// = -2 matches no unsigned case and is returned as long.
			if (type == typeof(long) || ScaleToLong(value, type))
				return value;
			if (type == typeof(int) || ScaleToInt(value, type))
				return (int)value;
			if (type == typeof(short) || ScaleToShort(value, type))
				return (short)value;
			if (type == typeof(sbyte))
				return (sbyte)value;
			return value;
		}

		/// <summary>
		/// The thresholds in these Scale helpers depend only on the value and on the listed source
		/// types. Any other type returns false and leaves the decision to the type checks in
		/// DownscaleIntegerType.
		/// </summary>
		private static bool ScaleToULong(long value, Type type)
		{
			// uint, ushort, byte
			return (
				type == typeof(uint) ||
				type == typeof(ushort) ||
				type == typeof(byte)) &&
				value > uint.MaxValue;
		}

		private static bool ScaleToUInt(long value, Type type)
		{
			// ushort & byte
			return (
				type == typeof(ushort) ||
				type == typeof(byte)) &&
				value > ushort.MaxValue;
		}

		private static bool ScaleToUShort(long value, Type type)
		{
			// byte
			return (
				type == typeof(byte)) &&
				value > sbyte.MaxValue;
		}

		private static bool ScaleToLong(long value, Type type)
		{
			// int, short, sbyte
			return (
				type == typeof(int) ||
				type == typeof(short) ||
				type == typeof(sbyte)) &&
				(value < int.MinValue || value > int.MaxValue);
		}

		private static bool ScaleToInt(long value, Type type)
		{
			// short & sbyte
			return (
				type == typeof(short) ||
				type == typeof(sbyte)) &&
				(value < short.MinValue || value > short.MaxValue);
		}

		private static bool ScaleToShort(long value, Type type)
		{
			// sbyte
			return (
				type == typeof(sbyte)) &&
				(value < sbyte.MinValue || value > sbyte.MaxValue);
		}

		/// <summary>
		/// Returns true only for sbyte with a value outside the float range.
		/// </summary>
		private static bool ScaleToDouble(double value, Type type)
		{
			return (
				type == typeof(sbyte)) && (value < float.MinValue || value > float.MaxValue);
		}

		/// <summary>
		/// Narrows a double result to the operand type: double stays double, float is cast to
		/// float, and bool becomes value != 0. Every other type keeps the double; for example, 1.5f
		/// + 2.25f comes back as 3.75f.
		/// </summary>
		private static object DownscaleDecimalType(double value, Type type)
		{
            if (type == typeof(double) || ScaleToDouble(value, type))
                return value;
            if (type == typeof(float))
                return (float)value;
			if (type == typeof(bool))
				return (value == 0) ? false : true;
			return value;
		}

		/// <summary>
		/// Rounds toward zero: Ceiling for negatives, Floor otherwise, so -3.5 becomes -3 and 3.5
		/// becomes 3.
		/// </summary>
		private static double Truncate(double value)
		{
			if (value < 0)
				return Math.Ceiling(value);
			return Math.Floor(value);
		}

		/// <summary>
		/// The lookup ignores case and covers public, non-public, static and instance members, so
		/// "name" finds a property Name. A null object has no members and gives null.
		/// </summary>
		private static PropertyInfo GetPropertyInfo(object obj, string propertyName)
		{
			if (obj != null)
				return obj.GetType().GetProperty(propertyName, BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase); 
			return null;

		}

		private static FieldInfo GetFieldInfo(object obj, string propertyName)
		{
			if (obj != null)
				return obj.GetType().GetField(propertyName, BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
			return null;

		}

		/// <summary>
		/// A property wins over a field of the same name. When neither exists, or obj is null, the
		/// result is null, not an exception.
		/// </summary>
		private static object GetPropertyValue(object obj, string propertyName)
		{
			PropertyInfo pi = GetPropertyInfo(obj, propertyName);
			if (pi != null)
				return pi.GetValue(obj, null);
			FieldInfo fi = GetFieldInfo(obj, propertyName);
			if (fi != null)
				return fi.GetValue(obj);
			return null;
		}
		#endregion // Methods
	}
}

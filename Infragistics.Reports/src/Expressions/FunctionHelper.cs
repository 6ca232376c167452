using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Builds the signatures of the aggregate functions and finds the function a call names.
    /// </summary>
    internal static class FunctionHelper
    {
        private const string ValueParameterName = "value";
        private const string ScopeParameterName = "scope";

        /// <summary>
        /// Gets the signatures of an aggregate function: for each supported type one taking a value
        /// of that type, and one taking such a value and the name of the scope.
        /// </summary>
        /// <typeparam name="T">The aggregate function.</typeparam>
        /// <param name="numericResult">
        /// <c>true</c> if the function gives a number whatever the values are (integers widened to
        /// long, other values counted as long); <c>false</c> if it gives a value of the values' type.
        /// </param>
        /// <returns>An enumeration of signatures.</returns>
        internal static IEnumerable<T> GetFunctionSignatures<T>(bool numericResult) where T : AggregateFunctionCall, new()
        {
            var list = new List<T>();
            foreach (IType type in ReflectionTypeHelper.SupportedTypes.Values)
            {
                IType returnType = !numericResult
                    ? type
                    : ReflectionTypeHelper.Instance.IsScalar(type)
                        ? ReflectionTypeHelper.Instance.GetLargerScalar(ReflectionType.GetLongType(), type)
                        : ReflectionType.GetLongType();

                list.Add(new T
                {
                    Category = FunctionCategory.Aggregate,
                    ReturnType = returnType,
                    Parameters = new List<Variable>
                    {
                        new Variable { Name = ValueParameterName, VariableType = type }
                    }
                });
                list.Add(new T
                {
                    Category = FunctionCategory.Aggregate,
                    ReturnType = returnType,
                    Parameters = new List<Variable>
                    {
                        new Variable { Name = ValueParameterName, VariableType = type },
                        new Variable { Name = ScopeParameterName, VariableType = ReflectionType.GetStringType() }
                    }
                });
            }

            return list;
        }

        /// <summary>
        /// Finds the function that a call names, among the functions of the context: the overload
        /// taking as many arguments as the call, of the arguments' types where these are known.
        /// </summary>
        /// <param name="expression">The call.</param>
        /// <param name="context">The evaluation context.</param>
        /// <param name="functionCall">The function found, or null.</param>
        /// <returns>null if the function was found; otherwise the error.</returns>
        internal static SemanticError TryGetFunction(FunctionCallExpression expression, IEvaluationContext context, out FunctionCall functionCall)
        {
            DataContract.NotNull(expression, "expression");
            DataContract.NotNull(context, "context");

            functionCall = null;
            ICollection<FunctionCall> overloads;
            if (!context.Functions.TryGetValue(expression.FunctionName.Value.ToUpperInvariant(), out overloads) || !overloads.Any())
            {
                return new SemanticError(SR.InvalidFunctionErrorMsg(expression.FunctionName.Value));
            }

            IList<Expression> arguments = expression.Arguments != null ? expression.Arguments.Arguments : new List<Expression>();
            FunctionCall[] candidates = overloads.Where(f => (f.Parameters != null ? f.Parameters.Count : 0) == arguments.Count).ToArray();
            if (candidates.Length == 0)
            {
                return new SemanticError(SR.ParameterCountMismatchAtErrorMsg(expression));
            }

            functionCall = candidates.FirstOrDefault(
                f => f.Parameters == null || f.Parameters.Zip(arguments, (parameter, argument) => argument.ResultType == null || argument.ResultType.Equals(parameter.VariableType)).All(matches => matches))
                ?? candidates[0];
            return null;
        }
    }
}

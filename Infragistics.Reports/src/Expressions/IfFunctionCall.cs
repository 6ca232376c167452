namespace Infragistics.Reports.Expressions
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines If Function Call (Condition True False)
    /// </summary>
    internal sealed class IfFunctionCall : FunctionCall
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IfFunctionCall"/> class.
        /// </summary>
        public IfFunctionCall()
        {
            FunctionType = FunctionType.BuiltIn;
            Name = "If";
        }

        /// <summary>
        /// Executes the function.
        /// </summary>
        /// <param name="arguments">The values of the parameters the function is called with.</param>
        /// <returns>
        /// valueIfTrue if condition is true; otherwise, valueIfFalse.
        /// </returns>
        public override object Evaluate(params object[] arguments)
        {
            DataContract.NotNull(arguments, "arguments");
            if (arguments.Length != 3 || arguments[0] == null || !ReflectionTypeHelper.IsOfType<bool>(arguments[0].GetType()))
            {
                return null;
            }

            if (!(bool)arguments[0])
            {
                return arguments[2];
            }

            return arguments[1];
        }

        /// <summary>
        /// Gets the signatures of this function.
        /// </summary>
        /// <returns>An enumeration of signatures</returns>
        internal static IEnumerable<IfFunctionCall> GetFunctionSignatures()
        {
            List<IfFunctionCall> list = new List<IfFunctionCall>();
            foreach (var type in ReflectionTypeHelper.SupportedTypes.Values)
            {
                var func = new IfFunctionCall()
                {
                    ReturnType = type,
                    Parameters = new List<Variable>()
                    {
                        new Variable() { Name = "condition", VariableType = ReflectionType.GetBoolType()},
                        new Variable() { Name = "valueIfTrue", VariableType = type},
                        new Variable() { Name = "valueIfFalse", VariableType = type},
                    },
                };
                list.Add(func);
            }

            return list;
        }
    }
}

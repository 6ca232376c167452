namespace Infragistics.Reports.Expressions
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines IsNull Function Call 
    /// </summary>
    internal sealed class IsNullFunctionCall : FunctionCall
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IsNullFunctionCall"/> class.
        /// </summary>
        public IsNullFunctionCall()
        {
            FunctionType = FunctionType.BuiltIn;
            Name = "IsNull";
        }

        /// <summary>
        /// Executes the function.
        /// </summary>
        /// <param name="arguments">The values of the parameters the function is called with.</param>
        /// <returns>
        /// true if the argument passed in is null; otherwise, false.       
        /// </returns>
        public override object Evaluate(params object[] arguments)
        {
            DataContract.NotNull(arguments, "arguments");
            if (arguments.Length != 1)
            {
                return null;
            }

            return arguments[0] == null;
        }

        /// <summary>
        /// Gets the signatures of this function.
        /// </summary>
        /// <returns>An enumeration of signatures</returns>
        internal static IEnumerable<IsNullFunctionCall> GetFunctionSignatures()
        {
            List<IsNullFunctionCall> list = new List<IsNullFunctionCall>();
            foreach (var type in ReflectionTypeHelper.SupportedTypes.Values)
            {
                var func = new IsNullFunctionCall()
                {
                    ReturnType = new ReflectionType(typeof(bool)),
                    Parameters = new List<Variable>()
                    {
                        new Variable() { Name = "argument", VariableType = type},
                    },
                };
                list.Add(func);
            }

            return list;
        }
    }
}

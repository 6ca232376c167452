namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents a call to a custom function.
    /// </summary>
    internal sealed class CustomFunctionCall : FunctionCall
    {
        /// <summary>
        /// Gets a value indicating whether this <see cref="FunctionCall"/>
        /// corresponds to a built in function or to a built in type.
        /// <para>Built in types signatures might be inexact.</para>
        /// </summary>
        public override bool IsCustom
        {
            get
            {
                return true;
            }
        }

        internal IMethodInfo Method
        {
            get;
            set;
        }

        public object Evaluate(object instance, params object[] arguments)
        {
            return Method.Invoke(instance, arguments);
        }
    }
}

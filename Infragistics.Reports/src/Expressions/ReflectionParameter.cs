using System.Reflection;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents an <see cref="IParameter"/> backed by a parameter of a CLR method.
    /// </summary>
    internal class ReflectionParameter : IParameter
    {
        private readonly ParameterInfo _parameter;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReflectionParameter"/> class.
        /// </summary>
        /// <param name="parameter">The CLR parameter.</param>
        public ReflectionParameter(ParameterInfo parameter)
        {
            DataContract.NotNull(parameter, "parameter");
            _parameter = parameter;
        }

        public IType ParameterType
        {
            get { return ReflectionType.FromType(_parameter.ParameterType); }
        }

        public string Name
        {
            get { return _parameter.Name; }
        }
    }
}

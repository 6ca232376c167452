using System.Reflection;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents an <see cref="IPropertyInfo"/> backed by a CLR property.
    /// </summary>
    internal class ReflectionPropertyInfo : IPropertyInfo
    {
        private readonly PropertyInfo _property;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReflectionPropertyInfo"/> class.
        /// </summary>
        /// <param name="property">The CLR property.</param>
        public ReflectionPropertyInfo(PropertyInfo property)
        {
            DataContract.NotNull(property, "property");
            _property = property;
        }

        public IType PropertyType
        {
            get { return ReflectionType.FromType(_property.PropertyType); }
        }

        public string Name
        {
            get { return _property.Name; }
        }

        public object GetValue(object instance, object[] index)
        {
            return _property.GetValue(instance, index);
        }
    }
}

using System.Reflection;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents an <see cref="IFieldInfo"/> backed by a CLR field.
    /// </summary>
    internal class ReflectionFieldInfo : IFieldInfo
    {
        private readonly FieldInfo _field;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReflectionFieldInfo"/> class.
        /// </summary>
        /// <param name="field">The CLR field.</param>
        public ReflectionFieldInfo(FieldInfo field)
        {
            DataContract.NotNull(field, "field");
            _field = field;
        }

        public string Name
        {
            get { return _field.Name; }
        }

        public IType FieldType
        {
            get { return ReflectionType.FromType(_field.FieldType); }
        }

        public object GetValue(object instance)
        {
            return _field.GetValue(instance);
        }
    }
}

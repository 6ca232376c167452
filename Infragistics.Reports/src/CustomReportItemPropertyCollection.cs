/*
 * Extends the custom report item property with an integer PropertyIndex, adding one member to the
 * inherited name, type, value and nested properties. Each override handles only PropertyIndex and
 * hands every other member to CustomReportItemProperty. The inherited constructor still sets the
 * inherited strings to empty.
 */
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class CustomReportItemPropertyCollection : CustomReportItemProperty
    {
        /// <summary>
        /// Left at 0, which is also the descriptor's default, because this class does no
        /// initialization of its own.
        /// </summary>
        private int _propertyIndex;

        /// <summary>Creates a new <see cref="CustomReportItemPropertyCollection"/> instance.</summary>
        public CustomReportItemPropertyCollection()
        {
        }

        /// <summary>
        /// Lists only PropertyIndex; the inherited members are listed by CustomReportItemProperty's
        /// own LoadTypeMembers.
        /// </summary>
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 1;
            collection.Add(PropertyIndexProperty);
        }

        /// <summary>Gets the type associated with this instance.</summary>
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        /// <summary>
        /// Writes PropertyIndex before the inherited members, so it comes first in the output.
        /// </summary>
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteInt(PropertyIndexProperty, _propertyIndex);
            base.WriteValues(writer);
        }

        /// <summary>
        /// Length 13 is the length of "PropertyIndex". Any other length falls straight through to
        /// the base lookup.
        /// </summary>
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            switch (((DataMember)prop).Name.Length)
            {
                case 13:
                    if ((object)prop == (object)PropertyIndexProperty)
                        return PropertyIndex;
                    break;
            }

            return base.GetValue(prop, createDefaultInstance);
        }

        protected override void SetValue(DataProperty prop, object value)
        {
            switch (((DataMember)prop).Name.Length)
            {
                case 13:
                    if ((object)prop == (object)PropertyIndexProperty)
                    {
                        // Unboxing needs a boxed int exactly, so a boxed long or short throws
                        // InvalidCastException, and so does null.
                        PropertyIndex = (int)value;
                        return;
                    }
                    break;
            }

            base.SetValue(prop, value);
        }

        /// <summary>Gets or sets the value of the PropertyIndex property.</summary>
        public int PropertyIndex
        {
            get { return _propertyIndex; }
            set
            {
                // An int needs no validation, so the only guard is skipping a value equal to the
                // current one.
                if (_propertyIndex != value)
                {
                    DataObjectImpl.SetValue<int>(this, PropertyIndexProperty, value, null, ref _propertyIndex);
                }
            }
        }

        /// <summary>Gets the <see cref="DataType"/> instance for the <see cref="CustomReportItemPropertyCollection"/> type.</summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "CustomReportItemPropertyCollection", DataTypeKind.Concrete, typeof(CustomReportItemPropertyCollection), typeof(CustomReportItemProperty), null, t => new CustomReportItemPropertyCollection(), LoadTypeMembers, null);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the PropertyIndex property on the <see cref="CustomReportItemPropertyCollection"/> type.</summary>
        public static readonly DataProperty PropertyIndexProperty = DataProperty.Create(DataTypeInstance, "PropertyIndex", typeof(int), 0, DataPropertyFlags.None);
    }
}

/*
 * Represents one point as a lazily created collection of doubles, plus a label string and a
 * tooltip string. As in the other data objects, each member lives in a private field reached
 * through a typed property, through descriptor lookup in GetValue and SetValue, and through
 * WriteValues. The constructor sets Label and Tooltip to empty. Values is created on its first
 * read and is written only after that.
 */
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class DataPoint : DataObject
    {
        /// <summary>
        /// Null until Values is read. WriteValues checks this field, so serializing never creates
        /// the collection.
        /// </summary>
        private DataCollection<double> _values;
        private string _label;
        private string _tooltip;

        /// <summary>
        /// Returns the fixed text "DataPoint" whatever the point holds.
        /// </summary>
        public override string ToString()
        {
            return "DataPoint";
        }

        /// <summary>Creates a new <see cref="DataPoint"/> instance.</summary>
        public DataPoint()
        {
            this.Initialize();
        }

        /// <summary>
        /// Values is registered first, the same order WriteValues uses.
        /// </summary>
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 3;
            collection.Add(ValuesProperty);
            collection.Add(LabelProperty);
            collection.Add(TooltipProperty);
        }

        /// <summary>Gets the type associated with this instance.</summary>
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        /// <summary>
        /// Values, when it exists, is written before the two strings, and inherited members come
        /// last.
        /// </summary>
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            if (_values != null)
            {
                writer.WriteDataObject(ValuesProperty, _values);
            }

            writer.WriteString(LabelProperty, _label);
            writer.WriteString(TooltipProperty, _tooltip);

            base.WriteValues(writer);
        }

        /// <summary>
        /// Lengths 5, 6 and 7 are Label, Values and Tooltip. Each branch also checks reference
        /// identity, so a different member with the same length falls to the base.
        /// </summary>
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            switch (((DataMember)prop).Name.Length)
            {
                case 5:
                    if ((object)prop == (object)LabelProperty)
                        return Label;
                    break;
                case 6:
                    if ((object)prop == (object)ValuesProperty)
                        return Values;
                    break;
                case 7:
                    if ((object)prop == (object)TooltipProperty)
                        return Tooltip;
                    break;
            }

            return base.GetValue(prop, createDefaultInstance);
        }

        /// <summary>
        /// Values is a collection member and can't be assigned here; its numbers are changed
        /// through the collection itself. Label and Tooltip take string casts.
        /// </summary>
        protected override void SetValue(DataProperty prop, object value)
        {
            switch (((DataMember)prop).Name.Length)
            {
                case 5:
                    if ((object)prop == (object)LabelProperty)
                    {
                        Label = (string)value;
                        return;
                    }
                    break;
                case 6:
                    if ((object)prop == (object)ValuesProperty)
                    {
                        DataObjectImpl.ThrowCannotSetCollectionProperty("Values");
                    }
                    break;
                case 7:
                    if ((object)prop == (object)TooltipProperty)
                    {
                        Tooltip = (string)value;
                        return;
                    }
                    break;
            }

            base.SetValue(prop, value);
        }

        #region Hand-written Code Start


        /// <summary>
        /// Only the strings are set. Reading Values here would create the collection, and
        /// WriteValues would then write it for every point.
        /// </summary>
        private void Initialize()
        {
			this.Label = string.Empty;
            this.Tooltip = string.Empty;
        }

        #endregion Hand-written Code End

        /// <summary>Gets the value of the Values property.</summary>
        public DataCollection<double> Values
        {
            get
            {
                if (_values == null)
                {
                    // The new collection is bound to this point and ValuesProperty, then reported
                    // through NotifyCollectionCreated.
                    _values = new DataCollection<double>(this, ValuesProperty);
                    DataObjectImpl.NotifyCollectionCreated(this, ValuesProperty, _values);
                }

                return _values;
            }
        }

        /// <summary>Gets or sets the value of the Label property.</summary>
        public string Label
        {
            get { return _label; }
            set
            {
                // An assignment equal to the current label is skipped before validation, so it
                // raises no change.
                if (_label != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "Label");
                    DataObjectImpl.SetValue<string>(this, LabelProperty, value, null, ref _label);
                }
            }
        }

        /// <summary>Gets or sets the value of the Tooltip property.</summary>
        public string Tooltip
        {
            get { return _tooltip; }
            set
            {
                if (_tooltip != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "Tooltip");
                    DataObjectImpl.SetValue<string>(this, TooltipProperty, value, null, ref _tooltip);
                }
            }
        }

        /// <summary>Gets the <see cref="DataType"/> instance for the <see cref="DataPoint"/> type.</summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "DataPoint", DataTypeKind.Concrete, typeof(DataPoint), typeof(DataObject), null, t => new DataPoint(), LoadTypeMembers, null);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the Values property on the <see cref="DataPoint"/> type.</summary>
        public static readonly DataProperty ValuesProperty = DataProperty.Create(DataTypeInstance, "Values", typeof(DataCollection<double>), null, DataPropertyFlags.None);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the Label property on the <see cref="DataPoint"/> type.</summary>
        public static readonly DataProperty LabelProperty = DataProperty.Create(DataTypeInstance, "Label", typeof(string), string.Empty, DataPropertyFlags.None);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the Tooltip property on the <see cref="DataPoint"/> type.</summary>
        public static readonly DataProperty TooltipProperty = DataProperty.Create(DataTypeInstance, "Tooltip", typeof(string), string.Empty, DataPropertyFlags.None);
    }
}

/*
 * Describes one named, typed setting of a custom report item as a data object. It has three string
 * members and a nested collection of the same type, so settings can form a tree. Each member is
 * backed by a private field and by a static DataProperty descriptor. The typed properties, the
 * descriptor-based GetValue and SetValue, and WriteValues all read and write those same fields.
 * The constructor sets the three strings to empty through their setters. The nested collection is
 * built only on the first read of Properties, and it is written only after that read.
 */
using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// Holds a name, a type-name string and a value string. The type name is turned into a runtime
    /// Type only when PropertyType is read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class CustomReportItemProperty : DataObject
    {
        private string _name;
        private string _propertyTypeString;
        private string _value;
        /// <summary>
        /// Stays null until Properties is first read. WriteValues tests this field rather than the
        /// property, so serializing never creates an empty collection.
        /// </summary>
        private DataCollection<CustomReportItemProperty> _properties;

        /// <summary>
        /// Resolves PropertyTypeString with Type.GetType on every read. When the name can't be
        /// resolved, Type.GetType(string) returns null rather than throwing, for example for a type
        /// name without its assembly when the type lives outside the calling assembly and mscorlib.
        /// </summary>
        public Type PropertyType
        {
            get { return Type.GetType(PropertyTypeString); }
        }

        /// <summary>
        /// Joins Name and PropertyTypeString with a dash. For example, Name "Color" and
        /// PropertyTypeString "System.String" give "Color - System.String".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1}", Name, PropertyTypeString);
        }

        /// <summary>Creates a new <see cref="CustomReportItemProperty"/> instance.</summary>
        public CustomReportItemProperty()
        {
            this.Initialize();
        }

        /// <summary>
        /// Registers the four members with the DataType, and Capacity matches the number added. A
        /// new member needs an entry here and also in GetValue, SetValue and WriteValues.
        /// </summary>
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 4;
            collection.Add(NameProperty);
            collection.Add(PropertyTypeStringProperty);
            collection.Add(ValueProperty);
            collection.Add(PropertiesProperty);
        }

        /// <summary>Gets the type associated with this instance.</summary>
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        /// <summary>
        /// The three strings are written even when empty. The Properties collection is written only
        /// if it was created, and base.WriteValues then writes the inherited members.
        /// </summary>
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteString(NameProperty, _name);
            writer.WriteString(PropertyTypeStringProperty, _propertyTypeString);
            writer.WriteString(ValueProperty, _value);

            if (_properties != null)
            {
                writer.WriteDataObject(PropertiesProperty, _properties);
            }

            base.WriteValues(writer);
        }

        /// <summary>
        /// Branches first on the length of the member's name, then confirms by reference identity
        /// with the static descriptor, so only one comparison runs per lookup. The lengths are 4
        /// for Name, 5 for Value, 10 for Properties and 18 for PropertyTypeString. A renamed or
        /// added member needs a case matching its length, and anything unmatched goes to the base
        /// class.
        /// </summary>
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            switch (((DataMember)prop).Name.Length)
            {
                case 4:
                    if ((object)prop == (object)NameProperty)
                        return Name;
                    break;
                case 5:
                    if ((object)prop == (object)ValueProperty)
                        return Value;
                    break;
                case 10:
                    if ((object)prop == (object)PropertiesProperty)
                        return Properties;
                    break;
                case 18:
                    if ((object)prop == (object)PropertyTypeStringProperty)
                        return PropertyTypeString;
                    break;
            }

            return base.GetValue(prop, createDefaultInstance);
        }

        /// <summary>
        /// Uses the same length-then-identity dispatch as GetValue. The string casts throw
        /// InvalidCastException for a value of another type. Properties can't be assigned as a
        /// whole; its items are changed through the collection the getter returns.
        /// </summary>
        protected override void SetValue(DataProperty prop, object value)
        {
            switch (((DataMember)prop).Name.Length)
            {
                case 4:
                    if ((object)prop == (object)NameProperty)
                    {
                        Name = (string)value;
                        return;
                    }
                break;
                case 5:
                    if ((object)prop == (object)ValueProperty)
                    {
                        Value = (string)value;
                        return;
                    }
                    break;
                case 10:
                    if ((object)prop == (object)PropertiesProperty)
                    {
                        DataObjectImpl.ThrowCannotSetCollectionProperty("Properties");
                    }
                    break;
                case 18:
                    if ((object)prop == (object)PropertyTypeStringProperty)
                    {
                        PropertyTypeString = (string)value;
                        return;
                    }
                    break;
            }

            base.SetValue(prop, value);
        }

        #region Hand-written Code Start


        /// <summary>
        /// Runs from the constructor while the fields are still null. Each setter's inequality
        /// check therefore passes, and the empty string goes through validation and the change
        /// path, matching the descriptors' string.Empty defaults.
        /// </summary>
        private void Initialize()
        {
            this.Name = string.Empty;
            this.PropertyTypeString = string.Empty;
            this.Value = string.Empty;
        }

        #endregion Hand-written Code End

        /// <summary>Gets or sets the value of the Name property.</summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // An assignment equal to the current value skips both validation and change
                // handling, so reassigning the same string does nothing.
                if (_name != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "Name");
                    DataObjectImpl.SetValue<string>(this, NameProperty, value, null, ref _name);
                }
            }
        }

        /// <summary>Gets or sets the value of the PropertyTypeString property.</summary>
        public string PropertyTypeString
        {
            get { return _propertyTypeString; }
            set
            {
                if (_propertyTypeString != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "PropertyTypeString");
                    DataObjectImpl.SetValue<string>(this, PropertyTypeStringProperty, value, null, ref _propertyTypeString);
                }
            }
        }

        /// <summary>Gets or sets the value of the Value property.</summary>
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "Value");
                    DataObjectImpl.SetValue<string>(this, ValueProperty, value, null, ref _value);
                }
            }
        }

        /// <summary>Gets the value of the Properties property.</summary>
        public DataCollection<CustomReportItemProperty> Properties
        {
            get
            {
                if (_properties == null)
                {
                    // The collection is created with this instance as owner and with
                    // PropertiesProperty, then announced through NotifyCollectionCreated. This
                    // happens only once, on the first read.
                    _properties = new DataCollection<CustomReportItemProperty>(this, PropertiesProperty);
                    DataObjectImpl.NotifyCollectionCreated(this, PropertiesProperty, _properties);
                }

                return _properties;
            }
        }

        /// <summary>Gets the <see cref="DataType"/> instance for the <see cref="CustomReportItemProperty"/> type.</summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "CustomReportItemProperty", DataTypeKind.Concrete, typeof(CustomReportItemProperty), typeof(DataObject), null, t => new CustomReportItemProperty(), LoadTypeMembers, null);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the Name property on the <see cref="CustomReportItemProperty"/> type.</summary>
        public static readonly DataProperty NameProperty = DataProperty.Create(DataTypeInstance, "Name", typeof(string), string.Empty, DataPropertyFlags.None);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the PropertyTypeString property on the <see cref="CustomReportItemProperty"/> type.</summary>
        public static readonly DataProperty PropertyTypeStringProperty = DataProperty.Create(DataTypeInstance, "PropertyTypeString", typeof(string), string.Empty, DataPropertyFlags.None);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the Value property on the <see cref="CustomReportItemProperty"/> type.</summary>
        public static readonly DataProperty ValueProperty = DataProperty.Create(DataTypeInstance, "Value", typeof(string), string.Empty, DataPropertyFlags.None);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the Properties property on the <see cref="CustomReportItemProperty"/> type.</summary>
        public static readonly DataProperty PropertiesProperty = DataProperty.Create(DataTypeInstance, "Properties", typeof(DataCollection<CustomReportItemProperty>), null, DataPropertyFlags.None);
    }
}

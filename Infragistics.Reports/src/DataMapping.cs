/*
 * Models one key-value pair of strings together with a lazily created collection of Binding
 * objects, in the same descriptor-driven form as the other data objects. The typed properties,
 * GetValue, SetValue and WriteValues share the three private fields. The constructor sets both
 * strings to empty through their setters. Bindings stays null until it is first read, so a mapping
 * that never touched it writes no binding collection.
 */
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// Exposes Key, Value and Bindings; Bindings is the only member that holds other data objects.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class DataMapping : DataObject, IBindable
    {
        private string _key;
        private string _value;
        private DataCollection<Binding> _bindings;

        /// <summary>
        /// Returns the fixed text "DataMapping" whatever Key and Value hold, so different mappings
        /// print alike.
        /// </summary>
        public override string ToString()
        {
            return "DataMapping";
        }

        /// <summary>Creates a new <see cref="DataMapping"/> instance.</summary>
        public DataMapping()
        {
            this.Initialize();
        }

        /// <summary>
        /// Capacity 3 matches the members added. A new member must be added here and in the three
        /// dispatch methods.
        /// </summary>
        private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
        {
            collection.Capacity = 3;
            collection.Add(KeyProperty);
            collection.Add(ValueProperty);
            collection.Add(BindingsProperty);
        }

        /// <summary>Gets the type associated with this instance.</summary>
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        /// <summary>
        /// Key and Value are always written. Bindings is written only when the collection exists,
        /// and inherited members follow.
        /// </summary>
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteString(KeyProperty, _key);
            writer.WriteString(ValueProperty, _value);

            if (_bindings != null)
            {
                writer.WriteDataObject(BindingsProperty, _bindings);
            }

            base.WriteValues(writer);
        }

        /// <summary>
        /// The length of the member name picks the branch: 3 for Key, 5 for Value and 8 for
        /// Bindings. The reference check then confirms the descriptor, and anything unmatched falls
        /// to DataObject.
        /// </summary>
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            switch (((DataMember)prop).Name.Length)
            {
                case 3:
                    if ((object)prop == (object)KeyProperty)
                        return Key;
                break;
                case 5:
                    if ((object)prop == (object)ValueProperty)
                        return Value;
                    break;
                case 8:
                    if ((object)prop == (object)BindingsProperty)
                        return Bindings;
                    break;
            }

            return base.GetValue(prop, createDefaultInstance);
        }

        /// <summary>
        /// Key and Value take string casts. Bindings can't be replaced through this path; its
        /// bindings are edited through the collection the getter returns.
        /// </summary>
        protected override void SetValue(DataProperty prop, object value)
        {
            switch (((DataMember)prop).Name.Length)
            {
                case 3:
                    if ((object)prop == (object)KeyProperty)
                    {
                        Key = (string)value;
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
                case 8:
                    if ((object)prop == (object)BindingsProperty)
                    {
                        DataObjectImpl.ThrowCannotSetCollectionProperty("Bindings");
                    }
                    break;
            }

            base.SetValue(prop, value);
        }

        #region Hand-written Code Start


        /// <summary>
        /// Both fields start null, so these assignments pass the inequality check and go through
        /// validation and the descriptor's change path.
        /// </summary>
        private void Initialize()
        {
            this.Key = string.Empty;
            this.Value = string.Empty;
        }

        #endregion Hand-written Code End

        /// <summary>Gets or sets the value of the Key property.</summary>
        public string Key
        {
            get { return _key; }
            set
            {
                // An equal assignment is ignored before validation, so it triggers no change
                // handling.
                if (_key != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "Key");
                    DataObjectImpl.SetValue<string>(this, KeyProperty, value, null, ref _key);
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

        /// <summary>Gets the value of the Bindings property.</summary>
        public DataCollection<Binding> Bindings
        {
            get
            {
                if (_bindings == null)
                {
                    // The collection is tied to this owner and the Bindings descriptor.
                    // NotifyCollectionCreated is called once, when the collection is created.
                    _bindings = new DataCollection<Binding>(this, BindingsProperty);
                    DataObjectImpl.NotifyCollectionCreated(this, BindingsProperty, _bindings);
                }

                return _bindings;
            }
        }

        /// <summary>Gets the <see cref="DataType"/> instance for the <see cref="DataMapping"/> type.</summary>
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "DataMapping", DataTypeKind.Concrete, typeof(DataMapping), typeof(DataObject), null, t => new DataMapping(), LoadTypeMembers, null);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the Key property on the <see cref="DataMapping"/> type.</summary>
        public static readonly DataProperty KeyProperty = DataProperty.Create(DataTypeInstance, "Key", typeof(string), string.Empty, DataPropertyFlags.None);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the Value property on the <see cref="DataMapping"/> type.</summary>
        public static readonly DataProperty ValueProperty = DataProperty.Create(DataTypeInstance, "Value", typeof(string), string.Empty, DataPropertyFlags.None);
        /// <summary>Gets the <see cref="DataProperty"/> instance representing the Bindings property on the <see cref="DataMapping"/> type.</summary>
        public static readonly DataProperty BindingsProperty = DataProperty.Create(DataTypeInstance, "Bindings", typeof(DataCollection<Binding>), null, DataPropertyFlags.None);
    }
}

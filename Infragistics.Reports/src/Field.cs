using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class Field : DataObject
    {
        #region Data Members

        public static readonly DataType DataTypeInstance = new DataType(
            "Infragistics.Reports",
            "Field",
            DataTypeKind.Object,
            typeof(Field),
            typeof(DataObject),
            null,
            (DataType t) => new Field(),
            LoadTypeMembers,
            null);

        public static readonly DataProperty DataFieldProperty = DataProperty.Create(
            DataTypeInstance,
            "DataField",
            typeof(string),
            string.Empty);

        public static readonly DataProperty NameProperty = DataProperty.Create(
            DataTypeInstance,
            "Name",
            typeof(string),
            string.Empty);

        public static readonly DataProperty ValueProperty = DataProperty.Create(
            DataTypeInstance,
            "Value",
            typeof(string),
            string.Empty);

        public static readonly DataProperty FieldTypeStringProperty = DataProperty.Create(
            DataTypeInstance,
            "FieldTypeString",
            typeof(string),
            string.Empty);

        #endregion // Data Members

        #region Private Members
        #region Internal Properties

        // Represents the level (collection) that a field exists in
        internal string Level { get; set; }

        #endregion

        #region private instance members

        private string _dataField;
        private string _name;
        private string _value;
        private string _fieldTypeString;

        #endregion // private instance members

        #endregion // Private Members

        #region Methods

        #region internal

        /// <summary>
        /// Creates a shallow copy of the object.
        /// </summary>
        internal Field Clone()
        {
            Field nField = new Field();
            
            nField.DataField = this.DataField;
            nField.Name = this.Name;
            nField.FieldTypeString = this.FieldTypeString;
            nField.Value = this.Value;
            
            return nField;
        }
        #endregion internal

        #endregion Methods


        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="Field"/>.
        /// </summary>
        public Field()
        {
            this.Initialize();
        }

        #endregion // Constructor

        #region Base Class Overrides

        #region LoadTypeMembers

        private static void LoadTypeMembers(
            DataType type,
            DataCollection<DataMember> collection)
        {
            collection.Capacity = 4;

            collection.Add(DataFieldProperty);
            collection.Add(NameProperty);
            collection.Add(ValueProperty);
            collection.Add(FieldTypeStringProperty);
        }

        #endregion // LoadTypeMembers

        #region GetDataType

        /// <summary>
        /// Gets the <see cref="DataType"/> that describes this object.
        /// </summary>
        /// <returns>The <see cref="DataType"/> that describes this object.</returns>
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        #endregion // GetDataType

        #region WriteValues

        /// <summary>
        /// Writes out member values.
        /// </summary>
        /// <param name="writer">The tree writer to which to write the object.</param>
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteString(DataFieldProperty, _dataField);
            writer.WriteString(NameProperty, _name);
            writer.WriteString(ValueProperty, _value);
            writer.WriteString(FieldTypeStringProperty, _fieldTypeString);

            base.WriteValues(writer);
        }

        #endregion // WriteValues

        #region GetValue

        /// <summary>
        /// Retrieves the value of a data property for this model object.
        /// </summary>
        /// <param name="prop">The <see cref="DataProperty"/> to evaluate.</param>
        /// <param name="createDefaultInstance">Whether or not to create an instance of the value if it doesn't exist.</param>
        /// <returns>The value of the data property.</returns>
        protected override object GetValue(
            DataProperty prop,
            bool createDefaultInstance)
        {
            switch (prop.Name.Length)
            {
                case 4:
                    if (prop == NameProperty)
                        return this.Name;
                    break;
                case 5:
                    if (prop == ValueProperty)
                        return this.Value;
                    break;
                case 9:
                    if (prop == DataFieldProperty)
                        return this.DataField;
                    break;
                case 15:
                    if (prop == FieldTypeStringProperty)
                        return this.FieldTypeString;
                    break;
            }

            return base.GetValue(
                prop,
                createDefaultInstance);
        }

        #endregion // GetValue

        #region SetValue

        /// <summary>
        /// Assigns the value of a data property.
        /// </summary>
        /// <param name="prop">A <see cref="DataProperty"/> that identifies the property to assign.</param>
        /// <param name="value">The value to assign.</param>
        protected override void SetValue(
            DataProperty prop,
            object value)
        {
            switch (prop.Name.Length)
            {
                case 4:
                    if (prop == NameProperty)
                    {
                        this.Name = (string)value;
                        return;
                    }
                    break;
                case 5:
                    if (prop == ValueProperty)
                    {
                        this.Value = (string)value;
                        return;
                    }
                    break;
                case 9:
                    if (prop == DataFieldProperty)
                    {
                        this.DataField = (string)value;
                        return;
                    }
                    break;
                case 15:
                    if (prop == FieldTypeStringProperty)
                    {
                        this.FieldTypeString = (string)value;
                        return;
                    }
                    break;
            }

            base.SetValue(
                prop,
                value);
        }

        #endregion // SetValue

        #endregion // Base Class Overrides

        #region Initialization

        private void Initialize()
        {
            this.DataField = string.Empty;
            
            this.Name = string.Empty;
            
            this.Value = string.Empty;
            
            this.FieldTypeString = string.Empty;
        }

        #endregion // Initialization

        #region Properties

        #region DataField

        /// <summary>
        /// Gets/sets the DataField associated with this field.
        /// </summary>
        public string DataField
        {
            get { return _dataField; }
            set
            {
                if (_dataField != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "DataField");
                    DataObjectImpl.SetValue<string>(this, DataFieldProperty, value, null, ref _dataField);
                }
            }
        }
		
		#endregion // DataField

        #region Name

        /// <summary>
        /// Gets/sets the Name of the field.
        /// (Level.Name format)
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "Name");
                    DataObjectImpl.SetValue<string>(this, NameProperty, value, null, ref _name);
                }
            }
        }
		
		#endregion // Name

        #region Value

        /// <summary>
        /// Gets/sets the Value of the field.
        /// </summary>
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
		
		#endregion // Value

        #region FieldTypeString

        /// <summary>
        /// Gets/sets the String representation of the FieldType.
        /// </summary>
        public string FieldTypeString
        {
            get { return _fieldTypeString; }
            set
            {
                if (_fieldTypeString != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "FieldTypeString");
                    DataObjectImpl.SetValue<string>(this, FieldTypeStringProperty, value, null, ref _fieldTypeString);
                }
            }
        }
		
		#endregion // FieldTypeString

        #endregion // Properties



    }
}

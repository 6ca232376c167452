using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class EmbeddedImage : DataObject
    {
        #region Data Members

        public static readonly DataType DataTypeInstance = new DataType(
            "Infragistics.Reports",
            "EmbeddedImage",
            DataTypeKind.Object,
            typeof(EmbeddedImage),
            typeof(DataObject),
            null,
            (DataType t) => new EmbeddedImage(),
            LoadTypeMembers,
            null);

        public static readonly DataProperty NameProperty = DataProperty.Create(
            DataTypeInstance,
            "Name",
            typeof(string),
            string.Empty);

        public static readonly DataProperty MimeTypeProperty = DataProperty.Create(
            DataTypeInstance,
            "MimeType",
            typeof(string),
            string.Empty);

        public static readonly DataProperty ImageDataProperty = DataProperty.Create(
            DataTypeInstance,
            "ImageData",
            typeof(byte[]),
            null);

        #endregion // Data Members

        #region Private Members

        private string _name;
        private string _mimeType;
        private byte[] _imageData;

        #endregion // Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="EmbeddedImage"/>.
        /// </summary>
        public EmbeddedImage()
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
            collection.Capacity = 3;

            collection.Add(NameProperty);
            collection.Add(MimeTypeProperty);
            collection.Add(ImageDataProperty);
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
            writer.WriteString(NameProperty, _name);
            writer.WriteString(MimeTypeProperty, _mimeType);
            writer.WriteObject(ImageDataProperty, _imageData);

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
                case 8:
                    if (prop == MimeTypeProperty)
                        return this.MimeType;
                    break;
                case 9:
                    if (prop == ImageDataProperty)
                        return this.ImageData;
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
                case 8:
                    if (prop == MimeTypeProperty)
                    {
                        this.MimeType = (string)value;
                        return;
                    }
                    break;
                case 9:
                    if (prop == ImageDataProperty)
                    {
                        this.ImageData = (byte[])value;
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
            this.Name = string.Empty;

            this.MimeType = string.Empty;
        }

        #endregion // Initialization

        #region Properties

        #region Name

        /// <summary>
        /// Gets/sets the name.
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

        #region MimeType

        /// <summary>
        /// Gets/sets the mime type.
        /// </summary>
        public string MimeType
        {
            get { return _mimeType; }
            set
            {
                if (_mimeType != value)
                {
                    DataObjectImpl.ValidateStringValue(value, "MimeType");
                    DataObjectImpl.SetValue<string>(this, MimeTypeProperty, value, null, ref _mimeType);
                }
            }
        }
		
		#endregion // MimeType

        #region ImageData

        /// <summary>
        /// Gets/sets the raw image data.
        /// </summary>
        public byte[] ImageData
        {
            get { return _imageData; }
            set
            {
                if (_imageData != value)
                {
                    DataObjectImpl.SetValue<byte[]>(this, ImageDataProperty, value, null, ref _imageData);
                }
            }
        }
		
		#endregion // ImageData

        #endregion // Properties
    }
}

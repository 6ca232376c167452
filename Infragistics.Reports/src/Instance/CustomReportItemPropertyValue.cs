using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Clone;
using Infragistics.Models.Data.Serialization;
namespace Infragistics.Reports.Instance
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class CustomReportItemPropertyValue : DataObject
	{
		#region Fields

		private string _serializedValue;
		private CustomReportItemProperty _relatedCustomReportItemProperty;

		#endregion //Fields

		#region Serialize Value
		/// <summary>
		/// This method serializes an object using the BinaryFormatter, overwriting the previous value.
		/// </summary>
		public void SerializeAndSetValue( object value)
		{
			// Create the serializer
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

			// Create a stream for the serialization data
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			formatter.Serialize(stream, value);

			// Get the byte array from the stream
			byte[] byteArray = stream.GetBuffer();

			// Create a string from bytes. We can't use Encoding.Unicode.GetString() since the buffer is empty at the end. Therefore we will serialize the length beforehand.
			string base64String = byteArray.Length + ":" + Convert.ToBase64String(byteArray, 0, byteArray.Length, System.Base64FormattingOptions.None);

			// Save it in datasource
			this.SerializedValue = base64String;
		}
		#endregion //SerializeValue

		#region DeserializeValue
		/// <summary>
		/// This method deserializes a previously serialized plain value, contained in <see cref="SerializedValue"/>.
		/// </summary>
		public object DeserializeValue()
		{
			// ...find the separator, who separates the array length and array string
			int sepPos = this.SerializedValue.IndexOf(':');

			// Create a byte array from buffer
			byte[] byteArray = Convert.FromBase64String(this.SerializedValue.Substring(sepPos + 1));

			// Create a stream with data for deserialization
			System.IO.MemoryStream stream = new System.IO.MemoryStream(byteArray);

			// Create the serializer
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			formatter.Binder = new PlainValueBinder();

			stream.Position = 0;

			// Deserialize this object
			object o = formatter.Deserialize(stream);

			return o;
		}
		#endregion //DesersializeValue

		/// <summary>
		/// Lets the deserialization build plain values only (numbers, strings, dates, booleans,
		/// enumerations) and no other type that a stored value names.
		/// </summary>
		private sealed class PlainValueBinder : System.Runtime.Serialization.SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || Type.GetTypeCode(type) == TypeCode.Object)
					throw new System.Runtime.Serialization.SerializationException(typeName);
				return type;
			}
		}
		#region Constructors

		public CustomReportItemPropertyValue()
		{
			this.Initialize();
		}

		#endregion //Constructors

		#region Properties

		public string SerializedValue
		{
			get { return this._serializedValue; }
			set
			{
				if (this._serializedValue != value)
				{
					DataObjectImpl.ValidateStringValue(value, "SerializedValue");
					DataObjectImpl.SetValue<string>(this, SerializedValueProperty, value, null, ref this._serializedValue);
				}
			}
		}

		public CustomReportItemProperty RelatedCustomReportItemProperty
		{
			get { return this._relatedCustomReportItemProperty; }
			set
			{
				if (this._relatedCustomReportItemProperty != value)
					DataObjectImpl.SetDataObjectValue<CustomReportItemProperty>(this, RelatedCustomReportItemPropertyProperty, value, null, ref this._relatedCustomReportItemProperty);
			}
		}

		#endregion //Properties

		#region Type Def

		public static readonly DataType DataTypeInstance = new DataType(
			"Infragistics.Reports.Instance", //namespaceName
			"CustomReportItemPropertyValue", //name
			DataTypeKind.Component, //kind
			typeof(CustomReportItemPropertyValue), //nativeType
			typeof(DataObject), //baseType
			null, //genericTypeArguments
			t => new CustomReportItemPropertyValue(), //defaultLoader
			CustomReportItemPropertyValue.LoadTypeMembers
		);


		

		private static void LoadTypeMembers( DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 2;
			collection.Add(CustomReportItemPropertyValue.SerializedValueProperty);
			collection.Add(CustomReportItemPropertyValue.RelatedCustomReportItemPropertyProperty);
		}

		public static readonly DataProperty SerializedValueProperty = DataProperty.Create(
			type: CustomReportItemPropertyValue.DataTypeInstance,
			name: "SerializedValue",
			propType: typeof(string),
			defaultValue: string.Empty
		);
		public static readonly DataProperty RelatedCustomReportItemPropertyProperty = DataProperty.Create(
			type: CustomReportItemPropertyValue.DataTypeInstance,
			name: "RelatedCustomReportItemProperty",
			propType: typeof(Infragistics.Reports.CustomReportItemProperty),
			defaultValue: null
		);
		public override DataType GetDataType()
		{
			return CustomReportItemPropertyValue.DataTypeInstance;
		}

		

		#endregion

		#region Serialization

		protected override void WriteValues( IDataPropertyWriter writer)
		{
			writer.WriteString(SerializedValueProperty, this._serializedValue);
			writer.WriteDataObject(RelatedCustomReportItemPropertyProperty, this._relatedCustomReportItemProperty);
			base.WriteValues(writer);
		}

		protected override object GetValue( DataProperty prop, bool createDefaultInstance)
		{
			if (prop == CustomReportItemPropertyValue.SerializedValueProperty) { return this.SerializedValue; }
			if (prop == CustomReportItemPropertyValue.RelatedCustomReportItemPropertyProperty) { return this.RelatedCustomReportItemProperty; }
			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue( DataProperty prop, object value)
		{
			if (prop == CustomReportItemPropertyValue.SerializedValueProperty) { this.SerializedValue = (string)value; return; }
			if (prop == CustomReportItemPropertyValue.RelatedCustomReportItemPropertyProperty) { this.RelatedCustomReportItemProperty = (CustomReportItemProperty)value; return; }
			base.SetValue(prop, value);
		}
		#endregion

		#region Initialize

		private void Initialize()
		{
			this.SerializedValue = string.Empty;
		}

		#endregion //Initialize
	}
}

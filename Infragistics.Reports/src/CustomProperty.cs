using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// Defines the properties of the custom property.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class CustomProperty : DataObject
	{
		/// <summary>
		/// Creates a new instance of the <see cref="CustomProperty"/> class.
		/// </summary>
		public CustomProperty()
		{
			this.Initialize();
		}

		#region Type Members

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 2;
			collection.Add(CustomProperty.NameProperty);
			collection.Add(CustomProperty.ValueProperty);
		}

		#endregion //Type Members

		#region Methods

		#region GetDataType

		/// <summary>
		/// Returns the DataType for this instance.
		/// </summary>
		/// <returns></returns>
		public override DataType GetDataType()
		{
			return CustomProperty.DataTypeInstance;
		}

		#endregion //GetDataType

		#region WriteValues

		/// <summary>
		/// <para>Called to write out the property values to serialize.</para>
		/// </summary>
		/// <param name="writer"></param>
		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteString(CustomProperty.NameProperty, this._name);
			writer.WriteObject(CustomProperty.ValueProperty, this._value);
			base.WriteValues(writer);
		}
		#endregion //WriteValues
		#region GetValue

		/// <summary>
		/// Called to get a property value.
		/// </summary>
		/// <param name="prop">The property whose value is to be returned.</param>
		/// <param name="createDefaultInstance">Whether to create a DataObject instance of the property is an object</param>
		protected override object GetValue(DataProperty prop, Boolean createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 4:
					if (prop == CustomProperty.NameProperty)
						return this.Name;
					break;
				case 5:
					if (prop == CustomProperty.ValueProperty)
						return this.Value;
					break;

			}

			return base.GetValue(prop, createDefaultInstance);
		}
		#endregion //GetValue
		#region SetValue

		/// <summary>
		/// Called to set a property value.
		/// </summary>
		/// <param name="prop">The property whose value is to be set.</param>
		/// <param name="value">The property value.</param>
		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 4:
					if (prop == CustomProperty.NameProperty)
					{
						this.Name = (string)value;
						return;
					}
					break;
				case 5:
					if (prop == CustomProperty.ValueProperty)
					{
						this.Value = value;
						return;
					}
					break;

			}

			base.SetValue(prop, value);
		}
		#endregion //SetValue
		private void Initialize()
		{
			this.Name = string.Empty;
		}

		#endregion //Methods

		#region Constants

		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports",
			"CustomProperty",
			DataTypeKind.Value,
			typeof(CustomProperty),
			typeof(DataObject),
			null,
			t => new CustomProperty(),
			CustomProperty.LoadTypeMembers,
			null);

		public static readonly DataProperty NameProperty = DataProperty.Create(CustomProperty.DataTypeInstance, 
			"Name", 
			typeof(string), 
			(string.Empty));

		public static readonly DataProperty ValueProperty = DataProperty.Create(CustomProperty.DataTypeInstance, 
			"Value", 
			typeof(object), 
			(null));

		#endregion //Constants

		#region Data Members

		private string _name;
		private object _value;

		#endregion //Datamembers

		#region Properties

		#region Name

		/// <summary>
		/// Gets/sets the name for the custom property.
		/// </summary>
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				if (this._name != value)
				{
				    DataObjectImpl.ValidateStringValue(value, "Name");
				    DataObjectImpl.SetValue(this, CustomProperty.NameProperty, value, ref this._name);
				}

			}
		}

		#endregion //Name
		#region Value

		/// <summary>
		/// Gets/sets the value of the member path.
		/// </summary>
		public object Value
		{
			get
			{
				return this._value;
			}
			set
			{
				if (this._value != value)
				    DataObjectImpl.SetObjectValue(this, CustomProperty.ValueProperty, value, ref this._value);
			}
		}
		#endregion //Value

		#endregion //Properties
	}
}

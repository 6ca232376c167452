using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Instance
{
	/// <summary>
	/// Represents a key and value pair.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class BindingValue : Infragistics.Models.Data.DataObject
	{
		#region Methods

		#region LoadTypeMembers

		/// <summary>
		/// Loads the members of the object. 
		/// </summary>
		/// <param name="type">The data type whose members will be loaded.</param>
		/// <param name="collection">The collection of members to be loaded.</param>
		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 3;
			collection.Add(NameProperty);
			collection.Add(TypeProperty);
			collection.Add(ValueProperty);
		}

		#endregion

		#region GetDataType

		/// <summary>
		/// Returns the type of this object. 
		/// </summary>
		/// <returns>The <see cref="T:Infragistics.Models.Data.DataType"/> for this object.</returns>
		public override DataType GetDataType() { return DataTypeInstance; }

		#endregion

		#region WriteValues

		/// <summary>
		/// Writes the state of the properties and relationships of the object. 
		/// </summary>
		/// <param name="writer">The <see cref="T:Infragistics.Models.Data.Serialization.IDataPropertyWriter"/> object that performs the serialization.</param>
		/// <remarks>
		/// <para class="note"><b>Note: </b> 
		/// Any override of this method should always call the base method.
		/// </para>
		/// </remarks>
		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteString(NameProperty, _name);
			writer.WriteString(TypeProperty, _type);
			writer.WriteObject(ValueProperty, _value);

			base.WriteValues(writer);
		}

		#endregion

		#region GetValue

		/// <summary>
		/// Gets the value of a specified property for this object.
		/// </summary>
		/// <param name="prop">The property whose value to return.</param>
		/// <param name="createDefaultInstance">A value indicating whether a default instance should be created if the property currently has no value.</param>
		/// <returns>The current value of the specified <paramref name="prop"/> property.</returns>
		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 4:
					if (prop == NameProperty) return this.Name;
					else if (prop == TypeProperty) return this.Type;
					goto default;
				case 5:
					if (prop == ValueProperty) return this.Value;
					goto default;
				default:
					return base.GetValue(prop, createDefaultInstance);
			}
		}

		#endregion

		#region SetValue

		/// <summary>
		/// Sets the value for the specified property.
		/// </summary>
		/// <param name="prop">A member of the data type associated with an object.</param>
		/// <param name="value">The new value of the property.</param>
		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 4:
					if (prop == NameProperty) { this.Name = (System.String)value; return; }
					else if (prop == TypeProperty) { this.Type = (System.String)value; return; }
					goto default;
				case 5:
					if (prop == ValueProperty) { this.Value = value; return; }
					goto default;
				default:
					base.SetValue(prop, value);
					return;
			}
		}

		#endregion

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="T:Infragistics.Reports.Instance.BindingValue"/> class.
		/// </summary>
		public BindingValue() { Initialize(); }

		#endregion

		#region InitializerMethods

		private void Initialize()
		{
			Name = String.Empty;
			Type = String.Empty;
		}

		#endregion

		#region Properties

		#region Name

		private string _name;
		
		/// <summary>
		/// Gets or sets the key that corresponds to a given property whose value will be set.
		/// </summary>
		public string Name
		{
			get { return _name; }
			set 
			{ 
				if (_name != value)
				{
					DataObjectImpl.ValidateStringValue(value, "Name");
					DataObjectImpl.SetValue(this, NameProperty, value, null, ref _name);
				}
			}
		}

		#endregion

		#region Type

		private string _type;
		
		/// <summary>
		/// Gets or sets the type name of the value.
		/// </summary>
		public string Type
		{
			get { return _type; }
			set 
			{ 
				if (_type != value)
				{
					DataObjectImpl.ValidateStringValue(value, "Type");
					DataObjectImpl.SetValue(this, TypeProperty, value, null, ref _type);
				}
			}
		}

		#endregion

		#region Value

		private object _value;
		
		/// <summary>
		/// Gets or sets the value that will be set on a given property specified by the Name.
		/// </summary>
		public object Value
		{
			get { return _value; }
			set 
			{ 
				if (_value != value)
				{
					DataObjectImpl.SetObjectValue(this, ValueProperty, value, null, ref _value);
				}
			}
		}

		#endregion

		#endregion

		#region Fields

		/// <summary>
		/// The type of this data object.
		/// </summary>
		public static readonly new DataType DataTypeInstance = new DataType("Infragistics.Reports.Instance", "BindingValue", DataTypeKind.Object, typeof(BindingValue), typeof(DataObject), null, delegate(DataType t) { return new BindingValue(); }, LoadTypeMembers, null);
		
		/// <summary>
		/// The <see cref="DataProperty"/> for the <see cref="Name"/> property.
		/// </summary>
		public static readonly DataProperty NameProperty = DataProperty.Create(DataTypeInstance, "Name", typeof(string), String.Empty, DataPropertyFlags.None);
	
		/// <summary>
		/// The <see cref="DataProperty"/> for the <see cref="Type"/> property.
		/// </summary>
		public static readonly DataProperty TypeProperty = DataProperty.Create(DataTypeInstance, "Type", typeof(string), String.Empty, DataPropertyFlags.None);
	
		/// <summary>
		/// The <see cref="DataProperty"/> for the <see cref="Value"/> property.
		/// </summary>
		public static readonly DataProperty ValueProperty = DataProperty.Create(DataTypeInstance, "Value", typeof(object), null, DataPropertyFlags.None);

		#endregion
	}
}

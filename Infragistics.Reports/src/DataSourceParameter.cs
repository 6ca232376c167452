using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using System;

namespace Infragistics.Reports
{
[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
internal class DataSourceParameter : DataObject
{

		#region Fields

		private string _name;
		private string _value;
		private string _type;
		
		#endregion Fields

		#region Methods
				/// <summary>
		/// Clones this information.
		/// </summary>
		/// <returns>The clone</returns>
		public DataSourceParameter Clone()
		{
			var clone = new DataSourceParameter
			{
				Name = this.Name,
				Type = this.Type,
				Value = this.Value
			};
		
			return clone;
		}
		#endregion Methods
		#region Ctor

		public DataSourceParameter()
		{
			this.Initialize();
		}
		
		#endregion Ctor
		
		#region Static

		/// <summary>The data type instance.</summary>
		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new Infragistics.Models.Data.DataType(
				"Infragistics.Reports",
				"DataSourceParameter",
				Infragistics.Models.Data.DataTypeKind.DataObject,
				typeof(DataSourceParameter),
				typeof(Infragistics.Models.Data.DataObject),
				null,
				t => new DataSourceParameter(),
				LoadTypeMembers,
				null);

		#region Name

		/// <summary>The 'Name' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty NameProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"Name",
						typeof(string),
						string.Empty,
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion Name

		#region Value

		/// <summary>The 'Value' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty ValueProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"Value",
						typeof(string),
						string.Empty,
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion Value

		#region Type

		/// <summary>The 'Type' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty TypeProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"Type",
						typeof(string),
						string.Empty,
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion Type
		
		private static void LoadTypeMembers(Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection<Infragistics.Models.Data.DataMember> collection)
		{
			collection.Capacity = 3;
		
			collection.Add(
					NameProperty);
			collection.Add(
					ValueProperty);
			collection.Add(
					TypeProperty);
		}

		#endregion Static
		
		#region Type

		/// <summary>Gets the data type that describes this type.</summary>
		/// <returns>The data type that describes this type.</returns>
		public override Infragistics.Models.Data.DataType GetDataType()
		{
			return DataSourceParameter.DataTypeInstance;
		}
		
		#endregion Type

		#region Serialization
		
		#region WriteValues
		/// <summary>Writes the property values.</summary>
		/// <param name="writer">An <see cref="Infragistics.Models.Data.Serialization.IDataPropertyWriter"/> used to write the property values.</param>
		protected override void WriteValues(Infragistics.Models.Data.Serialization.IDataPropertyWriter writer)
		{
				writer.WriteString(
						NameProperty,
						_name);
				writer.WriteString(
						ValueProperty,
						_value);
				writer.WriteString(
						TypeProperty,
						_type);
		
			base.WriteValues(writer);
		}
		
		#endregion WriteValues
		
		#endregion Serialization

		#region Property

		#region Indexer
		
		/// <summary>Gets or sets the value of a data property.</summary>
		/// <param name="prop">A <see cref="Infragistics.Models.Data.DataProperty"/> which identifies the property.</param>
		/// <param name="createDefaultInstance">A value indicating whether objects that have not been instantiated should be created.</param>
		/// <returns>The property value.</returns>
		protected override object GetValue(Infragistics.Models.Data.DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 4: // Name
					if (prop == NameProperty)
						return this.Name;
					if (prop == TypeProperty)
						return this.Type;
					break;
				case 5: // Value
					if (prop == ValueProperty)
						return this.Value;
					break;
				
			}
			
			return base.GetValue(prop, createDefaultInstance);
		}
		
		/// <summary>Sets the value of a data property.</summary>
		/// <param name="prop">A <see cref="Infragistics.Models.Data.DataProperty"/> which identifies the property.</param>
		/// <param name="value">The value to assign to the property.</param>
		protected override void SetValue(Infragistics.Models.Data.DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 4: // Name
					if (prop == NameProperty)
					{
						this.Name = (string)value;
						return;
					}
					if (prop == TypeProperty)
					{
						this.Type = (string)value;
						return;
					}
					break;
					
				case 5: // Value
					if (prop == ValueProperty)
					{
						this.Value = (string)value;
						return;
					}
					break;
					
			}
		
			base.SetValue(prop, value);
		}
		#endregion Indexer
		
		#region Name
		/// <summary>Gets or sets the 'Name' value.</summary>
		public string Name
		{
			get
			{
				return _name;
			}
			
			set
			{
				if (_name != value)
				{
					Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "Name");				
		
					Infragistics.Models.Data.DataObjectImpl.SetValue(
							this,
							DataSourceParameter.NameProperty,
							value,
							null,
							ref _name);
				}
			}
		
		}
		#endregion Name
		
		#region Value
		/// <summary>Gets or sets the 'Value' value.</summary>
		public string Value
		{
			get
			{
				return _value;
			}
			
			set
			{
				if (_value != value)
				{
					Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "Value");				
		
					Infragistics.Models.Data.DataObjectImpl.SetValue(
							this,
							DataSourceParameter.ValueProperty,
							value,
							null,
							ref _value);
				}
			}
		
		}
		#endregion Value
		
		#region Type
		/// <summary>Gets or sets the 'Type' value.</summary>
		public string Type
		{
			get
			{
				return _type;
			}
			
			set
			{
				if (_type != value)
				{
					Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "Type");				
		
					Infragistics.Models.Data.DataObjectImpl.SetValue(
							this,
							DataSourceParameter.TypeProperty,
							value,
							null,
							ref _type);
				}
			}
		
		}
		#endregion Type
		private void Initialize()
		{
							Name = 
					string.Empty;			Value = 
					string.Empty;			Type = 
					string.Empty;
		}
		#endregion Property
}

}

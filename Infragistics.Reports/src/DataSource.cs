using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Reports
{
[System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
internal class DataSource : DataObject, ILocatableElement
{

		#region Fields

		private string _name;
		private DataCollection< Filter> _filters;
		private DataCollection< Field> _fields;
		private bool _caseSensitivity;
		private string _collation;
		private bool _needToBeProcessed;
		private DataCollection< DataSourceParameter> _parameters;
		
		#endregion Fields

		#region Methods
internal static bool IsNameInvalid(string name)
		{
			if (name == null || string.IsNullOrEmpty(name.Trim()) || !PropertyNameHelper.IsValidPropertyName(name))
				return true;
			return false;
		}
		internal static DataSource GetActiveDataSource(ReportItem item, Report report)
		{
			if (report == null || report.DataSources == null)
				return null;
		
			var dataSourceName = string.Empty;
		
			for (; item != null; item = item.Parent as ReportItem)
			{
				var dataRegion = item as IDataRegion;
				if (dataRegion != null)
				{
					var table = item as Table;
		
					if (table != null)
					{
						if (table.InvoiceMode
							|| (string.IsNullOrEmpty(table.DataSourceName)
									&& !string.IsNullOrEmpty(report.DataSourceName)))
						{
							dataSourceName = report.DataSourceName;
							break;
						}
					}
		
					var chart = item as Chart;
		
					if (chart != null)
					{
						if (chart.ChartSeries.OfType<Series>().Any(serie => serie.InvoiceMode)
								|| (string.IsNullOrEmpty(chart.DataSourceName)
										&& !string.IsNullOrEmpty(report.DataSourceName)))
						{
							dataSourceName = report.DataSourceName;
							break;
						}
					}
		
					dataSourceName = dataRegion.DataSourceName;
					break;
				}
			}
		
			if (string.IsNullOrEmpty(dataSourceName))
				return null;
		
			return report.DataSources.FirstOrDefault(ds => ds.Name.Equals(dataSourceName, StringComparison.OrdinalIgnoreCase));
		}
		internal DataSource ShallowClone()
		{
			return (DataSource)this.MemberwiseClone();
		}
		internal virtual bool Unchanged(object obj)
		{
			return false;
		}
		#endregion Methods
		#region Ctor

		public DataSource()
		{
			this.Initialize();
		}
		
		#endregion Ctor
		
		#region Static

		/// <summary>The data type instance.</summary>
		public static readonly Infragistics.Models.Data.DataType DataTypeInstance = new Infragistics.Models.Data.DataType(
				"Infragistics.Reports",
				"DataSource",
				Infragistics.Models.Data.DataTypeKind.DataObject,
				typeof(DataSource),
				typeof(Infragistics.Models.Data.DataObject),
				null,
				t => new DataSource(),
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

		#region Filters

		/// <summary>The 'Filters' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty FiltersProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"Filters",
						typeof(Infragistics.Models.Data.DataCollection<Filter>),
						null,
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion Filters

		#region Fields

		/// <summary>The 'Fields' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty FieldsProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"Fields",
						typeof(Infragistics.Models.Data.DataCollection<Field>),
						null,
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion Fields

		#region CaseSensitivity

		/// <summary>The 'CaseSensitivity' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty CaseSensitivityProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"CaseSensitivity",
						typeof(bool),
						false,
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion CaseSensitivity

		#region Collation

		/// <summary>The 'Collation' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty CollationProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"Collation",
						typeof(string),
						string.Empty,
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion Collation

		#region NeedToBeProcessed

		/// <summary>The 'NeedToBeProcessed' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty NeedToBeProcessedProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"NeedToBeProcessed",
						typeof(bool),
						false,
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion NeedToBeProcessed

		#region Parameters

		/// <summary>The 'Parameters' data member.</summary>
		public static readonly Infragistics.Models.Data.DataProperty ParametersProperty =
				Infragistics.Models.Data.DataProperty.Create(
						DataTypeInstance,
						"Parameters",
						typeof(Infragistics.Models.Data.DataCollection<DataSourceParameter>),
						null,
						Infragistics.Models.Data.DataPropertyFlags.None);

		#endregion Parameters
		
		private static void LoadTypeMembers(Infragistics.Models.Data.DataType type, Infragistics.Models.Data.DataCollection<Infragistics.Models.Data.DataMember> collection)
		{
			collection.Capacity = 7;
		
			collection.Add(
					NameProperty);
			collection.Add(
					FiltersProperty);
			collection.Add(
					FieldsProperty);
			collection.Add(
					CaseSensitivityProperty);
			collection.Add(
					CollationProperty);
			collection.Add(
					NeedToBeProcessedProperty);
			collection.Add(
					ParametersProperty);
		}

		#endregion Static
		
		#region Type

		/// <summary>Gets the data type that describes this type.</summary>
		/// <returns>The data type that describes this type.</returns>
		public override Infragistics.Models.Data.DataType GetDataType()
		{
			return DataSource.DataTypeInstance;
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
			if (_filters != null)
				writer.WriteDataObject(
						FiltersProperty,
						_filters);
			if (_fields != null)
				writer.WriteDataObject(
						FieldsProperty,
						_fields);
				writer.WriteBool(
						CaseSensitivityProperty,
						_caseSensitivity);
				writer.WriteString(
						CollationProperty,
						_collation);
				writer.WriteBool(
						NeedToBeProcessedProperty,
						_needToBeProcessed);
			if (_parameters != null)
				writer.WriteDataObject(
						ParametersProperty,
						_parameters);
		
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
					break;
				case 6: // Fields
					if (prop == FieldsProperty)
						return this.Fields;
					break;
				case 7: // Filters
					if (prop == FiltersProperty)
						return this.Filters;
					break;
				case 9: // Collation
					if (prop == CollationProperty)
						return this.Collation;
					break;
				case 10: // Parameters
					if (prop == ParametersProperty)
						return this.Parameters;
					break;
				case 15: // CaseSensitivity
					if (prop == CaseSensitivityProperty)
						return this.CaseSensitivity;
					break;
				case 17: // NeedToBeProcessed
					if (prop == NeedToBeProcessedProperty)
						return this.NeedToBeProcessed;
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
					break;
					
				case 6: // Fields
					if (prop == FieldsProperty)
						Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("Fields");
					break;
					
				case 7: // Filters
					if (prop == FiltersProperty)
						Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("Filters");
					break;
					
				case 9: // Collation
					if (prop == CollationProperty)
					{
						this.Collation = (string)value;
						return;
					}
					break;
					
				case 10: // Parameters
					if (prop == ParametersProperty)
						Infragistics.Models.Data.DataObjectImpl.ThrowCannotSetCollectionProperty("Parameters");
					break;
					
				case 15: // CaseSensitivity
					if (prop == CaseSensitivityProperty)
					{
						this.CaseSensitivity = (bool)value;
						return;
					}
					break;
					
				case 17: // NeedToBeProcessed
					if (prop == NeedToBeProcessedProperty)
					{
						this.NeedToBeProcessed = (bool)value;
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
							DataSource.NameProperty,
							value,
							null,
							ref _name);
				}
			}
		
		}
		#endregion Name
		
		#region Filters
		/// <summary>Gets the 'Filters' collection.</summary>
		public Infragistics.Models.Data.DataCollection<Filter> Filters
		{
			get
			{
				if (_filters == null)
				{
					_filters = new Infragistics.Models.Data.DataCollection<Filter>(this, DataSource.FiltersProperty);
					Infragistics.Models.Data.DataObjectImpl.NotifyCollectionCreated(this, DataSource.FiltersProperty, _filters);
				}
		
				return _filters;
			}
		
		}
		#endregion Filters
		
		#region Fields
		/// <summary>Gets the 'Fields' collection.</summary>
		public Infragistics.Models.Data.DataCollection<Field> Fields
		{
			get
			{
				if (_fields == null)
				{
					_fields = new Infragistics.Models.Data.DataCollection<Field>(this, DataSource.FieldsProperty);
					Infragistics.Models.Data.DataObjectImpl.NotifyCollectionCreated(this, DataSource.FieldsProperty, _fields);
				}
		
				return _fields;
			}
		
		}
		#endregion Fields
		
		#region CaseSensitivity
		/// <summary>Gets or sets the 'CaseSensitivity' value.</summary>
		public bool CaseSensitivity
		{
			get
			{
				return _caseSensitivity;
			}
			
			set
			{
				if (_caseSensitivity != value)
				{
					Infragistics.Models.Data.DataObjectImpl.SetValue(
							this,
							DataSource.CaseSensitivityProperty,
							value,
							null,
							ref _caseSensitivity);
				}
			}
		
		}
		#endregion CaseSensitivity
		
		#region Collation
		/// <summary>Gets or sets the 'Collation' value.</summary>
		public string Collation
		{
			get
			{
				return _collation;
			}
			
			set
			{
				if (_collation != value)
				{
					Infragistics.Models.Data.DataObjectImpl.ValidateStringValue(value, "Collation");				
		
					Infragistics.Models.Data.DataObjectImpl.SetValue(
							this,
							DataSource.CollationProperty,
							value,
							null,
							ref _collation);
				}
			}
		
		}
		#endregion Collation
		
		#region NeedToBeProcessed
		/// <summary>Gets or sets the 'NeedToBeProcessed' value.</summary>
		public bool NeedToBeProcessed
		{
			get
			{
				return _needToBeProcessed;
			}
			
			set
			{
				if (_needToBeProcessed != value)
				{
					Infragistics.Models.Data.DataObjectImpl.SetValue(
							this,
							DataSource.NeedToBeProcessedProperty,
							value,
							null,
							ref _needToBeProcessed);
				}
			}
		
		}
		#endregion NeedToBeProcessed
		
		#region Parameters
		/// <summary>Gets the 'Parameters' collection.</summary>
		public Infragistics.Models.Data.DataCollection<DataSourceParameter> Parameters
		{
			get
			{
				if (_parameters == null)
				{
					_parameters = new Infragistics.Models.Data.DataCollection<DataSourceParameter>(this, DataSource.ParametersProperty);
					Infragistics.Models.Data.DataObjectImpl.NotifyCollectionCreated(this, DataSource.ParametersProperty, _parameters);
				}
		
				return _parameters;
			}
		
		}
		#endregion Parameters
		private void Initialize()
		{
							Name = 
					string.Empty;			Collation = 
					string.Empty;
		}
		#endregion Property
}

}

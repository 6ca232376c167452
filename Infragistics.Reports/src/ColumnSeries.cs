using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// Defines the data for the plot on a XamReport ColumnSeries.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class ColumnSeries : Series
	{
		/// <summary>
		/// Creates a new instance of the <see cref="ColumnSeries"/> class.
		/// </summary>
		public ColumnSeries()
		{
			this.Initialize();
		}

		#region Type Members

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 3;
			collection.Add(ColumnSeries.OutlineProperty);
			collection.Add(ColumnSeries.OutlineThicknessProperty);
			collection.Add(ColumnSeries.ValueMemberPathProperty);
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
			return ColumnSeries.DataTypeInstance;
		}

		#endregion //GetDataType

		#region WriteValues

		/// <summary>
		/// <para>Called to write out the property values to serialize.</para>
		/// </summary>
		/// <param name="writer"></param>
		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteObject(ColumnSeries.OutlineProperty, this._outline);
			writer.WriteObject(ColumnSeries.OutlineThicknessProperty, this._outlineThickness);
			writer.WriteString(ColumnSeries.ValueMemberPathProperty, this._valueMemberPath);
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
				case 7:
					if (prop == ColumnSeries.OutlineProperty)
						return this.Outline;
					break;
				case 15:
					if (prop == ColumnSeries.ValueMemberPathProperty)
						return this.ValueMemberPath;
					break;
				case 16:
					if (prop == ColumnSeries.OutlineThicknessProperty)
						return this.OutlineThickness;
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
				case 7:
					if (prop == ColumnSeries.OutlineProperty)
					{
						this.Outline = (Color)value;
						return;
					}
					break;
				case 15:
					if (prop == ColumnSeries.ValueMemberPathProperty)
					{
						this.ValueMemberPath = (string)value;
						return;
					}
					break;
				case 16:
					if (prop == ColumnSeries.OutlineThicknessProperty)
					{
						this.OutlineThickness = (Infragistics.Reports.Measure)value;
						return;
					}
					break;

			}

			base.SetValue(prop, value);
		}
		#endregion //SetValue
		private void Initialize()
		{
			this.Outline = Series.DefaultOutlineColor;
			this.OutlineThickness = Series.DefaultThickness;
			this.ValueMemberPath = string.Empty;
		}

		#endregion //Methods

		#region Constants

		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports",
			"ColumnSeries",
			DataTypeKind.Value,
			typeof(ColumnSeries),
			typeof(Series),
			null,
			t => new ColumnSeries(),
			ColumnSeries.LoadTypeMembers,
			null);

		public static readonly DataProperty OutlineProperty = DataProperty.Create(ColumnSeries.DataTypeInstance, 
			"Outline", 
			ColorDataType.Instance, 
			Series.DefaultOutlineColor);

		public static readonly DataProperty OutlineThicknessProperty = DataProperty.Create(ColumnSeries.DataTypeInstance, 
			"OutlineThickness", 
			MeasureDataType.Instance, 
			Series.DefaultThickness);

		public static readonly DataProperty ValueMemberPathProperty = DataProperty.Create(ColumnSeries.DataTypeInstance, 
			"ValueMemberPath", 
			typeof(string), 
			(string.Empty));

		#endregion //Constants

		#region Data Members

		private Color _outline;
		private Infragistics.Reports.Measure _outlineThickness;
		private string _valueMemberPath;

		#endregion //Datamembers

		#region Properties

		#region Outline

		/// <summary>
		/// Gets/sets the outline color.
		/// </summary>
		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color Outline
		{
			get
			{
				return this._outline;
			}
			set
			{
				if (this._outline != value)
				    DataObjectImpl.SetValue(this, ColumnSeries.OutlineProperty, value, ref this._outline);
			}
		}
		#endregion //Outline
		#region OutlineThickness

		/// <summary>
		/// Gets/sets the outline thickness.
		/// </summary>
		[ModelPropertyValidator(typeof(NotNegativeMeasureValidator))]
		public Infragistics.Reports.Measure OutlineThickness
		{
			get
			{
				return this._outlineThickness;
			}
			set
			{
				if (this._outlineThickness != value)
				    DataObjectImpl.SetValue(this, ColumnSeries.OutlineThicknessProperty, value, ref this._outlineThickness);
			}
		}
		#endregion //OutlineThickness
		#region ValueMemberPath

		/// <summary>
		///  Gets/sets the member path for the values in the binding's item source.
		/// </summary>
		public string ValueMemberPath
		{
			get
			{
				return this._valueMemberPath;
			}
			set
			{
				if (this._valueMemberPath != value)
				{
				    DataObjectImpl.ValidateStringValue(value, "ValueMemberPath");
				    DataObjectImpl.SetValue(this, ColumnSeries.ValueMemberPathProperty, value, ref this._valueMemberPath);
				}

			}
		}

		#endregion //ValueMemberPath

		#endregion //Properties
	}
}

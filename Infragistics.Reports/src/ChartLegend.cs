using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// Defines the chart legend.
	/// </summary>
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	[TypeConverter(typeof(ExpandableObjectGeneralConverter))]
	internal class ChartLegend : DataObject, IBindable
	{
		private void OnInitialized()
		{
			this.Background = new Color("White");
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ChartLegend"/> class.
		/// </summary>
		public ChartLegend()
		{
			this.Initialize();
			this.OnInitialized();
		}

		#region Type Members

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 6;
			collection.Add(ChartLegend.LegendVisibleProperty);
			collection.Add(ChartLegend.BackgroundProperty);
			collection.Add(ChartLegend.ContentProperty);
			collection.Add(ChartLegend.HorizontalOrientationProperty);
			collection.Add(ChartLegend.LocationProperty);
			collection.Add(ChartLegend.BindingsProperty);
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
			return ChartLegend.DataTypeInstance;
		}

		#endregion //GetDataType

		#region WriteValues

		/// <summary>
		/// <para>Called to write out the property values to serialize.</para>
		/// </summary>
		/// <param name="writer"></param>
		protected override void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteBool(ChartLegend.LegendVisibleProperty, this._legendVisible);
			writer.WriteObject(ChartLegend.BackgroundProperty, this._background);
			writer.WriteString(ChartLegend.ContentProperty, this._content);
			writer.WriteBool(ChartLegend.HorizontalOrientationProperty, this._horizontalOrientation);
			writer.WriteEnum(ChartLegend.LocationProperty, (Int32)this._location, DockEdgeDataType.Instance.Flags);

			if (this._bindings != null)
				writer.WriteDataObject(ChartLegend.BindingsProperty, this._bindings);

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
					if (prop == ChartLegend.ContentProperty)
						return this.Content;
					break;
				case 8:
					if (prop == ChartLegend.LocationProperty)
						return this.Location;
					if (prop == ChartLegend.BindingsProperty)
						return this.Bindings;
					break;
				case 10:
					if (prop == ChartLegend.BackgroundProperty)
						return this.Background;
					break;
				case 13:
					if (prop == ChartLegend.LegendVisibleProperty)
						return this.LegendVisible;
					break;
				case 21:
					if (prop == ChartLegend.HorizontalOrientationProperty)
						return this.HorizontalOrientation;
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
					if (prop == ChartLegend.ContentProperty)
					{
						this.Content = (string)value;
						return;
					}
					break;
				case 8:
					if (prop == ChartLegend.LocationProperty)
					{
						this.Location = (Infragistics.Reports.DockEdge)value;
						return;
					}
					if (prop == ChartLegend.BindingsProperty)
					{
						DataObjectImpl.ThrowCannotSetCollectionProperty("Bindings");
						break;
					}
					break;
				case 10:
					if (prop == ChartLegend.BackgroundProperty)
					{
						this.Background = (Color)value;
						return;
					}
					break;
				case 13:
					if (prop == ChartLegend.LegendVisibleProperty)
					{
						this.LegendVisible = (bool)value;
						return;
					}
					break;
				case 21:
					if (prop == ChartLegend.HorizontalOrientationProperty)
					{
						this.HorizontalOrientation = (bool)value;
						return;
					}
					break;

			}

			base.SetValue(prop, value);
		}
		#endregion //SetValue
		private void Initialize()
		{
			this.Content = string.Empty;
			this.Location = DockEdge.InsideBottom;
		}

		#endregion //Methods

		#region Constants

		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports",
			"ChartLegend",
			DataTypeKind.Value,
			typeof(ChartLegend),
			typeof(DataObject),
			null,
			t => new ChartLegend(),
			ChartLegend.LoadTypeMembers,
			null);

		public static readonly DataProperty LegendVisibleProperty = DataProperty.Create(ChartLegend.DataTypeInstance, 
			"LegendVisible", 
			typeof(bool), 
			(false));

		public static readonly DataProperty BackgroundProperty = DataProperty.Create(ChartLegend.DataTypeInstance, 
			"Background", 
			ColorDataType.Instance, 
			    default(Color));

		public static readonly DataProperty ContentProperty = DataProperty.Create(ChartLegend.DataTypeInstance, 
			"Content", 
			typeof(string), 
			(string.Empty));

		public static readonly DataProperty HorizontalOrientationProperty = DataProperty.Create(ChartLegend.DataTypeInstance, 
			"HorizontalOrientation", 
			typeof(bool), 
			(false));

		public static readonly DataProperty LocationProperty = DataProperty.Create(ChartLegend.DataTypeInstance, 
			"Location", 
			DockEdgeDataType.Instance, 
			(DockEdge.InsideBottom));

		public static readonly DataProperty BindingsProperty = DataProperty.Create(ChartLegend.DataTypeInstance, 
			"Bindings", 
            typeof(DataCollection<Infragistics.Reports.Binding>), 
			(null));

		#endregion //Constants

		#region Data Members

		private bool _legendVisible;
		private Color _background;
		private string _content;
		private bool _horizontalOrientation;
		private DockEdge _location;
		private DataCollection<Infragistics.Reports.Binding> _bindings;

		#endregion //Datamembers

		#region Properties

		#region LegendVisible

		/// <summary>
		/// Gets/sets whether the legend is visible.
		/// </summary>
		public bool LegendVisible
		{
			get
			{
				return this._legendVisible;
			}
			set
			{
				if (this._legendVisible != value)
				    DataObjectImpl.SetValue(this, ChartLegend.LegendVisibleProperty, value, ref this._legendVisible);
			}
		}

		#endregion //LegendVisible
		#region Background

		/// <summary>
		/// <para>Gets/sets the background of the legend control.</para>
		/// </summary>
		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color Background
		{
			get
			{
				return this._background;
			}
			set
			{
				if (this._background != value)
				    DataObjectImpl.SetValue(this, ChartLegend.BackgroundProperty, value, ref this._background);
			}
		}
		#endregion //Background
		#region Content

		/// <summary>
		/// Gets/sets the text contained in the legend.
		/// </summary>
		public string Content
		{
			get
			{
				return this._content;
			}
			set
			{
				if (this._content != value)
				{
				    DataObjectImpl.ValidateStringValue(value, "Content");
				    DataObjectImpl.SetValue(this, ChartLegend.ContentProperty, value, ref this._content);
				}

			}
		}

		#endregion //Content
		#region HorizontalOrientation

		/// <summary>
		/// Gets/sets whether the chart entries within the chart should be displayed horizontaly instead of vertically.
		/// </summary>
		public bool HorizontalOrientation
		{
			get
			{
				return this._horizontalOrientation;
			}
			set
			{
				if (this._horizontalOrientation != value)
				    DataObjectImpl.SetValue(this, ChartLegend.HorizontalOrientationProperty, value, ref this._horizontalOrientation);
			}
		}
		#endregion //HorizontalOrientation
		#region Location

		/// <summary>
		/// Gets/sets the corner of the widget or band that the legend should be docked into.
		/// </summary>
		public DockEdge Location
		{
			get
			{
				return this._location;
			}
			set
			{
				if (this._location != value)
				    DataObjectImpl.SetValue(this, ChartLegend.LocationProperty, value, ref this._location);
			}
		}
		#endregion //Location
		#region Bindings

		/// <summary>
		/// <para>Represents the ordered collection of binding objects.</para>
		/// </summary>
		/// <seealso cref="Binding"/>
		public DataCollection<Infragistics.Reports.Binding> Bindings
		{
			get
			{
				if (this._bindings == null)
				{
				    this._bindings = new DataCollection<Infragistics.Reports.Binding>(this, ChartLegend.BindingsProperty);
				    DataObjectImpl.NotifyCollectionCreated(this, ChartLegend.BindingsProperty, this._bindings);
				}

				return this._bindings;

			}
		}
		#endregion //Bindings

		#endregion //Properties
	}
}

using System;
using Infragistics.Models.Data;
using System.CodeDom.Compiler;

namespace Infragistics.Reports
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal abstract class Series : DataObject, IDataRegion
		{
		#region static fields

		public static readonly Color DefaultBrushColor = new Color("Yellow");
		public static readonly Color DefaultOutlineColor = new Color("Blue");
		public static readonly Color DefaultNegativeColor = new Color("Red");
		public static readonly Measure DefaultThickness = new Measure(1, Unit.Points);

		#endregion static fields
		#region fields

		private Color _brush;
		private string _title;
		private string _tooltip;
		private string _dataSourceName;
		private string _noRowsMessage;
		private DataCollection<SortExpression> _sortExpressions;
		private DataCollection<Filter> _filters;

		#endregion fields
		#region properties

		/// <summary>
		/// Gets or sets a value indicating whether this instance is invoice mode item.
		/// </summary>
		/// <value><c>true</c> if this instance is invoice mode; otherwise, <c>false</c>.</value>
		public bool InvoiceMode { get; set; }

		/// <summary>
		/// Gets or sets the report item.
		/// </summary>
		/// <value>The report item.</value>
		public ReportItem ReportItem { get; set; }
		#endregion properties

		#region Object Overrides

		public override string ToString()
		{
			return this.GetType().Name;
		}

		#endregion

		#region constructors

		public Series()
		{
			this.Initialize();
		}

		#endregion constructors
		#region static constructors

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 7;
			collection.Add(BrushProperty);
			collection.Add(TitleProperty);
			collection.Add(TooltipProperty);
			collection.Add(DataSourceNameProperty);
			collection.Add(NoRowsMessageProperty);
			collection.Add(SortExpressionsProperty);
			collection.Add(FiltersProperty);
		}

		#endregion static constructors
		#region DataObject members

		public override DataType GetDataType()
		{
			return DataTypeInstance;
		}

		protected override void WriteValues(Models.Data.Serialization.IDataPropertyWriter writer)
		{
			writer.WriteObject(BrushProperty, _brush);
			writer.WriteString(TitleProperty, _title);
			writer.WriteString(TooltipProperty, _tooltip);
			writer.WriteString(DataSourceNameProperty, _dataSourceName);
			writer.WriteString(NoRowsMessageProperty, _noRowsMessage);
			if (_sortExpressions != null) writer.WriteDataObject(SortExpressionsProperty, _sortExpressions);
			if (_filters != null) writer.WriteDataObject(FiltersProperty, _filters);
			base.WriteValues(writer);
		}

		protected override object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			switch (prop.Name.Length)
			{
				case 5:
					if (prop == BrushProperty) return this.Brush;
					if (prop == TitleProperty) return this.Title;
					break;
				case 7:
					if (prop == TooltipProperty) return this.Tooltip;
					if (prop == FiltersProperty) return this.Filters;
					break;
				case 13:
					if (prop == NoRowsMessageProperty) return this.NoRowsMessage;
					break;
				case 14:
					if (prop == DataSourceNameProperty) return this.DataSourceName;
					break;
				case 15:
					if (prop == SortExpressionsProperty) return this.SortExpressions;
					break;
			}
			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue(DataProperty prop, object value)
		{
			switch (prop.Name.Length)
			{
				case 5:
					if (prop == BrushProperty) { this.Brush = (Color)value; return; }
					if (prop == TitleProperty) { this.Title = (string)value; return; }
					break;
				case 7:
					if (prop == TooltipProperty) { this.Tooltip = (string)value; return; }
					if (prop == FiltersProperty) DataObjectImpl.ThrowCannotSetCollectionProperty("Filters");
					break;
				case 13:
					if (prop == NoRowsMessageProperty) { this.NoRowsMessage = (string)value; return; }
					break;
				case 14:
					if (prop == DataSourceNameProperty) { this.DataSourceName = (string)value; return; }
					break;
				case 15:
					if (prop == SortExpressionsProperty) DataObjectImpl.ThrowCannotSetCollectionProperty("SortExpressions");
					break;
			}
			base.SetValue(prop, value);
		}

		#endregion
		#region methods
		#region Initialize

		private void Initialize()
		{
			this.Brush = DefaultBrushColor;
			this.Title = String.Empty;
			this.Tooltip = String.Empty;
			this.DataSourceName = String.Empty;
			this.NoRowsMessage = String.Empty;
		}

		#endregion Initialize
		#endregion methods
		#region instance properties

		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color Brush
		{
			get { return _brush; }
			set
			{
				if (_brush != value)
				{
					DataObjectImpl.SetValue(this, BrushProperty, value, null, ref _brush);
				}
			}
		}

		public string Title
		{
			get { return _title; }
			set
			{
				if (_title != value)
				{
					DataObjectImpl.ValidateStringValue(value, "Title");

					DataObjectImpl.SetValue(this, TitleProperty, value, null, ref _title);
				}
			}
		}

		public string Tooltip
		{
			get { return _tooltip; }
			set
			{
				if (_tooltip != value)
				{
					DataObjectImpl.ValidateStringValue(value, "Tooltip");

					DataObjectImpl.SetValue(this, TooltipProperty, value, null, ref _tooltip);
				}
			}
		}

		public string DataSourceName
		{
			get { return _dataSourceName; }
			set
			{
				if (_dataSourceName != value)
				{
					DataObjectImpl.ValidateStringValue(value, "DataSourceName");

					DataObjectImpl.SetValue(this, DataSourceNameProperty, value, null, ref _dataSourceName);
				}
			}
		}

		public string NoRowsMessage
		{
			get { return _noRowsMessage; }
			set
			{
				if (_noRowsMessage != value)
				{
					DataObjectImpl.ValidateStringValue(value, "NoRowsMessage");

					DataObjectImpl.SetValue(this, NoRowsMessageProperty, value, null, ref _noRowsMessage);
				}
			}
		}

		public DataCollection<SortExpression> SortExpressions
		{
			get
			{
				if (_sortExpressions == null)
				{
					_sortExpressions = new DataCollection<SortExpression>(this, SortExpressionsProperty);
					DataObjectImpl.NotifyCollectionCreated(this, SortExpressionsProperty, _sortExpressions);
				}
				return _sortExpressions;
			}
		}

		public DataCollection<Filter> Filters
		{
			get
			{
				if (_filters == null)
				{
					_filters = new DataCollection<Filter>(this, FiltersProperty);
					DataObjectImpl.NotifyCollectionCreated(this, FiltersProperty, _filters);
				}
				return _filters;
			}
		}

		#endregion instance properties

		#region type
		#region DataTypeInstance

		public static readonly DataType DataTypeInstance = new DataType(
				"Infragistics.Reports",  // Namespace
				"Series",  // Name
				DataTypeKind.Class, // TypeKind
				typeof(Series),  // Type
				typeof(DataObject),  // BaseType
				//InterfaceTypes
				null,
				DataObjectImpl.ThrowCreateInstanceNotSupported,
				LoadTypeMembers,
				null
			);

		#endregion DataTypeInstance
		#endregion type
		#region properties
		#region Brush

		public static readonly DataProperty BrushProperty =
			DataProperty.Create(
				DataTypeInstance,
				"Brush",
				ColorDataType.Instance,
				DefaultBrushColor,
				DataPropertyFlags.None //Flags
			);

		#endregion Brush
		#region Title

		public static readonly DataProperty TitleProperty =
			DataProperty.Create(
				DataTypeInstance,
				"Title",
				typeof(string),
				String.Empty,
				DataPropertyFlags.None //Flags
			);

		#endregion Title
		#region Tooltip

		public static readonly DataProperty TooltipProperty =
			DataProperty.Create(
				DataTypeInstance,
				"Tooltip",
				typeof(string),
				String.Empty,
				DataPropertyFlags.None //Flags
			);

		#endregion Tooltip
		#region DataSourceName

		public static readonly DataProperty DataSourceNameProperty =
			DataProperty.Create(
				DataTypeInstance,
				"DataSourceName",
				typeof(string),
				String.Empty,
				DataPropertyFlags.None //Flags
			);

		#endregion DataSourceName
		#region NoRowsMessage

		public static readonly DataProperty NoRowsMessageProperty =
			DataProperty.Create(
				DataTypeInstance,
				"NoRowsMessage",
				typeof(string),
				String.Empty,
				DataPropertyFlags.None //Flags
			);

		#endregion NoRowsMessage
		#region SortExpressions

		public static readonly DataProperty SortExpressionsProperty =
			DataProperty.Create(
				DataTypeInstance,
				"SortExpressions",
				typeof(DataCollection<SortExpression>),
				null, //DefaultValue
				DataPropertyFlags.None //Flags
			);

		#endregion SortExpressions
		#region Filters

		public static readonly DataProperty FiltersProperty =
			DataProperty.Create(
				DataTypeInstance,
				"Filters",
				typeof(DataCollection<Filter>),
				null, //DefaultValue
				DataPropertyFlags.None //Flags
			);

		#endregion Filters
		#endregion properties
	}
}

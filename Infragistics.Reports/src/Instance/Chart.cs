using System;
using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Clone;
using Infragistics.Models.Data.Serialization;
namespace Infragistics.Reports.Instance
{
	[GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
	internal class Chart : ReportItem
	{
		#region Fields

		private Color _background;
		private Infragistics.Reports.Chart _relatedChart;
		private DataCollection<ChartSeries> _chartSeries;

		#endregion //Fields

		#region Constructors

		public Chart() { }

		public Chart( Infragistics.Reports.Chart chartDef)
		{
			this.RelatedChart = chartDef;
			this.Visible = chartDef.Visible;
			this.Background = chartDef.Background;
		}
		#endregion //Constructors

		#region RelatedReportItem


		public override Infragistics.Reports.ReportItem RelatedReportItem
		{
			get { return this._relatedChart; }
		}
		#endregion //RelatedReportItem

		#region CreateNewEmptyReportItemBasedOn

		public override ReportItem CreateNewEmptyReportItemBasedOn()
		{
			Chart copy = new Chart(this.RelatedChart);
			copy.PositionXInPx = this.PositionXInPx;
			copy.PositionYInPx = this.PositionYInPx;
			copy.WidthInPx = this.WidthInPx;
			copy.HeightInPx = this.HeightInPx;
			copy.ZIndex = this.ZIndex;
			copy.ClipX = this.ClipX;
			copy.ClipY = this.ClipY;
			copy.ClipW = this.ClipW;
			copy.ClipH = this.ClipH;
			copy.Visible = this.Visible;
			copy.Background = this.Background;
			copy.BelongsToPageHeader = this.BelongsToPageHeader;
			copy.BelongsToPageFooter = this.BelongsToPageFooter;
			copy.RequiresPostProcessing = this.RequiresPostProcessing;
			copy.IsSearchable = this.IsSearchable;
			copy.SplittedItem = this.SplittedItem;
			copy.Continuation = this.Continuation;
				
			ReportItem.SetDataRequirementsProperties(copy, ReportItem.GetDataRequirementsProperties(this));
			ReportItem.SetDataStoreLoaderTypeString(copy, ReportItem.GetDataStoreLoaderTypeString(this));
			ReportItem.SetRequiresDeserialization(copy, ReportItem.GetRequiresDeserialization(this));

			foreach (ChartSeries chartSeries in this.ChartSeries)
				copy.ChartSeries.Add(chartSeries);


			return copy;
		}
		#endregion //CreateNewEmptyReportItemBasedOn

		#region Process

		public override void Process( IPostProcessor visitor)
		{
			visitor.PostProcessReportItem(this);
		}

		#endregion //Process

		#region Properties

		public Color Background
		{
			get { return this._background; }
			set
			{
				if (this._background != value)
					DataObjectImpl.SetValue<Color>(this, BackgroundProperty, value, null, ref this._background);
			}
		}

		public Infragistics.Reports.Chart RelatedChart
		{
			get { return this._relatedChart; }
			set
			{
				if (this._relatedChart != value)
					DataObjectImpl.SetDataObjectValue<Infragistics.Reports.Chart>(this, RelatedChartProperty, value, null, ref this._relatedChart);
			}
		}

		public DataCollection<ChartSeries> ChartSeries
		{
			get
			{
				if (this._chartSeries == null)
				{
					this._chartSeries = new DataCollection<ChartSeries>(this, ChartSeriesProperty);
					DataObjectImpl.NotifyCollectionCreated(this, ChartSeriesProperty, this._chartSeries);
				}
				return this._chartSeries;
			}
		}

		#endregion //Properties

		#region Type Def

		public static readonly DataType DataTypeInstance = new DataType(
			"Infragistics.Reports.Instance", //namespaceName
			"Chart", //name
			DataTypeKind.Component, //kind
			typeof(Chart), //nativeType
			typeof(ReportItem), //baseType
			null, //genericTypeArguments
			t => new Chart(), //defaultLoader
			Chart.LoadTypeMembers
		);


		

		private static void LoadTypeMembers( DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 3;
			collection.Add(Chart.BackgroundProperty);
			collection.Add(Chart.RelatedChartProperty);
			collection.Add(Chart.ChartSeriesProperty);
		}

		public static readonly DataProperty BackgroundProperty = DataProperty.Create(
			type: Chart.DataTypeInstance,
			name: "Background",
			propType: ColorDataType.Instance,
			defaultValue: new Color()
		);
		public static readonly DataProperty RelatedChartProperty = DataProperty.Create(
			type: Chart.DataTypeInstance,
			name: "RelatedChart",
			propType: typeof(Infragistics.Reports.Chart),
			defaultValue: null,
			flags: DataPropertyFlags.SerializableChild
		);
		public static readonly DataProperty ChartSeriesProperty = DataProperty.Create(
			type: Chart.DataTypeInstance,
			name: "ChartSeries",
			propType: typeof(DataCollection<ChartSeries>),
			defaultValue: null
		);
		public override DataType GetDataType()
		{
			return Chart.DataTypeInstance;
		}

		

		#endregion

		#region Serialization

		protected override void WriteValues( IDataPropertyWriter writer)
		{
			writer.WriteObject(BackgroundProperty, this._background);
			writer.WriteDataObject(RelatedChartProperty, this._relatedChart);
			if (this._chartSeries != null)
				writer.WriteDataObject(ChartSeriesProperty, this._chartSeries);
			base.WriteValues(writer);
		}

		protected override object GetValue( DataProperty prop, bool createDefaultInstance)
		{
			if (prop == Chart.BackgroundProperty) { return Background; }
			if (prop == Chart.RelatedChartProperty) { return RelatedChart; }
			if (prop == Chart.ChartSeriesProperty) { return ChartSeries; }
			return base.GetValue(prop, createDefaultInstance);
		}

		protected override void SetValue( DataProperty prop, object value)
		{
			if (prop == Chart.BackgroundProperty) { Background = (Color)value; return; }
			if (prop == Chart.RelatedChartProperty) { RelatedChart = (Infragistics.Reports.Chart)value; return; }
			if (prop == Chart.ChartSeriesProperty) DataObjectImpl.ThrowCannotSetCollectionProperty("ChartSeries");
			base.SetValue(prop, value);
		}
		#endregion

		

	}
}

/*
 * Stores a chart's own model values (legend, series, axes, background, data source name and
 * keep-together flag) behind properties that change state only through DataObjectImpl with the
 * matching DataProperty descriptor. Each setter returns early when the value is unchanged. The two
 * collections are built lazily on first read. Initialize, run by the constructor, assigns the
 * defaults through the setters, so even the defaults go through DataObjectImpl.
 */
namespace Infragistics.Reports
{
    using Infragistics.Models.Data;
    using System.CodeDom.Compiler;

	partial class Chart
	{
		ChartLegend _legend;
		DataCollection<Series> _chartSeries;
		DataCollection<Axis> _axes;
		Color _background;
		string _dataSourceName;
		bool _keepTogether;

		void Initialize()
		{
			this.DataSourceName = string.Empty;
			this.KeepTogether = true;
		}

		public ChartLegend Legend
		{
			get
			{
				return _legend;
			}
			set
			{
				// The object casts force a reference comparison, so an equal but distinct legend
				// instance still counts as a change.
				if ((object)_legend != (object)value)
				{
					DataObjectImpl.SetDataObjectValue(this, LegendProperty, value, ref _legend);
				}
			}
		}

		public DataCollection<Series> ChartSeries
		{
			get
			{
				if (_chartSeries == null)
				{
					_chartSeries = new DataCollection<Series>(this, ChartSeriesProperty);
					// The series handler is attached before NotifyCollectionCreated, so any series
					// added from then on inherits DataSourceName.
					this.OnChartSeriesCollectionCreated(_chartSeries);
					DataObjectImpl.NotifyCollectionCreated(this, ChartSeriesProperty, _chartSeries);
				}
				return _chartSeries;
			}
		}

		public DataCollection<Axis> Axes
		{
			get
			{
				if (_axes == null)
				{
					_axes = new DataCollection<Axis>(this, AxesProperty);
					DataObjectImpl.NotifyCollectionCreated(this, AxesProperty, _axes);
				}
				return _axes;
			}
		}

		[ModelPropertyValidator(typeof(ColorValidator))]
		public Color Background
		{
			get
			{
				return _background;
			}
			set
			{
				if (_background != value)
				{
					DataObjectImpl.SetValue(this, BackgroundProperty, value, ref _background);
				}
			}
		}

		public string DataSourceName
		{
			get
			{
				return _dataSourceName;
			}
			set
			{
				if (_dataSourceName != value)
				{
					DataObjectImpl.ValidateStringValue(value, "DataSourceName");
					DataObjectImpl.SetValue(this, DataSourceNameProperty, value, this.OnDataSourceNamePropertyChanged, ref _dataSourceName);
				}
			}
		}

		public bool KeepTogether
		{
			get
			{
				return _keepTogether;
			}
			set
			{
				if (_keepTogether != value)
				{
					DataObjectImpl.SetValue(this, KeepTogetherProperty, value, ref _keepTogether);
				}
			}
		}
    }
}

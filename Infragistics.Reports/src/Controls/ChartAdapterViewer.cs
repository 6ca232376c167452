/*
 * Converts a report chart instance into a XamDataChart hosted in a clipped XamDock, implementing
 * IChartAdapter. The Model setter stores the instance. Render builds the dock, adds the chart and
 * an optional legend, creates axes from the chart definition and then series from the instance,
 * and forces a layout pass before returning the dock. Series builders look up axes by position in
 * the chart's Axes collection, so UpdateAxes must run before UpdateSeries, with the category axis
 * expected at index 0 and the numeric Y axis at index 1.
 */
using Infragistics.Controls;
using Infragistics.Controls.Charts;
using Infragistics.Reports.Instance;
using Infragistics.Models.Data;
using System.Windows;
using System.Windows.Media;
using ModelAxis = Infragistics.Reports.Axis;
using WpfAxis = Infragistics.Controls.Charts.Axis;
using WpfSeries = Infragistics.Controls.Charts.Series;
using ModelSeries = Infragistics.Reports.Series;
using WpfAxisLabelSettings = Infragistics.Controls.Charts.AxisLabelSettings;
using WpfCategoryXAxis = Infragistics.Controls.Charts.CategoryXAxis;
using WpfCategoryDateTimeXAxis = Infragistics.Controls.Charts.CategoryDateTimeXAxis;
using WpfNumericYAxis = Infragistics.Controls.Charts.NumericYAxis;
using WpfAreaSeries = Infragistics.Controls.Charts.AreaSeries;
using WpfLineSeries = Infragistics.Controls.Charts.LineSeries;
using WpfColumnSeries = Infragistics.Controls.Charts.ColumnSeries;
using WpfFinancialPriceSeries = Infragistics.Controls.Charts.FinancialPriceSeries;

using System;
using System.Globalization;
using System.Windows.Controls;

using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Reports.Controls
{
	public class ChartAdapterViewer : IChartAdapter
	{
		#region Fields

		/// <summary>
		/// _model is the instance set through Model. _resultingObject and _resultingChart are
		/// replaced on every Render call, and Child exposes the latest dock.
		/// </summary>
		private Infragistics.Reports.Instance.Chart _model;
		private XamDock _resultingObject;
		private XamDataChart _resultingChart;
		#endregion
		#region Properties

		public Infragistics.Models.Data.DataObject Model
		{
			get
			{
				return _model;
			}
			// The explicit cast throws InvalidCastException for a DataObject that is not an
			// Instance.Chart. Null is stored as is, but Render needs a non-null model.
			set
			{
				_model = (Infragistics.Reports.Instance.Chart)value;
			}
		}

		/// <summary>
		/// Takes size and background from the instance and takes structure (legend, axes, series)
		/// from its RelatedChart definition. The dock is clipped to a rectangle from the origin to
		/// the instance's pixel size, so nothing draws outside that area.
		/// </summary>
		public object Render()
		{
			Chart chart = _model.RelatedChart;
			_resultingObject = new XamDock
				{
					Background = GetBrush(_model.Background), 
					Width = _model.WidthInPx,
					Height = _model.HeightInPx,
					Clip = new RectangleGeometry { Rect = new Rect(new Point(0, 0), new Point(_model.WidthInPx, _model.HeightInPx)) }
				};

			_resultingChart = new XamDataChart { IsTabStop = false };
			// A null ChartStyle leaves the chart's default style in place.
			if (ChartStyle != null)
			{
				_resultingChart.Style = ChartStyle;
			}

			_resultingObject.Children.Add(_resultingChart);

			// The legend is added to the dock as a sibling of the chart and linked through the
			// chart's Legend property. UpdateLegend then docks and styles it.
			if (chart.Legend != null && chart.Legend.LegendVisible)
			{
				Legend xmLegend = new Legend();
				_resultingObject.Children.Add(xmLegend);

				_resultingChart.Legend = xmLegend;

				UpdateLegend(xmLegend);
			}

			// Axes are created before series because each series builder reads axes from
			// _resultingChart.Axes by index.
			if (chart.Axes != null && chart.Axes.Count > 0)
			{
				UpdateAxes();
			}

			if (chart.ChartSeries != null && chart.ChartSeries.Count > 0)
			{
				UpdateSeries();
			}

			// Measuring and arranging here, with the definition's Width and Height in pixels,
			// gives the dock a finished layout before it joins any visual tree, so a caller can
			// draw or size it straight away.
			_resultingObject.Measure(new Size(chart.Width.InPixels, chart.Height.InPixels));
			_resultingObject.Arrange(new Rect(0, 0, chart.Width.InPixels, chart.Height.InPixels));

			_resultingObject.UpdateLayout();

			return _resultingObject;
		}

		public object Child
		{
			get
			{
				return _resultingObject;
			}
		}

		/// <summary>
		/// Gets or sets the chart style.
		/// </summary>
		/// <value>The chart style.</value>
		internal Style ChartStyle
		{
			get;
			set;
		}


		#endregion

		#region Private Methods

		/// <summary>
		/// Copies settings shared by every axis kind. An empty CrossingValue becomes null rather
		/// than an empty string, and colors with no value give null brushes.
		/// </summary>
		private static void UpdateAxisCommonProperties(WpfAxis wpfAxis, ModelAxis modelAxis)
		{
			wpfAxis.CrossingValue = string.IsNullOrEmpty(modelAxis.CrossingValue) ? null : modelAxis.CrossingValue;
			wpfAxis.IsInverted = modelAxis.IsInverted;
			wpfAxis.MajorStroke = GetBrush(modelAxis.MajorStroke);
			wpfAxis.MinorStroke = GetBrush(modelAxis.MinorStroke);
			wpfAxis.MajorStrokeThickness = modelAxis.MajorStrokeThickness.InPixels;
			wpfAxis.MinorStrokeThickness = modelAxis.MinorStrokeThickness.InPixels;
			wpfAxis.Strip = GetBrush(modelAxis.Strip);
			wpfAxis.LabelSettings = CreateAxisLabelSettings(modelAxis.LabelSettings);
		}

		private static void UpdateSeriesCommonProperties(WpfSeries wpfSeries, ModelSeries modelSeries)
		{
			wpfSeries.Brush = GetBrush(modelSeries.Brush);
			wpfSeries.Title = modelSeries.Title;
			// An empty tooltip string is replaced with null, so no blank tooltip is attached.
			wpfSeries.ToolTip = string.IsNullOrEmpty(modelSeries.Tooltip) ? null : modelSeries.Tooltip;
		}

		/// <summary>
		/// Returns null for a color whose Value is null or empty. Otherwise Utilities.ParseColor
		/// parses the string and the result becomes a solid brush.
		/// </summary>
		private static Brush GetBrush(Color color)
		{
			if (string.IsNullOrEmpty(color.Value))
			{
				return null;
			}

			var brush = new SolidColorBrush(Utilities.ParseColor(color.Value));

			return brush;
		}

		private static WpfAxisLabelSettings CreateAxisLabelSettings(Reports.AxisLabelSettings labelSettings)
		{
			// Without model settings, labels fall back to a 35 pixel extent placed OutsideTop.
			if (labelSettings == null)
			{
				return new WpfAxisLabelSettings
					   {
						   Extent = 35,
						   Location = Infragistics.Controls.Charts.AxisLabelsLocation.OutsideTop
					   };
			}

			// Model enum values go through the DataMappings converters. Horizontal alignment is
			// always Stretch, and Visible false collapses the labels.
			var converted = new WpfAxisLabelSettings
							{
								Angle = labelSettings.Angle,
								Extent = labelSettings.Extent.InPixels,
								FontFamily = new FontFamily(labelSettings.FontFamily),
								FontSize = labelSettings.FontSize.InPixels,
								FontStyle = Reports.DataMappings.FontStyleMapping.ConvertValue(labelSettings.FontStyle),
								FontWeight = Reports.DataMappings.FontWeightMapping.ConvertValue(labelSettings.FontWeight),
								Foreground = GetBrush(labelSettings.Foreground),
								Location = Reports.DataMappings.AxisLabelsLocationMapping.ConvertValue(labelSettings.Location),
								Opacity = labelSettings.Opacity,
								OpacityMask = GetBrush(labelSettings.OpacityMask),
								Padding = GetThickness(labelSettings.Padding),
								TextDecorations = Reports.DataMappings.TextDecorationMapping.ConvertValue(labelSettings.TextDecoration),
								VerticalAlignment = Reports.DataMappings.VerticalTextAlignmentMapping.ConvertValue(labelSettings.VerticalTextAlignment),
								TextAlignment = Reports.DataMappings.HorizontalTextAlignmentMapping.ConvertValue(labelSettings.HorizontalTextAlignment),
								HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
								Visibility = labelSettings.Visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed,
							};
			return converted;
		}

		private static System.Windows.Thickness GetThickness(Thickness thickness)
		{
			Measure left = thickness.Left;
			
			return new System.Windows.Thickness(left.InPixels, thickness.Top.InPixels, thickness.Right.InPixels, thickness.Bottom.InPixels);
		}

		/// <summary>
		/// Each type test runs on its own and a later match overwrites an earlier one. A model axis
		/// of more than one of these types ends up as the last matching kind, so NumericYAxis wins
		/// over both X axis kinds.
		/// </summary>
		private static WpfAxis CreateAxis(ModelAxis modelAxis)
		{
			WpfAxis axis = null;
			Reports.CategoryXAxis xAxis = modelAxis as Reports.CategoryXAxis;

			if (xAxis != null)
			{
				// The format string wraps the label in braces, so a Label of Month becomes the
				// string {Month}. An empty label leaves the axis Label null.
				var categoryXAxis = 
					new WpfCategoryXAxis { Interval = modelAxis.Interval,
						Label = string.IsNullOrEmpty(modelAxis.Label) ? null : String.Format(CultureInfo.InvariantCulture, "{{{0}}}", modelAxis.Label) };
				axis = categoryXAxis;
			}

			Reports.CategoryDateTimeXAxis xDTAxis = modelAxis as Reports.CategoryDateTimeXAxis;

			if (xDTAxis != null)
			{
				// For the date-time axis, the model Label is used twice: unwrapped as the
				// DateTimeMemberPath and in braces as the Label.
				var categoryXAxis =
					new WpfCategoryDateTimeXAxis
					{
						DateTimeMemberPath = xDTAxis.Label,
						Label = string.IsNullOrEmpty(modelAxis.Label) ? null : String.Format(CultureInfo.InvariantCulture, "{{{0}}}", modelAxis.Label)
					};
				axis = categoryXAxis;
			}

			Reports.NumericYAxis yAxis = modelAxis as Reports.NumericYAxis;

			if (yAxis != null)
			{
				WpfNumericYAxis numericYAxis = 
					new WpfNumericYAxis
					{ 
						Interval = modelAxis.Interval,
						MinimumValue = yAxis.MinimumValue,
						MaximumValue = yAxis.MaximumValue,
						IsLogarithmic = yAxis.IsLogarithmic,
						LogarithmBase = yAxis.LogarithmBase
					};

				axis = numericYAxis;
			}

			UpdateAxisCommonProperties(axis, modelAxis);

			return axis;
		}

		/// <summary>
		/// Returns early when the definition has no legend. Render checks this before calling, so
		/// the check only matters for other callers.
		/// </summary>
		private void UpdateLegend(Legend xmLegend)
		{
			Chart chart = _model.RelatedChart;

			if (chart.Legend == null)
			{
				return;
			}

			ChartLegend modelLegend = chart.Legend;
			xmLegend.Background = GetBrush(modelLegend.Background);

			xmLegend.Content = modelLegend.Content;
			xmLegend.Orientation = modelLegend.HorizontalOrientation ? Orientation.Horizontal : Orientation.Vertical;
			// The docking edge comes from DockEdgeMapping. For Central, the legend is centered in
			// both directions, both within its dock slot and as an element.
			XamDock.SetEdge(xmLegend, Infragistics.Reports.DataMappings.DockEdgeMapping.ConvertValue(modelLegend.Location));

			if (modelLegend.Location == Reports.DockEdge.Central)
			{
				XamDock.SetHorizontalDockAlignment(xmLegend, System.Windows.HorizontalAlignment.Center);
				XamDock.SetVerticalDockAlignment(xmLegend, System.Windows.VerticalAlignment.Center);
				xmLegend.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
				xmLegend.VerticalAlignment = System.Windows.VerticalAlignment.Center;
			}

			
		}

		private void UpdateAxes()
		{
			Chart chart = _model.RelatedChart;

			foreach (ModelAxis axis in chart.Axes)
			{
				WpfAxis xmAxis = CreateAxis(axis);
				xmAxis.IsTabStop = false;
				_resultingChart.Axes.Add(xmAxis);
			}
		}

		/// <summary>
		/// Iterates the instance's series, not the definition's, and reaches each series'
		/// definition through RelatedSeries. The type tests run on their own, so the last matching
		/// kind wins, and a series that matches none leaves xmSeries null and is skipped.
		/// </summary>
		private void UpdateSeries()
		{
			foreach (Instance.ChartSeries modelSeries in _model.ChartSeries)
			{
				WpfSeries xmSeries = null;

				Reports.Series series = modelSeries.RelatedSeries;
				Reports.AreaSeries areaSeries = series as Reports.AreaSeries;

				if (areaSeries != null)
				{
					xmSeries = UpdateAreaSeries(modelSeries, areaSeries);
				}

				Reports.LineSeries lineSeries = series as Reports.LineSeries;

				if (lineSeries != null)
				{
					xmSeries = UpdateLineSeries(modelSeries, lineSeries);
				}

				Reports.ColumnSeries columnSeries = series as Reports.ColumnSeries;

				if (columnSeries != null)
				{
					xmSeries = UpdateColumnSeries(modelSeries, columnSeries);
				}

				Reports.FinancialPriceSeries financialPriceSeries = series as Reports.FinancialPriceSeries;

				if (financialPriceSeries != null)
				{
					xmSeries = UpdateFinancialPriceSeries(modelSeries, financialPriceSeries);
				}

				if (xmSeries != null)
				{
					// Brush, title and tooltip are applied after the kind-specific builder has
					// run.
					UpdateSeriesCommonProperties(xmSeries, modelSeries.RelatedSeries);
					xmSeries.IsTabStop = false;
					_resultingChart.Series.Add(xmSeries);
				}
			}
		}

		/// <summary>
		/// Binds to the numeric Y axis at index 1 and to the category axis at index 0, trying
		/// CategoryXAxis first and then CategoryDateTimeXAxis. The series and the shared X axis
		/// both receive this series' DataSource, so with several series the X axis keeps the last
		/// one's source. The X axis label is reset each time to the braced label of the
		/// definition's first axis.
		/// </summary>
		private WpfSeries UpdateAreaSeries(Instance.ChartSeries modelSeries, Reports.AreaSeries areaSeries)
		{
			WpfAreaSeries xmSeries = new WpfAreaSeries();
			xmSeries.YAxis = _resultingChart.Axes[1] as WpfNumericYAxis;
			xmSeries.ItemsSource = modelSeries.DataSource;
			xmSeries.ValueMemberPath = areaSeries.ValueMemberPath;
			xmSeries.Outline = GetBrush(areaSeries.Outline);
			xmSeries.Thickness = areaSeries.OutlineThickness.InPixels;
			CategoryAxisBase axis = (CategoryAxisBase)(_resultingChart.Axes[0] as WpfCategoryXAxis) ?? _resultingChart.Axes[0] as WpfCategoryDateTimeXAxis;
			xmSeries.XAxis = axis;
			xmSeries.XAxis.ItemsSource = modelSeries.DataSource;
			xmSeries.XAxis.Label = String.Format(CultureInfo.InvariantCulture, "{{{0}}}", _model.RelatedChart.Axes[0].Label);

			return xmSeries;
		}

		/// <summary>
		/// Uses the same axis lookup and data binding as UpdateAreaSeries, with markers turned off
		/// and the line thickness taken from the model.
		/// </summary>
		private WpfSeries UpdateLineSeries(Instance.ChartSeries modelSeries, Reports.LineSeries lineSeries)
		{
			WpfLineSeries xmSeries = new WpfLineSeries();
			xmSeries.YAxis = _resultingChart.Axes[1] as WpfNumericYAxis;
			xmSeries.ItemsSource = modelSeries.DataSource;
			xmSeries.ValueMemberPath = lineSeries.ValueMemberPath;
			xmSeries.MarkerType = Infragistics.Controls.Charts.MarkerType.None;
			xmSeries.Thickness = lineSeries.Thickness.InPixels;
			CategoryAxisBase axis = (CategoryAxisBase)(_resultingChart.Axes[0] as WpfCategoryXAxis) ?? _resultingChart.Axes[0] as WpfCategoryDateTimeXAxis;
			xmSeries.XAxis = axis;
			xmSeries.XAxis.ItemsSource = modelSeries.DataSource;
			xmSeries.XAxis.Label = String.Format(CultureInfo.InvariantCulture, "{{{0}}}", _model.RelatedChart.Axes[0].Label);
			return xmSeries;
		}

		/// <summary>
		/// Uses the same axis lookup and binding as UpdateAreaSeries, with the outline brush and
		/// outline thickness taken from the column definition.
		/// </summary>
		private WpfSeries UpdateColumnSeries(Instance.ChartSeries modelSeries, Reports.ColumnSeries columnSeries)
		{
			WpfColumnSeries xmSeries = new WpfColumnSeries();
			xmSeries.YAxis = _resultingChart.Axes[1] as WpfNumericYAxis;
			xmSeries.ItemsSource = modelSeries.DataSource;
			xmSeries.ValueMemberPath = columnSeries.ValueMemberPath;
			xmSeries.Outline = GetBrush(columnSeries.Outline);
			xmSeries.Thickness = columnSeries.OutlineThickness.InPixels;
			CategoryAxisBase axis = (CategoryAxisBase)(_resultingChart.Axes[0] as WpfCategoryXAxis) ?? _resultingChart.Axes[0] as WpfCategoryDateTimeXAxis;
			xmSeries.XAxis = axis;
			xmSeries.XAxis.ItemsSource = modelSeries.DataSource;
			xmSeries.XAxis.Label = String.Format(CultureInfo.InvariantCulture, "{{{0}}}", _model.RelatedChart.Axes[0].Label);
			return xmSeries;
		}

		/// <summary>
		/// Uses the same axis lookup as the other builders but leaves the X axis label unchanged.
		/// Any display value other than Candlestick maps to OHLC, and all four price member paths
		/// are copied across.
		/// </summary>
		private WpfSeries UpdateFinancialPriceSeries(Instance.ChartSeries modelSeries, Reports.FinancialPriceSeries financialPriceSeries)
		{
			WpfFinancialPriceSeries xmSeries = new WpfFinancialPriceSeries();
			xmSeries.YAxis = _resultingChart.Axes[1] as WpfNumericYAxis;
			xmSeries.ItemsSource = modelSeries.DataSource;
			xmSeries.DisplayType = financialPriceSeries.Display == Reports.FinancialPriceSeriesDisplayType.Candlestick ? Infragistics.Controls.Charts.PriceDisplayType.Candlestick : Infragistics.Controls.Charts.PriceDisplayType.OHLC;
			xmSeries.Outline = GetBrush(financialPriceSeries.Outline);
			xmSeries.Thickness = financialPriceSeries.OutlineThickness.InPixels;
			xmSeries.NegativeBrush = GetBrush(financialPriceSeries.NegativeBrush);
			xmSeries.CloseMemberPath = financialPriceSeries.CloseMemberPath;
			xmSeries.HighMemberPath = financialPriceSeries.HighMemberPath;
			xmSeries.LowMemberPath = financialPriceSeries.LowMemberPath;
			xmSeries.OpenMemberPath = financialPriceSeries.OpenMemberPath;
			CategoryAxisBase axis = (CategoryAxisBase)(_resultingChart.Axes[0] as WpfCategoryXAxis) ?? _resultingChart.Axes[0] as WpfCategoryDateTimeXAxis;
			xmSeries.XAxis = axis;
			xmSeries.XAxis.ItemsSource = modelSeries.DataSource;

			return xmSeries;
		}


		#endregion
	}
}

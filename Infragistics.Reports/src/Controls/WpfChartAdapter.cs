/*
 * Turns a chart description from the report data model into a live WPF chart made of Infragistics
 * controls, and keeps the two in step afterwards. Render creates a XamDock, and DrawChart puts a
 * XamDataChart in it as child 0 and, when the model has a legend, a Legend as child 1. ReloadChart
 * then builds the axes and series and fills two dictionaries that map each model axis and series
 * to its control. Setting Model subscribes to change events on the chart, legend, axes, label
 * settings and series; the handlers find the matching control through those dictionaries and
 * either patch one property or call ReloadChart to rebuild. Plotted values come from
 * SimpleDataCollection or FinancialDataCollection objects built from the numeric Y axis minimum
 * and maximum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Infragistics.Controls;
using Infragistics.Controls.Charts;
using Infragistics.Models.Data;
using Infragistics.Reports.DataMappings;

namespace Infragistics.Reports.Controls
{
    public sealed class WpfChartAdapter : IChartAdapter 
    {
        /// <summary>
        /// Maps each model series to the chart control built for it. ReloadChart refills it, and
        /// SeriesPropertyChanged uses it to find which control to patch. A model series with no
        /// entry here has its property changes ignored.
        /// </summary>
        private readonly Dictionary<Series, global::Infragistics.Controls.Charts.Series> _series = new Dictionary<Series, global::Infragistics.Controls.Charts.Series>();
        /// <summary>
        /// Maps the model axes used by the last ReloadChart to their controls. Index 0 of the
        /// model's Axes becomes the X axis and index 1 the Y axis, so this holds at most two
        /// entries.
        /// </summary>
        private readonly Dictionary<Axis, global::Infragistics.Controls.Charts.Axis> _axis = new Dictionary<Axis, global::Infragistics.Controls.Charts.Axis>();
        /// <summary>
        /// The model behind the chart. Every hook, handler and build step casts it to Chart and
        /// does nothing when it is something else.
        /// </summary>
        private global::Infragistics.Models.Data.DataObject _model;
        /// <summary>
        /// The dock returned by the latest Render, or null before the first call. Handlers reach
        /// the data chart through Children[0] and the legend through Children[1], so they rely on
        /// the child order DrawChart sets up.
        /// </summary>
        private XamDock _resultingObject;

        public global::Infragistics.Models.Data.DataObject Model
        {
            get
            {
                return _model;
            }
            // Unhooking has to run while _model still holds the old chart. If it ran after the
            // assignment, the old chart would keep calling this adapter's handlers. Assigning a
            // new model does not redraw a dock that is already rendered.
            set
            {
                UnhookFromChartChanges();
                _model = value;
                HookToChartChanges();
            }
        }

        /// <summary>
        /// Each call builds a new dock and replaces _resultingObject, so later handlers and
        /// rebuilds act only on the newest dock.
        /// </summary>
        public object Render()
        {
            _resultingObject = new XamDock();
            // Loaded and Unloaded re-attach and detach the per-object model subscriptions as the
            // dock enters and leaves the visual tree.
            _resultingObject.Loaded += OnResultingObjectLoaded;
            _resultingObject.Unloaded += OnResultingObjectUnloaded;
            
            // The dock is filled before it is returned, so callers get a complete chart, or an
            // empty dock when the model is not a Chart.
            DrawChart(_resultingObject);

            return _resultingObject;
        }

        /// <summary>
        /// Null until Render has run at least once.
        /// </summary>
        public object Child { get { return _resultingObject; } }

        /// <summary>
        /// Converts model label settings into the control's settings. A null model value gives a
        /// default of 35 pixels extent with labels outside at the top. A label with Visible false
        /// becomes Hidden here, which keeps its layout space, while
        /// AxisLabelSettingsPropertyChanged uses Collapsed for the same change later.
        /// </summary>
        private static global::Infragistics.Controls.Charts.AxisLabelSettings GetLabelSettings(AxisLabelSettings labelSettings)
        {
            return null == labelSettings ? new global::Infragistics.Controls.Charts.AxisLabelSettings { Extent = 35, Location = global::Infragistics.Controls.Charts.AxisLabelsLocation.OutsideTop } :
                new global::Infragistics.Controls.Charts.AxisLabelSettings
                {
                    Angle = labelSettings.Angle,
                    Extent = labelSettings.Extent.InPixels,
                    FontFamily = new FontFamily(labelSettings.FontFamily),
                    FontSize = labelSettings.FontSize.InPixels,
                    FontStyle = FontStyleMapping.ConvertValue(labelSettings.FontStyle),
                    FontWeight = FontWeightMapping.ConvertValue(labelSettings.FontWeight),
                    Foreground = GetColorFromModel(labelSettings.Foreground),
                    Location = AxisLabelsLocationMapping.ConvertValue(labelSettings.Location),
                    Opacity = labelSettings.Opacity,
                    OpacityMask = GetColorFromModel(labelSettings.OpacityMask),
                    Padding = GetThicknessFromModel(labelSettings.Padding),
                    TextDecorations = TextDecorationMapping.ConvertValue(labelSettings.TextDecoration),
                    VerticalAlignment = VerticalTextAlignmentMapping.ConvertValue(labelSettings.VerticalTextAlignment),
                    TextAlignment = HorizontalTextAlignmentMapping.ConvertValue(labelSettings.HorizontalTextAlignment),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    Visibility = labelSettings.Visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden
                };
        }

        /// <summary>
        /// Converts each side of the model thickness from its measure to pixels, in WPF's left,
        /// top, right, bottom order.
        /// </summary>
        private static System.Windows.Thickness GetThicknessFromModel(Thickness thickness)
        {
            var dLeft = thickness.Left;
            return new System.Windows.Thickness(dLeft.InPixels, thickness.Top.InPixels, thickness.Right.InPixels,
                                 thickness.Bottom.InPixels);
        }
        /// <summary>
        /// Matches the exact runtime type, so a class derived from FinancialPriceSeries would not
        /// count. A single matching series makes the whole chart use financial data collections.
        /// </summary>
        private static bool IsChartFinancial(Chart modelChart)
        {
            return modelChart.ChartSeries.Any(series => typeof(FinancialPriceSeries) == series.GetType());
        }

        /// <summary>
        /// A color whose Value is null gives a null brush, which clears the target property instead
        /// of painting it. Any other value is parsed into a solid brush.
        /// </summary>
        private static Brush GetColorFromModel(Color color)
        {
            return null != color.Value ? new SolidColorBrush(Utilities.ParseColor(color.Value))
                                       : null;
        }

        /// <summary>
        /// Builds the legend's background, content and orientation. Visibility is left to
        /// DrawChart, which sets it from LegendVisible.
        /// </summary>
        private static global::Infragistics.Controls.Charts.Legend GetLegendFromModel(ChartLegend modelLegend)
        {
            var result = new global::Infragistics.Controls.Charts.Legend
                             {
                                 Background = GetColorFromModel(modelLegend.Background),
                                 Content = modelLegend.Content,
                                 Orientation = modelLegend.HorizontalOrientation
                                                   ? System.Windows.Controls.Orientation.Horizontal
                                                   : System.Windows.Controls.Orientation.Vertical
                             };
            
            XamDock.SetEdge(result, DockEdgeMapping.ConvertValue(modelLegend.Location));
            // A legend docked in the centre is also centred on both axes, both as a dock alignment
            // and as its own alignment. Other edges keep the default alignment.
            if (modelLegend.Location == DockEdge.Central)
            {
                XamDock.SetHorizontalDockAlignment(result, HorizontalAlignment.Center);
                XamDock.SetVerticalDockAlignment(result, VerticalAlignment.Center);
                result.HorizontalAlignment = HorizontalAlignment.Center;
                result.VerticalAlignment = VerticalAlignment.Center;
            }

            return result;
        }

        /// <summary>
        /// Picks the control type by testing the model series against each supported type in turn.
        /// A later match overwrites an earlier one, and no match throws NotSupportedException. The
        /// member path strings name properties that the items of the data collection must expose:
        /// Value for area, line and column series, and Open, Close, High and Low for financial
        /// series.
        /// </summary>
        private static global::Infragistics.Controls.Charts.Series GetSeriesFromModel(Series modelSeries, global::Infragistics.Controls.Charts.CategoryAxisBase xAxis,
            global::Infragistics.Controls.Charts.NumericYAxis yAxis, IEnumerable data)
        {
            global::Infragistics.Controls.Charts.Series result = null;

            var areaSeries = modelSeries as AreaSeries;

            if (null != areaSeries)
            {

                result =
                    new global::Infragistics.Controls.Charts.AreaSeries
                        {
                            Brush = GetColorFromModel(areaSeries.Brush),
                            Outline = GetColorFromModel(areaSeries.Outline),
                            Thickness = areaSeries.OutlineThickness.InPixels,
                            Title = areaSeries.Title,
                            ValueMemberPath = "Value",
                            XAxis = xAxis,
                            YAxis = yAxis,
                            ItemsSource = data
                        } as global::Infragistics.Controls.Charts.Series; 
            }

            var lineSeries = modelSeries as LineSeries;

            if (null != lineSeries)
            {
                result =
                    new global::Infragistics.Controls.Charts.LineSeries
                    {
                        Brush = GetColorFromModel(lineSeries.Brush),
                        MarkerType = MarkerType.None,
                        Title = lineSeries.Title,
                        ValueMemberPath = "Value",
                        Thickness = lineSeries.Thickness.InPixels,
                        XAxis = xAxis,
                        YAxis = yAxis,
                        ItemsSource = data
                    };
            }

            var columnSeries = modelSeries as ColumnSeries;

            if (null != columnSeries)
            {
                result =
                    new global::Infragistics.Controls.Charts.ColumnSeries
                    {
                        Brush = GetColorFromModel(columnSeries.Brush),
                        Outline = GetColorFromModel(columnSeries.Outline),
                        Thickness = columnSeries.OutlineThickness.InPixels,
                        Title = columnSeries.Title,
                        ValueMemberPath = "Value",
                        XAxis = xAxis,
                        YAxis = yAxis,
                        ItemsSource = data
                    };
            }

            var financialSeries = modelSeries as FinancialPriceSeries;

            if (null != financialSeries)
            {
                result =
                    new global::Infragistics.Controls.Charts.FinancialPriceSeries
                    {
                        Brush = GetColorFromModel(financialSeries.Brush),
                        NegativeBrush = GetColorFromModel(financialSeries.NegativeBrush),
                        Outline = GetColorFromModel(financialSeries.Outline),
                        Thickness = financialSeries.OutlineThickness.InPixels,
                        Title = financialSeries.Title,
                        DisplayType= financialSeries.Display == FinancialPriceSeriesDisplayType.Candlestick
                            ? global::Infragistics.Controls.Charts.PriceDisplayType.Candle
                            : global::Infragistics.Controls.Charts.PriceDisplayType.OHLC,
                        OpenMemberPath = "Open",
                        CloseMemberPath = "Close",
                        HighMemberPath = "High",
                        LowMemberPath = "Low",
                        XAxis = xAxis,
                        YAxis = yAxis,
                        ItemsSource = data
                    };
            }

            if (null == result)
            {
                throw new NotSupportedException("Series type " + modelSeries.GetType() +
                                                " is not currently supported.");
            }

            return result;
        }

        /// <summary>
        /// Builds one axis control from its model type and throws NotSupportedException for any
        /// other type. The styling shared by all axis kinds is applied once at the end, whichever
        /// type was created.
        /// </summary>
        private static global::Infragistics.Controls.Charts.Axis GetAxisFromModel(Axis modelAxis, IEnumerable data)
        {
            global::Infragistics.Controls.Charts.Axis result = null;
            var categoryAxis = modelAxis as CategoryXAxis;
            if (null != categoryAxis)
            {
                result = new global::Infragistics.Controls.Charts.CategoryXAxis
                             {
                                 Interval = categoryAxis.Interval,
                                 ItemsSource = data,
                                 Label = "{Label}"
                             };
            }

            var categoryDateTimeXAxis = modelAxis as CategoryDateTimeXAxis;
            if (null != categoryDateTimeXAxis)
            {
                result = new global::Infragistics.Controls.Charts.CategoryDateTimeXAxis
                             {
                                 ItemsSource = data,
                                 DateTimeMemberPath = "Date",
                                 Label = "{Date}"
                             };
            }

            var numericXAxis = modelAxis as NumericYAxis;
            if (null != numericXAxis)
            {
                // The numeric axis copies interval, logarithmic settings and range but gets no
                // ItemsSource. Its scale comes from the series plotted against it.
                result = new global::Infragistics.Controls.Charts.NumericYAxis
                             {
                                 Interval = numericXAxis.Interval,
                                 IsLogarithmic = numericXAxis.IsLogarithmic,
                                 LogarithmBase = numericXAxis.LogarithmBase,
                                 MinimumValue = numericXAxis.MinimumValue,
                                 MaximumValue = numericXAxis.MaximumValue
                             };
            }

            if (null == result)
            {
                throw new NotSupportedException("Axis type " + modelAxis.GetType() +
                                                " is not currently supported.");
            }

            // These settings exist on the base Axis class, so one block covers every supported
            // axis type.
            result.IsInverted = modelAxis.IsInverted;
            result.LabelSettings = GetLabelSettings(modelAxis.LabelSettings);
            result.MajorStroke = GetColorFromModel(modelAxis.MajorStroke);
            result.MajorStrokeThickness = modelAxis.MajorStrokeThickness.InPixels;
            result.MinorStroke = GetColorFromModel(modelAxis.MinorStroke);
            result.MinorStrokeThickness = modelAxis.MinorStrokeThickness.InPixels;
            result.Strip = GetColorFromModel(modelAxis.Strip);
            
            return result;
        }

        /// <summary>
        /// Detaches the chart and legend handlers, plus the handlers of the series and axes in the
        /// dictionaries, meaning those used by the last rebuild. The collection-changed
        /// subscriptions made by HookToChartChanges stay in place, so additions and removals still
        /// reach the adapter while the dock is unloaded.
        /// </summary>
        private void OnResultingObjectUnloaded(object sender, RoutedEventArgs e)
        {
            var modelChart = _model as Chart;

            if (null == modelChart)
            {
                return;
            }

            modelChart.PropertyChanged -= ChartPropertyChanged;
            if (null != modelChart.Legend)
            {
                modelChart.Legend.PropertyChanged -= LegendPropertyChanged;
            }

            
            foreach (var series in _series.Keys)
            {
                series.PropertyChanged -= SeriesPropertyChanged;
            }

            foreach (var axis in _axis.Keys)
            {
                axis.PropertyChanged -= AxisPropertyChanged;
                axis.LabelSettings.PropertyChanged -= AxisLabelSettingsPropertyChanged;
            }
        }

        private void OnResultingObjectLoaded(object sender, RoutedEventArgs e)
        {
            // Detaching first keeps subscriptions from stacking. For example, after the Model
            // setter has attached ChartPropertyChanged once, Loaded removes it and adds it back,
            // leaving exactly one handler, and a second Loaded does the same.
            OnResultingObjectUnloaded(sender, e);
            var modelChart = _model as Chart;

            if (null == modelChart)
            {
                return;
            }

            modelChart.PropertyChanged += ChartPropertyChanged;
            if (null != modelChart.Legend)
            {
                modelChart.Legend.PropertyChanged += LegendPropertyChanged;
            }


            foreach (var series in _series.Keys)
            {
                series.PropertyChanged += SeriesPropertyChanged;
            }

            foreach (var axis in _axis.Keys)
            {
                axis.PropertyChanged += AxisPropertyChanged;
                axis.LabelSettings.PropertyChanged += AxisLabelSettingsPropertyChanged;
            }
        }

        /// <summary>
        /// Subscribes to the chart, its legend and every axis and series in the model, including
        /// axes beyond the first two that the chart never draws. A model that is not a Chart is
        /// ignored. Null Axes or ChartSeries collections are skipped.
        /// </summary>
        private void HookToChartChanges()
        {
            var modelChart = Model as Chart;

            if (null == modelChart)
            {
                return;
            }

            modelChart.PropertyChanged += ChartPropertyChanged;
            if (null != modelChart.Legend)
            {
                modelChart.Legend.PropertyChanged += LegendPropertyChanged;
            }

            if (null != modelChart.Axes)
            {
                modelChart.Axes.CollectionChanged += AxesCollectionChanged;
                foreach (var axis in modelChart.Axes)
                {
                    axis.PropertyChanged += AxisPropertyChanged;
                    axis.LabelSettings.PropertyChanged += AxisLabelSettingsPropertyChanged;
                }
            }

            if (null != modelChart.ChartSeries)
            {
                modelChart.ChartSeries.CollectionChanged += SeriesCollectionChanged;
                foreach (var series in modelChart.ChartSeries)
                {
                    series.PropertyChanged += SeriesPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Mirrors HookToChartChanges against the current _model, removing the same handlers from
        /// the same objects.
        /// </summary>
        private void UnhookFromChartChanges()
        {
            var modelChart = _model as Chart;

            if (null == modelChart)
            {
                return;
            }

            modelChart.PropertyChanged -= ChartPropertyChanged;
            if (null != modelChart.Legend)
            {
                modelChart.Legend.PropertyChanged -= LegendPropertyChanged;
            }

            if (null != modelChart.Axes)
            {
                modelChart.Axes.CollectionChanged -= AxesCollectionChanged;
                foreach (var axis in modelChart.Axes)
                {
                    axis.PropertyChanged -= AxisPropertyChanged;
                    axis.LabelSettings.PropertyChanged -= AxisLabelSettingsPropertyChanged;
                }
            }

            if (null != modelChart.ChartSeries)
            {
                modelChart.ChartSeries.CollectionChanged -= SeriesCollectionChanged;
                foreach (var series in modelChart.ChartSeries)
                {
                    series.PropertyChanged -= SeriesPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Keeps series subscriptions in line with the collection. Removed items also lose their
        /// dictionary entry, so a stale series no longer matches in SeriesPropertyChanged. Added
        /// items get a handler but no dictionary entry until the ReloadChart at the end rebuilds
        /// every series, whatever the action was.
        /// </summary>
        private void SeriesCollectionChanged(object sender, DataCollectionChangedEventArgs e)
        {
            if (DataCollectionChangedAction.Add == e.Action)
            {
                foreach (Series newItem in e.NewItems)
                {
                    newItem.PropertyChanged += SeriesPropertyChanged;
                }
            }
            else if (DataCollectionChangedAction.Remove == e.Action)
            {
                foreach (Series newItem in e.OldItems)
                {
                    newItem.PropertyChanged -= SeriesPropertyChanged;
                    _series.Remove(newItem);
                }
            } else if (DataCollectionChangedAction.Replace == e.Action)
            {
                foreach (Series newItem in e.OldItems)
                {
                    newItem.PropertyChanged -= SeriesPropertyChanged;
                    _series.Remove(newItem);

                }

                foreach (Series newItem in e.NewItems)
                {
                    newItem.PropertyChanged += SeriesPropertyChanged;
                }
            } else if (DataCollectionChangedAction.Reset == e.Action)
            {
                // For Reset, both OldItems and NewItems are walked, so the event arguments must
                // supply both lists.
                foreach (Series newItem in e.OldItems)
                {
                    newItem.PropertyChanged -= SeriesPropertyChanged;
                    _series.Remove(newItem);
                }
                
                foreach (Series newItem in e.NewItems)
                {
                    newItem.PropertyChanged += SeriesPropertyChanged;
                }
            }

            ReloadChart();
        }

        /// <summary>
        /// The axis counterpart of SeriesCollectionChanged. Each axis also carries a subscription
        /// on its LabelSettings object, so both are added or removed together, and the chart is
        /// rebuilt at the end.
        /// </summary>
        private void AxesCollectionChanged(object sender, DataCollectionChangedEventArgs e)
        {
            if (DataCollectionChangedAction.Add == e.Action)
            {
                foreach (Axis newItem in e.NewItems)
                {
                    newItem.PropertyChanged += AxisPropertyChanged;
                    newItem.LabelSettings.PropertyChanged += AxisLabelSettingsPropertyChanged;
                }
            }
            else if (DataCollectionChangedAction.Remove == e.Action)
            {
                foreach (Axis newItem in e.OldItems)
                {
                    newItem.PropertyChanged -= AxisPropertyChanged;
                    newItem.LabelSettings.PropertyChanged -= AxisLabelSettingsPropertyChanged;
                    _axis.Remove(newItem);
                }
            }
            else if (DataCollectionChangedAction.Replace == e.Action)
            {
                foreach (Axis newItem in e.OldItems)
                {
                    newItem.PropertyChanged -= AxisPropertyChanged;
                    newItem.LabelSettings.PropertyChanged -= AxisLabelSettingsPropertyChanged;
                    _axis.Remove(newItem);
                }

                foreach (Axis newItem in e.NewItems)
                {
                    newItem.PropertyChanged += AxisPropertyChanged;
                    newItem.LabelSettings.PropertyChanged += AxisLabelSettingsPropertyChanged;
                }
            }
            else if (DataCollectionChangedAction.Reset == e.Action)
            {
                foreach (Axis newItem in e.OldItems)
                {
                    newItem.PropertyChanged -= AxisPropertyChanged;
                    newItem.LabelSettings.PropertyChanged -= AxisLabelSettingsPropertyChanged;
                    _axis.Remove(newItem);
                }

                foreach (Axis newItem in e.NewItems)
                {
                    newItem.PropertyChanged += AxisPropertyChanged;
                    newItem.LabelSettings.PropertyChanged += AxisLabelSettingsPropertyChanged;
                }
            }

            ReloadChart();
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "..")]
        private void SeriesPropertyChanged(object sender, DataPropertyChangedEventArgs e)
        {
            if ("Uuid" == e.Property.Name)
            {
                return;
            }

            var modelSeries = sender as Series;
            global::Infragistics.Controls.Charts.Series serie;
            if (null == modelSeries || !_series.TryGetValue(modelSeries, out serie))
            {
                return;
            }

            if ("Brush" == e.Property.Name)
            {
                serie.Brush = GetColorFromModel(modelSeries.Brush);
                return;
            }

            if ("Title" == e.Property.Name)
            {
                serie.Title = modelSeries.Title;
                return;
            }

            if ("Tooltip" == e.Property.Name)
            {
                return;
            }

            if ("DataSourceName" == e.Property.Name)
            {
                return;
            }

            var areaSeries = modelSeries as AreaSeries;
            if (null != areaSeries)
            {
                if ("Outline" == e.Property.Name)
                {
                    serie.Outline = GetColorFromModel(areaSeries.Outline);
                } 
                else if ("OutlineThickness" == e.Property.Name)
                {
                    serie.Thickness = areaSeries.OutlineThickness.InPixels;
                } else if ("ValueMemberPath" != e.Property.Name)
                {
                    throw new ArgumentException("An unknown property was modified");
                }
            }

            var lineSeries = modelSeries as LineSeries;
            if (null != lineSeries)
            {
                if ("Thickness" == e.Property.Name)
                {
                    serie.Thickness = lineSeries.Thickness.InPixels;
                }
                else if ("ValueMemberPath" != e.Property.Name)
                {
                    throw new ArgumentException("An unknown property was modified");
                }
            }

            var columnSeries = modelSeries as ColumnSeries;
            if (null != columnSeries)
            {
                if ("Outline" == e.Property.Name)
                {
                    serie.Outline = GetColorFromModel(columnSeries.Outline);
                }
                else if ("OutlineThickness" == e.Property.Name)
                {
                    serie.Thickness = columnSeries.OutlineThickness.InPixels;
                }
                else if ("ValueMemberPath" != e.Property.Name)
                {
                    throw new ArgumentException("An unknown property was modified");
                }
            }

            var financialSeries = modelSeries as FinancialPriceSeries;
            if (null != financialSeries)
            {
                // The cast holds because GetSeriesFromModel maps this model type only to the
                // control's FinancialPriceSeries.
                var financialSerie = (global::Infragistics.Controls.Charts.FinancialPriceSeries)serie;

                if ("NegativeBrush" == e.Property.Name)
                {
                    financialSerie.NegativeBrush = GetColorFromModel(financialSeries.NegativeBrush);
                    return;
                }

                // The member paths are fixed to Open, Close, High and Low when the series is
                // built, so changes to them in the model are dropped.
                if ("CloseMemberPath" == e.Property.Name)
                {
                    return;
                }

                if ("Display" == e.Property.Name)
                {
                    financialSerie.DisplayType = financialSeries.Display == FinancialPriceSeriesDisplayType.Candlestick
                                                     ? global::Infragistics.Controls.Charts.PriceDisplayType.Candle
                                                     : global::Infragistics.Controls.Charts.PriceDisplayType.OHLC;
                    return;
                }
                
                if ("HighMemberPath" == e.Property.Name)
                {
                    return;
                }

                if ("LowMemberPath" == e.Property.Name)
                {
                    return;
                }

                if ("OpenMemberPath" == e.Property.Name)
                {
                    return;
                }

                if ("Outline" == e.Property.Name)
                {
                    serie.Outline = GetColorFromModel(financialSeries.Outline);
                    return;
                }
                
                if ("OutlineThickness" == e.Property.Name)
                {
                    serie.Thickness = financialSeries.OutlineThickness.InPixels;
                    return;
                }

                throw new ArgumentException("An unknown property was modified");
            }

        }

        /// <summary>
        /// Applies one changed axis property to its control, taking the value from e.NewValue
        /// rather than rereading the model. The unboxing casts need the boxed value to be exactly
        /// double, bool, int, Color or Measure. Unknown property names fall through without effect,
        /// unlike the series handler, which throws.
        /// </summary>
        private void AxisPropertyChanged(object sender, DataPropertyChangedEventArgs e)
        {
            if ("Uuid" == e.Property.Name)
            {
                return;
            }

            var modelAxis = sender as Axis;

            if (null == modelAxis)
            {
                return;
            }

            if (!_axis.ContainsKey(modelAxis))
            {
                return;
            }

            var axis = _axis[modelAxis];

            var xAxis = axis as global::Infragistics.Controls.Charts.CategoryXAxis;
            var yAxis = axis as global::Infragistics.Controls.Charts.NumericYAxis;

            // Interval reaches only a CategoryXAxis or a NumericYAxis control. A date-time axis
            // ignores it.
            if ("Interval" == e.Property.Name)
            {

                if (null != xAxis)
                {
                    xAxis.Interval = (double) e.NewValue;
                }

                if (null != yAxis)
                {
                    yAxis.Interval = (double) e.NewValue;
                }

                return;
            }

            if ("IsInverted" == e.Property.Name)
            {
                axis.IsInverted = (bool) e.NewValue;
                return;
            }

            if ("MajorStroke" == e.Property.Name)
            {
                axis.MajorStroke = GetColorFromModel((Color) e.NewValue);
                return;
            }

            if ("MajorStrokeThickness" == e.Property.Name)
            {
                axis.MajorStrokeThickness = ((Measure) e.NewValue).InPixels;
                return;
            }

            if ("MinorStroke" == e.Property.Name)
            {
                axis.MinorStroke = GetColorFromModel((Color) e.NewValue);
                return;
            }

            if ("MinorStrokeThickness" == e.Property.Name)
            {
                axis.MinorStrokeThickness = ((Measure) e.NewValue).InPixels;
                return;
            }

            if ("Strip" == e.Property.Name)
            {
                axis.Strip = GetColorFromModel((Color) e.NewValue);
                return;
            }

            if ("IsLogarithmic" == e.Property.Name)
            {
                if (null != yAxis)
                {
                    yAxis.IsLogarithmic = (bool) e.NewValue;
                }

                return;
            }

            if ("LogarithmBase" == e.Property.Name)
            {
                if (null != yAxis)
                {
                    yAxis.LogarithmBase = (int) e.NewValue;
                }

                return;
            }

            // The data collections are generated from the Y range, so a new minimum or maximum
            // rebuilds the whole chart instead of patching the axis. The rebuild reads the range
            // from the model's second axis.
            if ("MinimumValue" == e.Property.Name)
            {
                if (null != yAxis)
                {
                    ReloadChart();
                }

                return;
            }

            if ("MaximumValue" == e.Property.Name)
            {
                if (null != yAxis)
                {
                    ReloadChart();
                }

                return;
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "..")]
        private void AxisLabelSettingsPropertyChanged(object sender, DataPropertyChangedEventArgs e)
        {
            if ("Uuid" == e.Property.Name)
            {
                return;
            }

            global::Infragistics.Controls.Charts.Axis axis = null;
            var modifiedAxisSettings = sender as AxisLabelSettings;
            var modifiedAxis = _axis.Keys.FirstOrDefault(a => a.LabelSettings == modifiedAxisSettings);
           
            if (null != modifiedAxis)
            {
                axis = _axis[modifiedAxis];
            }

            if (null == axis)
            {
                return;
            }

            if ("Angle" == e.Property.Name)
            {
                axis.LabelSettings.Angle = (double) e.NewValue;
                return;
            }

            if ("Extent" == e.Property.Name)
            {
                axis.LabelSettings.Extent = ((Measure)e.NewValue).InPixels;
                return;
            }

            if ("FontFamily" == e.Property.Name)
            {
                axis.LabelSettings.FontFamily = new FontFamily(e.NewValue.ToString());
                return;
            }

            if ("FontSize" == e.Property.Name)
            {
                axis.LabelSettings.FontSize = ((Measure)e.NewValue).InPixels;
                return;
            }

            if ("FontStyle" == e.Property.Name)
            {
                axis.LabelSettings.FontStyle = new FontStyleMapping().Convert((FontStyle)e.NewValue, null);
                return;
            }

            if ("FontWeight" == e.Property.Name)
            {
                axis.LabelSettings.FontWeight = new FontWeightMapping().Convert((FontWeight)e.NewValue, null);
                return;
            }

            if ("Location" == e.Property.Name)
            {
                axis.LabelSettings.Location = AxisLabelsLocationMapping.ConvertValue((AxisLabelsLocation)e.NewValue);
                return;
            }

            if ("Opacity" == e.Property.Name)
            {
                axis.LabelSettings.Opacity = (double) e.NewValue;
                return;
            }

            if ("OpacityMask" == e.Property.Name)
            {
                axis.LabelSettings.OpacityMask = GetColorFromModel((Color) e.NewValue);
                return;
            }

            if ("Padding" == e.Property.Name)
            {
                axis.LabelSettings.Padding = GetThicknessFromModel((Thickness) e.NewValue);
                return;
            }

            if ("TextDecoration" == e.Property.Name)
            {
                axis.LabelSettings.TextDecorations = new TextDecorationMapping().Convert((TextDecoration) e.NewValue, null);
                return;
            }

            if ("VerticalTextAlignment" == e.Property.Name)
            {
                axis.LabelSettings.VerticalAlignment = new VerticalTextAlignmentMapping().Convert((VerticalAlign) e.NewValue, null);
                return;
            }

            if ("HorizontalTextAlignment" == e.Property.Name)
            {
                axis.LabelSettings.TextAlignment = new HorizontalTextAlignmentMapping().Convert((TextAlign) e.NewValue, null);
                return;
            }

            if ("Visible" == e.Property.Name)
            {
                // Hiding labels here collapses them, freeing their space, whereas the initial
                // build in GetLabelSettings uses Hidden.
                axis.LabelSettings.Visibility = (bool) e.NewValue ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                return;
            }

            if ("WrapText" == e.Property.Name)
            {
                // When wrapping is turned on, labels use WrapWithOverflow, so a word longer than
                // the line may overflow instead of being broken.
                axis.LabelSettings.TextWrapping = (bool) e.NewValue ? TextWrapping.WrapWithOverflow : TextWrapping.NoWrap;
                return;
            }

            if ("Foreground" == e.Property.Name)
            {
                axis.LabelSettings.Foreground = GetColorFromModel((Color) e.NewValue);
                return;
            }
        }

        /// <summary>
        /// Applies one legend property change to the dock's second child, which DrawChart adds only
        /// when the model had a legend when the chart was drawn.
        /// </summary>
        private void LegendPropertyChanged(object sender, DataPropertyChangedEventArgs e)
        {
            if ("Uuid" == e.Property.Name)
            {
                return;
            }

            var child = _resultingObject.Children[1] as global::Infragistics.Controls.Charts.Legend;

            if ("HorizontalOrientation" == e.Property.Name)
            {
                child.Orientation = (bool) e.NewValue ? System.Windows.Controls.Orientation.Horizontal : System.Windows.Controls.Orientation.Vertical;
                return;
            }

            if ("Content" == e.Property.Name)
            {
                child.Content = e.NewValue;
                return;
            }

            if ("LegendVisible" == e.Property.Name)
            {
                child.Visibility = (bool) e.NewValue ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                return;
            }

            if ("Background" == e.Property.Name)
            {
                child.Background = GetColorFromModel((Color) e.NewValue);
                return;
            }

            if ("Location" == e.Property.Name)
            {
                // A move to a non-central edge resets the alignment to left and top, undoing any
                // centring applied earlier. GetLegendFromModel leaves non-central legends at their
                // default alignment.
                XamDock.SetEdge(child, DockEdgeMapping.ConvertValue((DockEdge)e.NewValue));
                if ((DockEdge) e.NewValue == DockEdge.Central)
                {
                    XamDock.SetHorizontalDockAlignment(child, HorizontalAlignment.Center);
                    XamDock.SetVerticalDockAlignment(child, VerticalAlignment.Center);
                    child.HorizontalAlignment = HorizontalAlignment.Center;
                    child.VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    XamDock.SetHorizontalDockAlignment(child, HorizontalAlignment.Left);
                    XamDock.SetVerticalDockAlignment(child, VerticalAlignment.Top);
                    child.HorizontalAlignment = HorizontalAlignment.Left;
                    child.VerticalAlignment = VerticalAlignment.Top;
                }

                
                return;
            }

        }

        /// <summary>
        /// Opacity applies to the data chart alone, and Background applies to the whole dock, so
        /// the legend shares the background but not the opacity. DataSourceName changes are
        /// ignored.
        /// </summary>
        private void ChartPropertyChanged(object sender, DataPropertyChangedEventArgs e)
        {
            if ("Uuid" == e.Property.Name)
            {
                return;
            }

            var child = _resultingObject.Children[0] as global::Infragistics.Controls.Charts.XamDataChart;

            if ("Opacity" == e.Property.Name)
            {
                child.Opacity = (double)e.NewValue;
                return;
            }

            if ("Background" == e.Property.Name)
            {
                _resultingObject.Background = GetColorFromModel((Color) e.NewValue);
                return;
            }

            if ("DataSourceName" == e.Property.Name)
            {
                return;
            }
        }

        /// <summary>
        /// Rebuilds every axis and series from the model, replacing those in the data chart and
        /// both dictionaries. It returns without changes when nothing has been rendered yet, when
        /// the model has fewer than two axes, or when the second axis is not numeric. In those
        /// cases the previous axes and series stay on screen.
        /// </summary>
        private void ReloadChart()
        {
            if (null == _resultingObject)
            {
                return;
            }

            var dataChart = _resultingObject.Children[0] as global::Infragistics.Controls.Charts.XamDataChart;
            var modelChart = _model as Chart;

            if (modelChart.Axes.Count < 2)
            {
                return;
            }

            // Position decides the role: the first model axis becomes the X axis and the second
            // the Y axis. Any further axes are not drawn.
            var xModelAxis = modelChart.Axes[0];
            var yModelAxis = modelChart.Axes[1];
            var numericYAxis = yModelAxis as NumericYAxis;

            if (null == numericYAxis)
            {
                return;
            }

            // Each series gets its own data collection, built with this factor. The factor starts
            // at 1 for the first series and is multiplied by 0.8 after each series, giving 1, 0.8
            // and 0.64 for three series.
            double multiplier = 1;

            IEnumerable dataCollection = IsChartFinancial(modelChart) ? 
                new FinancialDataCollection(numericYAxis.MinimumValue, numericYAxis.MaximumValue, multiplier) as IEnumerable
                                                 : new SimpleDataCollection(numericYAxis.MinimumValue,
                                                                            numericYAxis.MaximumValue, multiplier);

            // The controls and dictionaries are cleared together, so handlers never find a mapping
            // to a control that has left the chart.
            dataChart.Axes.Clear();
            dataChart.Series.Clear();
            _series.Clear();
            _axis.Clear();

            // The X axis is passed to each series as a CategoryAxisBase, and the same first data
            // collection feeds both axes and the first series.
            var xAxis = GetAxisFromModel(xModelAxis, dataCollection) as global::Infragistics.Controls.Charts.CategoryAxisBase;
            _axis.Add(xModelAxis, xAxis);
            dataChart.Axes.Add(xAxis);

            var yAxis = GetAxisFromModel(yModelAxis, dataCollection) as global::Infragistics.Controls.Charts.NumericYAxis;
            _axis.Add(yModelAxis, yAxis);
            dataChart.Axes.Add(yAxis);

            foreach (var modelSeries in modelChart.ChartSeries)
            {
                var series = GetSeriesFromModel(modelSeries, xAxis, yAxis, dataCollection);
                _series.Add(modelSeries, series);
                dataChart.Series.Add(series);

                multiplier *= 0.8;

                // The collection is rebuilt after each series with the reduced factor, ready for
                // the next series. The one created after the last series is not used.
                dataCollection = IsChartFinancial(modelChart) ?
                    new FinancialDataCollection(numericYAxis.MinimumValue, numericYAxis.MaximumValue, multiplier) as IEnumerable
                                                 : new SimpleDataCollection(numericYAxis.MinimumValue,
                                                                            numericYAxis.MaximumValue, multiplier);
            }
        }

        /// <summary>
        /// Fills a fresh dock: the data chart goes in first so that it is Children[0], and the
        /// legend, when the model has one, goes in second as Children[1]. The handlers depend on
        /// that order. A model that is not a Chart leaves the dock empty.
        /// </summary>
        private void DrawChart(XamDock xmDock)
        {
            var modelChart = _model as Chart;

            if (null == modelChart)
            {
                return;
            }

            var dataChart = new global::Infragistics.Controls.Charts.XamDataChart();
            _resultingObject.Background = GetColorFromModel(modelChart.Background);
            _resultingObject.Children.Add(dataChart);

            if (null != modelChart.Legend)
            {
                var legend = GetLegendFromModel(modelChart.Legend);
                // Visibility is set here because GetLegendFromModel does not map LegendVisible.
                legend.Visibility = modelChart.Legend.LegendVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                // Linking the legend to the data chart lets the chart's series show up in it.
                // Adding it to the dock places it by the edge set in GetLegendFromModel.
                dataChart.Legend = legend;
                _resultingObject.Children.Add(legend);
            }

            // Axes and series are built last, once the data chart is in the dock, because
            // ReloadChart finds the chart through Children[0].
            ReloadChart();
        }
    }
}

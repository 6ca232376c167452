using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Infragistics.Models.Data;
using DataObject = Infragistics.Models.Data.DataObject;
using Infragistics.Reports;
using Infragistics.Reports.Instance;
using Chart = Infragistics.Reports.Instance.Chart;


namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// Custom control class for rendering <see cref="Infragistics.Reports.Instance.Chart"/> ink.
    /// </summary>
    public sealed class ChartView : Control
    {
        /// <summary>
        /// Identifies the <see cref="Model"/> property.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(DataObject), typeof(ChartView), null);


        /// <summary>
        /// Identifies the <see cref="ClipRectangle"/> property.
        /// </summary>
        public static readonly DependencyProperty ClipRectangleProperty =
            DependencyProperty.Register("ClipRectangle", typeof(Rect), typeof(ChartView), null);


        /// <summary>
        /// Initializes a new instance of the <see cref="ChartView"/> class.
        /// </summary>
        public ChartView()
        {
		    this.DefaultStyleKey = typeof(ChartView);
        }

        
        /// <summary>
        /// Participates in hit testing against this control.
        /// </summary>
        /// <param name="hitTestParameters">Data defining the hit testing context.</param>
        /// <returns>The result of the hit test, if successful; otherwise, null.</returns>
        protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
        {
            if (hitTestParameters == null)
            {
                return null;
            }

            if (VisualTreeHelper.GetDescendantBounds(this).Contains(hitTestParameters.HitPoint))
            {
                return new PointHitTestResult(this, hitTestParameters.HitPoint);
            }

            return null;
        }


        /// <summary>
        /// Gets or sets a value that specifes the model for this FrameworkElement.
        /// </summary>
        public DataObject Model
        {
            get { return (DataObject)GetValue(ModelProperty); }
            set
            {
                var chart = value as Chart;
                if (chart != null)
                {
                    foreach (var axis in chart.RelatedChart.Axes)
                    {
                        var majorStrokeThickness = axis.MajorStrokeThickness;
                        if (double.IsNaN(majorStrokeThickness.Value))
                        {
                            axis.MajorStrokeThickness =
                                new Measure(0D, axis.MajorStrokeThickness.Unit);
                        }
                        var minStrokThickness = axis.MinorStrokeThickness;
                        if (double.IsNaN(minStrokThickness.Value))
                        {
                            axis.MinorStrokeThickness =
                                new Measure(0D, axis.MinorStrokeThickness.Unit);
                        }
                    }
                }
                SetValue(ModelProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the Rect used to clip the items in this control
        /// </summary>
        public Rect ClipRectangle
        {
            get { return (Rect)GetValue(ClipRectangleProperty); }
            set { SetValue(ClipRectangleProperty, value); }
        }
    }
}

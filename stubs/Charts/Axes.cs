// Stands in for the chart control suite's axes (Axis, CategoryAxisBase, CategoryXAxis,
// CategoryDateTimeXAxis, NumericYAxis), their AxisLabelSettings and AxisLabelsLocation: plain WPF controls
// and settings with the members the chart adapters set and read.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Where the labels of an axis are placed.
	/// </summary>
	public enum AxisLabelsLocation
	{
		InsideBottom,
		InsideLeft,
		InsideRight,
		InsideTop,
		OutsideBottom,
		OutsideLeft,
		OutsideRight,
		OutsideTop
	}

	/// <summary>
	/// The look of the labels of an axis.
	/// </summary>
	public class AxisLabelSettings
	{
		public double Angle { get; set; }

		public double Extent { get; set; }

		public FontFamily FontFamily { get; set; }

		public double FontSize { get; set; }

		public FontStyle FontStyle { get; set; }

		public FontWeight FontWeight { get; set; }

		public Brush Foreground { get; set; }

		public AxisLabelsLocation Location { get; set; }

		public double Opacity { get; set; }

		public Brush OpacityMask { get; set; }

		public Thickness Padding { get; set; }

		public TextDecorationCollection TextDecorations { get; set; }

		public VerticalAlignment VerticalAlignment { get; set; }

		public TextAlignment TextAlignment { get; set; }

		public HorizontalAlignment HorizontalAlignment { get; set; }

		public Visibility Visibility { get; set; }

		public TextWrapping TextWrapping { get; set; }
	}

	/// <summary>
	/// An axis of a <see cref="XamDataChart"/>.
	/// </summary>
	public abstract class Axis : Control
	{
		public object CrossingValue { get; set; }

		public bool IsInverted { get; set; }

		public Brush MajorStroke { get; set; }

		public Brush MinorStroke { get; set; }

		public double MajorStrokeThickness { get; set; }

		public double MinorStrokeThickness { get; set; }

		public Brush Strip { get; set; }

		public AxisLabelSettings LabelSettings { get; set; }
	}

	/// <summary>
	/// An axis whose values are the items of a data source.
	/// </summary>
	public abstract class CategoryAxisBase : Axis
	{
		public IEnumerable ItemsSource { get; set; }

		/// <summary>
		/// Gets or sets the label of each item: a format such as "{Member}".
		/// </summary>
		public object Label { get; set; }
	}

	/// <summary>
	/// A horizontal category axis.
	/// </summary>
	public class CategoryXAxis : CategoryAxisBase
	{
		public double Interval { get; set; }
	}

	/// <summary>
	/// A horizontal category axis ordered by a date member of the items.
	/// </summary>
	public class CategoryDateTimeXAxis : CategoryAxisBase
	{
		public string DateTimeMemberPath { get; set; }
	}

	/// <summary>
	/// A vertical numeric axis.
	/// </summary>
	public class NumericYAxis : Axis
	{
		public double Interval { get; set; }

		public double MinimumValue { get; set; }

		public double MaximumValue { get; set; }

		public bool IsLogarithmic { get; set; }

		public int LogarithmBase { get; set; }
	}
}

// Stands in for the chart control suite's data chart (XamDataChart) and its Legend: plain WPF controls
// that hold the axes, series and legend the chart adapters give them; they draw nothing of their own.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A chart made of axes and series.
	/// </summary>
	public class XamDataChart : Control
	{
		/// <summary>
		/// Identifies the <see cref="Legend"/> property.
		/// </summary>
		public static readonly DependencyProperty LegendProperty =
			DependencyProperty.Register("Legend", typeof(Legend), typeof(XamDataChart), null);

		private readonly ObservableCollection<Axis> _axes = new ObservableCollection<Axis>();
		private readonly ObservableCollection<Series> _series = new ObservableCollection<Series>();

		/// <summary>
		/// Gets the axes of the chart.
		/// </summary>
		public ObservableCollection<Axis> Axes
		{
			get { return _axes; }
		}

		/// <summary>
		/// Gets the series of the chart.
		/// </summary>
		public ObservableCollection<Series> Series
		{
			get { return _series; }
		}

		/// <summary>
		/// Gets or sets the legend that lists the chart's series.
		/// </summary>
		public Legend Legend
		{
			get { return (Legend)GetValue(LegendProperty); }
			set { SetValue(LegendProperty, value); }
		}
	}

	/// <summary>
	/// The legend of a <see cref="XamDataChart"/>.
	/// </summary>
	public class Legend : ContentControl
	{
		/// <summary>
		/// Identifies the <see cref="Orientation"/> property.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty =
			DependencyProperty.Register("Orientation", typeof(Orientation), typeof(Legend), new PropertyMetadata(Orientation.Vertical));

		/// <summary>
		/// Gets or sets the direction in which the legend lists its items.
		/// </summary>
		public Orientation Orientation
		{
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}
	}
}

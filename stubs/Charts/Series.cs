// Stands in for the chart control suite's series (Series, AreaSeries, LineSeries, ColumnSeries,
// FinancialPriceSeries) with MarkerType and PriceDisplayType: plain WPF controls with the members the
// chart adapters set.
using System.Collections;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The marker drawn at each point of a series.
	/// </summary>
	public enum MarkerType
	{
		None
	}

	/// <summary>
	/// How a financial price series draws each item.
	/// </summary>
	public enum PriceDisplayType
	{
		Candlestick,

		/// <summary>
		/// The same as <see cref="Candlestick"/>.
		/// </summary>
		Candle = Candlestick,

		OHLC
	}

	/// <summary>
	/// A series of a <see cref="XamDataChart"/>.
	/// </summary>
	public abstract class Series : Control
	{
		public Brush Brush { get; set; }

		public Brush Outline { get; set; }

		public double Thickness { get; set; }

		public object Title { get; set; }

		public IEnumerable ItemsSource { get; set; }
	}

	/// <summary>
	/// A series plotted against a category axis and a numeric axis.
	/// </summary>
	public abstract class CategorySeries : Series
	{
		public CategoryAxisBase XAxis { get; set; }

		public NumericYAxis YAxis { get; set; }
	}

	/// <summary>
	/// A category series with one value member per item.
	/// </summary>
	public abstract class AnchoredCategorySeries : CategorySeries
	{
		public string ValueMemberPath { get; set; }
	}

	public class AreaSeries : AnchoredCategorySeries
	{
	}

	public class ColumnSeries : AnchoredCategorySeries
	{
	}

	public class LineSeries : AnchoredCategorySeries
	{
		public MarkerType MarkerType { get; set; }
	}

	public class FinancialPriceSeries : CategorySeries
	{
		public PriceDisplayType DisplayType { get; set; }

		public Brush NegativeBrush { get; set; }

		public string OpenMemberPath { get; set; }

		public string HighMemberPath { get; set; }

		public string LowMemberPath { get; set; }

		public string CloseMemberPath { get; set; }
	}
}

/*
 * Builds fixed sample series for chart previews: a seven-point simple series and a fourteen-year
 * price series with high, low, open and close. Each constructor fits its built-in shape to the
 * requested range by computing a step from min, max and scale, then adding min to every scaled
 * value. Missing bounds given as NaN fall back to defaults before the step is computed. The point
 * classes only hold the values the collections fill in.
 */
using System;
using System.Collections.ObjectModel;

namespace Infragistics.Reports.Controls
{
	/// <summary>
	/// Seven points that dip at the second point, then climb to a peak at the sixth.
	/// </summary>
	internal class SimpleDataCollection : ObservableCollection<SimpleDataPoint>
	{
		internal SimpleDataCollection(double min, double max, double scale)
			: base()
		{
			// A NaN max becomes min + 6, so the shape keeps its own units and step becomes scale.
			if (double.IsNaN(min)) min = 0;
			if (double.IsNaN(max)) max = min + 6;
			// The largest multiplier below is 6, so with scale 1 the peak lands exactly on max.
			// Example: min 10, max 40, scale 1 gives step 5 and values 25, 20, 25, 30, 35, 40, 35.
			double step = (max - min) * scale / 6;

			// Points fall on the 1st and 16th of each month from January on, and the labels give
			// their order.
			Add(new SimpleDataPoint() { Date = new DateTime(2000, 1, 1), Label = "One", Value = 3 * step + min });
			Add(new SimpleDataPoint() { Date = new DateTime(2000, 1, 16), Label = "Two", Value = 2 * step + min });
			Add(new SimpleDataPoint() { Date = new DateTime(2000, 2, 1), Label = "Three", Value = 3 * step + min });
			Add(new SimpleDataPoint() { Date = new DateTime(2000, 2, 16), Label = "Four", Value = 4 * step + min });
			Add(new SimpleDataPoint() { Date = new DateTime(2000, 3, 1), Label = "Five", Value = 5 * step + min });
			Add(new SimpleDataPoint() { Date = new DateTime(2000, 3, 16), Label = "Six", Value = 6 * step + min });
			Add(new SimpleDataPoint() { Date = new DateTime(2000, 4, 1), Label = "Seven", Value = 5 * step + min });
		}
	}

	internal class SimpleDataPoint
	{
		public DateTime Date { get; set; }
		public double Value { get; set; }
		public string Label { get; set; }
	}

	internal class FinancialDataCollection : ObservableCollection<FinancialDataPoint>
	{
		internal FinancialDataCollection(double min, double max, double scale)
			: base()
		{
			if (double.IsNaN(min)) min = 0;
			// The default span is 184.8 because that is the largest high in the built-in data.
			if (double.IsNaN(max)) max = min + 184.8;
			// Dividing by 184.8 maps the 2007 high to min + (max - min) * scale. Example: min 0,
			// max 92.4, scale 1 gives step 0.5, so 2007's high becomes 92.4 and its low 65.17.
			double step = (max - min) * scale / 184.8;

			// Each year gets one point dated January 1, with the year as its label. Volume is not
			// scaled, unlike the four prices.
			Add(new FinancialDataPoint()
			{
				Date = new DateTime(1998, 1, 1),
				Label = "1998",
				Volume = 3,
				High = 105.08 * step + min,
				Low = 77.50 * step + min,
				Open = 83.81 * step + min,
				Close = 97.45 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(1999, 1, 1),
				Label = "1999",
				Volume = 2,
				High = 88.25 * step + min,
				Low = 62.41 * step + min,
				Open = 81.60 * step + min,
				Close = 74.31 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2000, 1, 1),
				Label = "2000",
				Volume = 3,
				High = 74.62 * step + min,
				Low = 69.69 * step + min,
				Open = 72.84 * step + min,
				Close = 71.07 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2001, 1, 1),
				Label = "2001",
				Volume = 4,
				High = 95.91 * step + min,
				Low = 84.95 * step + min,
				Open = 86.41 * step + min,
				Close = 91.60 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2002, 1, 1),
				Label = "2002",
				Volume = 5,
				High = 118.77 * step + min,
				Low = 92.62 * step + min,
				Open = 96.79 * step + min,
				Close = 100.73 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2003, 1, 1),
				Label = "2003",
				Volume = 6,
				High = 154.94 * step + min,
				Low = 125.20 * step + min,
				Open = 130.69 * step + min,
				Close = 149.25 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2004, 1, 1),
				Label = "2004",
				Volume = 5,
				High = 135.44 * step + min,
				Low = 111.56 * step + min,
				Open = 134.36 * step + min,
				Close = 122.73 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2005, 1, 1),
				Label = "2005",
				Volume = 6,
				High = 153.28 * step + min,
				Low = 122.21 * step + min,
				Open = 132.53 * step + min,
				Close = 126.14 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2006, 1, 1),
				Label = "2006",
				Volume = 8,
				High = 162.42 * step + min,
				Low = 123.61 * step + min,
				Open = 135.99 * step + min,
				Close = 140.15 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2007, 1, 1),
				Label = "2007",
				Volume = 5,
				High = 184.80 * step + min,
				Low = 130.34 * step + min,
				Open = 144.88 * step + min,
				Close = 168.45 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2008, 1, 1),
				Label = "2008",
				Volume = 6,
				High = 176.17 * step + min,
				Low = 112.12 * step + min,
				Open = 157.50 * step + min,
				Close = 124.41 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2009, 1, 1),
				Label = "2009",
				Volume = 7,
				High = 158.55 * step + min,
				Low = 93.51 * step + min,
				Open = 133.46 * step + min,
				Close = 104.64 * step + min
			});

			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2010, 1, 1),
				Label = "2010",
				Volume = 5,
				High = 124.79 * step + min,
				Low = 82.25 * step + min,
				Open = 113.69 * step + min,
				Close = 106.60 * step + min
			});

			// A year added here must keep its high at or below 184.8, or its scaled high goes past
			// the top of the requested range.
			Add(new FinancialDataPoint()
			{
				Date = new DateTime(2011, 1, 1),
				Label = "2011",
				Volume = 4,
				High = 134.10 * step + min,
				Low = 107.90 * step + min,
				Open = 109.82 * step + min,
				Close = 124.52 * step + min
			});
		}
	}

	/// <summary>
	/// Holds one year's prices. In every point built above, Low is at or below Open and Close, and
	/// both are at or below High, while step is non-negative.
	/// </summary>
	internal class FinancialDataPoint
	{
		public DateTime Date { get; set; }
		public double Volume { get; set; }
		public string Label { get; set; }
		public double Low { get; set; }
		public double High { get; set; }
		public double Open { get; set; }
		public double Close { get; set; }
	}
}

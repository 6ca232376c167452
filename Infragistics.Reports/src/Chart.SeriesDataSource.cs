/*
 * Keeps each series' DataSourceName in step with the chart's. A change of the chart's name is
 * copied to the existing series, and a newly added series is given the chart's current name.
 */
using System;
using Infragistics.Models.Data;
using System.Windows;

namespace Infragistics.Reports
{
	internal partial class Chart : ReportItem
	{
		public Chart()
		{
			this.Initialize();
		}

		private void OnDataSourceNamePropertyChanged(string oldValue, string newValue)
		{
			// A null or empty new name is not pushed down. Reading ChartSeries here creates the
			// collection if it doesn't exist yet.
			if (string.IsNullOrEmpty(newValue) == true || this.ChartSeries == null)
			{
				return;
			}
			else
			{
				foreach (Series series in this.ChartSeries)
				{
					series.DataSourceName = newValue;
				}
			}
		}

		private void OnChartSeriesCollectionCreated(DataCollection<Series> collection)
		{
			collection.CollectionChanged += new EventHandler<DataCollectionChangedEventArgs>(SeriesCollectionChanged);
		}

		private void SeriesCollectionChanged(object sender, DataCollectionChangedEventArgs e)
		{
			if (e.NewItems.Length > 0)
			{
				Series series = e.NewItems[0] as Series;
				if (series != null)
				{
					series.DataSourceName = this.DataSourceName;
				}
			}
		}
	}
}

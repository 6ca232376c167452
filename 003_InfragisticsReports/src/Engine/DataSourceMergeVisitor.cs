/*
 * Puts the data back into the charts of a page that came from the report server. The page's XML
 * keeps only the id of each chart series' data source (ReportDataSourceId); the rows come beside
 * the pages, each data source serialized as a DataTable's XML with its schema, which this visitor
 * reads back into a table whose view the series binds to by its member paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    using Chart = Infragistics.Reports.Instance.Chart;
    using ReportItem = Infragistics.Reports.Instance.ReportItem;
    using VisitedBase = Infragistics.Reports.Instance.VisitedBase;

    /// <summary>
    /// Gives the chart series of a page the data sources serialized beside it.
    /// </summary>
    internal class DataSourceMergeVisitor : ReportItemVisitorBase
    {
        private readonly ReportItem _root;
        private readonly IDictionary<Guid, byte[]> _serializedDataSources;

        public DataSourceMergeVisitor(Page page, IDictionary<Guid, byte[]> serializedDataSources)
            : this((ReportItem)page, serializedDataSources)
        {
        }

        protected DataSourceMergeVisitor(ReportItem root, IDictionary<Guid, byte[]> serializedDataSources)
        {
            DataContract.NotNull(root, "root");
            DataContract.NotNull(serializedDataSources, "serializedDataSources");
            _root = root;
            _serializedDataSources = serializedDataSources;
        }

        public override void VisitEnter()
        {
            new VisitedBase(this).Accept(_root);
        }

        public override void VisitEnter(Chart chart)
        {
            foreach (ChartSeries series in chart.ChartSeries)
            {
                byte[] serialized;
                if (_serializedDataSources.TryGetValue(series.ReportDataSourceId, out serialized))
                {
                    series.DataSource = Read(serialized);
                }
            }
        }

        private static DataView Read(byte[] serialized)
        {
            var table = new DataTable();
            using (var stream = new MemoryStream(serialized))
            {
                table.ReadXml(stream);
            }

            return table.DefaultView;
        }
    }

    /// <summary>
    /// Gives the chart series of a fragment the data sources serialized beside it.
    /// </summary>
    internal class FragmentDataSourceMergeVisitor : DataSourceMergeVisitor
    {
        public FragmentDataSourceMergeVisitor(Fragment fragment, IDictionary<Guid, byte[]> serializedDataSources)
            : base(fragment, serializedDataSources)
        {
        }
    }
}

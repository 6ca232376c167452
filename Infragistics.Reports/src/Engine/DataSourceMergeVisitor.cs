/*
 * Puts the data back into the charts of a page that came from the report server or the preview's
 * domain. The page's XML keeps only the id of each chart series' data source (ReportDataSourceId);
 * the rows come beside the pages, each data source serialized (by Serialize) as a DataTable's XML
 * with its schema, which this visitor reads back into a table whose view the series binds to by
 * its member paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Visitors;
using Infragistics.Reports.Instance;
using Infragistics.Reports.Server;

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

        /// <summary>
        /// The rows of the chart series of pages or fragments, once for each id the series keep in
        /// their XML: each data source as the XML of a DataTable with its schema.
        /// </summary>
        internal static List<SerializedReportDataSource> Serialize(IEnumerable<DataObject> roots)
        {
            var dataSources = new List<SerializedReportDataSource>();
            var visitor = new DataObjectVisitor((v, item) =>
                {
                    var series = item as ChartSeries;
                    if (series != null && series.DataSource != null && dataSources.All(d => d.ReportDataSourceId != series.ReportDataSourceId))
                    {
                        dataSources.Add(new SerializedReportDataSource { ReportDataSourceId = series.ReportDataSourceId, ReportDataSource = ToXml(series.DataSource) });
                    }

                    return true;
                });
            foreach (DataObject root in roots)
            {
                visitor.Visit(root);
            }

            return dataSources;
        }

        private static string ToXml(IEnumerable rows)
        {
            List<object> list = rows.Cast<object>().ToList();
            DataTable table;
            var rowView = list.FirstOrDefault() as DataRowView;
            if (rowView != null)
            {
                table = rowView.Row.Table.Clone();
                foreach (DataRowView row in list.OfType<DataRowView>())
                {
                    table.ImportRow(row.Row);
                }
            }
            else
            {
                table = new DataTable();
                PropertyDescriptor[] properties = list.Count == 0 ? new PropertyDescriptor[0] : TypeDescriptor.GetProperties(list[0]).Cast<PropertyDescriptor>().ToArray();
                foreach (PropertyDescriptor property in properties)
                {
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    table.Columns.Add(property.Name, IsPlain(type) ? type : typeof(string));
                }

                foreach (object row in list)
                {
                    table.Rows.Add(properties.Select((property, i) =>
                        {
                            object value = property.GetValue(row);
                            return value == null ? DBNull.Value : (table.Columns[i].DataType == typeof(string) ? value.ToString() : value);
                        }).ToArray());
                }
            }

            if (string.IsNullOrEmpty(table.TableName))
            {
                table.TableName = "DataSource";
            }

            using (var writer = new StringWriter())
            {
                table.WriteXml(writer, XmlWriteMode.WriteSchema);
                return writer.ToString();
            }
        }

        private static bool IsPlain(Type type)
        {
            return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid);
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

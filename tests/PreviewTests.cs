/*
 * Runs the designer's preview path, where PreviewRenderingEngineFactory builds a local engine from
 * the test run's base directory, the test assembly's path and a set of connection strings. Pages
 * and errors are read back through the same helpers as for local processing. One test compares the
 * preview output with processing done here; the other shows that a missing data source error still
 * reaches the caller as a BaseException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Controls.Reports;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Xunit;
using Page = Infragistics.Reports.Instance.Page;
using Report = Infragistics.Reports.Report;

namespace Tests
{
    /// <summary>
    /// The designer's preview: the engine runs in an application domain of its own.
    /// </summary>
    public class PreviewTests
    {
        [Fact]
        public void ThePreviewEngineGivesThePagesOfLocalProcessingFromItsOwnDomain()
        {
            // The sample reads its rows from a type of the previewed project: here, the tests.
            Report definition = Reports.Sample(Reports.WithChart(Reports.ServerSample()));
            // Connection strings handed to the factory, keyed by name, with the provider given by
            // its invariant name.
            var connectionStrings = new Dictionary<string, ConnectionStringData> { { "Sales", new ConnectionStringData { ConnectionString = "Data Source=sales.db", ProviderName = "Microsoft.Data.Sqlite" } } };

            // CodeBase is a file URI, and LocalPath turns it into the file path used in the
            // assembly list.
            using (var factory = new PreviewRenderingEngineFactory(AppDomain.CurrentDomain.BaseDirectory, new[] { new Uri(typeof(PreviewTests).Assembly.CodeBase).LocalPath }, connectionStrings))
            {
                IReportProcessor preview = factory.CreateLocalEngine(new ReportSource(definition), null, null);
                int count = Reports.Await<int>(callback => preview.ProcessReport(null, null, callback));
                List<Page> previewed = Reports.AllPages(preview);
                Reports.AssertProcessedHereAlike(preview.ReportDefinition, count, previewed);

                Assert.Equal(4, count);
                // The related section is the very page header object of the definition built here,
                // not a copy.
                Assert.Same(definition.Sections.OfType<PageHeaderSection>().Single(), previewed[0].Sections.First().RelatedSection);
                var chart = previewed.SelectMany(page => page.Sections).SelectMany(section => section.Items).OfType<Infragistics.Reports.Instance.Chart>().Single();
                // The chart series reads a DataView whose Amount column must match
                // ServerSalesData.GetSales in order.
                Assert.Equal(ServerSalesData.GetSales().Select(sale => sale.Amount), ((DataView)chart.ChartSeries.Single().DataSource).Cast<DataRowView>().Select(row => (double)row["Amount"]));
                // Closed before the factory is disposed at the end of the using block.
                preview.CloseProcessor();
            }
        }

        [Fact]
        public void AnErrorOfTheEngineCrossesTheDomain()
        {
            Report definition = Reports.Sample();
            definition.DataSourceName = "Nowhere";

            // No project assemblies and no connection strings are given, since the data source
            // name resolves to nothing.
            using (var factory = new PreviewRenderingEngineFactory(AppDomain.CurrentDomain.BaseDirectory, new string[0], null))
            {
                IReportProcessor preview = factory.CreateLocalEngine(new ReportSource(definition), null, null);
                Exception error = Reports.Completed(preview, () => preview.ProcessReport(null, null));
                Assert.Contains(Assert.IsAssignableFrom<BaseException>(error).Errors, e => e is DataSourceNotFoundEngineError);
            }
        }
    }
}

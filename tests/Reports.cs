using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Infragistics.Controls.Reports;
using Infragistics.Models.Data.Serialization;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Xunit;
using Page = Infragistics.Reports.Instance.Page;
using Report = Infragistics.Reports.Report;

namespace Tests
{
    public class Sale
    {
        public string Region { get; set; }
        public string Product { get; set; }
        public double Amount { get; set; }
    }

    /// <summary>
    /// The data the sample reads on the server, named by its object data source: the first four
    /// of the shared rows.
    /// </summary>
    public static class ServerSalesData
    {
        public static Sale[] GetSales()
        {
            return Reports.Sales.Take(4).ToArray();
        }
    }

    /// <summary>
    /// The sample report, its rows, and the waits on the engine that the tests share.
    /// </summary>
    internal static class Reports
    {
        internal static readonly Sale[] Sales =
        {
            new Sale { Region = "North", Product = "A", Amount = 10 },
            new Sale { Region = "North", Product = "B", Amount = 20 },
            new Sale { Region = "South", Product = "C", Amount = 5 },
            new Sale { Region = "East", Product = "D", Amount = 7.5 },
            new Sale { Region = "East", Product = "E", Amount = 2.5 },
            new Sale { Region = "East", Product = "F", Amount = 1 }
        };

        internal static Report Sample()
        {
            return ReportLoaderTests.Load(new ReportLoader(File.ReadAllBytes(ReportLoaderTests.SamplePath))).Report;
        }

        internal static Report Sample(string xml)
        {
            return ReportLoaderTests.Load(new ReportLoader(Encoding.UTF8.GetBytes(xml))).Report;
        }

        /// <summary>
        /// The sample's text, its object data source reading <see cref="ServerSalesData"/> of the
        /// tests instead of the example's rows.
        /// </summary>
        internal static string ServerSample()
        {
            return File.ReadAllText(ReportLoaderTests.SamplePath)
                .Replace("Example.SalesData, Example", "Tests.ServerSalesData, Tests")
                .Replace("Example.Sale, Example", "Tests.Sale, Tests");
        }

        /// <summary>
        /// A definition's text with a chart of the amounts of its data source "Sales" in its report footer.
        /// </summary>
        internal static string WithChart(string xml)
        {
            return xml.Replace("</ReportFooterSection>", "<Chart Name=\"SalesChart\" DataSourceName=\"Sales\" Left=\"4.6in\" Top=\"0.1in\" Width=\"2.5in\" Height=\"0.8in\">"
                + "<Chart.ChartSeries><ColumnSeries ValueMemberPath=\"Amount\" /></Chart.ChartSeries></Chart></ReportFooterSection>");
        }

        /// <summary>
        /// Runs <paramref name="start"/> and waits for the engine to tell that processing ended;
        /// returns the error it told.
        /// </summary>
        internal static Exception Completed(IReportProcessor engine, Action start)
        {
            Exception error = null;
            using (var done = new ManualResetEvent(false))
            {
                engine.ProcessReportCompleted += (sender, e) => { error = e.Error; done.Set(); };
                start();
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "processing never completed");
            }

            return error;
        }

        /// <summary>
        /// Processes a report through the local adapter the viewer uses, with the data handed in
        /// under the name "Sales" when there is some, and returns the engine once it is done.
        /// </summary>
        internal static IReportProcessor Process(Report report, IEnumerable sales, out Exception error)
        {
            IExternalDataSource[] data = sales == null ? null : new IExternalDataSource[] { new EnumerableExternalDataSource("Sales", sales) };
            IReportProcessor engine = new RenderingEngineFactory().CreateLocalEngine(new ReportSource(report), typeof(Reports).Assembly, data);
            error = Completed(engine, () => engine.ProcessReport(null, null, new AsyncReportProcessorAction<int> { Result = count => { }, AsyncError = ex => { } }));
            return engine;
        }

        internal static IReportProcessor Process(Report report, IEnumerable sales)
        {
            Exception error;
            IReportProcessor engine = Process(report, sales, out error);
            Assert.Null(error);
            return engine;
        }

        internal static T Await<T>(Action<IAsyncReportProcessorAction<T>> call, out Exception error)
        {
            T result = default(T);
            Exception failure = null;
            using (var done = new ManualResetEvent(false))
            {
                call(new AsyncReportProcessorAction<T> { Result = value => { result = value; done.Set(); }, AsyncError = ex => { failure = ex; done.Set(); } });
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "no answer");
            }

            error = failure;
            return result;
        }

        internal static T Await<T>(Action<IAsyncReportProcessorAction<T>> call)
        {
            Exception error;
            T result = Await(call, out error);
            Assert.Null(error);
            return result;
        }

        internal static List<Page> AllPages(IReportProcessor engine)
        {
            return Await<IEnumerable<Page>>(callback => engine.GetPageRange("*", callback)).ToList();
        }

        /// <summary>
        /// Processes the definition here, as a copy with the same ids, and checks that it gives
        /// <paramref name="count"/> pages, the same as <paramref name="pages"/> but for the ids
        /// that each processing gives the rows of its chart series, and the empty data mapping
        /// that a series read from XML holds.
        /// </summary>
        internal static void AssertProcessedHereAlike(Report definition, int count, IEnumerable<Page> pages)
        {
            Report copy = DataXmlReader.LoadFromString<Report>(DataXmlWriter.SaveToString(definition), null);
            IReportProcessor local = new RenderingEngineFactory().CreateLocalEngine(new ReportSource(copy), typeof(Reports).Assembly, null);
            Assert.Equal(count, Await<int>(callback => local.ProcessReport(null, null, callback)));
            Func<Page, string> xml = page => Regex.Replace(DataXmlWriter.SaveToString(page), " (ReportDataSourceId=\"[^\"]*\"|DataMapping=\"\")", string.Empty);
            Assert.Equal(AllPages(local).Select(xml), pages.Select(xml));
        }

        /// <summary>
        /// The texts of the labels standing in the sections of a page.
        /// </summary>
        internal static List<string> Labels(Page page)
        {
            return page.Sections.SelectMany(s => s.Items).OfType<Infragistics.Reports.Instance.Label>().Select(l => l.Text).ToList();
        }
    }
}

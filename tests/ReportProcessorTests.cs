using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Infragistics.Controls.Reports;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Instance;
using Microsoft.Data.Sqlite;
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

    public class ReportProcessorTests
    {
        private static readonly Sale[] Sales =
        {
            new Sale { Region = "North", Product = "A", Amount = 10 },
            new Sale { Region = "North", Product = "B", Amount = 20 },
            new Sale { Region = "South", Product = "C", Amount = 5 },
            new Sale { Region = "East", Product = "D", Amount = 7.5 },
            new Sale { Region = "East", Product = "E", Amount = 2.5 },
            new Sale { Region = "East", Product = "F", Amount = 1 }
        };

        private static Report Sample()
        {
            return ReportLoaderTests.Load(new ReportLoader(File.ReadAllBytes(ReportLoaderTests.SamplePath))).Report;
        }

        /// <summary>
        /// Processes a report through the local adapter the viewer uses, with the data handed in
        /// under the name "Sales" when there is some, and returns the engine once it is done.
        /// </summary>
        private static IReportProcessor Process(Report report, IEnumerable sales, out Exception error)
        {
            IExternalDataSource[] data = sales == null ? null : new IExternalDataSource[] { new EnumerableExternalDataSource("Sales", sales) };
            IReportProcessor engine = new RenderingEngineFactory().CreateLocalEngine(new ReportSource(report), typeof(ReportProcessorTests).Assembly, data);
            Exception failure = null;
            using (var done = new ManualResetEvent(false))
            {
                engine.ProcessReportCompleted += (sender, e) => { failure = e.Error; done.Set(); };
                engine.ProcessReport(null, null, new AsyncReportProcessorAction<int> { Result = count => { }, AsyncError = ex => { } });
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "processing never completed");
            }

            error = failure;
            return engine;
        }

        private static T Await<T>(Action<IAsyncReportProcessorAction<T>> call, out Exception error)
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

        private static IList<Page> Pages(Report report, IEnumerable sales)
        {
            Exception error;
            IReportProcessor engine = Process(report, sales, out error);
            Assert.Null(error);
            List<Page> pages = Await<IEnumerable<Page>>(callback => engine.GetPageRange("*", callback), out error).ToList();
            Assert.Null(error);
            Assert.Equal(pages.Count, Await<int>(engine.PageCount, out error));
            return pages;
        }

        /// <summary>
        /// The texts of the labels of a page, top to bottom and left to right, table cells included.
        /// </summary>
        private static List<string> Texts(Page page)
        {
            var texts = new List<string>();
            foreach (Infragistics.Reports.Instance.Section section in page.Sections.OrderBy(s => s.PositionYInPx))
            {
                foreach (Infragistics.Reports.Instance.ReportItem item in section.Items.OrderBy(i => i.PositionYInPx).ThenBy(i => i.PositionXInPx))
                {
                    var label = item as Infragistics.Reports.Instance.Label;
                    var table = item as Infragistics.Reports.Instance.Table;
                    if (label != null)
                    {
                        texts.Add(label.Text);
                    }
                    else if (table != null)
                    {
                        texts.AddRange(table.Records.SelectMany(r => r.Fields).Select(f => ((Infragistics.Reports.Instance.Label)f.Item).Text));
                    }
                }
            }

            return texts;
        }

        private static List<string> GroupHeaders(IEnumerable<Page> pages)
        {
            return pages.SelectMany(p => p.Sections).Where(s => s.RelatedSection is GroupHeaderSection)
                .Select(s => ((Infragistics.Reports.Instance.Label)s.Items.Single()).Text).ToList();
        }

        [Fact]
        public void TheSampleGivesItsPagesWithGroupsTotalsAndPageNumbers()
        {
            IList<Page> pages = Pages(Sample(), Sales);

            Assert.Equal(4, pages.Count);
            Assert.Equal(new[] { "Sales", "Sales by Region", "North", "A", "10.00", "B", "20.00", "30.00", "Page 1 of 4" }, Texts(pages[0]));
            Assert.Equal(new[] { "Sales", "South", "C", "5.00", "5.00", "Page 2 of 4" }, Texts(pages[1]));
            Assert.Equal(new[] { "Sales", "East", "D", "7.50", "E", "2.50", "F", "1.00", "11.00", "Page 3 of 4" }, Texts(pages[2]));
            Assert.Equal(new[] { "Sales", "Product", "Amount", "A", "10.00", "B", "20.00", "C", "5.00", "D", "7.50", "E", "2.50", "F", "1.00", "Total", "46.00", "Page 4 of 4" }, Texts(pages[3]));
            Assert.True(pages.All(p => p.Sections.First().RelatedSection is PageHeaderSection && p.Sections.Last().RelatedSection is PageFooterSection));
            Assert.Equal(new[] { 1, 2, 3, 4 }, pages.Select(p => p.PageNumber));
            Assert.Equal(48, pages[0].Sections.First().PositionYInPx);
            Assert.Equal(pages[0].Height - 48, pages[0].Sections.Last().PositionYInPx + pages[0].Sections.Last().HeightInPx, 3);
        }

        [Fact]
        public void AFilterDropsTheRowsItRejects()
        {
            Report report = Sample();
            report.Filters.Add(new Filter { FilterExpression = "=Fields.Region <> \"South\"" });

            Assert.Equal(new[] { "North", "East" }, GroupHeaders(Pages(report, Sales)));
        }

        [Fact]
        public void ASortOrdersTheDetails()
        {
            Report report = Sample();
            report.Groups.Single().Children.Single().SortExpressions.Add(new SortExpression { Expression = "=Fields.Amount", IsDescending = true });

            Assert.Equal(new[] { "Sales", "Sales by Region", "North", "B", "20.00", "A", "10.00", "30.00", "Page 1 of 4" }, Texts(Pages(report, Sales)[0]));
        }

        [Fact]
        public void AnEmptyDataSourceGivesOnePageWithoutGroups()
        {
            IList<Page> pages = Pages(Sample(), new Sale[0]);

            Assert.Equal(new[] { "Sales", "Sales by Region", "Product", "Amount", "Total", "0.00", "Page 1 of 1" }, Texts(pages.Single()));
        }

        [Fact]
        public void AMissingDataSourceEndsProcessingWithItsError()
        {
            Report report = Sample();
            report.DataSourceName = "Nowhere";

            Exception error;
            Process(report, Sales, out error);

            Assert.Contains(Assert.IsAssignableFrom<BaseException>(error).Errors, e => e is DataSourceNotFoundEngineError);
        }

        [Fact]
        public void ASqlDataSourceReadsASqliteFileWithItsQueryParameters()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            string connectionString = "Data Source=" + file;
            try
            {
                using (var connection = new SqliteConnection(connectionString))
                {
                    connection.Open();
                    SqliteCommand create = connection.CreateCommand();
                    create.CommandText = "CREATE TABLE Sales (Region TEXT, Product TEXT, Amount REAL)";
                    create.ExecuteNonQuery();
                    foreach (Sale sale in Sales)
                    {
                        SqliteCommand insert = connection.CreateCommand();
                        insert.CommandText = "INSERT INTO Sales VALUES (@region, @product, @amount)";
                        insert.Parameters.AddWithValue("@region", sale.Region);
                        insert.Parameters.AddWithValue("@product", sale.Product);
                        insert.Parameters.AddWithValue("@amount", sale.Amount);
                        insert.ExecuteNonQuery();
                    }
                }

                Report report = Sample();
                report.DataSources.Clear();
                var sql = new SqlDataSource
                    {
                        Name = "Sales",
                        DataProvider = "Microsoft.Data.Sqlite",
                        ConnectionString = connectionString,
                        Query = new Query { CommandText = "SELECT Region, Product, Amount FROM Sales WHERE Amount > @Least ORDER BY rowid" }
                    };
                sql.Parameters.Add(new DataSourceParameter { Name = "@Least", Value = "=2" });
                report.DataSources.Add(sql);

                IList<Page> pages = Pages(report, null);

                Assert.Equal(new[] { "North", "South", "East" }, GroupHeaders(pages));
                Assert.Equal(new[] { "Sales", "East", "D", "7.50", "E", "2.50", "10.00", "Page 3 of 4" }, Texts(pages[2]));
            }
            finally
            {
                SqliteConnection.ClearAllPools();
                File.Delete(file);
            }
        }

        [Fact]
        public void APageRangeOutsideTheReportIsAnError()
        {
            Exception error;
            IReportProcessor engine = Process(Sample(), Sales, out error);

            Await<IEnumerable<Page>>(callback => engine.GetPageRange("9-10", callback), out error);

            Assert.Contains(Assert.IsAssignableFrom<BaseException>(error).Errors, e => e is InvalidPageRangeEngineError);
        }
    }
}

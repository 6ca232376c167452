using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infragistics.Reports;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Instance;
using Microsoft.Data.Sqlite;
using Xunit;
using Page = Infragistics.Reports.Instance.Page;
using Report = Infragistics.Reports.Report;

namespace Tests
{
    public class ReportProcessorTests
    {
        private static IList<Page> Pages(Report report, IEnumerable sales)
        {
            IReportProcessor engine = Reports.Process(report, sales);
            List<Page> pages = Reports.AllPages(engine);
            Exception error;
            Assert.Equal(pages.Count, Reports.Await<int>(engine.PageCount, out error));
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
            IList<Page> pages = Pages(Reports.Sample(), Reports.Sales);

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
            Report report = Reports.Sample();
            report.Filters.Add(new Filter { FilterExpression = "=Fields.Region <> \"South\"" });

            Assert.Equal(new[] { "North", "East" }, GroupHeaders(Pages(report, Reports.Sales)));
        }

        [Fact]
        public void ASortOrdersTheDetails()
        {
            Report report = Reports.Sample();
            report.Groups.Single().Children.Single().SortExpressions.Add(new SortExpression { Expression = "=Fields.Amount", IsDescending = true });

            Assert.Equal(new[] { "Sales", "Sales by Region", "North", "B", "20.00", "A", "10.00", "30.00", "Page 1 of 4" }, Texts(Pages(report, Reports.Sales)[0]));
        }

        [Fact]
        public void AnEmptyDataSourceGivesOnePageWithoutGroups()
        {
            IList<Page> pages = Pages(Reports.Sample(), new Sale[0]);

            Assert.Equal(new[] { "Sales", "Sales by Region", "Product", "Amount", "Total", "0.00", "Page 1 of 1" }, Texts(pages.Single()));
        }

        [Fact]
        public void AMissingDataSourceEndsProcessingWithItsError()
        {
            Report report = Reports.Sample();
            report.DataSourceName = "Nowhere";

            Exception error;
            Reports.Process(report, Reports.Sales, out error);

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
                    foreach (Sale sale in Reports.Sales)
                    {
                        SqliteCommand insert = connection.CreateCommand();
                        insert.CommandText = "INSERT INTO Sales VALUES (@region, @product, @amount)";
                        insert.Parameters.AddWithValue("@region", sale.Region);
                        insert.Parameters.AddWithValue("@product", sale.Product);
                        insert.Parameters.AddWithValue("@amount", sale.Amount);
                        insert.ExecuteNonQuery();
                    }
                }

                Report report = Reports.Sample();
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
            IReportProcessor engine = Reports.Process(Reports.Sample(), Reports.Sales, out error);

            Reports.Await<IEnumerable<Page>>(callback => engine.GetPageRange("9-10", callback), out error);

            Assert.Contains(Assert.IsAssignableFrom<BaseException>(error).Errors, e => e is InvalidPageRangeEngineError);
        }
    }
}

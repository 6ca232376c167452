/*
 * Runs the report engine directly on the sample and on variants of it, then reads the pages back
 * and compares their label texts. Pages processes a report over a Sales sequence and checks that
 * the page count matches the pages fetched. Texts flattens a page into label texts in reading
 * order, and GroupHeaders collects every group header label across pages. The tests cover
 * grouping, totals and page numbers, filters, sorting, empty data, tables and charts crossing page
 * breaks, a missing data source, a SQLite source with a query parameter and an invalid page range.
 */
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
        /// <summary>
        /// The error from PageCount is ignored, but the count must still equal the number of pages
        /// fetched.
        /// </summary>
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
            // Sections are sorted by top and items by top then left, giving reading order. Items
            // that are neither a label nor a table, such as charts, add nothing.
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
                        // Cells are read record by record and field by field. Each cell's item is
                        // cast to a label, so a cell holding anything else throws.
                        texts.AddRange(table.Records.SelectMany(r => r.Fields).Select(f => ((Infragistics.Reports.Instance.Label)f.Item).Text));
                    }
                }
            }

            return texts;
        }

        private static List<string> GroupHeaders(IEnumerable<Page> pages)
        {
            // Each group header must hold exactly one item, a label with the region name; Single
            // throws otherwise.
            return pages.SelectMany(p => p.Sections).Where(s => s.RelatedSection is GroupHeaderSection)
                .Select(s => ((Infragistics.Reports.Instance.Label)s.Items.Single()).Text).ToList();
        }

        [Fact]
        public void TheSampleGivesItsPagesWithGroupsTotalsAndPageNumbers()
        {
            // The asserted texts show North with A 10 and B 20, South with C 5, and East with D
            // 7.50, E 2.50 and F 1. That gives region totals of 30, 5 and 11 and a grand total of
            // 46; each region fills one page and the product table fills the fourth.
            IList<Page> pages = Pages(Reports.Sample(), Reports.Sales);

            Assert.Equal(4, pages.Count);
            Assert.Equal(new[] { "Sales", "Sales by Region", "North", "A", "10.00", "B", "20.00", "30.00", "Page 1 of 4" }, Texts(pages[0]));
            Assert.Equal(new[] { "Sales", "South", "C", "5.00", "5.00", "Page 2 of 4" }, Texts(pages[1]));
            Assert.Equal(new[] { "Sales", "East", "D", "7.50", "E", "2.50", "F", "1.00", "11.00", "Page 3 of 4" }, Texts(pages[2]));
            Assert.Equal(new[] { "Sales", "Product", "Amount", "A", "10.00", "B", "20.00", "C", "5.00", "D", "7.50", "E", "2.50", "F", "1.00", "Total", "46.00", "Page 4 of 4" }, Texts(pages[3]));
            Assert.True(pages.All(p => p.Sections.First().RelatedSection is PageHeaderSection && p.Sections.Last().RelatedSection is PageFooterSection));
            Assert.Equal(new[] { 1, 2, 3, 4 }, pages.Select(p => p.PageNumber));
            // 48 px equals 0.5 in at 96 px per inch. The last section must end 48 px above the
            // page bottom, to three decimals.
            Assert.Equal(48, pages[0].Sections.First().PositionYInPx);
            Assert.Equal(pages[0].Height - 48, pages[0].Sections.Last().PositionYInPx + pages[0].Sections.Last().HeightInPx, 3);
        }

        [Fact]
        public void AFilterDropsTheRowsItRejects()
        {
            Report report = Reports.Sample();
            // Rows whose Region is South are dropped, so only the North and East group headers
            // remain.
            report.Filters.Add(new Filter { FilterExpression = "=Fields.Region <> \"South\"" });

            Assert.Equal(new[] { "North", "East" }, GroupHeaders(Pages(report, Reports.Sales)));
        }

        [Fact]
        public void ASortOrdersTheDetails()
        {
            Report report = Reports.Sample();
            // Sorting by Amount in descending order within the detail group puts B (20) before A
            // (10), while the group total stays 30.
            report.Groups.Single().Children.Single().SortExpressions.Add(new SortExpression { Expression = "=Fields.Amount", IsDescending = true });

            Assert.Equal(new[] { "Sales", "Sales by Region", "North", "B", "20.00", "A", "10.00", "30.00", "Page 1 of 4" }, Texts(Pages(report, Reports.Sales)[0]));
        }

        [Fact]
        public void AnEmptyDataSourceShowsTheNoRowsMessagesInThePlaceOfTheRows()
        {
            Report report = Reports.Sample();
            report.NoRowsMessage = "No sales";
            // The footer table's message joins text with the Title parameter's default, giving
            // "None for Sales by Region"; everything fits on one page with a total of 0.00.
            report.Sections.OfType<ReportFooterSection>().Single().Children.OfType<Tabular>().Single().NoRowsMessage = "=\"None for \" + Parameters.Title";

            IList<Page> pages = Pages(report, new Sale[0]);

            Assert.Equal(new[] { "Sales", "Sales by Region", "No sales", "Product", "Amount", "None for Sales by Region", "Total", "0.00", "Page 1 of 1" }, Texts(pages.Single()));
        }

        [Fact]
        public void ATableTallerThanThePageGoesOnBetweenItsRecordsOnPagesOfThePapersHeight()
        {
            // Shrinks the paper to 210 by 148 mm with 10 mm margins and makes detail rows 7 mm
            // tall, so 31 table rows cannot fit on one page.
            string xml = Reports.ServerSample().Replace("Width=\"8.5in\" Height=\"11in\"", "Width=\"210mm\" Height=\"148mm\"")
                .Replace("Left=\"0.5in\" Top=\"0.5in\" Right=\"0.5in\" Bottom=\"0.5in\"", "Left=\"10mm\" Top=\"10mm\" Right=\"10mm\" Bottom=\"10mm\"")
                .Replace("<DetailRow GroupName=\"Detail_Collection\" Height=\"0.25in\" />", "<DetailRow GroupName=\"Detail_Collection\" Height=\"7mm\" />");
            // 31 sales, all in North, named #0 to #30.
            Sale[] sales = Enumerable.Range(0, 31).Select(i => new Sale { Region = "North", Product = "#" + i, Amount = i }).ToArray();

            IList<Page> pages = Pages(Reports.Sample(xml), sales);

            // Every page keeps the paper height: 148 mm / 25.4 * 96 is about 559.37 px.
            Assert.All(pages, page => Assert.Equal(148 / 25.4 * 96, page.Height, 3));
            List<Infragistics.Reports.Instance.Table> parts = pages.SelectMany(p => p.Sections).SelectMany(s => s.Items).OfType<Infragistics.Reports.Instance.Table>().ToList();
            Assert.True(parts.Count > 1);
            // Each part of the split table starts with the header record and ends within its
            // section, allowing 0.001 px for rounding.
            Assert.All(parts, part => Assert.True(part.Records.First().IsTableHeader && part.PositionYInPx + part.HeightInPx <= ((Infragistics.Reports.Instance.Section)part.Parent).HeightInPx + 0.001));
            // The first 31 texts starting with # are skipped. The rest must be the table cells,
            // listing every product once and in order across the parts.
            Assert.Equal(sales.Select(s => s.Product), pages.SelectMany(Texts).Where(t => t.StartsWith("#")).Skip(31));
        }

        [Fact]
        public void AChartThatDoesNotFitInTheRestOfAPageStartsTheNextAndALabelIsClipped()
        {
            // A 100 mm page under a 150 mm report header: the chart spans 70 to 120 mm and the
            // label spans 50 to 150 mm.
            Report report = Reports.Sample(@"<Report xmlns=""Infragistics.Reports"" Name=""Tall"">
  <Report.PageSettings><PageSettings><PageSettings.PaperSize><PaperSize Width=""100mm"" Height=""100mm"" /></PageSettings.PaperSize></PageSettings></Report.PageSettings>
  <Report.DataSources><ObjectDataSource Name=""Sales"" /></Report.DataSources>
  <Report.Sections>
    <ReportHeaderSection Name=""Header"" Width=""100mm"" Height=""150mm"">
      <Chart Name=""Chart"" DataSourceName=""Sales"" Left=""0mm"" Top=""70mm"" Width=""50mm"" Height=""50mm""><Chart.ChartSeries><ColumnSeries ValueMemberPath=""Amount"" /></Chart.ChartSeries></Chart>
      <Label Name=""Tall"" Text=""tall"" Left=""60mm"" Top=""50mm"" Width=""40mm"" Height=""100mm"" />
    </ReportHeaderSection>
  </Report.Sections>
</Report>");
            // Pixels per millimetre at 96 px per inch, about 3.78; values are rounded to three
            // decimals before they are compared.
            double mm = 96 / 25.4;
            Func<double[], IEnumerable<double>> round = values => values.Select(v => Math.Round(v, 3));

            IList<Page> pages = Pages(report, Reports.Sales);

            Assert.Equal(2, pages.Count);
            // The chart would end at 120 mm, past the 100 mm page, so it moves whole to page 2 and
            // sits at the top there.
            Assert.Empty(pages[0].Sections.Single().Items.OfType<Infragistics.Reports.Instance.Chart>());
            var chart = pages[1].Sections.Single().Items.OfType<Infragistics.Reports.Instance.Chart>().Single();
            Assert.Equal(0, chart.PositionYInPx);
            Assert.Equal(Reports.Sales, chart.ChartSeries.Single().DataSource.Cast<Sale>());
            var above = pages[0].Sections.Single().Items.OfType<Infragistics.Reports.Instance.Label>().Single();
            var below = pages[1].Sections.Single().Items.OfType<Infragistics.Reports.Instance.Label>().Single();
            // The label is split. Page 1 places it at 50 mm and shows only its first 50 mm; page 2
            // places it at -50 mm, shows the 50 mm from 50 mm on, and marks it as a continuation.
            Assert.Equal(round(new[] { 50 * mm, 0, 50 * mm }), round(new[] { above.PositionYInPx, above.ClipY, above.ClipH }));
            Assert.Equal(round(new[] { -50 * mm, 50 * mm, 50 * mm }), round(new[] { below.PositionYInPx, below.ClipY, below.ClipH }));
            Assert.True(below.Continuation);
        }

        [Fact]
        public void AMissingDataSourceEndsProcessingWithItsError()
        {
            Report report = Reports.Sample();
            report.DataSourceName = "Nowhere";

            Exception error;
            // Process hands the failure back through error instead of throwing.
            Reports.Process(report, Reports.Sales, out error);

            Assert.Contains(Assert.IsAssignableFrom<BaseException>(error).Errors, e => e is DataSourceNotFoundEngineError);
        }

        [Fact]
        public void ASqlDataSourceReadsASqliteFileWithItsQueryParameters()
        {
            // A fresh database file in the temp folder, deleted in finally.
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
                // The sample's own data source is replaced by a SQL source with the same name,
                // "Sales".
                report.DataSources.Clear();
                var sql = new SqlDataSource
                    {
                        Name = "Sales",
                        DataProvider = "Microsoft.Data.Sqlite",
                        ConnectionString = connectionString,
                        Query = new Query { CommandText = "SELECT Region, Product, Amount FROM Sales WHERE Amount > @Least ORDER BY rowid" }
                    };
                // With @Least bound to the expression "=2", the query drops only F (1.00);
                // ordering by rowid keeps the insertion order.
                sql.Parameters.Add(new DataSourceParameter { Name = "@Least", Value = "=2" });
                report.DataSources.Add(sql);

                // No external rows are given, so all data comes from the SQLite file.
                IList<Page> pages = Pages(report, null);

                Assert.Equal(new[] { "North", "South", "East" }, GroupHeaders(pages));
                // East now holds only D and E, totalling 10.00; the other pages stay, so there are
                // still four.
                Assert.Equal(new[] { "Sales", "East", "D", "7.50", "E", "2.50", "10.00", "Page 3 of 4" }, Texts(pages[2]));
            }
            finally
            {
                // Microsoft.Data.Sqlite pools connections, which can keep the file open; clearing
                // the pools lets File.Delete succeed.
                SqliteConnection.ClearAllPools();
                File.Delete(file);
            }
        }

        [Fact]
        public void APageRangeOutsideTheReportIsAnError()
        {
            Exception error;
            // The processing error is not checked here, and error is reused below.
            IReportProcessor engine = Reports.Process(Reports.Sample(), Reports.Sales, out error);
            // A range of "2" yields only page 2.
            Assert.Equal(2, Reports.Await<IEnumerable<Page>>(callback => engine.GetPageRange("2", callback)).Single().PageNumber);

            // The sample has four pages, so pages 9 to 10 lie outside the report and the request
            // fails with InvalidPageRangeEngineError.
            Reports.Await<IEnumerable<Page>>(callback => engine.GetPageRange("9-10", callback), out error);

            Assert.Contains(Assert.IsAssignableFrom<BaseException>(error).Errors, e => e is InvalidPageRangeEngineError);
        }
    }
}

/*
 * Loads the sample definition SalesReport.xml through ReportLoader from an absolute file URI, a
 * relative URI and raw bytes, and checks that all three give the same report structure. It also
 * checks that a missing or malformed file comes back as a single engine error with no report. Load
 * is the shared helper that turns the loader's completion event into a return value.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Infragistics.Reports;
using Infragistics.Reports.Engine;
using Xunit;

namespace Tests
{
    public class ReportLoaderTests
    {
        /// <summary>
        /// The sample sits next to the test binaries; ParameterTests also reads this file to splice
        /// extra XML into it.
        /// </summary>
        internal static readonly string SamplePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SalesReport.xml");

        /// <summary>
        /// Loads a definition and waits for the loader to tell the outcome.
        /// </summary>
        internal static ReportDownloadCompletedEventArgs Load(ReportLoader loader)
        {
            ReportDownloadCompletedEventArgs result = null;
            using (var done = new ManualResetEvent(false))
            {
                // Subscribed before LoadReportAsync so that an outcome raised at once is not
                // missed; result is set before Set, so it is ready when WaitOne returns true.
                loader.DownloadCompleted += (sender, e) => { result = e; done.Set(); };
                loader.LoadReportAsync();
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)), "the loader never completed");
            }

            return result;
        }

        [Fact]
        public void LoadsTheSampleFromAFileUriAndFromBytes()
        {
            var fromUri = Load(new ReportLoader(new Uri(SamplePath), new LocalDefaultReportUriResolver()));
            // LocalDefaultReportUriResolver must resolve the relative URI to the same sample file.
            var fromRelativeUri = Load(new ReportLoader(new Uri("SalesReport.xml", UriKind.Relative), new LocalDefaultReportUriResolver()));
            var fromBytes = Load(new ReportLoader(File.ReadAllBytes(SamplePath)));

            // The same checks run on all three loads, so each source must yield the same sections,
            // detail binding, footer table, parameter, data source and group.
            foreach (ReportDownloadCompletedEventArgs loaded in new[] { fromUri, fromRelativeUri, fromBytes })
            {
                Assert.Null(loaded.Error);
                Report report = loaded.Report;
                Assert.Equal(new[] { typeof(PageHeaderSection), typeof(ReportHeaderSection), typeof(GroupHeaderSection), typeof(DetailSection), typeof(GroupFooterSection), typeof(ReportFooterSection), typeof(PageFooterSection) },
                    report.Sections.Select(s => s.GetType()));
                Assert.Equal("=Fields.Product", report.Sections.OfType<DetailSection>().Single().Children.OfType<Label>().First().Text);
                Assert.Equal(6, report.Sections.OfType<ReportFooterSection>().Single().Children.OfType<Table>().Single().Cells.Count);
                Assert.Equal("Title", report.Parameters.Single().Name);
                Assert.Equal("Sales by Region", report.Parameters.Single().DefaultValue.ToString());
                var dataSource = Assert.IsType<ObjectDataSource>(report.DataSources.Single());
                Assert.Equal("GetSales", dataSource.InvocationMethod);
                Assert.Equal("Details", report.Groups.Single().Children.Single().Name);
            }
        }

        [Fact]
        public void AMissingOrMalformedFileIsReportedWithItsError()
        {
            // A fresh GUID name ensures that no such file exists.
            var missing = Load(new ReportLoader(new Uri(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")), new LocalDefaultReportUriResolver()));
            Assert.Null(missing.Report);
            Assert.IsType<ReportDefinitionNotFoundEngineError>(Assert.IsAssignableFrom<BaseException>(missing.Error).Errors.Single());

            string malformed = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            // Opens the Report and Sections elements without closing them, so the XML cannot be
            // read; finally deletes the file whatever the asserts do.
            File.WriteAllText(malformed, "<Report xmlns=\"Infragistics.Reports\"><Report.Sections>");
            try
            {
                var broken = Load(new ReportLoader(new Uri(malformed), new LocalDefaultReportUriResolver()));
                Assert.Null(broken.Report);
                Assert.IsType<CannotReadReportEngineError>(Assert.IsAssignableFrom<BaseException>(broken.Error).Errors.Single());
            }
            finally
            {
                File.Delete(malformed);
            }
        }
    }
}

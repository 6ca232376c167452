/*
 * Exports the processed sample report through the adapter's IReportExporter into a memory stream
 * and reads the bytes back with PdfPig and ExcelDataReader to check page text, images, sheet
 * layout, format errors and cancellation. Export turns the callback-based export into a blocking
 * call by waiting on a ManualResetEvent that either callback sets. Notifier records every progress
 * call and can cancel from inside one. Export must store the returned exporter in the notifier
 * before setting Started, because a cancelling notifier waits on Started before it calls
 * CancelExport.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ExcelDataReader;
using Infragistics.Reports;
using Infragistics.Reports.Engine;
using UglyToad.PdfPig;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sample report, processed through the local adapter, exported and read back with readers
    /// of the formats.
    /// </summary>
    public class ExportTests
    {
        /// <summary>
        /// When CancelOnFirstPage is set, each progress call blocks until Started is set, so
        /// Exporter is already assigned when CancelExport runs; if the 60-second wait times out,
        /// the call cancels nothing.
        /// </summary>
        private sealed class Notifier : IReportExporterEventsNotifier
        {
            /// <summary>
            /// Entries are (elementsProcessed, totalElements, isSaving) in call order; the tests
            /// check either the last entry or the whole list.
            /// </summary>
            public readonly List<Tuple<int, int, bool>> Progress = new List<Tuple<int, int, bool>>();
            public readonly ManualResetEvent Started = new ManualResetEvent(false);
            public bool CancelOnFirstPage;
            public IReportExporter Exporter;

            public void NotifyExportProgress(int elementsProcessed, int totalElements, bool isSaving)
            {
                Progress.Add(Tuple.Create(elementsProcessed, totalElements, isSaving));
                if (CancelOnFirstPage && Started.WaitOne(TimeSpan.FromSeconds(60)))
                {
                    Exporter.CancelExport(null);
                }
            }

            /// <summary>
            /// Warnings are ignored, so only the outcome and the progress calls are checked.
            /// </summary>
            public void NotifyExportWarning(Exception warning)
            {
            }
        }

        /// <summary>
        /// Exports as the viewer does, through the adapter's IReportExporter, without a bitmap
        /// rendering service; returns the bytes written, or the error the callback got.
        /// </summary>
        private static byte[] Export(IReportProcessor engine, string format, Notifier notifier, out Exception error)
        {
            // This is the stream the exporter writes into; the result callback is expected to hand
            // back this same stream.
            var target = new MemoryStream();
            Stream written = null;
            Exception failure = null;
            using (var done = new ManualResetEvent(false))
            {
                // Both callbacks set done, so the wait ends on success or on failure; on failure
                // written stays null.
                var action = new AsyncReportProcessorAction<Stream> { Result = s => { written = s; done.Set(); }, AsyncError = ex => { failure = ex; done.Set(); } };
                // Started is set only after this assignment, so a cancel issued from a progress
                // call reaches the exporter returned here.
                notifier.Exporter = ((IReportExporter)engine).Export(null, target, format, new ExportCallback(notifier, action), Enumerable.Empty<EmbeddedFont>(), 0);
                notifier.Started.Set();
                // The 60-second limit fails the test instead of letting a stalled export hang it.
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "the export never ended");
            }
            error = failure;
            Assert.True(written == null || written == target);
            // A null result means the error callback ran; otherwise the bytes are copied out of
            // target.
            return written == null ? null : target.ToArray();
        }

        [Fact]
        public void PdfHasTheTextOfEachPageOnItsPage()
        {
            Exception error;
            var notifier = new Notifier();
            // The sample report over the sales data comes out as four pages, and the last progress
            // call is expected to be (4, 4, true).
            byte[] pdf = Export(Reports.Process(Reports.Sample(), Reports.Sales), "pdf", notifier, out error);
            Assert.Null(error);

            using (var document = PdfDocument.Open(pdf))
            {
                // The words of each page are joined with spaces, so multi-word phrases such as
                // "Page 1 of 4" match only if the words come out in reading order.
                var pages = document.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))).ToList();
                Assert.Equal(4, pages.Count);
                Assert.Contains("Sales by Region", pages[0]);
                Assert.Contains("North", pages[0]);
                Assert.Contains("30.00", pages[0]);
                Assert.Contains("Page 1 of 4", pages[0]);
                Assert.Contains("South", pages[1]);
                // North's rows must not spill onto the second page.
                Assert.DoesNotContain("North", pages[1]);
                Assert.Contains("11.00", pages[2]);
                Assert.Contains("46.00", pages[3]);
                Assert.Contains("Page 4 of 4", pages[3]);
            }
            Assert.Equal(Tuple.Create(4, 4, true), notifier.Progress.Last());
        }

        [Fact]
        public void PdfHasAnImageNamingAnEmbeddedImage()
        {
            const string Png = "iVBORw0KGgoAAAANSUhEUgAAABQAAAAKCAIAAAA7N+mxAAAAFUlEQVR42mP4z8BANmIY1TyqmRACADFExzlExWpRAAAAAElFTkSuQmCC";
            // The sample definition is edited as text: an EmbeddedImage named logo goes in before
            // the data sources, and an Image item naming it goes at the end of the report header
            // section; both replacements need those exact tags in the sample file.
            Report report = Reports.Sample(File.ReadAllText(ReportLoaderTests.SamplePath)
                .Replace("<Report.DataSources>", "<Report.EmbeddedImages><EmbeddedImage Name=\"logo\" MimeType=\"image/png\" ImageData=\"" + Png + "\" /></Report.EmbeddedImages><Report.DataSources>")
                .Replace("</ReportHeaderSection>", "<Image Name=\"Logo\" ImageName=\"logo\" Left=\"5.5in\" Top=\"0in\" Width=\"1in\" Height=\"0.4in\" /></ReportHeaderSection>"));
            Exception error;
            byte[] pdf = Export(Reports.Process(report, Reports.Sales), "pdf", new Notifier(), out error);
            Assert.Null(error);

            using (var document = PdfDocument.Open(pdf))
            {
                var image = document.GetPage(1).GetImages().Single();
                // Single fails on zero or several images. The size is compared in samples, not as
                // the 1in by 0.4in placement, so it checks the raster that was embedded.
                Assert.Equal(Tuple.Create(20, 10), Tuple.Create(image.WidthInSamples, image.HeightInSamples));
            }
        }

        [Theory]
        [InlineData("XLS")]
        [InlineData("XLSX")]
        public void ExcelHasASheetForEachPageWithTheTextInItsCells(string format)
        {
            Exception error;
            byte[] workbook = Export(Reports.Process(Reports.Sample(), Reports.Sales), format, new Notifier(), out error);
            Assert.Null(error);

            // Each sheet holds (row, column, text) for every non-null cell, with rows counted from
            // 0 as the reader returns them.
            var sheets = new List<List<Tuple<int, int, string>>>();
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(new MemoryStream(workbook)))
            {
                // The do-while reads the first sheet before NextResult moves on to the next.
                do
                {
                    var cells = new List<Tuple<int, int, string>>();
                    for (int row = 0; reader.Read(); row++)
                    {
                        for (int column = 0; column < reader.FieldCount; column++)
                        {
                            object value = reader.GetValue(column);
                            if (value != null)
                            {
                                cells.Add(Tuple.Create(row, column, value.ToString()));
                            }
                        }
                    }
                    sheets.Add(cells);
                }
                while (reader.NextResult());
            }

            // As in the PDF, each of the four pages becomes its own sheet.
            Assert.Equal(4, sheets.Count);
            // Single throws if the text is missing or repeated, so each text looked up must be
            // unique on its sheet.
            Func<int, string, Tuple<int, int, string>> cell = (sheet, text) => sheets[sheet].Single(c => c.Item3 == text);
            Assert.True(cell(0, "Sales by Region").Item1 < cell(0, "North").Item1);
            // The last non-null cell in row-major order must be the page footer, so nothing lies
            // below it or to its right on the same row.
            Assert.Equal(cell(0, "Page 1 of 4").Item3, sheets[0].Last().Item3);
            Assert.Contains(sheets[1], c => c.Item3 == "South");
            Assert.DoesNotContain(sheets[1], c => c.Item3 == "North");
            // The table's header cells stand side by side, and each amount beside its product.
            Assert.Equal(cell(3, "Product").Item1, cell(3, "Amount").Item1);
            Assert.True(cell(3, "Product").Item2 < cell(3, "Amount").Item2);
            // The product F and its amount 1.00 must share a row.
            Assert.Equal(cell(3, "F").Item1, cell(3, "1.00").Item1);
            Assert.Equal(cell(3, "Total").Item1, cell(3, "46.00").Item1);
        }

        [Theory]
        [InlineData("DOCX")]
        [InlineData("")]
        public void AnUnknownOrEmptyFormatIsAnError(string format)
        {
            // The format is checked when Export is called: both an unknown name and an empty
            // string throw an EngineException holding exactly one ExporterEngineError, and no
            // callback runs.
            IReportProcessor engine = Reports.Process(Reports.Sample(), Reports.Sales);
            var action = new AsyncReportProcessorAction<Stream>();
            // A null notifier and null fonts are passed because the throw is expected before
            // either is needed.
            var error = Assert.Throws<EngineException>(() => ((IReportExporter)engine).Export(null, new MemoryStream(), format, new ExportCallback(null, action), null, 0));
            Assert.IsType<ExporterEngineError>(error.Errors.Single());
        }

        [Fact]
        public void ACanceledExportEndsWithoutADocument()
        {
            Exception error;
            var notifier = new Notifier { CancelOnFirstPage = true };
            // Upper-case "PDF" is used here, while the other tests use "pdf".
            byte[] pdf = Export(Reports.Process(Reports.Sample(), Reports.Sales), "PDF", notifier, out error);
            Assert.Null(pdf);
            Assert.IsType<OperationCanceledException>(error);
            // Only one progress call, the first of four elements and not yet saving, is expected;
            // after the cancel the error callback gets an OperationCanceledException and the
            // result callback never runs, so Export returns null.
            Assert.Equal(new[] { Tuple.Create(1, 4, false) }, notifier.Progress);
        }
    }
}

using System.Collections.Generic;
using System.IO;
using Infragistics.Reports.Controls;

namespace Infragistics.Reports.Engine
{
    using Infragistics.Reports.Instance;

    /// <summary>
    /// Writes the processed pages of a report in a file format. Writers are MEF plug-ins exported
    /// under this contract with a "Formats" metadata entry naming the formats they write; the
    /// <see cref="ReportExporter"/> finds them in the assemblies it is given and creates one per export.
    /// </summary>
    internal interface IReportDocumentWriter
    {
        /// <summary>
        /// Starts a document in <paramref name="format"/> that is saved to <paramref name="targetStream"/>.
        /// Items that only WPF can draw, such as charts, come as bitmaps from
        /// <paramref name="bitmapRenderingService"/> when there is one; problems that do not stop the
        /// export go to <paramref name="notifier"/>.
        /// </summary>
        void BeginDocument(Stream targetStream, string format, IBitmapRenderingService bitmapRenderingService, IEnumerable<EmbeddedFont> embeddedFonts, IReportExporterEventsNotifier notifier);

        /// <summary>
        /// Adds a page to the document.
        /// </summary>
        void WritePage(Page page);

        /// <summary>
        /// Saves the document to the target stream, which stays open.
        /// </summary>
        void EndDocument();
    }
}

using System.Collections.Generic;
using System.IO;
using Infragistics.Reports.Controls;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Exports the pages of a processed report to a stream in one of the rendering formats.
    /// </summary>
    internal interface IReportExporter
    {
        /// <summary>
        /// Starts writing the report to <paramref name="targetStream"/> in <paramref name="renderingFormat"/>;
        /// progress, warnings and the outcome go to <paramref name="callback"/>.
        /// </summary>
        /// <returns>The exporter that does the work, to be handed to <see cref="CancelExport"/>.</returns>
        IReportExporter Export(IBitmapRenderingService bitmapRenderingService, Stream targetStream, string renderingFormat, ExportCallback callback, IEnumerable<EmbeddedFont> embeddedFonts, int totalPages);

        /// <summary>
        /// Cancels the export done by <paramref name="exporter"/>, or by this exporter when it is null.
        /// </summary>
        void CancelExport(IReportExporter exporter);
    }
}

/*
 * Finds the document writer for a format and writes every page of the processed report with it.
 * The constructor builds one MEF catalog from the loadable writer types of the plug-in assemblies
 * and this assembly, then adds the user and report catalogs. Export picks the writer before any
 * page is fetched, then asks the processor for all pages. When they arrive, a long-running task
 * writes them one by one and reports progress, saving, completion or failure through the callback.
 * The volatile cancel flag is shared between CancelExport and that task, which checks it between
 * pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Infragistics.Reports.Controls;

namespace Infragistics.Reports.Engine
{
    using Infragistics.Reports.Instance;

    /// <summary>
    /// Exports the pages of a processed report. The writer of the requested format is an
    /// <see cref="IReportDocumentWriter"/> plug-in found through MEF in the given assemblies (and in
    /// this one, which holds the XPS writer), or in the user and report catalogs when there are any.
    /// The pages are fetched from the processor and written on a worker thread, so that the bitmap
    /// rendering service can use the UI thread meanwhile.
    /// </summary>
    internal sealed class ReportExporter : IReportExporter
    {
        /// <summary>
        /// The metadata entry of an exported writer that names the formats it writes.
        /// </summary>
        internal const string FormatsMetadata = "Formats";

        private readonly IReportProcessor _reportProcessor;
        private readonly ComposablePartCatalog _catalog;
        /// <summary>
        /// Set by CancelExport on the caller's thread and read by the writing task, hence volatile.
        /// </summary>
        private volatile bool _canceled;

        public ReportExporter(IReportProcessor reportProcessor, List<Assembly> pluginAssemblies, ComposablePartCatalog userCatalog, ComposablePartCatalog reportCatalog)
        {
            DataContract.NotNull(reportProcessor, "reportProcessor");
            _reportProcessor = reportProcessor;

            // A null list counts as empty, this assembly is always added, null entries are dropped
            // and a repeated assembly is scanned once.
            var assemblies = (pluginAssemblies ?? new List<Assembly>()).Concat(new[] { typeof(ReportExporter).Assembly }).Where(a => a != null).Distinct();
            // Only the writer types go into the type catalog, so no other type of these assemblies
            // is composed.
            var catalog = new AggregateCatalog(new TypeCatalog(assemblies.SelectMany(LoadableTypes).Where(IsWriter)));
            foreach (var extra in new[] { userCatalog, reportCatalog }.Where(c => c != null))
            {
                catalog.Catalogs.Add(extra);
            }
            _catalog = catalog;
        }

        public IReportExporter Export(IBitmapRenderingService bitmapRenderingService, Stream targetStream, string renderingFormat, ExportCallback callback, IEnumerable<EmbeddedFont> embeddedFonts, int totalPages)
        {
            DataContract.NotNull(targetStream, "targetStream");
            DataContract.NotNull(callback, "callback");

            // An empty or unknown format fails here, before anything is fetched.
            string format;
            IReportDocumentWriter writer = CreateWriter(renderingFormat, out format);
            // Cleared here so that a cancel of an earlier export does not stop this one.
            _canceled = false;

            // Runs when the processor hands over the pages; null pages become an empty list, and
            // the list is copied so its count is fixed while writing. A fetch error goes straight
            // to callback.Failed.
            var action = new AsyncReportProcessorAction<IEnumerable<Page>>
            {
                Result = pages => Task.Factory.StartNew(
                    () => Write(writer, pages == null ? new List<Page>() : pages.ToList(), bitmapRenderingService, targetStream, format, callback, embeddedFonts),
                    TaskCreationOptions.LongRunning),
                AsyncError = callback.Failed
            };
            _reportProcessor.GetPageRange(Utilities.AllPages, action);
            return this;
        }

        public void CancelExport(IReportExporter exporter)
        {
            // Another exporter is told to cancel itself with null; null or this exporter sets this
            // instance's own flag.
            if (exporter != null && exporter != this)
            {
                exporter.CancelExport(null);
                return;
            }
            _canceled = true;
        }

        private void Write(IReportDocumentWriter writer, IList<Page> pages, IBitmapRenderingService bitmapRenderingService, Stream targetStream, string format, ExportCallback callback, IEnumerable<EmbeddedFont> embeddedFonts)
        {
            try
            {
                // The callback is passed as the writer's notifier, so writer warnings reach the
                // same callback as progress.
                writer.BeginDocument(targetStream, format, bitmapRenderingService, embeddedFonts ?? Enumerable.Empty<EmbeddedFont>(), callback);
                // The flag is checked before each page. For 3 pages the progress is 1/3, 2/3, 3/3,
                // then 3/3 with saving set.
                for (int i = 0; i < pages.Count && !_canceled; i++)
                {
                    writer.WritePage(pages[i]);
                    callback.NotifyExportProgress(i + 1, pages.Count, false);
                }
                // Also catches a cancel that arrives after the last page, before the document is
                // saved.
                if (_canceled)
                {
                    callback.Failed(new OperationCanceledException());
                    return;
                }
                callback.NotifyExportProgress(pages.Count, pages.Count, true);
                writer.EndDocument();
            }
            catch (Exception ex)
            {
                // After a cancel, any exception is reported as a cancellation rather than as an
                // engine error; Completed is reached only when nothing failed.
                callback.Failed(_canceled ? (Exception)new OperationCanceledException() : ToEngineException(ex));
                return;
            }
            callback.Completed(targetStream);
        }

        private IReportDocumentWriter CreateWriter(string renderingFormat, out string format)
        {
            if (string.IsNullOrWhiteSpace(renderingFormat))
            {
                throw ToEngineException(new ArgumentException(SR.ExporterErrorMsg, "renderingFormat"));
            }
            // For example " pdf " becomes "PDF"; the match below uses plain string equality, so a
            // writer's declared formats must be upper case to be found.
            format = renderingFormat.Trim().ToUpper(CultureInfo.InvariantCulture);

            string wanted = format;
            using (var container = new CompositionContainer(_catalog))
            {
                // When several writers declare the format, the first export the container returns
                // is used.
                var export = container.GetExports<IReportDocumentWriter, IDictionary<string, object>>().FirstOrDefault(e => Formats(e.Metadata).Contains(wanted));
                if (export == null)
                {
                    throw ToEngineException(new ArgumentOutOfRangeException("renderingFormat", renderingFormat, SR.ExporterErrorMsg));
                }
                return export.Value;
            }
        }

        private static IEnumerable<string> Formats(IDictionary<string, object> metadata)
        {
            object value;
            // A missing, null or absent metadata entry means the writer declares no format.
            if (metadata == null || !metadata.TryGetValue(FormatsMetadata, out value) || value == null)
            {
                return Enumerable.Empty<string>();
            }
            var single = value as string;
            // Accepts the entry either as a single string or as a sequence of strings.
            return single != null ? new[] { single } : ((IEnumerable<string>)value);
        }

        private static EngineException ToEngineException(Exception ex)
        {
            // An engine exception passes through unchanged so its own errors are kept; anything
            // else is wrapped with one fatal exporter error.
            var engineException = ex as EngineException;
            if (engineException != null)
            {
                return engineException;
            }
            engineException = new EngineException(SR.ExporterErrorMsg, ex);
            engineException.AddError(new ExporterEngineError(ex, ErrorSeverity.Fatal));
            return engineException;
        }

        /// <summary>
        /// The types of an assembly that can be loaded here: where WPF is missing, the types built on it
        /// are left out.
        /// </summary>
        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // The types that did load are kept and the null slots of those that failed are
                // dropped.
                return ex.Types.Where(t => t != null);
            }
        }

        private static bool IsWriter(Type type)
        {
            try
            {
                // The attribute must be declared on the type itself, not inherited; a type whose
                // dependencies cannot be loaded counts as no writer.
                return !type.IsAbstract && typeof(IReportDocumentWriter).IsAssignableFrom(type) && type.IsDefined(typeof(ReportDocumentExportAttribute), false);
            }
            catch (TypeLoadException)
            {
                return false;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }
    }
}

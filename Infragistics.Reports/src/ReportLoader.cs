/*
 * Loads a report definition, from bytes or from a uri that a resolver turns into a local file,
 * with the model framework's XML reader. Loading runs on a worker; DownloadCompleted then carries
 * either the report or the error: the resolver's, or an unreadable definition.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Infragistics.Models.Data.Serialization;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports
{
    /// <summary>
    /// Loads a report definition.
    /// </summary>
    internal sealed class ReportLoader : IDisposable
    {
        private readonly byte[] _definition;
        private readonly Uri _reportUri;
        private readonly IReportUriResolver _resolver;
        private bool _disposed;

        /// <summary>
        /// Raised once the definition is loaded or could not be.
        /// </summary>
        public event EventHandler<ReportDownloadCompletedEventArgs> DownloadCompleted;

        /// <summary>
        /// A loader of a definition given as bytes.
        /// </summary>
        public ReportLoader(byte[] definition)
        {
            DataContract.NotNull(definition, "definition");
            _definition = definition;
        }

        /// <summary>
        /// A loader of the definition a resolver finds for a uri.
        /// </summary>
        public ReportLoader(Uri reportUri, IReportUriResolver resolver)
        {
            DataContract.NotNull(reportUri, "reportUri");
            DataContract.NotNull(resolver, "resolver");
            _reportUri = reportUri;
            _resolver = resolver;
        }

        /// <summary>
        /// Starts loading; <see cref="DownloadCompleted"/> tells the outcome.
        /// </summary>
        public void LoadReportAsync()
        {
            Task.Factory.StartNew(() =>
                {
                    if (_definition != null)
                    {
                        Read(_definition, null);
                        return;
                    }

                    _resolver.Resolve(_reportUri, data =>
                        {
                            if (data.Error != null)
                            {
                                Complete(data.Error, null);
                                return;
                            }

                            byte[] bytes;
                            try
                            {
                                bytes = File.ReadAllBytes(data.ReportUri.LocalPath);
                            }
                            catch (Exception ex)
                            {
                                var error = new ReportDefinitionNotFoundEngineError(_reportUri, ex, ErrorSeverity.Fatal);
                                Complete(CreateException(error), null);
                                return;
                            }

                            Read(bytes, _reportUri);
                        });
                });
        }

        /// <summary>
        /// The assembly a pack uri names ("/Name;component/…"), which holds the report's types; null
        /// for other uris and for bytes.
        /// </summary>
        public Assembly LoadAssemblyFromUri()
        {
            if (_reportUri == null)
            {
                return null;
            }

            string path = _reportUri.IsAbsoluteUri ? Uri.UnescapeDataString(_reportUri.AbsolutePath) : _reportUri.OriginalString;
            int component = path.IndexOf(";component", StringComparison.OrdinalIgnoreCase);
            return component <= 0 ? null : Assembly.Load(path.Substring(0, component).TrimStart('/'));
        }

        public void Dispose()
        {
            _disposed = true;
            DownloadCompleted = null;
        }

        private void Read(byte[] bytes, Uri reportUri)
        {
            Report report;
            try
            {
                using (var stream = new MemoryStream(bytes))
                {
                    report = DataXmlReader.Load<Report>(stream, null);
                }
            }
            catch (Exception ex)
            {
                EngineError error = reportUri == null
                    ? new CannotReadReportEngineError(ex.Message, ErrorSeverity.Fatal)
                    : new CannotReadReportEngineError(reportUri, ex.Message, ErrorSeverity.Fatal);
                Complete(CreateException(error), null);
                return;
            }

            Complete(null, report);
        }

        private static EngineException CreateException(EngineError error)
        {
            var exception = new EngineException(error.Message);
            exception.AddError(error);
            return exception;
        }

        private void Complete(Exception error, Report report)
        {
            EventHandler<ReportDownloadCompletedEventArgs> handler = DownloadCompleted;
            if (!_disposed && handler != null)
            {
                handler(this, new ReportDownloadCompletedEventArgs(error, report));
            }
        }
    }

    /// <summary>
    /// The outcome of loading a report definition.
    /// </summary>
    internal class ReportDownloadCompletedEventArgs : EventArgs
    {
        public ReportDownloadCompletedEventArgs(Exception error, Report report)
        {
            Error = error;
            Report = report;
        }

        /// <summary>
        /// Gets the error that kept the definition from loading, or null.
        /// </summary>
        public Exception Error { get; private set; }

        /// <summary>
        /// Gets the loaded report, or null.
        /// </summary>
        public Report Report { get; private set; }
    }
}

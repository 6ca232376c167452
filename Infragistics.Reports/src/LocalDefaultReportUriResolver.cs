/*
 * Resolves report uris to files of this machine: an absolute file uri as it is, a relative uri
 * against the application's base folder. A file that is not there is reported as a report
 * definition that was not found.
 */
using System;
using System.IO;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports
{
    /// <summary>
    /// Resolves report uris to local files.
    /// </summary>
    internal sealed class LocalDefaultReportUriResolver : IReportUriResolver, IDisposable
    {
        public void Resolve(Uri reportUri, Action<UriResolverData> result)
        {
            DataContract.NotNull(reportUri, "reportUri");
            DataContract.NotNull(result, "result");

            Uri resolved = reportUri.IsAbsoluteUri
                ? reportUri
                : new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Uri.UnescapeDataString(reportUri.OriginalString)));
            if (resolved.IsFile && File.Exists(resolved.LocalPath))
            {
                result(new UriResolverData { ReportUri = resolved });
                return;
            }

            var error = new ReportDefinitionNotFoundEngineError(reportUri, ErrorSeverity.Fatal);
            var exception = new EngineException(error.Message);
            exception.AddError(error);
            result(new UriResolverData { Error = exception });
        }

        public void Dispose()
        {
        }
    }
}

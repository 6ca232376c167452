using System;

namespace Infragistics.Reports
{
    /// <summary>
    /// What an <see cref="IReportUriResolver"/> found for a report uri: the uri the definition can be
    /// read from, or the error that kept it from finding one.
    /// </summary>
    public class UriResolverData
    {
        /// <summary>
        /// Gets or sets the uri the report definition can be read from.
        /// </summary>
        public Uri ReportUri { get; set; }

        /// <summary>
        /// Gets or sets the error met while resolving, or null.
        /// </summary>
        public Exception Error { get; set; }
    }
}

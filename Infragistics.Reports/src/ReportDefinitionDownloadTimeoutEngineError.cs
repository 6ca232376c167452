/*
 * Report-definition error for a download that timed out. It stores the report URI on the inherited
 * ReportUri property and replaces the base's generic definition message with a timeout message
 * naming that URI.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when the report definition has timed out.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportDefinitionDownloadTimeoutEngineError : ReportDefinitionEngineError
    {
		#region Constructors

		public ReportDefinitionDownloadTimeoutEngineError(Uri reportUri, ErrorSeverity errorSeverity)
			: base(errorSeverity)
        {
			// The URI is checked before it is stored.
			DataContract.NotNull(reportUri, "reportUri");
			// Must precede the message, which is built from this property.
			this.ReportUri = reportUri;
			this.Message = SR.TimeoutDownloadingReportErrorMsg(this.ReportUri);
        }

		/// <summary>
		/// Same steps, with the exception passed to the base.
		/// </summary>
		public ReportDefinitionDownloadTimeoutEngineError(Uri reportUri, System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
        {
			DataContract.NotNull(reportUri, "reportUri");
			this.ReportUri = reportUri;
			this.Message = SR.TimeoutDownloadingReportErrorMsg(this.ReportUri);
        }
        #endregion
    }
}

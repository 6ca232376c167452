/*
 * Report-definition error for a definition that was not found. It stores the URI on the inherited
 * ReportUri property and swaps the base's generic definition message for one naming that URI.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when the report definition was not found.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportDefinitionNotFoundEngineError : ReportDefinitionEngineError
    {
        #region Constructors
        public ReportDefinitionNotFoundEngineError(Uri reportUri, ErrorSeverity errorSeverity)
            : base(errorSeverity)
        {
            // The URI is checked with DataContract.NotNull first.
            DataContract.NotNull(reportUri, "reportUri");
            // Set before the message because the message reads it back.
            this.ReportUri = reportUri;
            this.Message = SR.ReportNotFoundErrorUriMsg(this.ReportUri);
        }

        /// <summary>
        /// Same steps as above, with the caught exception passed to the base.
        /// </summary>
        public ReportDefinitionNotFoundEngineError(Uri reportUri, System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
        {
            DataContract.NotNull(reportUri, "reportUri");
            this.ReportUri = reportUri;
            this.Message = SR.ReportNotFoundErrorUriMsg(this.ReportUri);
        }
        #endregion
    }
}

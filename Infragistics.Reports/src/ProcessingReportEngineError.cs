/*
 * Error for an unexpected failure while processing a report. Both constructors replace the base
 * message with one fixed localized text.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when something unexpected happens while processing a report.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProcessingReportEngineError : EngineError
    {
        #region Constructors

        public ProcessingReportEngineError(ErrorSeverity errorSeverity)
            : base(errorSeverity)
        {
            this.Message = SR.ProcessingReportErrorMsg;
        }

        /// <summary>
        /// The exception is handed to the base, while the shown message stays the generic
        /// processing text.
        /// </summary>
        public ProcessingReportEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
        {
            this.Message = SR.ProcessingReportErrorMsg;
        }
        #endregion
    }
}

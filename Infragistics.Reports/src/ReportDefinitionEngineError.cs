using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when an error occurs related to getting the report definition.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportDefinitionEngineError : EngineError
    {
        #region Constructors
        public ReportDefinitionEngineError(ErrorSeverity errorSeverity)
            : base(errorSeverity)
        {
            this.Message = SR.ReportDefinitionErrorMsg;
        }

        public ReportDefinitionEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
        {
            this.Message = SR.ReportDefinitionErrorMsg;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the uniform resource identifier of the report.
        /// </summary>
        [DataMember]
        public Uri ReportUri { get; set; }
        #endregion
    }
}

using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
	/// EngineError used when an error returns parsing the report definition file.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CannotReadReportEngineError : ReportDefinitionEngineError
	{
        #region Constructors

        public CannotReadReportEngineError(Uri reportUri, string detailedError, ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			DataContract.NotNull(reportUri, "reportUri");
			DataContract.NotNull(detailedError, "detailedError");

			this.ReportUri = reportUri;
			this.DetailedError = detailedError;
			this.Message = SR.CannotReadReportErrorMsg(this.ReportUri, this.DetailedError);
		}

		public CannotReadReportEngineError(string detailedError, ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			DataContract.NotNull(detailedError, "detailedError");

			this.DetailedError = detailedError;
			this.Message = SR.CannotReadReportStreamErrorMsg(this.DetailedError);
		}
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the error that was thrown when reading the report definition stream.
        /// </summary>
        [DataMember(Name = "DetailedError")]
		public string DetailedError { get; set; }
        #endregion // Properties
    }
}

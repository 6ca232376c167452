using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError class that represents error which has occurred from structural errors in report definition.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportStructureEngineError : EngineError
    {
        /// <summary>
        /// Initializes an instance of the ReportStructureEngineError class.
        /// </summary>
        /// <param name="structuralErrorMessage">Message from InvalidReportStructureException.</param>
        public ReportStructureEngineError(string structuralErrorMessage, ErrorSeverity errorSeverity) : base(errorSeverity)
        {
            DataContract.NotNull(structuralErrorMessage, "structuralErrorMessage");
            StructuralErrorMessage = structuralErrorMessage;
            Message = structuralErrorMessage;
        }
        /// <summary>
        /// Initializes an instance of the ReportStructureEngineError class.
        /// </summary>
        /// <param name="structuralErrorMessage">Message from InvalidReportStructureException.</param>
        public ReportStructureEngineError(string structuralErrorMessage, Exception exception, ErrorSeverity errorSeverity) : base(exception, errorSeverity)
        {
            DataContract.NotNull(structuralErrorMessage, "structuralErrorMessage");
            StructuralErrorMessage = structuralErrorMessage;
            Message = structuralErrorMessage;
        }

        /// <summary>
        /// Gets string that represents detailed structural error message.
        /// </summary>
        [DataMember(Name = "StructuralErrorMessage")]
        public string StructuralErrorMessage { get; set; }
    }
}

/*
 * Storage failure error whose message comes from the caller, either as the caught exception's own
 * text or as a given string.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when report storage engine related failure occurs.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportStorageEngineError : EngineError
	{
		#region Constructors

		public ReportStorageEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			// A null exception yields an empty message.
			this.Message = exception == null ? string.Empty : exception.Message;
		}
		public ReportStorageEngineError(string message, ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			// Used exactly as given, with no null check.
			this.Message = message;
		}
        #endregion // Constructors
    }
}

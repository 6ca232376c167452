/*
 * Error for a failed export. Both constructors use the same fixed localized text, and the second
 * also passes the caught exception to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when the exporting proccess fails.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ExporterEngineError : EngineError
	{
		#region Constructors

		public ExporterEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.ExporterErrorMsg;
		}

		/// <summary>
		/// The exception's own message is not used; only the fixed text is shown.
		/// </summary>
		public ExporterEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.ExporterErrorMsg;
		}
        #endregion
    }
}

/*
 * Error reported when execution is interrupted. Both constructors set the same fixed localized
 * text after the base runs, so this text replaces whatever message the base set.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// Engine error used when the execution has been interrupted.
	/// </summary>
	[Serializable]
	[DataContract]
	public class CancelExecutionEngineError	: EngineError
	{
		#region Constructors

		public CancelExecutionEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.CancelExecutionErrorMsg;
		}

		/// <summary>
		/// Hands the caught exception to the base, but keeps the fixed cancellation text rather
		/// than the exception's own message.
		/// </summary>
		public CancelExecutionEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.CancelExecutionErrorMsg;
		}
        #endregion
    }
}

/*
 * Error for a session that is not valid. Both constructors set the same fixed localized message
 * after the base runs.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when the session is not valid.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InvalidSessionEngineError : EngineError
	{
		#region Constructors

		public InvalidSessionEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.InvalidSessionErrorMsg;
		}

		/// <summary>
		/// Passes the exception to the base without using its text.
		/// </summary>
		public InvalidSessionEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.InvalidSessionErrorMsg;
		}
        #endregion
    }
}

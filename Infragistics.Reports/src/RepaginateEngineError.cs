/*
 * Error for a failed Repaginate call. Both constructors set one fixed localized message once the
 * base has run.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when the Repaginate method failed.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RepaginateEngineError : EngineError
	{
		#region Constructors

		public RepaginateEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.RepaginateErrorMsg;
		}

		/// <summary>
		/// Keeps the exception via the base only.
		/// </summary>
		public RepaginateEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.RepaginateErrorMsg;
		}
        #endregion // Constructors
    }
}

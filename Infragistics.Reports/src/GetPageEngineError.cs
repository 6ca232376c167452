/*
 * Error for a failed page fetch. Both constructors overwrite the base message with the same fixed
 * localized text.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when getting a page fails.
	/// </summary>
	[Serializable]
	[DataContract]
	public class GetPageEngineError : EngineError
	{
		#region Constructors

		public GetPageEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.GetPageErrorMsg;
		}

		/// <summary>
		/// Keeps the exception through the base only.
		/// </summary>
		public GetPageEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.GetPageErrorMsg;
		}
        #endregion
    }
}

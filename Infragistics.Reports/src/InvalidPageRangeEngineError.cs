/*
 * Error for a page range that is not valid, using one fixed localized message in both
 * constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
    /// EngineError used when the page range is not valid.
	/// </summary>
	[Serializable]
	[DataContract]
	public class InvalidPageRangeEngineError : EngineError
	{
		#region Constructors

		public InvalidPageRangeEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.InvalidPageRangeErrorMsg;
		}

		/// <summary>
		/// The exception is only passed to the base; the message does not change.
		/// </summary>
		public InvalidPageRangeEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.InvalidPageRangeErrorMsg;
		}
        #endregion
    }
}

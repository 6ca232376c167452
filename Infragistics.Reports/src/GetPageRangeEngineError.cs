using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when the page number is not in the range.
	/// </summary>
	[Serializable]
	[DataContract]
	public class GetPageRangeEngineError : EngineError
	{
		#region Constructors

		public GetPageRangeEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.GetPageRangeErrorMsg;
		}

		public GetPageRangeEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.GetPageRangeErrorMsg;
		}
        #endregion
    }
}

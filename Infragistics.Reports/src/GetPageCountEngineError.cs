using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
	/// EngineError used when the GetPageCount method failed to return the page count.
    /// </summary>
    [Serializable]
    [DataContract]
    public class GetPageCountEngineError : EngineError
    {
        #region Constructors

        public GetPageCountEngineError(ErrorSeverity errorSeverity)
            : base(errorSeverity)
        {
            this.Message = SR.GetPageCountErrorMsg;
        }

        public GetPageCountEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
        {
            this.Message = SR.GetPageCountErrorMsg;
        }
        #endregion
    }
}

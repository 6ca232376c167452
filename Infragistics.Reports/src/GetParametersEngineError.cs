using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
	/// EngineError used when the GetParameters method failed to return the report parameters.
    /// </summary>
    [Serializable]
    [DataContract]
    public class GetParametersEngineError : EngineError
    {
        #region Constructors

        public GetParametersEngineError(ErrorSeverity errorSeverity)
            : base(errorSeverity)
        {
            this.Message = SR.GetParametersErrorMsg;
        }

        public GetParametersEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
        {
            this.Message = SR.GetParametersErrorMsg;
        }
        #endregion
    }
}

using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when the GetFragments method failed to return all the items in a group.
    /// </summary>
    [Serializable]
    [DataContract]
    public class GetFragmentsEngineError : EngineError
	{
		#region Constructors

		public GetFragmentsEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.GetFragmentsErrorMsg;
		}

		public GetFragmentsEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.GetFragmentsErrorMsg;
		}
        #endregion
    }
}

using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// Engine error used when the creation of new session failed.
	/// </summary>
	[Serializable]
	[DataContract]
	public class CreateNewSessionEngineError : EngineError
	{
		#region Constructors

		public CreateNewSessionEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.CreateNewSessionErrorMsg;
		}

		public CreateNewSessionEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.CreateNewSessionErrorMsg;
		}
        #endregion
    }
}

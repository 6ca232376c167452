using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when writing a page to the storage fails.
	/// </summary>
	[Serializable]
	[DataContract]
	public class WritePageEngineError : EngineError
	{
		#region Constructors

		public WritePageEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.WritePageErrorMsg;
		}

		public WritePageEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.WritePageErrorMsg;
		}
        #endregion // Constructors
    }
}

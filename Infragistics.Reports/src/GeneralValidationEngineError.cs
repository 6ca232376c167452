using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// Engine error that is generated if any kind of validation errors accured during report validation.
	/// </summary>
	[Serializable]
	[DataContract]
	public class GeneralValidationEngineError : EngineError
	{
		#region Constructors

		public GeneralValidationEngineError(ErrorSeverity errorSeverity) : base(errorSeverity)
		{
			this.Message = SR.GeneralValidationErrorMsg;
		}

		public GeneralValidationEngineError(System.Exception exception, ErrorSeverity errorSeverity)
			: base(exception, errorSeverity)
		{
			this.Message = SR.GeneralValidationErrorMsg;
		}
        #endregion
    }
}

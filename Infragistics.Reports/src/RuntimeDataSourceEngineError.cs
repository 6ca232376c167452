/*
 * Error for a failed runtime data source. Both constructors set one fixed localized message that
 * replaces the base's.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when a runtime data source fails.
	/// </summary>
	[Serializable]
	[DataContract]
	public class RuntimeDataSourceEngineError : EngineError
	{
		#region Constructors

		public RuntimeDataSourceEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.RuntimeDataSourceErrorMsg;
		}

		/// <summary>
		/// The exception is kept by the base only.
		/// </summary>
		public RuntimeDataSourceEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.RuntimeDataSourceErrorMsg;
		}
        #endregion // Constructors
    }
}

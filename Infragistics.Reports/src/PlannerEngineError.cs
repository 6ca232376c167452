/*
 * Error for a layout planning failure. Both constructors set the same fixed localized message,
 * overriding the base's.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// Engine error used when planning a layout fails.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PlannerEngineError : EngineError
	{
        #region Constructors

        public PlannerEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.PlannerErrorMsg;
		}

		/// <summary>
		/// The exception goes to the base; the message ignores it.
		/// </summary>
		public PlannerEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.PlannerErrorMsg;
		}
        #endregion
    }
}

using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when reading a page from the storage fails.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReadPageEngineError : EngineError
	{
        #region Constructors

        public ReadPageEngineError(ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.ReadPageErrorMsg;
		}

		public ReadPageEngineError(System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.ReadPageErrorMsg;
		}
        #endregion
    }
}

/*
 * Error for a parameter value that is not valid. The parameter name is only placed in the message;
 * it is not stored or checked for null.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
	/// EngineError used when a parameter value is not valid.
	/// </summary>
	[Serializable]
	[DataContract]
	public class ParameterValueEngineError : EngineError
	{
		#region Constructors

		public ParameterValueEngineError(string parameterName, ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.Message = SR.ParameterValueErrorMsg(parameterName);
		}

		/// <summary>
		/// Same message as above; the caught exception is kept only through the base.
		/// </summary>
		public ParameterValueEngineError(string parameterName, System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
		{
			this.Message = SR.ParameterValueErrorMsg(parameterName);
		}
        #endregion
    }
}

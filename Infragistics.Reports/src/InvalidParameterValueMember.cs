/*
 * Error for a parameter with an empty value member. Neither name is stored; both only feed the
 * message.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when a parameter has empty ValueMember.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InvalidParameterValueMember : EngineError
    {
		#region Constructors

		/// <summary>
		/// Takes no severity, so the base is reached through its parameterless constructor.
		/// </summary>
		public InvalidParameterValueMember(string parameterName, string dataSourceName)
		{
			DataContract.NotNull(parameterName, "parameterName");
			DataContract.NotNull(dataSourceName, "dataSourceName");

			this.Message = SR.InvalidParameterValueMember(parameterName, dataSourceName);
		}
        #endregion
    }
}

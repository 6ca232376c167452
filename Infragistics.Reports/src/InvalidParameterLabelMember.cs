using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when a parameter has the same LabelMember and ValueMember.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InvalidParameterLabelMember : EngineError
    {
		#region Constructors

		public InvalidParameterLabelMember(string parameterName, string dataSourceName)
		{
			DataContract.NotNull(parameterName, "parameterName");
			DataContract.NotNull(dataSourceName, "dataSourceName");

			this.Message = SR.InvalidParameterLabelMember(parameterName, dataSourceName);
		}
        #endregion
    }
}

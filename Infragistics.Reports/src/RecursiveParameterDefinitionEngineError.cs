using System;
using Infragistics.Reports.Expressions;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError class that represents error which has occurred due to recursive parameter definition.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RecursiveParameterDefinitionEngineError : EngineError
    {
        /// <summary>
        /// Initializes an instance of the RecursiveParameterDefinitionEngineError class.
        /// </summary>
        /// <param name="parameterName">Name of parameter that has produced error.</param>
        /// <param name="dataSourceName">Name of data source which is associated with parameter that has produced error.</param>
        public RecursiveParameterDefinitionEngineError(string parameterName, string dataSourceName)
        {
            DataContract.NotNull(parameterName, "parameterName");
            DataContract.NotNull(dataSourceName, "dataSourceName");
            Message = SR.ParameterRecursionErrorMsg(parameterName, dataSourceName);
        }
    }
}

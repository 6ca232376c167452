using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// Engine error used when an specified data source was not found.
	/// </summary>
	[Serializable]
	[DataContract]
	public class DataSourceNotFoundEngineError : DataEngineError
	{
		#region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dataSourceName">The datasource name that caused the error.</param>
        /// <param name="errorSeverity">Severity of the error: Fatal, Rendering, or Exporting.</param>
		public DataSourceNotFoundEngineError(string dataSourceName, ErrorSeverity errorSeverity)
			: base(dataSourceName, errorSeverity)
		{
			this.Message = SR.DataSourceNotFoundErrorMsg(this.DataSourceName);
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dataSourceName">The datasource name that caused the error.</param>
        /// <param name="parameterName">The parameter name that caused the error.</param>
        /// <param name="errorSeverity">Severity of the error: Fatal, Rendering, or Exporting.</param>
        public DataSourceNotFoundEngineError(string dataSourceName, string parameterName, ErrorSeverity errorSeverity)
			: base(dataSourceName, errorSeverity)
		{
			this.Message = SR.ParameterDataSourceNotFound(this.DataSourceName, parameterName);
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dataSourceName">The datasource name that caused the error.</param>
        /// <param name="exception">An exception that was caught and triggered this error.</param>
        /// <param name="errorSeverity">Severity of the error: Fatal, Rendering, or Exporting.</param>
        public DataSourceNotFoundEngineError(string dataSourceName, System.Exception exception, ErrorSeverity errorSeverity)
            : base(dataSourceName, exception, errorSeverity)
		{
			this.Message = SR.DataSourceNotFoundErrorMsg(this.DataSourceName);
		}
        #endregion
    }
}

using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when an error occurs related to gathering data.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataEngineError : EngineError
	{
		#region Constructors

		public DataEngineError(string dataSourceName, ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			DataContract.NotNull(dataSourceName, "dataSourceName");
			this.DataSourceName = dataSourceName;

			this.Message = SR.DataErrorMsg(this.DataSourceName);
		}

		public DataEngineError(string dataSourceName, System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, errorSeverity)
        {
			DataContract.NotNull(dataSourceName, "dataSourceName");
			this.DataSourceName = dataSourceName;

			this.Message = SR.DataErrorMsg(this.DataSourceName);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the data source that caused the error.
        /// </summary>
        [DataMember(Name="DataSourceName")]
		public string DataSourceName { get; set; }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Returns the string of the error
        /// </summary>
        public override string ToString()
        {
            return this.Message + " - " + this.DataSourceName;
        }

        #endregion
    }
}

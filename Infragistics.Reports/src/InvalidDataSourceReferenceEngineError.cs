using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when a data source reference is not valid.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InvalidDataSourceReferenceEngineError : LocalizableEngineError
    {
        #region Constructors
        internal InvalidDataSourceReferenceEngineError(ReportItem reportItem, string dataSourceName, ErrorSeverity errorSeverity)
			: base(reportItem, errorSeverity)
		{
			DataContract.NotNull(dataSourceName, "dataSourceName");

			this.DataSourceName = dataSourceName;

			this.Message = SR.InvalidDataSourceReferenceErrorMsg(this.DataSourceName, this.ItemTypeString);
		}

		internal InvalidDataSourceReferenceEngineError(System.Exception exception, ReportItem reportItem, string dataSourceName, ErrorSeverity errorSeverity)
            : base(exception, reportItem, errorSeverity)
		{
			DataContract.NotNull(dataSourceName, "dataSourceName");
			
			this.DataSourceName = dataSourceName;

			this.Message = SR.InvalidDataSourceReferenceErrorMsg(this.DataSourceName, this.ItemTypeString);
		}

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the data source that caused the error.
        /// </summary>
        [DataMember]
		public string DataSourceName { get; set; }

        #endregion
    }
}

/*
 * Data error for records that could not be created. The DataEngineError base checks and stores the
 * data source name and sets its generic data message, which is then replaced with a
 * record-specific one.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
	/// EngineError used when an error occurs related to gathering data.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CannotCreateRecordsEngineError : DataEngineError
    {
        #region Constructors

        public CannotCreateRecordsEngineError(string dataSourceName, ErrorSeverity errorSeverity)
            : base(dataSourceName, errorSeverity)
        {
            // Reads DataSourceName, which the base has already stored. The inherited ToString
            // still appends " - " and that name.
            this.Message = SR.CannotCreateRecordsErrorMsg(this.DataSourceName);
        }

        public CannotCreateRecordsEngineError(string dataSourceName, System.Exception exception, ErrorSeverity errorSeverity)
            : base(dataSourceName, exception, errorSeverity)
        {
            // Same message as the constructor above; the exception only travels to the base.
            this.Message = SR.CannotCreateRecordsErrorMsg(this.DataSourceName);
        }
        #endregion
    }
}

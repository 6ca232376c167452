/*
 * Item-level error for a chart or gauge with a null or empty member path. The message is built
 * from the item type the base exposes as ItemTypeString.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when a chart/gauge item has null or empty member path.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChartMemberPathEngineError : LocalizableEngineError
    {
        #region Constructors
        /// <summary>
        /// Internal, so it can only be created inside this assembly.
        /// </summary>
        internal ChartMemberPathEngineError(ReportItem reportItem, ErrorSeverity errorSeverity)
            : base(reportItem, errorSeverity)
        {
            this.Message = SR.ChartMemberPathErrorMsg(this.ItemTypeString);
        }

        /// <summary>
        /// The base expects the exception before the report item.
        /// </summary>
        internal ChartMemberPathEngineError(ReportItem reportItem, System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, reportItem, errorSeverity)
        { 
            this.Message = SR.ChartMemberPathErrorMsg(ItemTypeString);
        }
        #endregion   
    }
}

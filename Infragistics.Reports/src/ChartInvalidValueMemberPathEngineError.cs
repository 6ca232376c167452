/*
 * Item-level error for a chart or gauge whose value member path is null or empty. The message
 * names the item through the base's ItemTypeString.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when a chart/gauge item has null or empty value member path.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChartInvalidValueMemberPathEngineError : LocalizableEngineError
    {
        #region Constructors
        /// <summary>
        /// Internal, so only code in this assembly can raise it.
        /// </summary>
        internal ChartInvalidValueMemberPathEngineError(ReportItem reportItem, ErrorSeverity errorSeverity)
            : base(reportItem, errorSeverity)
        {
            this.Message = SR.ChartInvalidValueMemberPathErrorMsg(this.ItemTypeString);
        }

        /// <summary>
        /// Reorders the arguments for the base, which takes the exception first.
        /// </summary>
        internal ChartInvalidValueMemberPathEngineError(ReportItem reportItem, System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, reportItem, errorSeverity)
        { 
            // Same text as the constructor above, since ItemTypeString is already available once
            // the base has received reportItem.
            this.Message = SR.ChartInvalidValueMemberPathErrorMsg(ItemTypeString);
        }
        #endregion
    }
}

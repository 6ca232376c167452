/*
 * Item-level error for a fatal failure in a report item processor. Unlike the other item errors,
 * its message is built from the base's ItemId rather than ItemTypeString.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
	/// EngineError used when a report item processor fatal error occurs.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportItemProcessorEngineError : LocalizableEngineError
    {
        #region Constructors
        /// <summary>
        /// Internal, so it can only be created inside this assembly.
        /// </summary>
        internal ReportItemProcessorEngineError(ReportItem reportItem, ErrorSeverity errorSeverity)
            : base( reportItem, errorSeverity)
        {
            this.Message = SR.ReportItemProcessorErrorMsg(this.ItemId);
        }

        /// <summary>
        /// Reorders the arguments for the base, which takes the exception ahead of the report item.
        /// </summary>
        internal ReportItemProcessorEngineError(ReportItem reportItem, System.Exception exception, ErrorSeverity errorSeverity)
            : base( exception, reportItem, errorSeverity)
        { 
            this.Message = SR.ReportItemProcessorErrorMsg(ItemId);
        }
        #endregion
    }
}

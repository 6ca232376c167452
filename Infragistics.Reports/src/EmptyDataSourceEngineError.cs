/*
 * Item-level error for an item whose data source is empty, with a message naming the item type.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when the data source is empty.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EmptyDataSourceEngineError : LocalizableEngineError
    {
		#region Constructors

		/// <summary>
		/// Internal, so only code in this assembly can raise it.
		/// </summary>
		internal EmptyDataSourceEngineError(ReportItem reportItem, ErrorSeverity errorSeverity)
			: base(reportItem, errorSeverity)
		{
			// ItemTypeString comes from the base, which already received reportItem before this
			// body runs.
			this.Message = SR.EmptyDataSourceErrorMsg(this.ItemTypeString);
		}

		internal EmptyDataSourceEngineError(ReportItem reportItem, System.Exception exception, ErrorSeverity errorSeverity)
            : base(exception, reportItem, errorSeverity)
		{
			this.Message = SR.EmptyDataSourceErrorMsg(this.ItemTypeString);
		}
		#endregion // Constructors
    }
}

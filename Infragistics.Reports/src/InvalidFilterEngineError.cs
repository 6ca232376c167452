/*
 * Item-level error for a filter with a wrong expression. It records the offending expression as a
 * serialized property and builds its message from that expression and the item type.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError used when a filter has a wrong expression.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InvalidFilterEngineError : LocalizableEngineError
    {
		#region Constructors

		/// <summary>
		/// Internal, so it can only be created inside this assembly.
		/// </summary>
		internal InvalidFilterEngineError(string filterExpression, ReportItem reportItem, ErrorSeverity errorSeverity)
			: base(reportItem, errorSeverity)
		{
			// Checked with DataContract.NotNull before it is stored.
			DataContract.NotNull(filterExpression, "filterExpression");

			// Must come before the message line, which reads this property back.
			this.FilterExpression = filterExpression;

			this.Message = SR.InvalidFilterErrorMsg(this.FilterExpression, this.ItemTypeString);
		}

		/// <summary>
		/// Same steps as the constructor above, with the exception handed to the base, which takes
		/// it ahead of the report item.
		/// </summary>
		internal InvalidFilterEngineError(string filterExpression, System.Exception exception, ReportItem reportItem, ErrorSeverity errorSeverity)
            : base(exception, reportItem, errorSeverity)
		{
			DataContract.NotNull(filterExpression, "filterExpression");

			this.FilterExpression = filterExpression;

			this.Message = SR.InvalidFilterErrorMsg(this.FilterExpression, this.ItemTypeString);
		}
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the filter expression that caused the error.
        /// </summary>
        [DataMember(Name = "FilterExpression")]
		public string FilterExpression { get; set; }
        #endregion
    }
}

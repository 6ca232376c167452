using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when a group referenced by some report element has no group expressions.
	/// </summary>
	[Serializable]
	[DataContract]
	public class InvalidGroupWithoutGroupExpressions : LocalizableEngineError
	{		
        #region Constructors

        internal InvalidGroupWithoutGroupExpressions(string groupName, ReportItem reportItem, ErrorSeverity errorSeverity)
			: base(reportItem, errorSeverity)
		{
			DataContract.NotNull(groupName, "groupName");
			this.GroupName = groupName;
			this.ItemName = reportItem == null ? string.Empty : reportItem.Name;

			this.Message = SR.InvalidGroupWithoutGroupExpressions(this.ItemName, this.GroupName);
		}

		internal InvalidGroupWithoutGroupExpressions(string groupName, System.Exception exception, ReportItem reportItem, ErrorSeverity errorSeverity)
            : base(exception, reportItem, errorSeverity)
		{
			DataContract.NotNull(groupName, "groupName");
			this.GroupName = groupName;
			this.ItemName = reportItem == null ? string.Empty : reportItem.Name;
 
			this.Message = SR.InvalidGroupWithoutGroupExpressions(this.ItemName, this.GroupName);
		}
        #endregion

        #region Properties

        /// <summary>
		/// Gets or sets the name of the group that has no group expressions.
		/// </summary>
        [DataMember(Name = "GroupName")]
		public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets the name of the report item that referenced a group by its name.
        /// </summary>
        [DataMember(Name = "ItemName")]
        public string ItemName { get; set; }
        #endregion
    }
}

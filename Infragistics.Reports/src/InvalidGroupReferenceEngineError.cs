using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError used when the group referenced by some report element is not valid.
	/// </summary>
	[Serializable]
	[DataContract]
	public class InvalidGroupReferenceEngineError : LocalizableEngineError
	{
        #region Constructors
        internal InvalidGroupReferenceEngineError(string groupName, ReportItem reportItem, ErrorSeverity errorSeverity)
			: base(reportItem, errorSeverity)
		{
			DataContract.NotNull(groupName, "groupName");
			this.GroupName = groupName;

			this.Message = SR.InvalidGroupReferenceErrorMsg(this.ItemTypeString, this.GroupName);
		}

		internal InvalidGroupReferenceEngineError(string groupName, System.Exception exception, ReportItem reportItem, ErrorSeverity errorSeverity)
            : base(exception, reportItem, errorSeverity)
		{
			DataContract.NotNull(groupName, "groupName");
			this.GroupName = groupName;
 
			this.Message = SR.InvalidGroupReferenceErrorMsg(this.ItemTypeString, this.GroupName);
		}
        #endregion

        #region Properties

        /// <summary>
		/// Gets or sets the name of the group that was not found.
		/// </summary>
        [DataMember(Name = "GroupName")]
		public string GroupName { get; set; }
        #endregion
    }
}

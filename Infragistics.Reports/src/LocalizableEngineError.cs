using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// EngineError that is tied to an item of the report definition, which it names by type and id.
	/// </summary>
	[Serializable]
	[DataContract]
	public class LocalizableEngineError : EngineError
	{
		#region Constructors

		protected LocalizableEngineError()
		{
		}

		internal LocalizableEngineError(ReportItem reportItem, ErrorSeverity errorSeverity)
			: base(errorSeverity)
		{
			this.SetItem(reportItem);
		}

		internal LocalizableEngineError(System.Exception exception, ReportItem reportItem, ErrorSeverity errorSeverity)
			: base(exception, errorSeverity)
		{
			this.SetItem(reportItem);
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the name of the type of the report item the error belongs to.
		/// </summary>
		[DataMember(Name = "ItemTypeString")]
		public string ItemTypeString { get; set; }

		/// <summary>
		/// Gets or sets the name of the report item the error belongs to.
		/// </summary>
		[DataMember(Name = "ItemId")]
		public string ItemId { get; set; }

		#endregion // Properties

		#region Methods

		private void SetItem(ReportItem reportItem)
		{
			DataContract.NotNull(reportItem, "reportItem");

			this.ItemTypeString = reportItem.GetType().Name;
			this.ItemId = reportItem.Name;
		}

		#endregion // Methods
	}
}

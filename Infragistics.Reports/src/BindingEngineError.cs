using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
	/// <summary>
	/// Error used to notify that a binding error has taken place.
	/// </summary>
	[Serializable]
	[DataContract]
	internal class BindingEngineError : LocalizableEngineError
	{
		#region Constructors

		public BindingEngineError(string binding, ReportItem reportItem, ErrorSeverity errorSeverity)
			: base(reportItem, errorSeverity)
		{
			DataContract.NotNull(binding, "binding");

			Binding = binding;
		}

		public BindingEngineError(string binding, ReportItem reportItem, System.Exception exception, ErrorSeverity errorSeverity)
			:
			base(exception, reportItem, errorSeverity)
		{
			DataContract.NotNull(binding, "binding");

			Binding = binding;
			Message = SR.BindingErrorMsg;
		}

		#endregion // Constructors


		#region Overrides Methods

		/// <summary>
		/// Return string representation of error.
		/// </summary>
		public override string ToString()
		{
			return Message;
		}

		#endregion // Overrides Methods


		#region Properties

		/// <summary>
		/// Gets or sets binding set on report item, that caused the error.
		/// </summary>
		[DataMember(Name = "Binding")]
		public string Binding { get; set; }

		#endregion // Properties
	}
}

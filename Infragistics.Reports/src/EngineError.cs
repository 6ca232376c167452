using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;

namespace Infragistics.Reports
{
	/// <summary>
	/// Base class of the errors the report engine reports: a message, its severity and, when the error
	/// comes from an exception, the details of that exception.
	/// </summary>
	[Serializable]
	[DataContract]
	public class EngineError
	{
		#region Members

		private string _detail;

		#endregion // Members

		#region Constructors

		public EngineError()
		{
		}

		public EngineError(ErrorSeverity errorSeverity)
		{
			this.Severity = errorSeverity;
		}

		public EngineError(System.Exception exception, ErrorSeverity errorSeverity)
			: this(errorSeverity)
		{
			DataContract.NotNull(exception, "exception");
			this._detail = BuildDetail(exception);
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the message that describes the error.
		/// </summary>
		[DataMember(Name = "Message")]
		public string Message { get; set; }

		/// <summary>
		/// Gets or sets the severity of the error.
		/// </summary>
		[DataMember(Name = "Severity")]
		public ErrorSeverity Severity { get; set; }

		/// <summary>
		/// Gets or sets the details of the error: the message, stack trace and inner exceptions of the
		/// exception that caused it, or the error message when no exception caused it.
		/// </summary>
		[DataMember(Name = "Detail")]
		public string Detail
		{
			get { return this._detail ?? this.Message; }
			set { this._detail = value; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the message of the error.
		/// </summary>
		public override string ToString()
		{
			return this.Message;
		}

		private static string BuildDetail(System.Exception exception)
		{
			var detail = new StringBuilder();
			for (var current = exception; current != null; current = current.InnerException)
			{
				if (current != exception)
				{
					detail.AppendLine(SR.InnerExceptionMessage);
				}

				detail.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1}", SR.ExceptionMessage, current.Message));
				detail.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0} {1}", SR.StackTrace, current.StackTrace));
			}

			return detail.ToString();
		}

		#endregion // Methods
	}
}

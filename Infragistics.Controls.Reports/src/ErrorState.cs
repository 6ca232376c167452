using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Reports;
using Infragistics.Reports.Engine;

namespace Infragistics.Controls.Reports
{
	/// <summary>
	/// Represents the state of an error, including its severity and details.
	/// </summary>
	public sealed class ErrorState
	{
		private bool _detailInitialized;
		private string _detail;

		internal ErrorState(string message, bool isFatal)
		{
			this.Message = message;
			this.IsFatal = isFatal;
			this.ExceptionDetail = string.Empty;
		}

		internal ErrorState(Exception exception)
		{
			this.Message = exception.Message;
			this.IsFatal = true;
			this.Exception = exception;
			this.ExceptionDetail = string.Empty;
		}

		internal ErrorState(BaseException exception)
		{
			this.Message = exception.Message;
			this.IsFatal = true;
			this.Errors = exception.Errors;
			this.Exception = exception;
			this.ExceptionDetail = exception.Detail;
		}

		/// <summary>
		/// Gets a boolean indicating if the error is at fatal severity level.
		/// </summary>
		/// <remarks><para><seealso cref="ReportViewer.Error"/></para></remarks>
		public bool IsFatal { get; private set; }

		/// <summary>
		/// Gets the error message for the error condition.
		/// </summary>
		/// <remarks><para><seealso cref="ReportViewer.Error"/></para></remarks>
		public string Message { get; private set; }

		/// <summary>
		/// Gets a long description of the error condition including some details that could be useful in troubleshooting.
		/// </summary>
		/// <remarks><para><seealso cref="ReportViewer.Error"/></para></remarks>
		public string Detail
		{
			get
			{
				if (!this._detailInitialized)
				{
					this._detail = this.BuildDetail();
					this._detailInitialized = true;
				}

				return this._detail;
			}
		}

		/// <summary>
		/// Indicates if the error has details.
		/// </summary>
		public bool HasDetail
		{
			get { return !string.IsNullOrEmpty(this.Detail); }
		}

		/// <summary>
		/// Gets the errors that led to this error.
		/// May be <c>null</c>, if the error did not need to propagate.
		/// </summary>
		/// <remarks>
		/// <para><seealso cref="ReportViewer.Error"/></para>
		/// </remarks>
		public IEnumerable<EngineError> Errors { get; private set; }

		/// <summary>
		/// Gets the <see cref="Exception"/> that led to this error.
		/// May be <c>null</c>, if the error was user-triggered.
		/// </summary>
		/// <remarks>
		/// <para><seealso cref="ReportViewer.Error"/></para>
		/// </remarks>
		public Exception Exception { get; private set; }

		/// <summary>
		/// Can contain extra information that sometimes can be logged in the server
		/// if user switches to ServerProcessing mode or some other internal processes require
		/// logging.
		/// </summary>
		/// <remarks>
		/// <para><seealso cref="ReportViewer.Error"/></para>
		/// </remarks>
		public string ExceptionDetail { get; private set; }

		private string BuildDetail()
		{
			string detail = string.Empty;

			if (this.Exception != null)
				detail = this.Exception.ToString();

			if (this.Errors != null)
			{
				detail = this.Errors.Aggregate(detail, (current, e) => current + Environment.NewLine + e.Detail);
			}

			if (string.IsNullOrEmpty(detail) && string.IsNullOrEmpty(this.ExceptionDetail))
				return string.Empty;

			return detail + Environment.NewLine + Environment.NewLine + this.ExceptionDetail;
		}
	}
}

using System;
using System.Runtime.Serialization;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Represents an error raised by the <see cref="XamReportViewer"/> when it lacks required settings or is in an invalid state.
    /// </summary>
    [Serializable]
    public sealed class ReportViewerException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportViewerException"/> class.
        /// </summary>
        public ReportViewerException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportViewerException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ReportViewerException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportViewerException"/> class with a specified error message
        /// and the exception that caused it.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of this exception.</param>
        public ReportViewerException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Secure serialization constructor.
        /// </summary>
        /// <param name="info">SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">StreamingContext that contains contextual information about the source or destination.</param>
        private ReportViewerException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}

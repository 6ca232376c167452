using System;
using Infragistics.Controls.Reports;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// The exception that is thrown when a <see cref="ReportViewerException"/> is processed internally.
    /// </summary>
    [global::System.Serializable]
    public sealed class UltraReportViewerException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UltraReportViewerException"/> class.
        /// </summary>
        public UltraReportViewerException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UltraReportViewerException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public UltraReportViewerException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UltraReportViewerException"/> class with a specified error message 
        /// and a reference to the <see cref="Exception"/> that is the cause of this <see cref="UltraReportViewerException"/>.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The underlying exception that is the cause of this exception. If the innerException parameter is not a null reference 
        /// (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public UltraReportViewerException(string message, Exception innerException) : base(message, innerException)
        {
        }

        internal UltraReportViewerException(ReportViewerException reportViewerException)
            : base(reportViewerException.Message, reportViewerException.InnerException)
        {
        }

        private UltraReportViewerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

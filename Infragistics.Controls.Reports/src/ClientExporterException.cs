using System;
using System.Runtime.Serialization;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Represents error that occured during exporting report
    /// </summary>
    [Serializable]
    public sealed class ClientExporterException : Exception
    {
        /// <summary>
        /// Default constructor che class.
        /// </summary>
        public ClientExporterException()
        {
        }


        /// <summary>
        /// Constructor, which sets custom message
        /// </summary>
        /// <param name="message">Error message.</param>
        public ClientExporterException(string message) : base(message)
        {
        }


        /// <summary>
        /// Constructor, which sets custom message and nested exception
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="exception">Nested exception</param>
        public ClientExporterException(string message, Exception exception) : base(message, exception)
        {
        }


        /// <summary>
        /// Secure serialization constructor.
        /// </summary>
        /// <param name="info">SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">StreamingContext that contains contextual information about the source or destination.</param>
        private ClientExporterException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}

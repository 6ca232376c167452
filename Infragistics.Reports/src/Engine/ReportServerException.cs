using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// The exception raised when the report server cannot be reached or its endpoint is not valid.
    /// </summary>
    [Serializable]
    public class ReportServerException : EngineException
    {
        public ReportServerException(string message)
            : base(message)
        {
        }

        protected ReportServerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

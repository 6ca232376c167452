using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// The exception the report processors hand to their callers when processing fails.
    /// </summary>
    [Serializable]
    public class EngineException : BaseException
    {
        public EngineException(string message)
            : base(message)
        {
        }

        public EngineException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected EngineException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

using System;
using System.Runtime.Serialization;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// The exception raised inside the engine; the report processor adapters turn it into an
    /// <see cref="EngineException"/> carrying the same message, inner exception and errors.
    /// </summary>
    [Serializable]
    public class InternalEngineException : BaseException
    {
        public InternalEngineException(string message)
            : base(message)
        {
        }

        public InternalEngineException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected InternalEngineException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

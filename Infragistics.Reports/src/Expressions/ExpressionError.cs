using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    // Empty constructors are missing; use constructor chaining if needed.

    /// <summary>
    /// Represents an expression error that is internal to the library.
    /// </summary>
    /// <remarks>
    /// This class is internal to the evaluator and hence it does not make sense to make it public.
    /// By rule, we would need to add 2 constructors which will never be just chained to the
    /// <see cref="InternalEngineException"/>. Rather they duplicate it.
    /// </remarks>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1064:ExceptionsShouldBePublic", Justification="This class is internal to the evaluator and hence it does not make sense to make it public")]
    internal class ExpressionError : InternalEngineException
    {
        public ExpressionError( string message ) : base( message ) { }
        public ExpressionError( string message, Exception innerException ) : base( message, innerException ) { }
        protected ExpressionError( SerializationInfo serializationInfo, StreamingContext streamingContext ) : base( serializationInfo, streamingContext ) { }

        internal int Line { get; set; }

        internal int Column { get; set; }
    }

    // As expressions are only serialized in compiled report format, it is highly unlikely that these will ever get
    // serialized.
    [Serializable]
    // Empty constructors are missing; use constructor chaining if needed.
    internal class SyntaxError : ExpressionError
    {
        public SyntaxError( string message ) : base( message ) { }

        protected SyntaxError( SerializationInfo serializationInfo, StreamingContext streamingContext ) : base( serializationInfo, streamingContext ) { }
    }

    [Serializable]
    // Empty constructors are missing; use constructor chaining if needed.
    internal class SemanticError : ExpressionError
    {
        public SemanticError( string message ) : base( message ) { }

        protected SemanticError( SerializationInfo serializationInfo, StreamingContext streamingContext ) : base( serializationInfo, streamingContext ) { }
    }

    [Serializable]
    internal class EvaluationError : ExpressionError
    {
        public EvaluationError( string message ) : base( message ) { }
        public EvaluationError( string message, Exception innerException ) : base( message, innerException ) { }
        protected EvaluationError( SerializationInfo serializationInfo, StreamingContext streamingContext ) : base( serializationInfo, streamingContext ) { }
    }
}

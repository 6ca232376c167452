namespace Infragistics.Reports.Expressions
{
    using System;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Represents a fatal error during parsing.
    /// </summary>
    [GeneratedCode("Coco/R", "23-Apr-2010")]
    internal class FatalError : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FatalError" /> class.
        /// </summary>
        /// <param name="m">The exceptions message.</param>
        public FatalError(string m)
            : base(m)
        {
        }
    }
}

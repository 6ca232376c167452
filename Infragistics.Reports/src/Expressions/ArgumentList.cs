/*
 * Holds the argument expressions of a call in order. It prints them comma-separated, counts as
 * containing aggregates or needing post-processing if any argument does, and visits itself around
 * its arguments in list order.
 */
namespace Infragistics.Reports.Expressions
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Class for holding a list of arguments
    /// </summary>
    internal class ArgumentList : Expression
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ArgumentList"/> class.
        /// </summary>
        internal ArgumentList()
        {
            Arguments = new List<Expression>();
        }

        #endregion
        #region Methods

        /// <summary>
        /// The flag adds the separator before every argument but the first: a, b, c prints 'a, b,
        /// c', and an empty list prints ''.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            var coma = false;
            foreach (var argument in Arguments)
            {
                if (coma)
                    builder.Append(", ");
                builder.Append(argument);
                coma = true;
            }
            return builder.ToString();
        }
        #endregion
        #region Members
        internal IList<Expression> Arguments { get; set; }
        #endregion
        internal override bool ContainsAggregates
        {
            // Any over an empty list is false, so a call with no arguments contributes no
            // aggregate here.
            get { return Arguments.Any(argument => argument.ContainsAggregates); }
        }

        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);

            foreach (var argument in Arguments)
                argument.Accept(visitor);

            visitor.VisitLeave(this);
        }

        #endregion



        internal void Add(Expression argument)
        {
            Arguments.Add(argument);
        }

        internal override bool RequiresPostProcessing
        {
            get { return Arguments.Any(argument => argument.RequiresPostProcessing); }
        }
    }
}

/*
 * Concrete literal nodes for booleans, 64-bit integers, doubles, characters, strings and
 * identifiers. They are leaves: Accept calls VisitEnter and then VisitLeave, with nothing between.
 * Printing marks the kind, so the text used by Expression's equality differs between kinds: 'x'
 * for a char, "x" for a string, Id<x> for an identifier.
 */
namespace Infragistics.Reports.Expressions
{
    internal class BooleanLiteral : Literal<bool>
    {
        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            visitor.VisitLeave(this);
        }
        #endregion
    }


    internal class IntegerLiteral : Literal<long>
    {
        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            visitor.VisitLeave(this);
        }
        #endregion
    }

    internal class DoubleLiteral : Literal<double>
    {
        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            visitor.VisitLeave(this);
        }
        #endregion
    }

    internal class CharacterLiteral : Literal<char>
    {
        #region Methods

        public override string ToString()
        {
            return "'" + Value + "'";
        }
        #endregion

        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            visitor.VisitLeave(this);
        }

        #endregion

    }

    internal class StringLiteral : Literal<string>
    {
        #region Methods

        public override string ToString()
        {
            return "\"" + Value + "\"";
        }
        #endregion

        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            visitor.VisitLeave(this);
        }

        #endregion

    }

    /// <summary>
    /// Identifiers print as Id&lt;name&gt;, so a column name and a string with the same text never
    /// compare equal as expressions, while the case-insensitive Equals still makes Id&lt;Price&gt;
    /// equal Id&lt;PRICE&gt;.
    /// </summary>
    internal class IdentifierLiteral : Literal<string>
    {
        #region Methods

        public override string ToString()
        {
            return "Id<" + Value + ">";
        }
        #endregion

        #region CodeDom

        internal override void Accept(IExpressionVisitor visitor)
        {
            visitor.VisitEnter(this);
            visitor.VisitLeave(this);
        }

        #endregion

    }
}

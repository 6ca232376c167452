namespace Infragistics.Reports.Expressions
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Represent an error manager that collects all errors during parsing.
    /// </summary>
    [GeneratedCode("Coco/R", "23-Apr-2010")]
    internal class ErrorManager
    {
        internal ErrorManager()
        {
            Errors = new List<ExpressionError>();
        }

        /// <summary>
        /// Gets all the errors that occurred while parsing.
        /// </summary>
        public IList<ExpressionError> Errors { get; private set; }

        public int count = 0; // number of errors detected
        public TextWriter errorStream = Console.Out; // error messages go to this stream
        public string errMsgFormat = "-- line {0} col {1}: {2}"; // 0=line, 1=column, 2=text

        internal void SynErr(int line, int col, int n)
        {
            string s;
            switch (n)
            {
                case 0: s = "EOF expected"; break;
                case 1: s = "identifier expected"; break;
                case 2: s = "true expected"; break;
                case 3: s = "false expected"; break;
                case 4: s = "and expected"; break;
                case 5: s = "or expected"; break;
                case 6: s = "xor expected"; break;
                case 7: s = "not expected"; break;
                case 8: s = "andAlso expected"; break;
                case 9: s = "orElse expected"; break;
                case 10: s = "plus expected"; break;
                case 11: s = "minus expected"; break;
                case 12: s = "mult expected"; break;
                case 13: s = "div expected"; break;
                case 14: s = "intDiv expected"; break;
                case 15: s = "mod expected"; break;
                case 16: s = "pow expected"; break;
                case 17: s = "lt expected"; break;
                case 18: s = "gt expected"; break;
                case 19: s = "elt expected"; break;
                case 20: s = "egt expected"; break;
                case 21: s = "eq expected"; break;
                case 22: s = "diff expected"; break;
                case 23: s = "like expected"; break;
                case 24: s = "is expected"; break;
                case 25: s = "leftShift expected"; break;
                case 26: s = "rightShift expected"; break;
                case 27: s = "openParen expected"; break;
                case 28: s = "closeParen expected"; break;
                case 29: s = "comma expected"; break;
                case 30: s = "amp expected"; break;
                case 31: s = "openSqBracket expected"; break;
                case 32: s = "closeSqBracket expected"; break;
                case 33: s = "exclamationMark expected"; break;
                case 34: s = "at expected"; break;
                case 35: s = "dot expected"; break;
                case 36: s = "intCon expected"; break;
                case 37: s = "realCon expected"; break;
                case 38: s = "charCon expected"; break;
                case 39: s = "stringCon expected"; break;
                case 40: s = "??? expected"; break;
                case 41: s = "invalid UnaryExpression"; break;
                case 42: s = "invalid PrimaryExpression"; break;
                case 43: s = "invalid BooleanLiteral"; break;
                case 44: s = "invalid AritmeticLiteral"; break;

                default: s = "error " + n; break;
            }
            
            var finalErrorMsg = string.Format(this.errMsgFormat, line, col, s);
            Errors.Add(new SyntaxError(finalErrorMsg) { Line = line, Column = col });
            this.errorStream.WriteLine(finalErrorMsg);
            this.count++;
        }

        internal void SemErr(int line, int col, string s)
        {
            var finalErrorMsg = string.Format(this.errMsgFormat, line, col, s);
            Errors.Add(new SemanticError(finalErrorMsg) { Line = line, Column = col });
            this.errorStream.WriteLine(finalErrorMsg);
            this.count++;
        }

        internal void SemErr(string s)
        {            
            Errors.Add(new SemanticError(s));
            
            this.errorStream.WriteLine(s);
            this.count++;
        }

        internal void Warning(int line, int col, string s)
        {
            this.errorStream.WriteLine(this.errMsgFormat, line, col, s);
        }

        internal void Warning(string s)
        {
            this.errorStream.WriteLine(s);
        }
    }
}

using System;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Expressions;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError class that represents error which has occurred on parsing of Expression.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ParseExpressionEngineError : LocalizableEngineError
    {
        internal ParseExpressionEngineError(string expression, string parseError, ReportItem reportItem, ErrorSeverity errorSeverity) : base(reportItem, errorSeverity)
        {
            DataContract.NotNull(expression, "expression");
            DataContract.NotNull(parseError, "parseError");
            Expression = expression;
            ParseError = parseError;
            Message = SR.ParseExpressionErrorMsg(ParseError, Expression, ItemTypeString);
        }

        internal ParseExpressionEngineError(string expression, string parseError, Exception exception, ReportItem reportItem, ErrorSeverity errorSeverity) : base(exception, reportItem, errorSeverity)
        {
            DataContract.NotNull(expression, "expression");
            DataContract.NotNull(parseError, "parseError");
            Expression = expression;
            ParseError = parseError;
            Message = SR.ParseExpressionErrorMsg(ParseError, Expression, ItemTypeString);
        }

        /// <summary>
        /// Gets string that represents expression that has produced parse error.
        /// </summary>
        [DataMember(Name = "Expression")]
        public string Expression { get; set; }

        /// <summary>
        /// Gets string that represents description of parse error.
        /// </summary>
        [DataMember(Name = "ParseError")]
        public string ParseError { get; set; }
    }
}

using System;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Expressions;
using System.Runtime.Serialization;

namespace Infragistics.Reports
{
    /// <summary>
    /// EngineError class that represents error which has occurred when Expression involves item that should not participate in expression post processing.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PostProcessingExpressionLocationEngineError : LocalizableEngineError
    {
        internal PostProcessingExpressionLocationEngineError(string expression, string expressionLocationItem, ReportItem reportItem, ErrorSeverity errorSeverity) : base(reportItem, errorSeverity)
        {
            DataContract.NotNull(expression, "expression");
            DataContract.NotNull(expressionLocationItem, "expressionLocationItem");
            Expression = expression;
            ExpressionLocationItem = expressionLocationItem;
            Message = SR.PostProcessingExpressionLocationErrorMsg(Expression, ItemTypeString, ExpressionLocationItem);
        }

        internal PostProcessingExpressionLocationEngineError(string expression, string expressionLocationItem, Exception exception, ReportItem reportItem, ErrorSeverity errorSeverity) : base(exception, reportItem, errorSeverity)
        {
            DataContract.NotNull(expression, "expression");
            DataContract.NotNull(expressionLocationItem, "expressionLocationItem");
            Expression = expression;
            ExpressionLocationItem = expressionLocationItem;
            Message = SR.PostProcessingExpressionLocationErrorMsg(Expression, ItemTypeString, ExpressionLocationItem);
        }

        /// <summary>
        /// Gets string that represents invalid item which has been used to concatenate expression.
        /// </summary>
        [DataMember(Name = "ExpressionLocationItem")]
        public string ExpressionLocationItem { get; set; }

        /// <summary>
        /// Gets that represents expression that has produced error.
        /// </summary>
        [DataMember(Name = "Expression")]
        public string Expression { get; set; }
    }
}

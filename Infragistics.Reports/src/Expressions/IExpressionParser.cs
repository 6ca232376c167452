/*
 * Engine service that parses expression text into a ParseResult, optionally requiring an equal
 * sign or caching the result under an owner, using a settable parse context.
 */
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    internal interface IExpressionParser : IEngineService
    {
        ParseResult ParseExpression(string expression, bool equalSignRequired);

        ParseResult ParseExpression(string expression);

		ParseResult ParseExpression(string expression, object cacheOwner);

    	IEvaluationContext ParseContext { get; set; }
    }
}

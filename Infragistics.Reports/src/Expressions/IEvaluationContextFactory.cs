/*
 * Creates contexts for parsing, built from either a data parse context or a whole report with a
 * type factory, and for evaluation, built from a data evaluation context. Every overload takes a
 * type-checking switch.
 */
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    internal interface IEvaluationContextFactory
    {
        IEvaluationContext GetParseContext(DataParseContext parseContext, ITypeFactory typeFactory, bool enableTypeChecking);
        IEvaluationContext GetParseContext(Report report, ITypeFactory typeFactory, bool enableTypeChecking);
        IEvaluationContext GetEvaluationContext(DataEvaluationContext context, bool enableTypeChecking);
    }
}

/*
 * Engine service holding what expressions are parsed and evaluated against: data sources,
 * parameters, variables by scope and functions grouped by name. It also holds the active data
 * source and the accessor that reads current values. It keeps two caches keyed by expression
 * object, one of computed values and one of evaluator delegates, beside the parser and expression
 * caches. Flags mark parsing, the post-processing step and aggregate replacement, and
 * SaveInStorage and RestoreFromStorage move its state to and from storage.
 */
using System;
using System.Collections.Generic;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    internal interface IEvaluationContext : IEngineService
    {
        void AddDataSource(DataSource dataSource);
        void AddParameter(Engine.Parameter parameter);
        void AddVariable(ContextScope scope, Variable variable);
        void AddVariable(Variable variable);

        void AddFunction(FunctionCall functionCall);

        void AddFunctions<T>(IEnumerable<T> functions) where T : FunctionCall;

        bool SetAggregateScope(string scope);
        void UnsetAggregateScope();

        IDictionary<string, Variable> GetScopeItems(ContextScope scope);

        void AddCachedValue(object expression, object value);

        bool TryGetCachedValue(object expression, out object value);

        /// <summary>
        /// Evaluators take an IReportDataSourceAccessor, so one cached delegate can be rerun
        /// against whatever data the accessor currently exposes.
        /// </summary>
        void AddCachedEvaluator(object expression, Func<IReportDataSourceAccessor, object> evaluator);

        bool TryGetCachedEvaluator(object expression, out Func<IReportDataSourceAccessor, object> evaluator);

        DataSource ActiveDataSource { get; set; }

        Variable GetMemberAccessData(MemberAccessExpression expression);

        IEnumerable<ContextScope> GetContextScopes(string unqualifiedIdentifier);

        /// <summary>
        /// Each name maps to a collection, so several FunctionCall entries can share one name.
        /// </summary>
        IDictionary<string, ICollection<FunctionCall>> Functions { get; }

        IEnumerable<Variable> Variables { get; }

        /// <summary>
        /// This property is write-only: the current localizable item can be set but not read
        /// through this interface.
        /// </summary>
        ILocalizableItem CurrentLocalizableItem { set; }

        IReportDataSourceAccessor DataSourceAccessor { get; set; }
        IParserCache ParseCache { get; set; }
        IExpressionCache ExpressionCache { get; }
        Globals Globals { get; }
        bool TypeCheckingEnabled { get; set; }
        bool IsParsing { get; set; }
        bool IsInPostProcessingStep { get; set; }
        bool ReplaceMembersWithAggregates { get; set; }

        ITypeFactory TypeFactory { get; }

        void SaveInStorage();
        void RestoreFromStorage();
    }
}

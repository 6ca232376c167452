using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents an expression evaluator.
    /// </summary>
    [Export(typeof(IEngineService))]
    [ExportMetadata("ServiceType", typeof(IExpressionEvaluator))]
    internal class ExpressionEvaluator : IExpressionEvaluator, IEngineService
    {
        #region Fields

        private readonly IServiceModelManager _serviceModel;
        private IEvaluationContext _evaluationContext;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// This constructor should be used by the Engine service locator and by unit tests 
        /// to initialize the evaluator
        /// </summary>
        /// <remarks>Core engine use only.</remarks>
        [ImportingConstructor]
        public ExpressionEvaluator(IServiceModelManager serviceModel)
        {
            this._serviceModel = serviceModel;
        }
        #endregion //Constructor

        #region IGeneralExpressionEvaluator

        #region Methods

        /// <summary>
        /// Evaluates the specified expression.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>A value representing the result of the evaluation. If there are errors during the evaluation,</returns>
        public EvaluationResult Evaluate(Expression expression)
        {
            // NOTE: We do not use the low-level building blocks because we want everything
            // to be consistently recorded into the Evaluation Context and not dumped into the 
            // console.
            var errorManager = new ErrorManager();
            var evaluator = new EvaluatorVisitor(this.EvaluationContext, errorManager);
            return evaluator.Evaluate(expression);
        }

        /// <summary>
        /// Determines whether the specified expression can be evaluated at report processing time.
        /// </summary>
        /// <param name="expression">The expression to check.</param>
        /// <returns>
        /// 	<see langword="true"/> if the specified expression is precalculated; otherwise, <see langword="false"/>.
        /// </returns>
        public bool IsPrecalculated(Expression expression)
        {
            // See if the expression was evaluated for this target data source and this group / level.
            EvaluationResult result;
            return this.EvaluationContext.ExpressionCache.TryGetValue(
                this.EvaluationContext.ActiveDataSource,
                this.EvaluationContext.DataSourceAccessor.CurrentGroupPath,
                expression,
                out result);
        }

        #region GenerateLinqExpression

        /// <summary>
        /// Generates a LINQ expression from the specified expression.
        /// </summary>
        /// <param name="expression">The expression to generate from.</param>
        /// <returns>
        /// Returns a LINQ expression.
        /// </returns>
        public LambdaExpression GenerateLinqExpression(Expression expression)
        {
            DataContract.NotNull(expression, "expression");
            return this.GenerateLinqExpression(expression, typeof(object), typeof(object), false);
        }

        /// <summary>
        /// Generates a LINQ expression from the specified expression.
        /// </summary>
        /// <param name="expression">The expression to generate from.</param>
        /// <param name="parameterType">The parameter type of the lambda.</param>
        /// <param name="groupingType">The grouping type.</param>
        /// <param name="isOverGrouping">if set to <see langword="true"/> if the expression is being invoked over a grouping of items.</param>
        /// <returns>
        /// Returns a LINQ expression.
        /// </returns>
        public LambdaExpression GenerateLinqExpression(Expression expression, Type parameterType, Type groupingType, bool isOverGrouping)
        {
            DataContract.NotNull(expression, "expression");

            // NOTE: We do not use the low-level building blocks because we want everything
            // to be consistently recorded into the Evaluation Context and not dumped into the 
            // console.
            var errorManager = new ErrorManager();
            var evaluator = new EvaluatorVisitor(this.EvaluationContext, errorManager);
            return evaluator.BuildLambda(expression, parameterType, groupingType, isOverGrouping);
        }
        #endregion // GenerateLinqExpression

        #region GenerateDelegate

        /// <summary>
        /// Generates a set of instructions that executes when the precalculation function is called.
        /// </summary>
        /// <param name="expression">The expression to generate precalculation delegates for.</param>
        /// <returns>
        /// Returns a lambda expression that when invoked will precalculate all the aggregate 
        /// expressions within the supplied expression.
        /// </returns>
        public Action<IReportDataSourceAccessor> GeneratePrecalculator(Expression expression)
        {
            // NOTE: We do not use the low-level building blocks because we want everything
            // to be consistently recorded into the Evaluation Context and not dumped into the 
            // console.
            var builder = new DelegateBuilderVisitor(this.EvaluationContext);
            return builder.GetPrecalculator(expression);
        }

        /// <summary>
        /// Generates a set of instructions that should be executed upon one call and return the 
        /// value of the expression.
        /// </summary>
        /// <remarks>Core engine use only.</remarks>
        /// <param name="expression">The expression to generate the delegate from.</param>
        /// <returns>
        /// Returns an executable delegate that when invoked with a <see cref="DataEvaluationContext"/>
        /// will return a value.
        /// </returns>
        public Func<IReportDataSourceAccessor, object> GenerateEvaluator(Expression expression)
        {
            // NOTE: We do not use the low-level building blocks because we want everything
            // to be consistently recorded into the Evaluation Context and not dumped into the 
            // console.
            var builder = new DelegateBuilderVisitor(this.EvaluationContext);
            return builder.GetEvaluator(expression);
        }
        #endregion // GenerateDelegate

        #region PartialEvaluation

        /// <summary>
        /// Reduces the expression tree as much as possible given the current state 
        /// of the <see cref="EvaluationContext"/>. This would create an invocation 
        /// list if the expression always evaluates to a constant. If we 
        /// cannot determine this at report generation time then precalculation 
        /// delegates etc are generated.
        /// </summary>
        /// <param name="expression">The expression to reduce.</param>
        public EvaluationResult DoPartialEvaluation(Expression expression)
        {
            return new EvaluationResult
            {
                Value = null,
                Errors = Enumerable.Empty<ExpressionError>()
            };
        }

        /// <summary>
        /// Ends the partial evaluation of a function call (aggregate).
        /// </summary>
        /// <param name="expression">The expression to evaluate.</param>
        /// <returns></returns>
        /// <remarks>Core engine use only.</remarks>
        public object EndPartialEvaluation(FunctionCallExpression expression)
        {
            // NOTE: We do not use the low-level building blocks because we want everything
            // to be consistently recorded into the Evaluation Context and not dumped into the 
            // console.
            var errorManager = new ErrorManager();
            var evaluator = new EvaluatorVisitor(this.EvaluationContext, errorManager);
            return evaluator.Evaluate(expression).Value;
        }
        #endregion // PartialEvaluation

        #endregion //Methods

        #region Properties

        /// <summary>
        /// Gets the evaluation context.
        /// </summary>
        public IEvaluationContext EvaluationContext
        {
            get
            {
                return this._evaluationContext ?? (this._evaluationContext = this._serviceModel.GetService<IEvaluationContext, IExpressionEvaluator>());
            }
        }
		#endregion // Properties

        #endregion //IGeneralExpressionEvaluator
    }
}

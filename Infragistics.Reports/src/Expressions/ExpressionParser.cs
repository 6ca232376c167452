using System;
using System.ComponentModel.Composition;
using System.Linq;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents an expression parser.
    /// </summary>
    [Export(typeof(IEngineService))]
    [ExportMetadata("ServiceType", typeof(IExpressionParser))]
    internal class ExpressionParser : IExpressionParser, IEngineService
    {
        #region Fields

        private readonly IServiceModelManager _serviceModel;
        private IEvaluationContext _context;
         
        #endregion Fields

        #region Constructor

        /// <summary>
        /// This constructor should be used by the service locator and by unit tests 
        /// to indicate what service model to use.
        /// </summary>
        /// <param name="serviceModel">The service model.</param>
        /// <remarks>Core engine use only.</remarks>
        [ImportingConstructor]
        public ExpressionParser(IServiceModelManager serviceModel)
        {
            DataContract.NotNull(serviceModel, "serviceModel");
            // NOTE: This is the failover service model
            this._serviceModel = serviceModel;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressionParser"/> class.
        /// </summary>
        /// <param name="evaluationContext">The evaluation context.</param>
        /// <remarks>Core engine use only.</remarks>
        public ExpressionParser(IEvaluationContext evaluationContext)
        {
            DataContract.NotNull(evaluationContext, "evaluationContext");
            this._context = evaluationContext;
        }
        #endregion // Constructor

        #region Methods
        /// <summary>
        /// Parses the given Expression string. This can return source code with syntax
        /// errors and semantic errors. At the condition of evaluation, these errors are 
        /// treated as fatal exceptions. The string does not require the leading equal sign
        /// to be parsed.
        /// </summary>
        /// <param name="expression">The equation to parse.</param>
        /// <param name="equalSignRequired">Whether the leading '=' sign is required.</param>
        /// <returns>A <see cref="ParseResult"/> class that contains the parse results.</returns>
        /// <remarks>Core engine use only.</remarks>
        public ParseResult ParseExpression(string expression, bool equalSignRequired)
        {
            DataContract.NotNull(expression, "expression");

            // NOTE: Whitespace is important in certain constants, so we can't trim. 
            // For now we will trim out whitespace at the start of a string as these
            // are not important.
            expression = expression.TrimStart();

            // Handle constant string literals. These are strings whose leading character
            // is '
            if (expression.StartsWith("'", StringComparison.OrdinalIgnoreCase))
            {
                return ReturnStringConstant(expression.Substring(1));
            }
            
            if (!equalSignRequired && !expression.StartsWith("=", StringComparison.OrdinalIgnoreCase))
            {
                return ReturnStringConstant(expression);
            }

            ParseResult result;

            try
            {
                var parser = Parser.ParseExpression(expression, this.ParseContext);

                result = new ParseResult
                {
                    Expression = parser.Result,
                    Errors = parser.Errors,
                    AggregateExpressions = parser.AggregateExpressions
                };
            }
            catch (Exception e)
            {
                var error = new ExpressionError(SR.ParsingErrorMsg(e.GetType().FullName, e.Message), e);

                result = new ParseResult
                {
                    Expression = null,
                    Errors = Enumerable.Repeat(error, 1),
                    AggregateExpressions = Enumerable.Empty<FunctionCallExpression>()
                };
            }

            return result;
        }

        /// <summary>
        /// Parses the given Expression string. This can return source code with syntax
        /// errors and semantic errors. At the condition of evaluation, these errors are 
        /// treated as fatal exceptions.
        /// </summary>
        /// <param name="expression">The expression to parse.</param>
        /// <returns>A <see cref="ParseResult"/> class that contains the parse results.</returns>
        /// <remarks>Core engine use only.</remarks>
        public ParseResult ParseExpression(string expression)
        {
            return this.ParseExpression(expression, true);
        }

        /// <summary>
        /// Parses the expression with the specified cache owner.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="cacheOwner">The cache owner.</param>
        /// <returns>A <see cref="ParseResult"/> class that contains the parse results.</returns>
        /// <remarks>Core engine use only.</remarks>
        public ParseResult ParseExpression(string expression, object cacheOwner)
        {
            ParseResult result;
            if (this.ParseContext.ParseCache != null &&
                this.ParseContext.ParseCache.TryGetValue(cacheOwner, expression, out result))
            {
                return result;
            }

            result = this.ParseExpression(expression);

            if (this.ParseContext.ParseCache != null)
            {
                this.ParseContext.ParseCache.Add(cacheOwner, expression, result);
            }

            return result;
        }

        #endregion // Methods

        #region Properties
        /// <summary>
        /// Gets or sets the parse context.
        /// </summary>
        /// <remarks>Core engine use only.</remarks>
        public IEvaluationContext ParseContext
        {
            get { return this._context ?? (this._context = this._serviceModel.GetService<IEvaluationContext, IExpressionParser>()); }
            set { this._context = value ?? this._context; }
        }
        #endregion // Properties

        /// <summary>
        /// Returns a string constant in a ParseResult
        /// </summary>
        /// <param name="stringConstant">The string expression.</param>
        /// <returns>A <see cref="ParseResult"/> class that contains the parse results.</returns>
        private static ParseResult ReturnStringConstant(string stringConstant)
        {
            return new ParseResult
            {
                Expression = new StringLiteral
                {
                    Value = stringConstant,
                    Result = stringConstant,
                    ResultType = ReflectionType.GetStringType()
                },
                Errors = Enumerable.Empty<ExpressionError>(),
                AggregateExpressions = Enumerable.Empty<FunctionCallExpression>()
            };
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Factory for generating <see cref="IEvaluationContext"/>s.
    /// </summary>
	internal class EvaluationContextFactory : IEvaluationContextFactory
    {
        #region Fields

        private IEvaluationContext _result;

        #endregion

        # region Methods

        /// <summary>
        /// Configures the specified services.
        /// </summary>
        /// <param name="serviceModel">The services.</param>
        public static void Configure(IServiceModelManager serviceModel)
        {
            IEvaluationContext evaluationContext = serviceModel.GetService<IEvaluationContext, IEvaluationContextFactory>();
            IReportModelManager reportModel = serviceModel.GetService<IReportModelManager, IEvaluationContextFactory>();

            // NOTE: Configure the services we depend on first
            evaluationContext.Globals.CultureResolver = new CultureResolver(reportModel.ReportDefinition);
            AddFunctions(evaluationContext);
            AddDataSources(evaluationContext, reportModel.ReportDataSources);
        }

        /// <summary>
        /// Creates the expression context for parsing.
        /// </summary>
        /// <param name="parseContext">The parse context.</param>
        /// <remarks>This is used by the <see cref="ExpressionParser"/>.</remarks>
        /// <param name="typeFactory">The type factory.</param>
        /// <param name="enableTypeChecking">Whether to enable type checking.</param>
        /// <returns></returns>
        public IEvaluationContext GetParseContext(DataParseContext parseContext, ITypeFactory typeFactory, bool enableTypeChecking)
        {
            DataContract.NotNull(parseContext, "parseContext");

            _result = new EvaluationContext(typeFactory, enableTypeChecking);

            AddFunctions(_result);
            AddDataSources(_result, parseContext.DataSources);
            AddParameters(_result, parseContext.Parameters);
            AddVariables(_result, parseContext.Variables);

            _result.ParseCache = parseContext.Cache;

            return _result;
        }

        /// <summary>
        /// Creates the expression context for parsing.
        /// </summary>
        /// <param name="report">The report definition.</param>
        /// <remarks>This is used by the <see cref="ExpressionParser"/>.</remarks>
        /// <param name="typeFactory">The type factory.</param>
        /// <param name="enableTypeChecking">Whether to enable type checking.</param>
        public IEvaluationContext GetParseContext(Report report, ITypeFactory typeFactory, bool enableTypeChecking)
        {
            DataContract.NotNull(report, "report");

            _result = new EvaluationContext(typeFactory, enableTypeChecking);
            // We don't necessarily have a root so leave it blank in this case
            _result.Globals.CultureResolver = new CultureResolver(null);
            AddFunctions(_result);
            AddDataSources(_result, report.DataSources);

            List<Engine.Parameter> parameters = report.Parameters.Select(parameter => new Engine.Parameter
                {
                    Name = parameter.Name,
                    ParameterType = parameter.DataType
                }).ToList();

            AddParameters(_result, parameters);

            return _result;
        }

        /// <summary>
        /// Creates the expression context for evaluation.
        /// </summary>
        /// <param name="context">The data model.</param>
        /// <remarks>This is used by the <see cref="ExpressionEvaluator"/>.</remarks>
        /// <param name="enableTypeChecking">Whether to enable type checking.</param>
        public IEvaluationContext GetEvaluationContext(DataEvaluationContext context, bool enableTypeChecking)
        {
            DataContract.NotNull(context, "context");

            _result = new EvaluationContext(new ReflectionTypeFactory(), enableTypeChecking);

            _result.Globals.CultureResolver = new CultureResolver(context.RootLocalizableItem);
            AddFunctions(_result);
            AddDataSources(_result, context.DataSources);
            AddParameters(_result, context.Parameters);
            AddVariables(_result, context.Variables);

            if (context.DataSourceAccessor != null)
            {
                _result.DataSourceAccessor = context.DataSourceAccessor;
                if (context.DataSourceAccessor.CurrentDataSource != null)
                {
                    _result.ActiveDataSource = context.DataSourceAccessor.CurrentDataSource;
                }
            }

            return _result;
        }

        /// <summary>
        /// Adds the data sources to the scope.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="dataSources">The parameters.</param>
        private static void AddDataSources(IEvaluationContext context, IEnumerable<DataSource> dataSources)
        {
            if (dataSources == null)
            {
                return;
            }

            foreach (DataSource dataSource in dataSources)
            {
                context.AddDataSource(dataSource);
            }
        }

        /// <summary>
        /// Adds the parameters to the scope.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parameters">The parameters.</param>
        private static void AddParameters(IEvaluationContext context, IEnumerable<Engine.Parameter> parameters)
        {
            if (parameters == null)
            {
                return;
            }

            foreach (Engine.Parameter parameter in parameters)
            {
                context.AddParameter(parameter);
            }
        }

        /// <summary>
        /// Adds the variables to the scope.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="variables">The variables.</param>
        private static void AddVariables(IEvaluationContext context, IEnumerable<Variable> variables)
        {
            if (variables == null)
            {
                return;
            }

			foreach (Variable variable in variables)
            {
                context.AddVariable(variable);
            }
        }

        /// <summary>
        /// Adds the functions to the scope.
        /// </summary>
        /// <param name="context">The context.</param>
        private static void AddFunctions(IEvaluationContext context)
        {
            #region Aggregate Functions
            AddAggregateFunctions(context);
            #endregion // Aggregate Functions

            #region Misc Functions

            // add the Like functions
            var like = new LikeFunctionCall();
            context.AddFunction(like);

            context.AddFunctions<IfFunctionCall>(IfFunctionCall.GetFunctionSignatures());
            context.AddFunctions<IsNullFunctionCall>(IsNullFunctionCall.GetFunctionSignatures());

            #endregion Misc Functions

            #region Math Functions

            // Math
            var math = new ReflectionType(typeof(System.Math));
            foreach (CustomFunctionCall func in TypeInspector.Instance.InspectMethods(math, new[] { "BigMul", "DivRem", "Truncate", "IEEERemainder" }, true))
            {
                func.Category = FunctionCategory.Math;
                context.AddFunction(func);
            }

            foreach (CustomFunctionCall func in TypeInspector.Instance.InspectMethods(math, new[] { "IEEERemainder" }, false))
            {
                func.Category = FunctionCategory.Math;
                func.Name = "Remainder";
                context.AddFunction(func);
            }

            foreach (Variable func in TypeInspector.Instance.InspectProperties(math, new[] { "E", "PI" }))
            {
                context.AddVariable(ContextScope.Variables, func);
            }

            #endregion Math Functions

            #region Date Time Fuctions

            // DateTime Variables
            foreach (Variable var in TypeInspector.Instance.InspectProperties(ReflectionType.GetDateTimeType()))
            {
                context.AddVariable(ContextScope.Variables, var);
            }

            // DateTime Functions
            foreach (CustomFunctionCall func in TypeInspector.Instance.InspectMethods(ReflectionType.GetDateTimeType(), new[] { "ParseExact", "SpecifyKind", "TryParse" }, true))
            {
                func.Category = FunctionCategory.Date;
                context.AddFunction(func);
            }

            #endregion Date Time Fuctions

            #region String Functions

            foreach (CustomFunctionCall func in TypeInspector.Instance.InspectMethods(ReflectionType.GetStringType(), new[] { "Format", "Compare", "IsNullOrEmpty" }))
            {
                func.Category = FunctionCategory.String;
                context.AddFunction(func);
            }

            #endregion String Functions

            #region Globals Functions

            IEnumerable<CustomFunctionCall> cultureFunctions = TypeInspector.Instance.InspectMethod(new ReflectionType(typeof(CultureResolver)), "GetLanguage");
            context.AddFunction(cultureFunctions.First());

            #endregion // Globals Functions
        }

        /// <summary>
        /// Adds the aggregate functions.
        /// </summary>
        /// <param name="context">The context.</param>
        private static void AddAggregateFunctions(IEvaluationContext context)
        {
            context.AddFunctions<FirstFunctionCall>(FunctionHelper.GetFunctionSignatures<FirstFunctionCall>(false));
            context.AddFunctions<LastFunctionCall>(FunctionHelper.GetFunctionSignatures<LastFunctionCall>(false));
            context.AddFunctions<SumFunctionCall>(FunctionHelper.GetFunctionSignatures<SumFunctionCall>(true));
            context.AddFunctions<CountFunctionCall>(FunctionHelper.GetFunctionSignatures<CountFunctionCall>(true));
            context.AddFunctions<AverageFunctionCall>(FunctionHelper.GetFunctionSignatures<AverageFunctionCall>(false));
            context.AddFunctions<MinFunctionCall>(FunctionHelper.GetFunctionSignatures<MinFunctionCall>(false));
            context.AddFunctions<MaxFunctionCall>(FunctionHelper.GetFunctionSignatures<MaxFunctionCall>(false));
        }

        #endregion Methods
    }
}

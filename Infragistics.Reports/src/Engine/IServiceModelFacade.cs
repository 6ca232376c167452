/*
 * Single access point to the engine's services. It covers the service model itself, configuration,
 * MEF catalogs, errors, cancellation, report model, storage, session and resources. It also covers
 * serialized data sources, fragments, fragment pagination, pages, connection strings, evaluation
 * context, parser, data sources, planning, schemas, bindings, expression evaluation, runtime
 * services, control model, text measuring and the report builder.
 */
using Infragistics.Reports.Engine.Data;
using Infragistics.Reports.Expressions;

namespace Infragistics.Reports.Engine
{
    internal interface IServiceModelFacade
    {
        IServiceModelManager ServiceModel { get; }

        IServiceModelConfiguration Configuration { get; }

        IMefCatalogs MefCatalogs { get; }

        IErrorManager ErrorManager { get; }

        ICancellationManager CancelationStatus { get; }

        IReportModelManager ReportModel { get; }

        IReportStorage ReportStorage { get; }

        IReportInstanceSession ReportSession { get; }

        IMappedResourcesManager ResourcesManager { get; }

        ISerializedDataSourcesManager SerializedDatasManager { get; }

        IFragmentsManager FragmentsManager { get; }
        IFragmentPaginator FragmentPaginator { get; }
        IPagesManager PagesManager { get; }

        IConnectionStringProvider ConnectionStringProvider { get; }
        IEvaluationContext EvaluationContext { get; }
        IExpressionParser Parser { get; }
        IReportDataSourceManager DataSourceManager { get; }
        IPlanner Planner { get; }
        IPlanSchemaManager SchemaManager { get; }
        IBindingManager BindingManager { get; }
        IExpressionEvaluator ExpressionEvaluator { get; }
        IRuntimeServices RuntimeServices { get; }
        IControlModelManager ControlModel { get; }
        Instance.ITextMeasurer TextMeasurer { get; }
        IReportInstanceModelBuilder ReportBuilder { get; }

        /// <summary>
        /// Generic registration and lookup, limited to IEngineService types, let callers reach
        /// services beyond the named properties.
        /// </summary>
        void RegisterService<TService>(TService service)
            where TService : IEngineService;

        TService GetService<TService>()
            where TService : IEngineService;
    }
}

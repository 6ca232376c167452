/*
 * Fetches the rows of the report's data sources, once per processing. Data handed in by the
 * application under a data source's name wins; else an object data source calls its method by
 * reflection, and a SQL data source runs its query. The query text is the definition's; the values
 * of its parameters go to the command as ADO.NET parameters. The connection comes from a plug-in
 * exported by the report assembly for the connection name, else from the provider factory that the
 * data provider or the named connection string gives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Infragistics.Reports.Engine.Data
{
    /// <summary>
    /// Gives the rows of the report's data sources.
    /// </summary>
    internal sealed class ReportDataProvider
    {
        private readonly IServiceModelManager _serviceModel;
        private readonly Func<string, object> _evaluate;
        /// <summary>
        /// Caches the rows of each data source instance for the life of this provider, so a data
        /// source is fetched at most once; GetRows stores an entry only after a successful fetch,
        /// so a failed fetch is tried again on the next call.
        /// </summary>
        private readonly Dictionary<DataSource, IList<object>> _rows = new Dictionary<DataSource, IList<object>>();

        /// <param name="serviceModel">The session's services.</param>
        /// <param name="evaluate">Evaluates the value expression of a data source parameter.</param>
        public ReportDataProvider(IServiceModelManager serviceModel, Func<string, object> evaluate)
        {
            _serviceModel = serviceModel;
            _evaluate = evaluate;
        }

        /// <summary>
        /// The configuration is looked up through the service model on every access rather than
        /// kept in a field.
        /// </summary>
        private IServiceModelConfiguration Configuration
        {
            get { return _serviceModel.GetService<IServiceModelConfiguration, ReportDataProvider>(); }
        }

        /// <summary>
        /// The rows of the named data source, or null when the report has none of that name.
        /// </summary>
        public IList<object> GetRows(string dataSourceName)
        {
            // A name the report model does not know gives null here rather than an error; fetch
            // failures are only turned into engine errors by GetRows(DataSource).
            DataSource dataSource = _serviceModel.GetService<IReportModelManager, ReportDataProvider>().GetDataSourceByName(dataSourceName);
            return dataSource == null ? null : GetRows(dataSource);
        }

        /// <summary>
        /// The rows of a data source; a failure is reported as a runtime data source error.
        /// </summary>
        public IList<object> GetRows(DataSource dataSource)
        {
            DataContract.NotNull(dataSource, "dataSource");
            IList<object> rows;
            // A cache hit hands back the same list instance as the first fetch, so every caller
            // shares it.
            if (_rows.TryGetValue(dataSource, out rows))
            {
                return rows;
            }

            try
            {
                rows = ToRows(Fetch(dataSource));
            }
            catch (InternalEngineException)
            {
                // Engine exceptions pass through unchanged so they are not wrapped twice; any
                // other exception becomes a fatal runtime data source error that keeps the
                // original as its inner exception.
                throw;
            }
            catch (Exception ex)
            {
                throw EngineErrors.Create(new RuntimeDataSourceEngineError(ex, ErrorSeverity.Fatal), ex);
            }

            _rows[dataSource] = rows;
            return rows;
        }

        private object Fetch(DataSource dataSource)
        {
            // Names match ignoring case, and the first match wins when several share a name; a
            // null list counts as empty. External data replaces the fetch for object and SQL data
            // sources alike.
            IExternalDataSource external = (Configuration.ExternalDataSources ?? Enumerable.Empty<IExternalDataSource>())
                .FirstOrDefault(ds => string.Equals(ds.DataSourceName, dataSource.Name, StringComparison.OrdinalIgnoreCase));
            if (external != null)
            {
                return external.Data;
            }

            var objectDataSource = dataSource as ObjectDataSource;
            if (objectDataSource != null)
            {
                return Invoke(objectDataSource);
            }

            var sqlDataSource = dataSource as SqlDataSource;
            if (sqlDataSource != null)
            {
                return Query(sqlDataSource);
            }

            // Reached only for a data source that has no external data and is neither an object
            // nor a SQL data source.
            throw new InvalidOperationException(SR.DataSourceNotFoundErrorMsg(dataSource.Name));
        }

        /// <summary>
        /// A DataTable becomes its DefaultView, so its rows come back as DataRowView items. A
        /// string is kept as one row rather than enumerated as characters: "abc" gives a one-item
        /// list. Null gives an empty list, and any other non-enumerable value gives a list with
        /// that single value.
        /// </summary>
        private static IList<object> ToRows(object data)
        {
            var table = data as DataTable;
            if (table != null)
            {
                data = table.DefaultView;
            }

            var enumerable = data as IEnumerable;
            if (enumerable == null || data is string)
            {
                return data == null ? new List<object>() : new List<object> { data };
            }

            return enumerable.Cast<object>().ToList();
        }

        #region Parameters
        private IDictionary<string, object> EvaluateParameters(DataSource dataSource)
        {
            // Names compare ignoring case, so a later parameter whose name differs only by case
            // overwrites the earlier value. Values are evaluated again each time a data source is
            // fetched.
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (DataSourceParameter parameter in dataSource.Parameters)
            {
                values[parameter.Name] = _evaluate(parameter.Value);
            }

            return values;
        }
        #endregion // Parameters

        #region Object data sources
        private object Invoke(ObjectDataSource dataSource)
        {
            Type type = ResolveType(dataSource.InvocationType);
            if (type == null)
            {
                // A type name that cannot be resolved is reported the same way as an unknown data
                // source.
                throw new InvalidOperationException(SR.DataSourceNotFoundErrorMsg(dataSource.Name));
            }

            IDictionary<string, object> values = EvaluateParameters(dataSource);
            // Among public static and instance methods with exactly the configured name, the
            // overload matching the most evaluated parameter names wins, and ties go to the one
            // with fewer parameters. With values {id, name}, Get(id, name, flag) beats Get(id).
            // Between Get(id) and Get(id, flag), Get(id) wins.
            MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                .Where(m => string.Equals(m.Name, dataSource.InvocationMethod, StringComparison.Ordinal))
                .OrderByDescending(m => m.GetParameters().Count(p => values.ContainsKey(p.Name)))
                .ThenBy(m => m.GetParameters().Length)
                .FirstOrDefault();
            if (method == null)
            {
                throw new MissingMethodException(type.FullName, dataSource.InvocationMethod);
            }

            // Each argument is the evaluated value converted to the parameter's type. When there
            // is no value, the parameter's default is used if it declares one, and null otherwise.
            object[] arguments = method.GetParameters().Select(p =>
                {
                    object value;
                    return values.TryGetValue(p.Name, out value) ? ConvertTo(value, p.ParameterType) : (p.HasDefaultValue ? p.DefaultValue : null);
                }).ToArray();
            // An instance method needs a type that Activator can create without arguments; a new
            // instance is made for every fetch.
            object target = method.IsStatic ? null : Activator.CreateInstance(type);
            return method.Invoke(target, arguments);
        }

        private Type ResolveType(string typeName)
        {
            // Resolution order: Type.GetType, then the report assembly, then each assembly loaded
            // in the AppDomain, taking the first hit. A null or empty name resolves to null.
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            Type type = Type.GetType(typeName, false);
            Assembly reportAssembly = Configuration.ReportAssembly;
            if (type == null && reportAssembly != null)
            {
                type = reportAssembly.GetType(typeName, false);
            }

            return type ?? AppDomain.CurrentDomain.GetAssemblies()
                .Select(assembly => assembly.GetType(typeName, false))
                .FirstOrDefault(t => t != null);
        }

        private static object ConvertTo(object value, Type type)
        {
            // Null and values that are already of the target type pass through as they are.
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }

            // Nullable<T> converts to T. Enums parse from the value's text ignoring case, so "red"
            // gives Red. Anything else uses Convert.ChangeType with the invariant culture, so
            // "3.5" becomes 3.5 whatever the current culture.
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            return target.IsEnum ? Enum.Parse(target, value.ToString(), true) : Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
        #endregion // Object data sources

        #region SQL data sources
        private DataTable Query(SqlDataSource dataSource)
        {
            // Parameters are evaluated before the connection opens because connection providers
            // receive them too.
            IDictionary<string, object> values = EvaluateParameters(dataSource);
            using (DbConnection connection = OpenConnection(dataSource, values))
            using (DbCommand command = connection.CreateCommand())
            {
                // A data source with no query runs empty command text.
                command.CommandText = dataSource.Query == null ? string.Empty : dataSource.Query.CommandText;
                // A timeout of zero or less leaves the provider's default in place.
                if (dataSource.Query != null && dataSource.Query.Timeout > 0)
                {
                    command.CommandTimeout = (int)dataSource.Query.Timeout;
                }

                // Every evaluated parameter is added under its definition name. A null value is
                // sent as DBNull.Value because ADO.NET treats a null Value as unset rather than as
                // SQL NULL.
                foreach (KeyValuePair<string, object> value in values)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = value.Key;
                    parameter.Value = value.Value ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }

                // The table is filled completely before the reader and connection are disposed, so
                // the returned table no longer depends on the database.
                var table = new DataTable(dataSource.Name) { Locale = CultureInfo.InvariantCulture };
                using (DbDataReader reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }

                return table;
            }
        }

        private DbConnection OpenConnection(SqlDataSource dataSource, IDictionary<string, object> values)
        {
            DbConnection connection = null;
            // With a connection name, the providers are asked in order and the first non-null
            // connection wins; each one receives the evaluated parameters as ParameterValue
            // objects.
            if (!string.IsNullOrEmpty(dataSource.ConnectionName))
            {
                IDictionary<string, ParameterValue> parameters = values.ToDictionary(v => v.Key, v => new ParameterValue { Name = v.Key, Value = v.Value });
                connection = ConnectionProviders()
                    .Select(provider => provider.GetConnection(dataSource.ConnectionName, parameters))
                    .FirstOrDefault(c => c != null);
            }

            if (connection == null)
            {
                // For a named connection, the connection string service supplies the connection
                // string, and its provider name is used when it is not empty. Without a name, the
                // data source's own DataProvider and ConnectionString are used.
                ConnectionStringData data = string.IsNullOrEmpty(dataSource.ConnectionName)
                    ? null
                    : _serviceModel.GetService<IConnectionStringProvider, ReportDataProvider>().GetConnectionString(dataSource.ConnectionName, dataSource.ConnectionLocation);
                string providerName = data != null && !string.IsNullOrEmpty(data.ProviderName) ? data.ProviderName : dataSource.DataProvider;
                connection = DbProviderFactories.GetFactory(providerName).CreateConnection();
                connection.ConnectionString = data != null ? data.ConnectionString : dataSource.ConnectionString;
            }

            // A provider may return a connection that is already open; only one that is not open
            // gets opened here. The caller disposes it.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }

            return connection;
        }

        /// <summary>
        /// The connection providers the report assembly exports.
        /// </summary>
        private IEnumerable<IReportDbConnectionProvider> ConnectionProviders()
        {
            Assembly reportAssembly = Configuration.ReportAssembly;
            if (reportAssembly == null)
            {
                // Without a report assembly there are no plug-ins, so OpenConnection falls back to
                // the connection string path.
                return Enumerable.Empty<IReportDbConnectionProvider>();
            }

            // A new container is built on every call. The exports are copied into a list inside
            // the using block, so they are created before the container is disposed.
            using (var container = new CompositionContainer(ServiceModelBuilder.CreateCatalog(reportAssembly, typeof(IReportDbConnectionProvider))))
            {
                return container.GetExportedValues<IReportDbConnectionProvider>().ToList();
            }
        }
        #endregion // SQL data sources
    }
}

/*
 * Two property bags carry what expression code needs: the parse context holds data sources,
 * parameters, variables and a parser cache, while the evaluation context keeps the first three and
 * replaces the cache with a root localizable item and a data source accessor.
 */
using System.Collections.Generic;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    internal class DataParseContext
    {
        #region Properties

        internal IEnumerable<DataSource> DataSources { get; set; }
        internal IEnumerable<Engine.Parameter> Parameters { get; set; }
        internal IEnumerable<Variable> Variables { get; set; }
        internal IParserCache Cache { get; set; }

        #endregion
    }

    internal class DataEvaluationContext
    {
        #region Properties

        internal IEnumerable<DataSource> DataSources { get; set; }
        internal IEnumerable<Engine.Parameter> Parameters { get; set; }
        internal IEnumerable<Variable> Variables { get; set; }
        internal ILocalizableItem RootLocalizableItem { get; set; }
        internal IReportDataSourceAccessor DataSourceAccessor { get; set; }

        #endregion
    }
}

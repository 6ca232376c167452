using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    internal interface IReportDataSourceAccessor
    {
        DataSource CurrentDataSource { get; }

        /// <summary>
        /// Retrieves the data with the specified field name from the currently iterated Result.
        /// </summary>
        /// <param name="fieldName">The name of the field</param>
        /// <returns>The value of the data if the field exists, otherwise null.</returns>
        object GetValue(string fieldName);

        /// <summary>
        /// Gets all the values for the specified <paramref name="fieldName"/> within the currently iterated area.
        /// </summary>
        /// <param name="fieldName">Name of the field to return the values for.</param>
        IEnumerable GetValues(string fieldName);

        IEnumerable GetValues(string fieldName, string scope);

        IEnumerable<object> GetValues(Func<object, object> selector);

        IEnumerable<object> GetValues(Func<object, object> selector, string scope);

        IEnumerable<object> CurrentGroupPath { get; }

        void AddCachedValue(object expression, object value);

        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate", Justification = "the base dictionary can contains any kind of objects")]
        bool TryGetCachedValue(object expression, out object value);
    }
}

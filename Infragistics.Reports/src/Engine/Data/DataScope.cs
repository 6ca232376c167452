/*
 * What the expressions of one report item see: the rows of its data region or group, the row it
 * stands on, and the scopes around it. Fields are read from the current row (the first row of the
 * scope when it stands on none); aggregates run over the scope's rows, or over the rows of an
 * enclosing group or of a data source when they name one. A scope is never changed after it is
 * made, so it can be kept with an item and evaluated again after pagination.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Infragistics.Reports.Expressions;

namespace Infragistics.Reports.Engine.Data
{
    /// <summary>
    /// The rows and the current row an expression is evaluated on.
    /// </summary>
    internal sealed class DataScope : IReportDataSourceAccessor
    {
        private static readonly object[] NoRows = new object[0];
        private readonly Dictionary<object, object> _cache = new Dictionary<object, object>();
        private readonly Func<string, IList<object>> _dataSourceRows;

        /// <summary>
        /// Creates the outermost scope of a data region.
        /// </summary>
        /// <param name="dataSource">The data source the rows come from, or null.</param>
        /// <param name="rows">The rows.</param>
        /// <param name="dataSourceRows">Gives the rows of a data source named by an aggregate's scope.</param>
        public DataScope(DataSource dataSource, IList<object> rows, Func<string, IList<object>> dataSourceRows)
        {
            CurrentDataSource = dataSource;
            Rows = rows ?? NoRows;
            Name = dataSource == null ? null : dataSource.Name;
            _dataSourceRows = dataSourceRows;
        }

        private DataScope(DataScope parent, string name, object groupValue, IList<object> rows, object currentRow, bool hasRow)
        {
            Parent = parent;
            CurrentDataSource = parent.CurrentDataSource;
            _dataSourceRows = parent._dataSourceRows;
            Name = name;
            GroupValue = groupValue;
            Rows = rows;
            CurrentRow = currentRow;
            HasRow = hasRow;
        }

        #region Properties
        public DataScope Parent { get; private set; }

        /// <summary>
        /// The name of the group, or of the data source for the outermost scope.
        /// </summary>
        public string Name { get; private set; }

        public object GroupValue { get; private set; }

        public IList<object> Rows { get; private set; }

        public object CurrentRow { get; private set; }

        public bool HasRow { get; private set; }

        public DataSource CurrentDataSource { get; private set; }

        public IEnumerable<object> CurrentGroupPath
        {
            get
            {
                var path = new List<object>();
                for (DataScope scope = this; scope != null; scope = scope.Parent)
                {
                    if (scope.Parent != null && !scope.HasRow)
                    {
                        path.Insert(0, scope.GroupValue);
                    }
                }

                return path;
            }
        }
        #endregion // Properties

        #region Scopes
        /// <summary>
        /// The scope of one group of this scope's rows.
        /// </summary>
        public DataScope ForGroup(string groupName, object groupValue, IList<object> rows)
        {
            return new DataScope(this, groupName, groupValue, rows, null, false);
        }

        /// <summary>
        /// The scope of the same rows standing on one of them.
        /// </summary>
        public DataScope ForRow(object row)
        {
            return new DataScope(this, Name, GroupValue, Rows, row, true);
        }

        /// <summary>
        /// The scope of other rows (a filtered or sorted set) inside this one.
        /// </summary>
        public DataScope ForRows(IList<object> rows)
        {
            return new DataScope(this, Name, GroupValue, rows, null, false);
        }
        #endregion // Scopes

        #region IReportDataSourceAccessor Members
        public object GetValue(string fieldName)
        {
            object row = HasRow ? CurrentRow : Rows.FirstOrDefault();
            return GetFieldValue(row, fieldName);
        }

        public IEnumerable GetValues(string fieldName)
        {
            return Rows.Select(row => GetFieldValue(row, fieldName)).ToList();
        }

        public IEnumerable GetValues(string fieldName, string scope)
        {
            return RowsOf(scope).Select(row => GetFieldValue(row, fieldName)).ToList();
        }

        public IEnumerable<object> GetValues(Func<object, object> selector)
        {
            return Rows.Select(row => selector(ForRow(row))).ToList();
        }

        public IEnumerable<object> GetValues(Func<object, object> selector, string scope)
        {
            return RowsOf(scope).Select(row => selector(ForRow(row))).ToList();
        }

        public void AddCachedValue(object expression, object value)
        {
            _cache[expression] = value;
        }

        public bool TryGetCachedValue(object expression, out object value)
        {
            return _cache.TryGetValue(expression, out value);
        }
        #endregion // IReportDataSourceAccessor Members

        #region Methods
        /// <summary>
        /// The rows of the enclosing group or data region named <paramref name="scope"/>, else of
        /// the data source of that name, else this scope's.
        /// </summary>
        private IList<object> RowsOf(string scope)
        {
            for (DataScope current = this; current != null; current = current.Parent)
            {
                if (string.Equals(current.Name, scope, StringComparison.OrdinalIgnoreCase))
                {
                    return current.Rows;
                }
            }

            IList<object> rows = _dataSourceRows == null ? null : _dataSourceRows(scope);
            return rows ?? Rows;
        }

        /// <summary>
        /// Reads a field of a row: a column of a data row, an entry of a dictionary, or a property
        /// or field of an object. A field of the data source whose data field differs is read under
        /// that data field.
        /// </summary>
        internal object GetFieldValue(object row, string fieldName)
        {
            if (row == null || fieldName == null)
            {
                return null;
            }

            if (CurrentDataSource != null)
            {
                Field field = CurrentDataSource.Fields.FirstOrDefault(f => string.Equals(f.Name, fieldName, StringComparison.OrdinalIgnoreCase));
                if (field != null && !string.IsNullOrEmpty(field.DataField))
                {
                    fieldName = field.DataField;
                }
            }

            return ReadMember(row, fieldName);
        }

        internal static object ReadMember(object row, string name)
        {
            var rowView = row as DataRowView;
            if (rowView != null)
            {
                row = rowView.Row;
            }

            var dataRow = row as DataRow;
            if (dataRow != null)
            {
                return dataRow.Table.Columns.Contains(name) && !dataRow.IsNull(name) ? dataRow[name] : null;
            }

            var dictionary = row as IDictionary;
            if (dictionary != null)
            {
                return dictionary.Contains(name) ? dictionary[name] : null;
            }

            const BindingFlags Flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            PropertyInfo property = row.GetType().GetProperty(name, Flags);
            if (property != null && property.GetIndexParameters().Length == 0)
            {
                return property.GetValue(row, null);
            }

            FieldInfo field = row.GetType().GetField(name, Flags);
            return field == null ? null : field.GetValue(row);
        }
        #endregion // Methods
    }
}

using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents a per-grouping cache used by the expression evaluator.
    /// </summary>
    internal class ExpressionCache : IExpressionCache
    {
        // NOTE: This maps from the data source to its group caches
        private readonly IDictionary<DataSource, IList<GroupCache>> _dataSourceCache;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressionCache"/> class.
        /// </summary>
        public ExpressionCache()
        {
            this._dataSourceCache = new Dictionary<DataSource, IList<GroupCache>>();
        }

        /// <summary>
        /// Attempts to return the value of an expression.
        /// </summary>
        /// <param name="targetDataSource">The target data source for the expression.</param>
        /// <param name="groupPath">The group path for the expression.</param>
        /// <param name="expression">The expression to cache</param>
        /// <param name="value">The value of the expression.</param>
        public bool TryGetValue(DataSource targetDataSource, IEnumerable<object> groupPath, Expressions.Expression expression, out EvaluationResult value)
        {
            // Locate the appropriate group
            IList<GroupCache> groups;
            if (!this._dataSourceCache.TryGetValue(targetDataSource, out groups))
            {
                // If we didn't find have any caches for this data source then we don't
                // have a value either
                value = null;
                return false;
            }

            // If we found a group cache then attempt to return the value from that group
            GroupCache cache = groups.FirstOrDefault(gv => gv.GroupValue.SequenceEqual(groupPath));
            if (cache != null)
            {
                return cache.TryGetValue(expression, out value);
            }

            value = null;
            return false;
        }

        /// <summary>
        /// Caches the value of an expression.
        /// </summary>
        /// <param name="targetDataSource">The target data source for the expression.</param>
        /// <param name="groupPath">The group value for the expression.</param>
        /// <param name="expression">The expression to cache</param>
        /// <param name="value">The cached value of the expression.</param>
        public void AddValue(DataSource targetDataSource, IEnumerable<object> groupPath, Expressions.Expression expression, EvaluationResult value)
        {
            // Locate the appropriate group
            IList<GroupCache> groups;
            if (!this._dataSourceCache.TryGetValue(targetDataSource, out groups))
            {
                groups = new List<GroupCache>();
                this._dataSourceCache.Add(targetDataSource, groups);
            }

            GroupCache cache = groups.FirstOrDefault(gv => gv.GroupValue.SequenceEqual(groupPath));
            if (cache == null)
            {
                cache = new GroupCache();
                groups.Add(cache);
                cache.GroupValue = groupPath.ToArray();
            }

            cache.ExpressionCache[expression] = value;
        }

        /// <summary>
        /// Invalidates any cached expressions.
        /// </summary>
        public void Clear()
        {
            this._dataSourceCache.Clear();
        }
    }

    internal class GroupCache
    {
        public GroupCache()
        {
            Subgroups = new List<GroupCache>();
            ExpressionCache = new Dictionary<Expression, EvaluationResult>();
        }

        internal IEnumerable<object> GroupValue
        {
            get;
            set;
        }

        internal IDictionary<Expression, EvaluationResult> ExpressionCache
        {
            get;
            private set;
        }

        internal IList<GroupCache> Subgroups
        {
            get;
            private set;
        }

        internal bool TryGetValue(Expression expression, out EvaluationResult value)
        {
            return ExpressionCache.TryGetValue(expression, out value);
        }
    }
}

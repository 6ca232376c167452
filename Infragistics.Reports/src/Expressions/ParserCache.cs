/*
 * Memoizes parse results in two levels: an outer dictionary keyed by owner object, each owner
 * holding an ItemExpressionCache keyed by expression text. TryGetValue fails with a null result
 * when the owner has no cache yet, Add creates that per-owner cache on first use, and Clear
 * discards every entry for one owner at once.
 */
using System.Collections.Generic;

namespace Infragistics.Reports.Expressions
{
    internal class ParserCache : IParserCache
    {
        #region Properties

        private readonly IDictionary<object, ItemExpressionCache> _expressionCaches = new Dictionary<object, ItemExpressionCache>();

        #endregion

        #region Methods

        public bool TryGetValue(object owner, string expression, out ParseResult parseResult)
        {
            parseResult = null;
            ItemExpressionCache cache;
            if (!_expressionCaches.TryGetValue(owner, out cache))
                return false;

            return cache.TryGetValue(expression, out parseResult);
        }

        public void Add(object owner, string expression, ParseResult parseResult)
        {
            ItemExpressionCache cache;
            if (!_expressionCaches.TryGetValue(owner, out cache))
            {
                cache = new ItemExpressionCache();
                _expressionCaches.Add(owner, cache);
            }
            cache.AddCachedExpression(expression, parseResult);
        }

        public void Clear(object owner)
        {
            _expressionCaches.Remove(owner);
        }
        #endregion
    }
}

/*
 * Caches parse results by exact, case-sensitive expression text, so each distinct string needs
 * parsing only once; entries are never removed.
 */
namespace Infragistics.Reports.Expressions
{
    using System.Collections.Generic;

    internal class ItemExpressionCache
	{
		#region Methods

		public void AddCachedExpression(string expression, ParseResult parseResult)
		{
			// Indexer assignment, so adding the same text again replaces the earlier result rather
			// than throwing.
			_cachedAsts[expression] = parseResult;
		}

		public bool TryGetValue(string expression, out ParseResult parseResult)
		{
			return _cachedAsts.TryGetValue(expression, out parseResult);
		} 

		#endregion
		
		#region Fields

		private readonly IDictionary<string, ParseResult> _cachedAsts = new Dictionary<string, ParseResult>(); 

		#endregion
	}
}

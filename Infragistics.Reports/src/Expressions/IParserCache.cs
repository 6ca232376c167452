/*
 * Caches parse results per owner and expression text; Clear takes one owner.
 */
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    internal interface IParserCache
    {
        bool TryGetValue(object owner, string expression, out ParseResult parseResult);

        void Add(object owner, string expression, ParseResult parseResult);

        void Clear(object owner);
    }
}

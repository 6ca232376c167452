/*
 * Lazily enumerates a tree depth-first in pre-order: first the node itself, then each child's
 * whole subtree in the order children returns them. A null children function yields just the node.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Reports
{
    internal static class LinqFlattenExtension
    {
        public static IEnumerable<T> Flatten<T>(this T node, Func<T, IEnumerable<T>> children)
        {
            yield return node;
            if (children == null)
            {
                yield break;
            }
            foreach (var child in children(node))
            {
                foreach (var grandchild in Flatten(child, children))
                {
                    yield return grandchild;
                }
            }
        }
    }
}

/*
 * Provides a Zip extension that pairs two sequences element by element through a result selector.
 * Checking runs at the call, and the pairing runs lazily in a separate iterator.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Infragistics.Reports.Logging;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Implements a static class which provides the Linq extensions.
    /// </summary>
    internal static class LinqExtensions
    {
        /// <summary>
        /// Applies a specified function to the corresponding elements of two sequences, producing a sequence of the results.
        /// </summary>
        /// <param name="first">The first sequence to merge.</param>
        /// <param name="second">The second sequence to merge.</param>
        /// <param name="resultSelector">A function that specifies how to merge the elements from the two sequences.</param>
        /// <returns></returns>
        public static IEnumerable<TResult> Zip<TFirst, TSecond, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> resultSelector)
        {
            DataContract.NotNull(first, "first");
            DataContract.NotNull(second, "second");
            DataContract.NotNull(resultSelector, "resultSelector");

            // Zip itself is not an iterator, so the null checks run as soon as it is called. The
            // deferred work lives in ZipIterator, which runs only when the result is enumerated.
            return ZipIterator(first, second, resultSelector);
        }

        private static IEnumerable<TResult> ZipIterator<TFirst, TSecond, TResult>(
            IEnumerable<TFirst> first, IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> resultSelector)
        {
            using (IEnumerator<TFirst> firstEnumerator = first.GetEnumerator())
            {
                using (IEnumerator<TSecond> secondEnumerator = second.GetEnumerator())
                {
                    // Stops as soon as either sequence ends, so the extra elements of the longer
                    // one are ignored: zipping 1, 2, 3 with a, b gives two results. Because first
                    // is advanced before second, the first sequence may move one step past the
                    // last pair. Both enumerators are disposed when the loop ends or the consumer
                    // stops early.
                    while (firstEnumerator.MoveNext() && secondEnumerator.MoveNext())
                    {
                        yield return resultSelector.Invoke(firstEnumerator.Current, secondEnumerator.Current);
                    }
                }
            }
        }
    }
}

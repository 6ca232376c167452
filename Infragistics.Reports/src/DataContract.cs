/*
 * Guard clauses that throw ArgumentNullException carrying the given parameter name when an
 * argument is null; DebuggerStepThrough keeps the debugger from stepping into them.
 */
using System;
using System.Diagnostics;

namespace Infragistics.Reports
{
    internal static class DataContract
    {
        [DebuggerStepThrough]
        public static void NotNull([ValidatedNotNull] object value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        /// <summary>
        /// Returns the checked argument, so a null check and an assignment fit in one expression.
        /// </summary>
        [DebuggerStepThrough]
        public static T PassThroughNonNull<T>([ValidatedNotNull] T value, string parameterName)
            where T : class
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
            return value;
        }

        private sealed class ValidatedNotNullAttribute : Attribute
        {
        }
    }
}

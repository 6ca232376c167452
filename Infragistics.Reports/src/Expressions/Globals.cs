/*
 * Holds the report-wide values exposed through the Global scope: page counters, execution start
 * and end times, the culture taken from a CultureResolver, the user id and the built-in functions.
 * EvaluationContext's global variables read these properties whenever they are evaluated.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Infragistics.Reports.Expressions
{
    internal class Globals
    {
        #region property UserId
        internal string UserId { get; set; }
        #endregion property UserId

        #region property CultureResolver
        internal CultureResolver CultureResolver { get; set; }
        #endregion // CultureResolver

        #region property Culture
        /// <summary>
        /// CultureResolver must be set before reading, or this throws.
        /// </summary>
        internal CultureInfo Culture
        {
            get
            {
                return CultureResolver.Culture;
            }
        }
        #endregion // Culture

        #region property TotalPages
        internal int TotalPages { get; set; }
        #endregion property TotalPages

        #region property CurrentPage
        internal int CurrentPage { get; set; }
        #endregion property CurrentPage

        #region property ExecutionStartTime
        internal DateTime ExecutionStartTime { get; set; }
        #endregion property ExecutionStartTime

        #region property ExecutionEndTime
        internal DateTime ExecutionEndTime { get; set; }
        #endregion property ExecutionEndTime

        #region property ExecutionTime
        /// <summary>
        /// Derived on each read, e.g. start 10:00:00 and end 10:00:05 give five seconds; an unset
        /// end time gives a negative span.
        /// </summary>
        internal TimeSpan ExecutionTime
        {
            get { return ExecutionEndTime - ExecutionStartTime; }
        }
        #endregion property ExecutionTime

        #region property BuiltInFunctions
        internal IEnumerable<FunctionCall> BuiltInFunctions { get; set; }
        #endregion property BuiltInFunctions
    }
}

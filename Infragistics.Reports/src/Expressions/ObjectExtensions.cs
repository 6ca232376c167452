namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Converts values to the numbers that the aggregate functions add up.
    /// </summary>
    internal static class ObjectExtensions
    {
        /// <summary>
        /// Converts a value to a long; a null value or one that is not a number gives 0.
        /// </summary>
        internal static long ToLong(this object value)
        {
            return EvaluatorHelper.LongConverter(value);
        }

        /// <summary>
        /// Converts a value to a double; a null value or one that is not a number gives 0.
        /// </summary>
        internal static double ToDouble(this object value)
        {
            return EvaluatorHelper.DoubleConverter(value);
        }
    }
}

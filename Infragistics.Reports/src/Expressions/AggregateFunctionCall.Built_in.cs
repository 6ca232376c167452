/*
 * Implements the built-in aggregates in two forms: Evaluate totals a whole sequence at once, while
 * DoPartialEvaluation folds one value into an accumulator that the caller passes back with the
 * next value, and EndEvaluation turns the final accumulator into the result. Sum, Last, Min, Max
 * and Count keep the result itself as the accumulator, so the base EndEvaluation passes it
 * through. First, CountDistinct and Average keep a holder or a dictionary, so callers must always
 * finish with EndEvaluation of the same function. Each constructor sets the built-in kind and the
 * name.
 */
namespace Infragistics.Reports.Expressions
{
	using System.Collections.Generic;
	using System.Linq;
    using System;
    using System.Collections;

    /// <summary>
    /// Calculates the sum of a column
    /// </summary>
    internal class SumFunctionCall : AggregateFunctionCall
    {
		#region Constructors

        public SumFunctionCall()
        {
            FunctionType = FunctionType.BuiltIn;
            Name = "Sum";
        }

		#endregion

		#region Methods

        public override object Evaluate(IEnumerable<object> values, params object[] options)
        {
            if (values == null || !values.Any())
                return 0L;

            bool isInteger = ReflectionTypeHelper.Instance.IsInteger(new ReflectionType(values.First().GetType()));
            return isInteger ? values.Sum(o => o.ToLong()) : values.Sum(o => o.ToDouble());
        }

        /// <summary>
        /// A null accumulator starts at 0, and a null value leaves the total unchanged. The pair is
        /// added as long if the wider of their two types is an integer type, else as double; e.g.
        /// integer values 3 then 4 give 3L, then 7L.
        /// </summary>
        public override object DoPartialEvaluation(object previousValue, object parameter)
        {
            if (previousValue == null)
                previousValue = 0;

            if (parameter == null)
                return previousValue;

            IType resultType = ReflectionTypeHelper.Instance.GetLargerScalar(new ReflectionType(previousValue.GetType()), new ReflectionType(parameter.GetType()));
            if (ReflectionTypeHelper.Instance.IsInteger(resultType))
                return previousValue.ToLong() + parameter.ToLong();
            
            return previousValue.ToDouble() + parameter.ToDouble();
        }

		#endregion
	}

	/// <summary>
	/// Returns the first value in the group of values
	/// </summary>
    internal class FirstFunctionCall : AggregateFunctionCall
	{
		#region Constructors

		public FirstFunctionCall()
		{
			FunctionType = FunctionType.BuiltIn;
			Name = "First";
		} 

		#endregion
		
		#region Methods

		public override object Evaluate(IEnumerable<object> values, params object[] options)
		{
			if (values == null || !values.Any())
				return null;

			return values.First();
		}

		/// <summary>
		/// Only the first call stores anything; later values are ignored. Wrapping the value in
		/// FirstInfo lets a first value of null be kept, since a bare null accumulator would look
		/// like no row seen yet and be replaced.
		/// </summary>
		public override object DoPartialEvaluation(object previousValue, object parameter)
		{
			if (previousValue == null)
				previousValue = new FirstInfo(parameter);

			return previousValue;
		}

		/// <summary>
		/// Unwraps the holder; when no rows were folded the accumulator is null and so is the
		/// result.
		/// </summary>
		public override object EndEvaluation(object lastValue)
		{
			var info = lastValue as FirstInfo;
			if (info != null)
				return info.Value;

			return null;
		}

		#endregion

		#region Structs

		private class FirstInfo
		{
			public FirstInfo(object value)
			{
				Value = value;
			}

			internal object Value
			{
				get;
				private set;
			}
		} 
		#endregion
	}

	/// <summary>
	/// Calculates the last value from a group of values
	/// </summary>
    internal class LastFunctionCall : AggregateFunctionCall
	{
		#region Constructors

		public LastFunctionCall()
		{
			FunctionType = FunctionType.BuiltIn;
			Name = "Last";
		} 

		#endregion

		#region Methods

		public override object Evaluate(IEnumerable<object> values, params object[] options)
		{
			if (values == null || !values.Any())
				return null;

			return values.LastOrDefault();
		}

		/// <summary>
		/// The accumulator is just the latest value, nulls included, so after the last row it is
		/// already the result.
		/// </summary>
		public override object DoPartialEvaluation(object previousValue, object parameter)
		{
			return parameter;
		}

		#endregion
	}

	/// <summary>
	/// Calculates the maximum value from a group of values
	/// </summary>
    internal class MaxFunctionCall : AggregateFunctionCall
	{
		#region Constructors

        public MaxFunctionCall()
        {
            FunctionType = FunctionType.BuiltIn;
            Name = "Max";
        }

		#endregion

		#region Methods

        /// <summary>
        /// LINQ Max on objects uses the default comparer, skips null elements and needs the
        /// remaining elements to be mutually comparable.
        /// </summary>
        public override object Evaluate(IEnumerable<object> values, params object[] options)
        {
            if (values == null || !values.Any())
                return null;

            return values.Max();
        }

        /// <summary>
        /// Values that are not IComparable count as absent: two absent give null, and one absent
        /// gives the other. On a tie the new value wins. E.g. accumulator 5 and value 7: CompareTo
        /// is negative, so 7 is kept. Both must be types CompareTo accepts together, e.g. both int.
        /// </summary>
        public override object DoPartialEvaluation(object previousValue, object parameter)
        {
            var prevComparable = previousValue as IComparable;
            var paramComparable = parameter as IComparable;

            if (prevComparable == null && paramComparable == null)
                return null;

            if (prevComparable != null)
            {
                if (paramComparable != null)
                {
                    if (prevComparable.CompareTo(paramComparable) <= 0)
                        return parameter;
                    
                    return previousValue;
                }
                
                return previousValue;
            }

            return parameter;
        }

		#endregion
	}

	/// <summary>
	/// Calculates the minimum value from a group of values
	/// </summary>
    internal class MinFunctionCall : AggregateFunctionCall
	{
		#region Constructors

        public MinFunctionCall()
        {
            FunctionType = FunctionType.BuiltIn;
            Name = "Min";
        }

		#endregion

		#region Methods

        public override object Evaluate(IEnumerable<object> values, params object[] options)
        {
            if (values == null || !values.Any())
                return null;

            return values.Min();
        }

        /// <summary>
        /// Mirror of Max: the new value wins when the accumulator compares greater or equal, so
        /// accumulator 5 and value 3 keep 3.
        /// </summary>
        public override object DoPartialEvaluation(object previousValue, object parameter)
        {
            var prevComparable = previousValue as IComparable;
            var paramComparable = parameter as IComparable;
            
            if (prevComparable == null && paramComparable == null)
                return null;

            if (prevComparable != null)
            {
                if (paramComparable != null)
                {
                    if (prevComparable.CompareTo(paramComparable) >= 0)
                        return parameter;

                    return previousValue;
                }

                return previousValue;
            }

            return parameter;
        }

		#endregion
	}

	/// <summary>
	/// Calculates the number of values in a group of values
	/// </summary>
    internal class CountFunctionCall : AggregateFunctionCall
	{
		#region Constructors

        public CountFunctionCall()
        {
            FunctionType = FunctionType.BuiltIn;
            Name = "Count";
        }

		#endregion

		#region Methods

        /// <summary>
        /// Null elements are counted too; null or empty input yields null, not 0.
        /// </summary>
        public override object Evaluate(IEnumerable<object> values, params object[] options)
        {
            if (values == null || !values.Any())
                return null;

            return values.LongCount();
        }

        /// <summary>
        /// Adds one per call whatever the value is. The unboxing cast holds because this method
        /// only returns boxed longs: null, 1L, 2L, 3L over three rows.
        /// </summary>
        public override object DoPartialEvaluation(object previousValue, object parameter)
        {
            if (previousValue != null)
                return (long)previousValue + 1L;
                        
            return 1L;
        }

		#endregion
	}

	/// <summary>
	/// Returns the number of distinct values from a group of values
	/// </summary>
    internal class CountDistinctFunctionCall : AggregateFunctionCall
    {
		#region Constructors

        public CountDistinctFunctionCall()
        {
			FunctionType = FunctionType.BuiltIn;
			Name = "CountDistinct";
		} 

		#endregion
		
		#region Methods

        public override object Evaluate(IEnumerable<object> values, params object[] options)
		{
			if (values == null || !values.Any())
				return null;

			return values.Distinct().LongCount();
		}

		/// <summary>
		/// A null accumulator starts a new dictionary, which is then mutated and returned on each
		/// call. Null values are skipped, since a dictionary cannot key on null. E.g. A, B, A gives
		/// {A:2, B:1}.
		/// </summary>
		public override object DoPartialEvaluation(object previousValue, object parameter)
		{
			var counter = previousValue as IDictionary<object, long> ?? new Dictionary<object, long>();
			if (parameter == null)
				return counter;

			long count;
			if (counter.TryGetValue(parameter, out count))
				counter[parameter] = count + 1;
			else
				counter[parameter] = 1L;

			return counter;
		}			

		/// <summary>
		/// Counts entries, that is distinct non-null values: {A:2, B:1} gives 2, and no rows give
		/// 0.
		/// </summary>
		public override object EndEvaluation(object lastValue)
		{
			var counter = lastValue as IDictionary<object, long> ?? new Dictionary<object, long>();
			return counter.Values.LongCount();
		}
		#endregion
	}

	/// <summary>
	/// Calculates the average value from a group of values
	/// </summary>
    internal class AverageFunctionCall : AggregateFunctionCall
	{
		#region Constructors

        public AverageFunctionCall()
        {
            FunctionType = FunctionType.BuiltIn;
            Name = "Average";
        }

		#endregion

		#region Methods

        /// <summary>
        /// The first element picks long or double conversion; both LINQ overloads return a double.
        /// Null or empty input yields null.
        /// </summary>
        public override object Evaluate(IEnumerable<object> values, params object[] options)
        {
            if (values == null || !values.Any())
                return null;

            bool isInteger = ReflectionTypeHelper.Instance.IsInteger(new ReflectionType(values.First().GetType()));
            return isInteger ? values.Average(o => o.ToLong()) : values.Average(o => o.ToDouble());
        }

        /// <summary>
        /// Count grows before the null check, so null values add to the divisor but not to the sum:
        /// 2, null, 4 gives Count 3 and Sum 6L.
        /// </summary>
        public override object DoPartialEvaluation(object previousValue, object parameter)
        {
            var avgInfo = previousValue as AverageInfo ?? new AverageInfo();

            avgInfo.Count++;

            if (parameter == null)
                return avgInfo;

            // we try to keep the integrity of our sum
            var resultType = ReflectionTypeHelper.Instance.GetLargerScalar(new ReflectionType(avgInfo.Sum.GetType()), new ReflectionType(parameter.GetType()));
            if (ReflectionTypeHelper.Instance.IsInteger(resultType))
                avgInfo.Sum = avgInfo.Sum.ToLong() + parameter.ToLong();
            else
                avgInfo.Sum = avgInfo.Sum.ToDouble() + parameter.ToDouble();

            return avgInfo;
        }

        /// <summary>
        /// Divides as double, so 7L over 2 gives 3.5; no accumulator or a zero count gives 0L.
        /// </summary>
        public override object EndEvaluation(object lastValue)
        {
            var avgInfo = lastValue as AverageInfo;
            if (avgInfo != null && avgInfo.Count > 0)
                return avgInfo.Sum.ToDouble() / avgInfo.Count;

            return 0L;
        }

        #endregion

        #region Structs

        /// <summary>
        /// Sum starts as a boxed 0L so the first type comparison sees a long; Count is the number
        /// of rows folded.
        /// </summary>
        private class AverageInfo
        {
            public AverageInfo()
            {
                Sum = 0L;
            }
            internal object Sum { get; set; }

            internal long Count { get; set; }
        }
		#endregion
    }
}

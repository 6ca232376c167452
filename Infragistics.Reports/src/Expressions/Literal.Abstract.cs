/*
 * Generic base for constant and name nodes: it stores the parsed value and its source token and
 * never contains aggregates. It prints the value's own ToString, which throws when a
 * reference-type Value is null.
 */
namespace Infragistics.Reports.Expressions
{
	/// <summary>
	/// Base abstract class for all literals
	/// </summary>
	internal abstract class Literal<T> : Expression
	{
        #region Properties
        internal override bool ContainsAggregates
        {
            get { return false; }
        }

		internal T Value { get; set; }

		internal Token Token { get; set; }

        #endregion
        #region Methods

        public override string ToString()
        {
            return Value.ToString();
        }

        #endregion
	}
}

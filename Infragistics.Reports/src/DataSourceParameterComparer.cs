/*
 * Treats two DataSourceParameter objects as equal when Name, Value and Type match ordinally, and
 * hashes the same three strings so equal parameters hash alike in sets or dictionaries.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Reports
{

internal class DataSourceParameterComparer : IEqualityComparer<DataSourceParameter>
{
	#region Methods

		#region Equals
		public bool Equals(DataSourceParameter x, DataSourceParameter y)
		{
			if (Object.ReferenceEquals(x, y))
				return true;

			if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null))
				return false;

			// Ordinal comparison is case-sensitive, so "Id" and "id" differ.
			return x.Name.Equals(y.Name, StringComparison.Ordinal) &&
				x.Value.Equals(y.Value, StringComparison.Ordinal) && 
				x.Type.Equals(y.Type, StringComparison.Ordinal);
		}
		#endregion Equals

		#region GetHashCode
		public int GetHashCode(DataSourceParameter obj)
		{
			if (Object.ReferenceEquals(obj, null))
				return 0;

			unchecked
			{
				// The multipliers keep swapped Name and Value from cancelling under XOR; unchecked
				// lets the products wrap instead of throwing.
				return HashOf(obj.Name) ^ (HashOf(obj.Value) * 397) ^ (HashOf(obj.Type) * 31);
			}
		}

		private static int HashOf(string text)
		{
			return text == null ? 0 : StringComparer.Ordinal.GetHashCode(text);
		}
		#endregion GetHashCode

		#endregion Methods

}
}

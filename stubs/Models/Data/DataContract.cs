// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// Argument checks.
	/// </summary>
	public static class DataContract
	{
		/// <summary>
		/// Throws <see cref="ArgumentNullException"/> when <paramref name="value"/> is null.
		/// </summary>
		public static void NotNull(object value, string parameterName)
		{
			if (value == null)
				throw new ArgumentNullException(parameterName);
		}
	}
}

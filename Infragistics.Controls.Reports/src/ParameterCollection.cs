using System;
using System.Collections.Generic;
using System.Windows;

namespace Infragistics.Controls.Reports
{
	/// <summary>
	/// A collection of <see cref="Parameter"/>s.
	/// </summary>
	/// <remarks><para><seealso cref="Parameter"/></para></remarks>
	public sealed class ParameterCollection : FreezableCollection<Parameter>
	{
		/// <summary>
		/// Creates an instance of <see cref="ParameterCollection"/>
		/// </summary>
		public ParameterCollection()
		{
		}

		/// <summary>
		/// Creates an instance of <see cref="ParameterCollection"/>
		/// </summary>
		/// <param name="initialParameters">
		/// An <see cref="IEnumerable{T}"/> of <see cref="Parameter"/>s.
		/// </param>
		/// <exception cref="ArgumentException">
		/// <paramref name="initialParameters"/> contains duplicate keys.
		/// </exception>
		public ParameterCollection(IEnumerable<Parameter> initialParameters)
			: base(initialParameters)
		{
		}

		/// <summary>
		/// Creates an instance of <see cref="ParameterCollection"/>
		/// </summary>
		/// <param name="capacity">
		/// The capacity of the collection.
		/// </param>
		public ParameterCollection(int capacity)
			: base(capacity)
		{
		}
	}
}

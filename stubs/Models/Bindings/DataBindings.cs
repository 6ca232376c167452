// Stand-in for the maker's model framework (.Models.Data.Bindings): the member of a data type that names a
// binding group from a model type to a control type, written from its callers in this repository (the viewer's bindings).
using System;

namespace Infragistics.Models.Data.Bindings
{
	/// <summary>
	/// A member of a <see cref="DataType"/> that binds objects of a source type to controls of a target type.
	/// </summary>
	public sealed class DataBindings : DataMember
	{
		private readonly Func<object> _getGroup;
		private DataBindingGroup _group;

		/// <summary>
		/// Creates the member.
		/// </summary>
		/// <param name="owningType">The type that declares the member.</param>
		/// <param name="name">The name of the member.</param>
		/// <param name="sourceType">The type of the objects bound.</param>
		/// <param name="targetType">The type of the controls they are bound to.</param>
		/// <param name="getGroup">Returns the <see cref="DataBindingGroup"/>; called on first use.</param>
		public DataBindings(DataType owningType, string name, Type sourceType, Type targetType, Func<object> getGroup)
			: base(owningType, name)
		{
			if (sourceType == null)
				throw new ArgumentNullException("sourceType");
			if (targetType == null)
				throw new ArgumentNullException("targetType");
			if (getGroup == null)
				throw new ArgumentNullException("getGroup");

			this.SourceType = sourceType;
			this.TargetType = targetType;
			_getGroup = getGroup;
		}

		/// <summary>
		/// The type of the objects bound.
		/// </summary>
		public Type SourceType { get; private set; }

		/// <summary>
		/// The type of the controls they are bound to.
		/// </summary>
		public Type TargetType { get; private set; }

		/// <summary>
		/// The bindings.
		/// </summary>
		internal DataBindingGroup Group
		{
			get { return _group ?? (_group = (DataBindingGroup)_getGroup()); }
		}
	}
}

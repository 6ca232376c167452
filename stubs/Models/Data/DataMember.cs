// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// A named member of a <see cref="DataType"/>: a property, a binding set…
	/// </summary>
	public abstract class DataMember
	{
		private List<object> _metadata;

		/// <summary>
		/// Initializes the member with its owning type and its name.
		/// </summary>
		protected DataMember(DataType owningType, string name)
		{
			DataContract.NotNull(name, "name");
			this.OwningType = owningType;
			this.Name = name;
		}

		/// <summary>
		/// The type that declares the member.
		/// </summary>
		public DataType OwningType { get; private set; }

		/// <summary>
		/// The name of the member.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Metadata attached to the member.
		/// </summary>
		public IList<object> Metadata
		{
			get { return _metadata ?? (_metadata = new List<object>()); }
		}

		internal void SetMetadataCapacity(int capacity)
		{
			if (_metadata == null)
				_metadata = new List<object>(capacity);
			else if (_metadata.Capacity < capacity)
				_metadata.Capacity = capacity;
		}

		public override string ToString()
		{
			return this.OwningType == null ? this.Name : this.OwningType.Name + "." + this.Name;
		}
	}
}

// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// Ids of data objects.
	/// </summary>
	public static class DataId
	{
		/// <summary>
		/// Gives <paramref name="obj"/> a new id unless it has one; returns its id.
		/// </summary>
		public static Guid GenerateUuid(DataObject obj)
		{
			DataContract.NotNull(obj, "obj");
			if (obj.Uuid == Guid.Empty)
				obj.Uuid = Guid.NewGuid();
			return obj.Uuid;
		}
	}
}

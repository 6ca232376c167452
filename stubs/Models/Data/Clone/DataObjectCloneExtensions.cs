// Stand-in for the maker's model framework (.Models.Data.Clone), written from its callers in this repository.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Models.Data.Clone
{
	/// <summary>
	/// Copies data objects.
	/// </summary>
	public static class DataObjectCloneExtensions
	{
		/// <summary>
		/// Returns a deep copy of <paramref name="obj"/>: a new instance of its type with the same
		/// values, copies of the objects it owns, and the same references to objects owned
		/// elsewhere. The copy has no parent and no id.
		/// </summary>
		public static DataObject Clone(this DataObject obj)
		{
			DataContract.NotNull(obj, "obj");
			DataType type = obj.GetDataType();
			DataObject copy = (DataObject)type.CreateInstance();
			foreach (DataProperty property in type.GetProperties(true))
			{
				if ((object)property == (object)DataObject.UuidProperty || property.IsParent || property.IsCalculated || property.IsExtension)
					continue;
				if (property.IsCollection)
				{
					IList source = property.GetValue(obj) as IList;
					IList target = copy.GetPropertyValue(property, true) as IList;
					if (source == null || target == null)
						continue;
					foreach (object item in source.Cast<object>().ToList())
						target.Add(CopyValue(obj, item));
					continue;
				}
				if (property.IsReadOnly)
					continue;
				object value = property.GetValue(obj);
				if (Equals(property.GetValue(copy), value))
					continue;
				property.SetValue(copy, CopyValue(obj, value));
			}
			foreach (KeyValuePair<DataProperty, object> pair in obj.ExtensionValues)
				pair.Key.SetValue(copy, CopyValue(obj, pair.Value));
			return copy;
		}

		private static object CopyValue(DataObject owner, object value)
		{
			DataObject child = value as DataObject;
			if (child != null && ReferenceEquals(child.ParentObject, owner))
				return child.Clone();
			return value;
		}
	}
}

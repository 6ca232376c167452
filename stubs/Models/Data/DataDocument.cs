// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Infragistics.Models.Data.Visitors;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// A tree of data objects under one root. Objects of the tree are found by their id (Uuid) or by
	/// their path from the root; other documents refer to them that way (see DataXmlReaderSettings).
	/// </summary>
	public class DataDocument
	{
		private Dictionary<Guid, DataObject> _byId;

		public DataDocument(DataObject root)
		{
			DataContract.NotNull(root, "root");
			this.Root = root;
		}

		public DataObject Root { get; private set; }

		/// <summary>
		/// Returns the object of the tree with the given id, or null.
		/// </summary>
		public DataObject FindObject(Guid uuid)
		{
			if (_byId == null || !_byId.ContainsKey(uuid))
			{
				// The tree may have changed since the index was made.
				Dictionary<Guid, DataObject> index = new Dictionary<Guid, DataObject>();
				new DataObjectVisitor((v, o) =>
				{
					if (o.Uuid != Guid.Empty && !index.ContainsKey(o.Uuid))
						index.Add(o.Uuid, o);
					return true;
				}).Visit(this.Root);
				_byId = index;
			}
			DataObject result;
			return _byId.TryGetValue(uuid, out result) ? result : null;
		}

		/// <summary>
		/// Returns the object a reference made by <see cref="GetReference"/> names, or null.
		/// </summary>
		public DataObject Resolve(string reference)
		{
			if (string.IsNullOrEmpty(reference))
				return null;
			if (!reference.StartsWith("/", StringComparison.Ordinal))
			{
				Guid uuid;
				return Guid.TryParse(reference, out uuid) ? this.FindObject(uuid) : null;
			}

			DataObject current = this.Root;
			foreach (string step in reference.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (current == null)
					return null;
				string name = step;
				int index = -1;
				int bracket = step.IndexOf('[');
				if (bracket >= 0)
				{
					name = step.Substring(0, bracket);
					index = int.Parse(step.Substring(bracket + 1, step.Length - bracket - 2), CultureInfo.InvariantCulture);
				}
				DataProperty property = current.GetDataType().GetProperty(name);
				if (property == null)
					return null;
				object value = property.GetValue(current);
				if (index >= 0)
				{
					IList list = value as IList;
					value = list != null && index < list.Count ? list[index] : null;
				}
				current = value as DataObject;
			}
			return current;
		}

		/// <summary>
		/// Returns how other documents refer to <paramref name="target"/>: its id when it has one,
		/// else its path from the root of its tree ("/Sections[1]/Items[0]").
		/// </summary>
		public static string GetReference(DataObject target)
		{
			DataContract.NotNull(target, "target");
			if (target.Uuid != Guid.Empty)
				return target.Uuid.ToString();

			List<string> steps = new List<string>();
			for (DataObject current = target; current.ParentObject != null; current = current.ParentObject)
			{
				DataProperty property = current.ParentProperty;
				if (property == null)
					return null;
				object value = current.ParentObject.GetPropertyValue(property, false);
				IList list = value as IList;
				if (list != null)
				{
					int index = list.IndexOf(current);
					if (index < 0)
						return null;
					steps.Add(property.Name + "[" + index.ToString(CultureInfo.InvariantCulture) + "]");
				}
				else
				{
					steps.Add(property.Name);
				}
			}
			steps.Reverse();
			return "/" + string.Join("/", steps);
		}
	}
}

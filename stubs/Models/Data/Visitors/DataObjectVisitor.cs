// Stand-in for the maker's model framework (.Models.Data.Visitors), written from its callers in this repository.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Models.Data.Visitors
{
	/// <summary>
	/// Walks a tree of data objects depth first: an object, then the objects it owns (children and
	/// items of its collections; references to objects owned elsewhere are not followed).
	/// </summary>
	public class DataObjectVisitor
	{
		private readonly Func<DataObjectVisitor, DataObject, bool> _visit;

		public DataObjectVisitor()
		{
		}

		/// <summary>
		/// Creates a visitor that calls <paramref name="visit"/> for each object; when it returns
		/// false the objects below are skipped.
		/// </summary>
		public DataObjectVisitor(Func<DataObjectVisitor, DataObject, bool> visit)
		{
			_visit = visit;
		}

		/// <summary>
		/// Visits <paramref name="root"/> and everything it owns.
		/// </summary>
		public void Visit(DataObject root)
		{
			if (root == null)
				return;
			if (!this.VisitObject(root))
				return;
			foreach (DataObject child in GetChildren(root))
				this.Visit(child);
		}

		/// <summary>
		/// Called for each object; returns whether to go on with the objects it owns.
		/// </summary>
		protected virtual bool VisitObject(DataObject obj)
		{
			return _visit == null || _visit(this, obj);
		}

		/// <summary>
		/// Returns the objects <paramref name="obj"/> owns, in the order it writes them.
		/// </summary>
		public static IList<DataObject> GetChildren(DataObject obj)
		{
			DataContract.NotNull(obj, "obj");
			ChildCollector collector = new ChildCollector(obj);
			obj.WriteValuesTo(collector);
			foreach (KeyValuePair<DataProperty, object> pair in obj.ExtensionValues)
				collector.WriteDataObject(pair.Key, pair.Value);
			return collector.Children;
		}

		private sealed class ChildCollector : IDataPropertyWriter
		{
			private readonly DataObject _owner;
			public readonly List<DataObject> Children = new List<DataObject>();

			public ChildCollector(DataObject owner)
			{
				_owner = owner;
			}

			private void Add(DataObject child)
			{
				if (child != null && ReferenceEquals(child.ParentObject, _owner) && !this.Children.Contains(child))
					this.Children.Add(child);
			}

			public void WriteDataObject(DataProperty property, object value)
			{
				if (property.IsParent || property.IsReference)
					return;
				if (value is DataObject)
				{
					this.Add((DataObject)value);
					return;
				}
				IEnumerable items = value as IEnumerable;
				if (items != null && !(value is string))
				{
					foreach (object item in items)
						this.Add(item as DataObject);
				}
			}

			public void WriteObject(DataProperty property, object value)
			{
				this.WriteDataObject(property, value);
			}

			public void WriteString(DataProperty property, string value)
			{
			}

			public void WriteBool(DataProperty property, bool value)
			{
			}

			public void WriteEnum(DataProperty property, int value, bool flags)
			{
			}

			public void WriteDouble(DataProperty property, double value)
			{
			}

			public void WriteInt(DataProperty property, int value)
			{
			}

			public void WriteGuid(DataProperty property, Guid value)
			{
			}
		}
	}
}

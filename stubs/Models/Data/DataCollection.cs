// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// A list of model values. A collection created by an object for one of its properties owns its
	/// data objects: an item added gets the owner as its parent (an item that has another parent is
	/// refused), an item removed loses it. Every change raises <see cref="CollectionChanged"/>.
	/// </summary>
	public class DataCollection<T> : IList<T>, IList, IReadOnlyList<T>
	{
		private readonly List<T> _items;
		private readonly DataObject _owner;
		private readonly DataProperty _property;

		/// <summary>
		/// Creates an empty collection that belongs to nothing.
		/// </summary>
		public DataCollection()
		{
			_items = new List<T>();
		}

		/// <summary>
		/// Creates an empty collection that belongs to nothing, with room for <paramref name="capacity"/> items.
		/// </summary>
		public DataCollection(int capacity)
		{
			_items = new List<T>(capacity);
		}

		/// <summary>
		/// Creates a collection that belongs to nothing and holds <paramref name="items"/>.
		/// </summary>
		public DataCollection(IEnumerable<T> items)
		{
			DataContract.NotNull(items, "items");
			_items = new List<T>(items);
		}

		/// <summary>
		/// Creates the collection of property <paramref name="property"/> of <paramref name="owner"/>.
		/// </summary>
		public DataCollection(DataObject owner, DataProperty property)
		{
			DataContract.NotNull(owner, "owner");
			_items = new List<T>();
			_owner = owner;
			_property = property;
		}

		/// <summary>
		/// Raised after items were added, removed, replaced or cleared.
		/// </summary>
		public event EventHandler<DataCollectionChangedEventArgs> CollectionChanged;

		#region Properties

		public int Capacity
		{
			get { return _items.Capacity; }
			set { if (value > _items.Capacity) _items.Capacity = value; }
		}

		public int Count
		{
			get { return _items.Count; }
		}

		public T this[int index]
		{
			get { return _items[index]; }
			set
			{
				T oldItem = _items[index];
				if (ReferenceEquals(oldItem, value))
					return;
				this.Adopt(value);
				_items[index] = value;
				this.Release(oldItem);
				this.OnCollectionChanged(DataCollectionChangedAction.Replace, new object[] { value }, new object[] { oldItem }, index);
			}
		}

		bool ICollection<T>.IsReadOnly
		{
			get { return false; }
		}

		#endregion Properties

		#region Changing

		public void Add(T item)
		{
			this.Insert(_items.Count, item);
		}

		public void AddRange(IEnumerable<T> items)
		{
			DataContract.NotNull(items, "items");
			T[] added = items.ToArray();
			if (added.Length == 0)
				return;
			int index = _items.Count;
			foreach (T item in added)
			{
				this.Adopt(item);
				_items.Add(item);
			}
			this.OnCollectionChanged(DataCollectionChangedAction.Add, added.Cast<object>().ToArray(), null, index);
		}

		public void Insert(int index, T item)
		{
			if (index < 0 || index > _items.Count)
				throw new ArgumentOutOfRangeException("index");
			this.Adopt(item);
			_items.Insert(index, item);
			this.OnCollectionChanged(DataCollectionChangedAction.Add, new object[] { item }, null, index);
		}

		public bool Remove(T item)
		{
			int index = _items.IndexOf(item);
			if (index < 0)
				return false;
			this.RemoveAt(index);
			return true;
		}

		public void RemoveAt(int index)
		{
			T item = _items[index];
			_items.RemoveAt(index);
			this.Release(item);
			this.OnCollectionChanged(DataCollectionChangedAction.Remove, null, new object[] { item }, index);
		}

		/// <summary>
		/// Removes every item that matches <paramref name="match"/>; returns how many were removed.
		/// </summary>
		public int RemoveWhere(Func<T, bool> match)
		{
			DataContract.NotNull(match, "match");
			int removed = 0;
			for (int i = _items.Count - 1; i >= 0; i--)
			{
				if (match(_items[i]))
				{
					this.RemoveAt(i);
					removed++;
				}
			}
			return removed;
		}

		public void Clear()
		{
			if (_items.Count == 0)
				return;
			T[] old = _items.ToArray();
			_items.Clear();
			foreach (T item in old)
				this.Release(item);
			this.OnCollectionChanged(DataCollectionChangedAction.Reset, null, old.Cast<object>().ToArray(), 0);
		}

		#endregion Changing

		#region Reading

		public T Find(Predicate<T> match)
		{
			return _items.Find(match);
		}

		public bool Contains(T item)
		{
			return _items.Contains(item);
		}

		public int IndexOf(T item)
		{
			return _items.IndexOf(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			_items.CopyTo(array, arrayIndex);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		#endregion Reading

		#region Ownership

		private void Adopt(T item)
		{
			if (_owner == null)
				return;
			DataObject child = item as DataObject;
			if (child == null)
				return;
			if (child.ParentObject != null && !ReferenceEquals(child.ParentObject, _owner))
				DataObjectImpl.ThrowObjectAlreadyHasAParent(_property == null ? "Items" : _property.Name);
			if (child.ParentObject == null)
				_owner.Adopt(_property, child);
		}

		private void Release(T item)
		{
			if (_owner == null)
				return;
			DataObject child = item as DataObject;
			if (child != null && ReferenceEquals(child.ParentObject, _owner) && !_items.Contains(item))
				_owner.Release(child);
		}

		private void OnCollectionChanged(DataCollectionChangedAction action, object[] newItems, object[] oldItems, int index)
		{
			EventHandler<DataCollectionChangedEventArgs> handler = this.CollectionChanged;
			if (handler != null)
				handler(this, new DataCollectionChangedEventArgs(action, newItems, oldItems, index));
			if (_owner != null && _property != null)
				_owner.RaiseDependencyChanged(_property.Name);
		}

		#endregion Ownership

		#region IList

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		bool IList.IsReadOnly
		{
			get { return false; }
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return ((ICollection)_items).SyncRoot; }
		}

		object IList.this[int index]
		{
			get { return this[index]; }
			set { this[index] = (T)value; }
		}

		int IList.Add(object value)
		{
			this.Add((T)value);
			return _items.Count - 1;
		}

		bool IList.Contains(object value)
		{
			return value is T && this.Contains((T)value);
		}

		int IList.IndexOf(object value)
		{
			return value is T ? this.IndexOf((T)value) : -1;
		}

		void IList.Insert(int index, object value)
		{
			this.Insert(index, (T)value);
		}

		void IList.Remove(object value)
		{
			if (value is T)
				this.Remove((T)value);
		}

		void ICollection.CopyTo(Array array, int index)
		{
			((ICollection)_items).CopyTo(array, index);
		}

		#endregion IList
	}

	/// <summary>
	/// Tells what changed in a <see cref="DataCollection{T}"/>.
	/// </summary>
	public class DataCollectionChangedEventArgs : EventArgs
	{
		private static readonly object[] NoItems = new object[0];

		public DataCollectionChangedEventArgs(DataCollectionChangedAction action, object[] newItems, object[] oldItems, int index)
		{
			this.Action = action;
			this.NewItems = newItems ?? NoItems;
			this.OldItems = oldItems ?? NoItems;
			this.Index = index;
		}

		public DataCollectionChangedAction Action { get; private set; }

		/// <summary>
		/// The items added (empty when none).
		/// </summary>
		public object[] NewItems { get; private set; }

		/// <summary>
		/// The items removed (empty when none).
		/// </summary>
		public object[] OldItems { get; private set; }

		/// <summary>
		/// Where the change happened.
		/// </summary>
		public int Index { get; private set; }
	}

	/// <summary>
	/// Tells which property of a <see cref="DataObject"/> changed, and from what to what.
	/// </summary>
	public class DataPropertyChangedEventArgs : EventArgs
	{
		public DataPropertyChangedEventArgs(DataProperty property, object oldValue, object newValue)
		{
			DataContract.NotNull(property, "property");
			this.Property = property;
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		public DataProperty Property { get; private set; }

		public object OldValue { get; private set; }

		public object NewValue { get; private set; }
	}
}

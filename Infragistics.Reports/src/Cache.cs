using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Reports
{
	/// <summary>
	/// A thread-safe cache holding at most a given number of values: when it is full, setting a new key
	/// drops the least recently used value. A value also drops out once it has not been used for the
	/// expiration time; a negative expiration time keeps values until they are dropped or removed.
	/// Enumerating it gives a snapshot of the values, so the cache may be changed while enumerating.
	/// </summary>
	/// <typeparam name="TKey">The type of the keys.</typeparam>
	/// <typeparam name="TValue">The type of the values.</typeparam>
	internal sealed class Cache<TKey, TValue> : IEnumerable<TValue>, IDisposable
	{
		private readonly object _lock = new object();
		private readonly TimeSpan _expiration;
		private readonly int _capacity;
		private readonly Dictionary<TKey, LinkedListNode<Entry>> _entries = new Dictionary<TKey, LinkedListNode<Entry>>();

		/// <summary>
		/// The entries from the most to the least recently used.
		/// </summary>
		private readonly LinkedList<Entry> _usage = new LinkedList<Entry>();

		public Cache(TimeSpan expiration, int capacity)
		{
			if (capacity <= 0)
			{
				throw new ArgumentOutOfRangeException("capacity");
			}

			_expiration = expiration;
			_capacity = capacity;
		}

		/// <summary>
		/// Gets the value of the key, if the cache holds it, and marks it as used.
		/// </summary>
		public bool TryGet(TKey key, out TValue value)
		{
			lock (_lock)
			{
				LinkedListNode<Entry> node;
				if (_entries.TryGetValue(key, out node) && !IsExpired(node.Value, DateTime.UtcNow))
				{
					Touch(node);
					value = node.Value.Value;
					return true;
				}

				if (node != null)
				{
					RemoveNode(node);
				}

				value = default(TValue);
				return false;
			}
		}

		/// <summary>
		/// Sets the value of the key, dropping the least recently used value when the cache is full.
		/// </summary>
		public void Set(TKey key, TValue value)
		{
			lock (_lock)
			{
				LinkedListNode<Entry> node;
				if (_entries.TryGetValue(key, out node))
				{
					node.Value.Value = value;
					Touch(node);
					return;
				}

				while (_entries.Count >= _capacity)
				{
					RemoveNode(_usage.Last);
				}

				node = _usage.AddFirst(new Entry { Key = key, Value = value, LastUsed = DateTime.UtcNow });
				_entries.Add(key, node);
			}
		}

		/// <summary>
		/// Removes the value of the key; a key the cache does not hold is ignored.
		/// </summary>
		public void Remove(TKey key)
		{
			lock (_lock)
			{
				LinkedListNode<Entry> node;
				if (_entries.TryGetValue(key, out node))
				{
					RemoveNode(node);
				}
			}
		}

		/// <summary>
		/// Removes all values.
		/// </summary>
		public void Reset()
		{
			lock (_lock)
			{
				_entries.Clear();
				_usage.Clear();
			}
		}

		public void Dispose()
		{
			Reset();
		}

		public IEnumerator<TValue> GetEnumerator()
		{
			List<TValue> values;
			lock (_lock)
			{
				var now = DateTime.UtcNow;
				values = _usage.Where(entry => !IsExpired(entry, now)).Select(entry => entry.Value).ToList();
			}
			return values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		private bool IsExpired(Entry entry, DateTime now)
		{
			return _expiration >= TimeSpan.Zero && now - entry.LastUsed > _expiration;
		}

		private void Touch(LinkedListNode<Entry> node)
		{
			node.Value.LastUsed = DateTime.UtcNow;
			_usage.Remove(node);
			_usage.AddFirst(node);
		}

		private void RemoveNode(LinkedListNode<Entry> node)
		{
			_entries.Remove(node.Value.Key);
			_usage.Remove(node);
		}

		private sealed class Entry
		{
			public TKey Key;
			public TValue Value;
			public DateTime LastUsed;
		}
	}
}

// Stand-in for the maker's model framework (.Models.Data.Bindings.Evaluation), written from its callers in this repository.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Infragistics.Models.Data.Bindings.Evaluation
{
	/// <summary>
	/// Handed to the getter of a property expression or a binding: the getter names the properties
	/// it reads, and a change of any of them calls the context's callback once (after which the
	/// context listens no more until it is used again).
	/// </summary>
	public sealed class DataEvaluationContext
	{
		private readonly Action _changed;
		private readonly List<Action> _unsubscribers = new List<Action>();
		private readonly HashSet<KeyValuePair<object, string>> _registered = new HashSet<KeyValuePair<object, string>>(new DependencyComparer());

		/// <summary>
		/// Creates a context whose dependencies call <paramref name="changed"/>.
		/// </summary>
		public DataEvaluationContext(Action changed)
		{
			DataContract.NotNull(changed, "changed");
			_changed = changed;
		}

		/// <summary>
		/// Records that the value being computed reads property <paramref name="propertyName"/> of
		/// <paramref name="obj"/>; returns <paramref name="obj"/>.
		/// </summary>
		public T RegisterDependency<T>(T obj, string propertyName)
		{
			object source = obj;
			if (source == null || propertyName == null || !_registered.Add(new KeyValuePair<object, string>(source, propertyName)))
				return obj;

			DataObject dataObject = source as DataObject;
			if (dataObject != null)
			{
				Action<DataObject, string> handler = (o, name) =>
				{
					if (name == propertyName)
						this.OnChanged();
				};
				dataObject.DependencyChanged += handler;
				_unsubscribers.Add(() => dataObject.DependencyChanged -= handler);
				return obj;
			}

			INotifyPropertyChanged notifier = source as INotifyPropertyChanged;
			if (notifier != null)
			{
				PropertyChangedEventHandler handler = (s, e) =>
				{
					if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == propertyName)
						this.OnChanged();
				};
				notifier.PropertyChanged += handler;
				_unsubscribers.Add(() => notifier.PropertyChanged -= handler);
			}
			return obj;
		}

		/// <summary>
		/// Records that the value being computed reads a property of a bound object of type
		/// <paramref name="type"/>; returns <paramref name="obj"/>.
		/// </summary>
		public T RegisterBoundProperty<T>(T obj, Type type, string propertyName)
		{
			return this.RegisterDependency(obj, propertyName);
		}

		/// <summary>
		/// Computes <paramref name="getter"/> only when <paramref name="condition"/> holds (for example
		/// when a path it follows isn't null); otherwise gives the default value.
		/// </summary>
		public TR Validate<TO, TR>(bool condition, TO obj, Func<TO, DataEvaluationContext, TR> getter)
		{
			DataContract.NotNull(getter, "getter");
			return condition ? getter(obj, this) : default(TR);
		}

		/// <summary>
		/// Stops listening to every dependency recorded so far.
		/// </summary>
		public void Release()
		{
			foreach (Action unsubscribe in _unsubscribers)
				unsubscribe();
			_unsubscribers.Clear();
			_registered.Clear();
		}

		private void OnChanged()
		{
			this.Release();
			_changed();
		}

		/// <summary>
		/// Compares dependencies by object identity (data objects may define value equality).
		/// </summary>
		private sealed class DependencyComparer : IEqualityComparer<KeyValuePair<object, string>>
		{
			public bool Equals(KeyValuePair<object, string> x, KeyValuePair<object, string> y)
			{
				return ReferenceEquals(x.Key, y.Key) && x.Value == y.Value;
			}

			public int GetHashCode(KeyValuePair<object, string> pair)
			{
				return RuntimeHelpers.GetHashCode(pair.Key) ^ pair.Value.GetHashCode();
			}
		}
	}
}

// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// Base of every object of the data model. Generated subclasses keep their values in fields and
	/// override <see cref="GetValue(DataProperty, bool)"/>, <see cref="SetValue(DataProperty, object)"/>
	/// and <see cref="WriteValues"/>; this class keeps the parent link, the id (Uuid), attached
	/// (extension) values and values of properties no subclass handles, and raises change events.
	/// </summary>
	public abstract class DataObject : INotifyPropertyChanged
	{
		#region Static

		/// <summary>
		/// The data type of <see cref="DataObject"/> itself.
		/// </summary>
		public static readonly DataType DataTypeInstance = new DataType("Infragistics.Models.Data", "DataObject", DataTypeKind.AbstractObject,
			typeof(DataObject), null, null, DataObjectImpl.ThrowCreateInstanceNotSupported, LoadTypeMembers, null);

		/// <summary>
		/// The id of an object, used to refer to it from other documents.
		/// </summary>
		public static readonly DataProperty UuidProperty = DataProperty.Create(DataTypeInstance, "Uuid", typeof(Guid), Guid.Empty, DataPropertyFlags.None);

		/// <summary>
		/// Identifies the <see cref="PropertyChanged"/> event for <see cref="Raise"/>.
		/// </summary>
		public static readonly DataEvent PropertyChangedEvent = new DataEvent("PropertyChanged");

		private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
		{
			collection.Capacity = 1;
			collection.Add(UuidProperty);
		}

		#endregion Static

		#region Fields

		private DataObject _parent;
		private DataProperty _parentProperty;
		private Guid _uuid;
		private Dictionary<DataProperty, object> _values;
		private List<IDataExpression> _expressions;
		private PropertyChangedEventHandler _notifyPropertyChanged;

		#endregion Fields

		/// <summary>
		/// Initializes a new data object.
		/// </summary>
		protected DataObject()
		{
		}

		#region Events

		/// <summary>
		/// Raised after a property value changed.
		/// </summary>
		public event EventHandler<DataPropertyChangedEventArgs> PropertyChanged;

		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
			add { _notifyPropertyChanged += value; }
			remove { _notifyPropertyChanged -= value; }
		}

		/// <summary>
		/// Raised after a property changed or a dependency was updated, with the name of the property.
		/// Dependencies of property expressions and bindings listen to it.
		/// </summary>
		internal event Action<DataObject, string> DependencyChanged;

		#endregion Events

		#region Properties

		/// <summary>
		/// The id of the object; <see cref="Guid.Empty"/> when it has none.
		/// </summary>
		public Guid Uuid
		{
			get { return _uuid; }
			set
			{
				if (_uuid != value)
					DataObjectImpl.SetValue(this, UuidProperty, value, null, ref _uuid);
			}
		}

		/// <summary>
		/// The object that holds this one, or null.
		/// </summary>
		public DataObject ParentObject
		{
			get { return _parent; }
		}

		/// <summary>
		/// The property of <see cref="ParentObject"/> that holds this object, or null.
		/// </summary>
		public DataProperty ParentProperty
		{
			get { return _parentProperty; }
		}

		#endregion Properties

		#region Overridables

		/// <summary>
		/// Returns the data type of the object.
		/// </summary>
		public virtual DataType GetDataType()
		{
			return DataType.FromClrType(this.GetType());
		}

		/// <summary>
		/// Writes the values of the object; subclasses write their own values and call the base,
		/// which writes the id and the values of properties no subclass handles.
		/// </summary>
		protected virtual void WriteValues(IDataPropertyWriter writer)
		{
			writer.WriteGuid(UuidProperty, _uuid);
			if (_values == null)
				return;
			// Attached (extension) values are written by the writer itself, after the object's own.
			foreach (KeyValuePair<DataProperty, object> pair in _values.Where(p => !p.Key.IsExtension).ToList())
			{
				if (pair.Value is DataObject || pair.Key.IsCollection)
					writer.WriteDataObject(pair.Key, pair.Value);
				else if (pair.Key.GetDataType() is DataEnumType && pair.Value != null)
					writer.WriteEnum(pair.Key, Convert.ToInt32(pair.Value), ((DataEnumType)pair.Key.GetDataType()).Flags);
				else if (pair.Value is string)
					writer.WriteString(pair.Key, (string)pair.Value);
				else
					writer.WriteObject(pair.Key, pair.Value);
			}
		}

		/// <summary>
		/// Returns the value of a property; this base handles the id, attached values and values of
		/// properties no subclass handles.
		/// </summary>
		protected virtual object GetValue(DataProperty prop, bool createDefaultInstance)
		{
			if ((object)prop == (object)UuidProperty)
				return _uuid;
			object value;
			if (_values != null && _values.TryGetValue(prop, out value))
				return value;
			if (createDefaultInstance && prop.IsCollection)
			{
				value = Activator.CreateInstance(prop.PropertyType, this, prop);
				this.StoreValue(prop, value);
				return value;
			}
			return prop.DefaultValue;
		}

		/// <summary>
		/// Sets the value of a property; this base handles the id, attached values and values of
		/// properties no subclass handles.
		/// </summary>
		protected virtual void SetValue(DataProperty prop, object value)
		{
			if ((object)prop == (object)UuidProperty)
			{
				this.Uuid = value is string ? new Guid((string)value) : (Guid)value;
				return;
			}
			if (prop.IsCalculated)
				DataObjectImpl.ThrowCannotSetCalculatedProperty(prop.Name);
			if (prop.IsParent)
				DataObjectImpl.ThrowCannotSetParentProperty(prop.Name);

			object oldValue = this.GetValue(prop, false);
			if (Equals(oldValue, value))
				return;
			if (!prop.IsReference && !prop.IsExtension)
			{
				DataObject oldObject = oldValue as DataObject;
				if (oldObject != null && oldObject._parent == this)
					oldObject.UnsetParent(this);
				DataObject newObject = value as DataObject;
				if (newObject != null && newObject._parent == null)
					newObject.SetParent(this, prop);
			}
			this.StoreValue(prop, value);
			this.RaisePropertyChanged(prop, oldValue, value);
		}

		/// <summary>
		/// Called when the object is put into <paramref name="parent"/>.
		/// </summary>
		protected virtual void SetParent(DataObject parent, DataProperty property)
		{
			if (_parent != null && !ReferenceEquals(_parent, parent))
				DataObjectImpl.ThrowObjectAlreadyHasAParent(property == null ? "Parent" : property.Name);
			_parent = parent;
			_parentProperty = property;
		}

		/// <summary>
		/// Called when the object is taken out of <paramref name="parent"/>.
		/// </summary>
		protected virtual void UnsetParent(DataObject parent)
		{
			if (ReferenceEquals(_parent, parent))
			{
				_parent = null;
				_parentProperty = null;
			}
		}

		/// <summary>
		/// Puts the default value of a property back.
		/// </summary>
		protected virtual void Reset(DataProperty prop)
		{
			if (prop.IsExtension || (_values != null && _values.ContainsKey(prop)))
			{
				object oldValue = this.GetValue(prop, false);
				_values.Remove(prop);
				DataObject oldObject = oldValue as DataObject;
				if (oldObject != null && oldObject._parent == this)
					oldObject.UnsetParent(this);
				this.RaisePropertyChanged(prop, oldValue, prop.DefaultValue);
				return;
			}
			if (prop.IsCollection)
			{
				System.Collections.IList list = this.GetValue(prop, false) as System.Collections.IList;
				if (list != null)
					list.Clear();
				return;
			}
			if (prop.IsReadOnly || prop.IsCalculated || prop.IsParent)
				return;
			this.SetValue(prop, prop.DefaultValue);
		}

		/// <summary>
		/// True when the property holds its default value.
		/// </summary>
		protected virtual bool HasDefaultValue(DataProperty prop)
		{
			if ((prop.IsExtension || prop.IsCollection) && (_values == null || !_values.ContainsKey(prop)))
				return true;
			object value = this.GetValue(prop, false);
			if (prop.IsCollection)
			{
				System.Collections.ICollection collection = value as System.Collections.ICollection;
				return collection == null || collection.Count == 0;
			}
			return Equals(value, prop.DefaultValue);
		}

		#endregion Overridables

		#region Change notification

		/// <summary>
		/// Raises an event of the object.
		/// </summary>
		protected void Raise(DataEvent dataEvent, EventArgs args)
		{
			DataContract.NotNull(dataEvent, "dataEvent");
			if (ReferenceEquals(dataEvent, PropertyChangedEvent))
				this.OnPropertyChanged((DataPropertyChangedEventArgs)args);
			else
				throw new ArgumentException("Unknown event '" + dataEvent.Name + "'.", "dataEvent");
		}

		/// <summary>
		/// Tells everything that depends on the named property (property expressions, bindings) to
		/// read it again.
		/// </summary>
		protected void UpdateDependencies(string propertyName)
		{
			DataContract.NotNull(propertyName, "propertyName");
			bool raised = false;
			if (_expressions != null)
			{
				foreach (IDataExpression expression in _expressions.ToArray())
				{
					if (expression.Property.Name == propertyName)
					{
						expression.Invalidate();
						raised = true;
					}
				}
			}
			if (!raised)
			{
				DataProperty prop = this.GetDataType().GetProperty(propertyName);
				if (prop != null)
				{
					object value = this.GetValue(prop, false);
					this.OnPropertyChanged(new DataPropertyChangedEventArgs(prop, value, value));
				}
				else
				{
					this.RaiseDependencyChanged(propertyName);
				}
			}
		}

		private void OnPropertyChanged(DataPropertyChangedEventArgs args)
		{
			EventHandler<DataPropertyChangedEventArgs> handler = this.PropertyChanged;
			if (handler != null)
				handler(this, args);
			PropertyChangedEventHandler notify = _notifyPropertyChanged;
			if (notify != null)
				notify(this, new PropertyChangedEventArgs(args.Property.Name));
			this.RaiseDependencyChanged(args.Property.Name);
		}

		internal void RaiseDependencyChanged(string propertyName)
		{
			Action<DataObject, string> handler = this.DependencyChanged;
			if (handler != null)
				handler(this, propertyName);
		}

		internal void RaisePropertyChanged(DataProperty prop, object oldValue, object newValue)
		{
			this.OnPropertyChanged(new DataPropertyChangedEventArgs(prop, oldValue, newValue));
		}

		internal void RegisterExpression(IDataExpression expression)
		{
			if (_expressions == null)
				_expressions = new List<IDataExpression>();
			_expressions.Add(expression);
		}

		#endregion Change notification

		#region Framework access

		private void StoreValue(DataProperty prop, object value)
		{
			if (_values == null)
				_values = new Dictionary<DataProperty, object>();
			_values[prop] = value;
		}

		internal object GetPropertyValue(DataProperty prop, bool createDefaultInstance)
		{
			if (prop.IsExtension)
			{
				object value;
				return _values != null && _values.TryGetValue(prop, out value) ? value : prop.DefaultValue;
			}
			return this.GetValue(prop, createDefaultInstance);
		}

		internal void SetPropertyValue(DataProperty prop, object value)
		{
			if (prop.IsExtension)
			{
				object oldValue = this.GetPropertyValue(prop, false);
				if (Equals(oldValue, value))
					return;
				this.StoreValue(prop, value);
				this.RaisePropertyChanged(prop, oldValue, value);
				return;
			}
			this.SetValue(prop, value);
		}

		internal bool HasPropertyDefaultValue(DataProperty prop)
		{
			return this.HasDefaultValue(prop);
		}

		internal void WriteValuesTo(IDataPropertyWriter writer)
		{
			this.WriteValues(writer);
		}

		internal void Adopt(DataProperty property, DataObject child)
		{
			child.SetParent(this, property);
		}

		internal void Release(DataObject child)
		{
			child.UnsetParent(this);
		}

		/// <summary>
		/// The attached (extension) values set on the object.
		/// </summary>
		internal IEnumerable<KeyValuePair<DataProperty, object>> ExtensionValues
		{
			get
			{
				return _values == null
					? Enumerable.Empty<KeyValuePair<DataProperty, object>>()
					: _values.Where(p => p.Key.IsExtension).ToList();
			}
		}

		#endregion Framework access

		#region Instance helpers used by generated code

		/// <summary>
		/// Sets a field and raises the change, then calls <paramref name="changed"/>.
		/// </summary>
		protected void SetValue<T>(DataProperty prop, T value, Action<T, T> changed, ref T field)
		{
			DataObjectImpl.SetValue(this, prop, value, changed, ref field);
		}

		/// <summary>
		/// Sets a field and raises the change.
		/// </summary>
		protected void SetValue<T>(DataProperty prop, T value, ref T field)
		{
			DataObjectImpl.SetValue(this, prop, value, null, ref field);
		}

		/// <summary>
		/// Raises the change of a value kept by <paramref name="changed"/> itself, which gets the old
		/// and the new value.
		/// </summary>
		protected void SetValue<T>(DataProperty prop, T value, Action<T, T> changed)
		{
			T field = (T)this.GetValue(prop, false);
			DataObjectImpl.SetValue(this, prop, value, changed, ref field);
		}

		/// <summary>
		/// Sets a field holding a child object: the old one is released, the new one adopted.
		/// </summary>
		protected void SetDataObjectValue<T>(DataProperty prop, T value, Action<T, T> changed, ref T field) where T : class
		{
			DataObjectImpl.SetDataObjectValue(this, prop, value, changed, ref field);
		}

		/// <summary>
		/// Sets a child object kept by <paramref name="changed"/> itself, which gets the old and the
		/// new value.
		/// </summary>
		protected void SetDataObjectValue<T>(DataProperty prop, T value, Action<T, T> changed) where T : class
		{
			T field = this.GetValue(prop, false) as T;
			DataObjectImpl.SetDataObjectValue(this, prop, value, changed, ref field);
		}

		/// <summary>
		/// Checks a string value before it is set.
		/// </summary>
		protected void ValidateStringValue(string value)
		{
			DataObjectImpl.ValidateStringValue(value, "value");
		}

		#endregion Instance helpers used by generated code
	}

	/// <summary>
	/// Identifies an event of a <see cref="DataObject"/> for <c>Raise</c>.
	/// </summary>
	public sealed class DataEvent
	{
		public DataEvent(string name)
		{
			this.Name = name;
		}

		public string Name { get; private set; }
	}

	/// <summary>
	/// A property whose value an object computes (see DataPropertyExpression).
	/// </summary>
	internal interface IDataExpression
	{
		DataProperty Property { get; }

		void Invalidate();
	}
}

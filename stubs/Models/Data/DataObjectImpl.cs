// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// The helpers generated data object code calls from its property bodies.
	/// </summary>
	public static class DataObjectImpl
	{
		#region SetValue

		/// <summary>
		/// Stores <paramref name="value"/> in <paramref name="field"/>, calls <paramref name="changed"/>
		/// with the old and the new value and raises the object's PropertyChanged.
		/// </summary>
		public static void SetValue<T>(DataObject obj, DataProperty prop, T value, Action<T, T> changed, ref T field)
		{
			DataContract.NotNull(obj, "obj");
			DataContract.NotNull(prop, "prop");
			T oldValue = field;
			if (EqualityComparer<T>.Default.Equals(oldValue, value))
				return;
			field = value;
			if (changed != null)
				changed(oldValue, value);
			obj.RaisePropertyChanged(prop, oldValue, value);
		}

		/// <summary>
		/// Stores <paramref name="value"/> in <paramref name="field"/> and raises the object's PropertyChanged.
		/// </summary>
		public static void SetValue<T>(DataObject obj, DataProperty prop, T value, ref T field)
		{
			SetValue(obj, prop, value, null, ref field);
		}

		/// <summary>
		/// Sets a field holding a data object. Unless the property refers to objects owned elsewhere,
		/// the old object is released and the new one adopted (it gets <paramref name="obj"/> as its
		/// parent); an object that already has another parent is only referred to.
		/// </summary>
		public static void SetDataObjectValue<T>(DataObject obj, DataProperty prop, T value, Action<T, T> changed, ref T field) where T : class
		{
			DataContract.NotNull(obj, "obj");
			DataContract.NotNull(prop, "prop");
			T oldValue = field;
			if (ReferenceEquals(oldValue, value))
				return;

			DataObject oldObject = oldValue as DataObject;
			DataObject newObject = value as DataObject;
			bool owns = !prop.IsReference && !prop.IsParent;
			if (owns && oldObject != null && ReferenceEquals(oldObject.ParentObject, obj))
				obj.Release(oldObject);
			field = value;
			if (owns && newObject != null && newObject.ParentObject == null)
				obj.Adopt(prop, newObject);
			if (changed != null)
				changed(oldValue, value);
			obj.RaisePropertyChanged(prop, oldValue, value);
		}

		/// <summary>
		/// Sets a field holding a data object (see the overload with a callback).
		/// </summary>
		public static void SetDataObjectValue<T>(DataObject obj, DataProperty prop, T value, ref T field) where T : class
		{
			SetDataObjectValue(obj, prop, value, null, ref field);
		}

		/// <summary>
		/// Sets a field holding a value of any kind: data objects are adopted as by SetDataObjectValue.
		/// </summary>
		public static void SetObjectValue<T>(DataObject obj, DataProperty prop, T value, Action<T, T> changed, ref T field) where T : class
		{
			if (value is DataObject || field is DataObject)
			{
				SetDataObjectValue(obj, prop, value, changed, ref field);
				return;
			}
			T oldValue = field;
			if (Equals(oldValue, value))
				return;
			field = value;
			if (changed != null)
				changed(oldValue, value);
			obj.RaisePropertyChanged(prop, oldValue, value);
		}

		/// <summary>
		/// Sets a field holding a value of any kind.
		/// </summary>
		public static void SetObjectValue<T>(DataObject obj, DataProperty prop, T value, ref T field) where T : class
		{
			SetObjectValue(obj, prop, value, null, ref field);
		}

		/// <summary>
		/// Puts the default value back in <paramref name="field"/> (null for a nullable field) and
		/// raises the change with the value the object now shows.
		/// </summary>
		public static void Reset<T>(DataProperty prop, DataObject obj, ref T field)
		{
			DataContract.NotNull(obj, "obj");
			DataContract.NotNull(prop, "prop");
			T oldValue = field;
			T defaultValue = default(T);
			if (Nullable.GetUnderlyingType(typeof(T)) == null && prop.DefaultValue is T)
				defaultValue = (T)prop.DefaultValue;
			if (EqualityComparer<T>.Default.Equals(oldValue, defaultValue))
				return;
			field = defaultValue;
			obj.RaisePropertyChanged(prop, oldValue, prop.GetValue(obj));
		}

		#endregion SetValue

		#region Checks

		/// <summary>
		/// Checks that a string value can be kept and written: every character must be allowed in XML.
		/// </summary>
		public static void ValidateStringValue(string value, string propertyName)
		{
			if (value == null)
				return;
			try
			{
				XmlConvert.VerifyXmlChars(value);
			}
			catch (XmlException ex)
			{
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The value of '{0}' holds a character that can't be kept: {1}", propertyName, ex.Message), propertyName);
			}
		}

		public static void ThrowCannotSetCollectionProperty(string propertyName)
		{
			throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The collection property '{0}' can't be set; change its items instead.", propertyName));
		}

		public static void ThrowCannotSetCalculatedProperty(string propertyName)
		{
			throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The calculated property '{0}' can't be set.", propertyName));
		}

		public static void ThrowCannotSetParentProperty(string propertyName)
		{
			throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The parent property '{0}' can't be set; add the object to its new parent instead.", propertyName));
		}

		public static void ThrowObjectAlreadyHasAParent(string propertyName)
		{
			throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The object already has a parent ('{0}'); remove it from there first.", propertyName));
		}

		/// <summary>
		/// The instance factory of abstract types: always throws.
		/// </summary>
		public static object ThrowCreateInstanceNotSupported(DataType type)
		{
			throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Instances of '{0}' can't be created.", type == null ? "?" : type.FullName));
		}

		#endregion Checks

		#region Collections and metadata

		/// <summary>
		/// Called once a collection property created its collection: tells dependents of the property.
		/// </summary>
		public static void NotifyCollectionCreated(DataObject obj, DataProperty prop, object collection)
		{
			DataContract.NotNull(obj, "obj");
			DataContract.NotNull(prop, "prop");
			obj.RaiseDependencyChanged(prop.Name);
		}

		public static void SetMetadataCapacity(DataType type, int capacity)
		{
			DataContract.NotNull(type, "type");
			type.SetMetadataCapacity(capacity);
		}

		public static void SetMetadataCapacity(DataMember member, int capacity)
		{
			DataContract.NotNull(member, "member");
			member.SetMetadataCapacity(capacity);
		}

		public static void AddMetadata(DataType type, object metadata)
		{
			DataContract.NotNull(type, "type");
			DataContract.NotNull(metadata, "metadata");
			type.Metadata.Add(metadata);
		}

		public static void AddMetadata(DataMember member, object metadata)
		{
			DataContract.NotNull(member, "member");
			DataContract.NotNull(metadata, "metadata");
			member.Metadata.Add(metadata);
		}

		#endregion Collections and metadata
	}
}

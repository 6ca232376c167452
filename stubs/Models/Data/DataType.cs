// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// Describes a type of the data model: its name, its CLR type, its base, how to create an
	/// instance and its members. Every type registers itself by name and by CLR type.
	/// </summary>
	public class DataType
	{
		#region Registry

		private static readonly object SyncRoot = new object();
		private static readonly Dictionary<string, DataType> TypesByName = new Dictionary<string, DataType>(StringComparer.Ordinal);
		private static readonly Dictionary<Type, DataType> TypesByClrType = new Dictionary<Type, DataType>();

		private static void Register(DataType type)
		{
			lock (SyncRoot)
			{
				DataType existing;
				string key = MakeKey(type.Namespace, type.Name);
				if (!TypesByName.TryGetValue(key, out existing) || existing.IsImplicit)
					TypesByName[key] = type;

				if (type.ClrType != null && (!TypesByClrType.TryGetValue(type.ClrType, out existing) || existing.IsImplicit))
					TypesByClrType[type.ClrType] = type;
			}
		}

		private static string MakeKey(string namespaceName, string name)
		{
			return (namespaceName ?? string.Empty) + ":" + name;
		}

		private static DataType Lookup(Type clrType)
		{
			lock (SyncRoot)
			{
				DataType type;
				TypesByClrType.TryGetValue(clrType, out type);
				return type;
			}
		}

		private static DataType Lookup(string namespaceName, string name)
		{
			lock (SyncRoot)
			{
				DataType type;
				TypesByName.TryGetValue(MakeKey(namespaceName, name), out type);
				return type;
			}
		}

		/// <summary>
		/// Returns the data type that describes a CLR type. Descriptors that aren't loaded yet are
		/// found through the type's own static initializer or a companion class named
		/// "&lt;Type&gt;DataType"; other types get a descriptor made from the CLR type.
		/// </summary>
		public static DataType FromClrType(Type clrType)
		{
			DataContract.NotNull(clrType, "clrType");
			DataBuiltInTypes.EnsureRegistered();

			DataType type = Lookup(clrType);
			if (type != null)
				return type;

			if (!clrType.ContainsGenericParameters)
			{
				RuntimeHelpers.RunClassConstructor(clrType.TypeHandle);
				type = Lookup(clrType);
				if (type != null)
					return type;
			}

			Type companion = clrType.Assembly.GetType(clrType.FullName + "DataType", false);
			if (companion != null)
			{
				RuntimeHelpers.RunClassConstructor(companion.TypeHandle);
				type = Lookup(clrType);
				if (type != null)
					return type;
			}

			if (clrType.IsGenericType && clrType.GetGenericTypeDefinition() == typeof(DataCollection<>))
				type = new DataType("Infragistics.Models.Data", "DataCollection", DataTypeKind.Collection, clrType, null, clrType.GetGenericArguments(), t => null, null, null);
			else if (clrType.IsEnum)
				type = DataEnumType.FromEnum(clrType);
			else if (Nullable.GetUnderlyingType(clrType) != null)
				return FromClrType(Nullable.GetUnderlyingType(clrType));
			else
				type = new DataType(clrType.Namespace, clrType.Name, typeof(DataObject).IsAssignableFrom(clrType) ? DataTypeKind.DataObject : DataTypeKind.ClrType,
					clrType, clrType.BaseType, null, CreateClrInstance, null, null);
			type.IsImplicit = true;
			Register(type);
			return Lookup(clrType) ?? type;
		}

		/// <summary>
		/// Returns the data type with the given namespace and name, loading its descriptor from the
		/// loaded assemblies when needed; null when there is none.
		/// </summary>
		public static DataType FindType(string namespaceName, string name)
		{
			DataBuiltInTypes.EnsureRegistered();
			DataType type = Lookup(namespaceName, name);
			if (type != null)
				return type;

			string fullName = string.IsNullOrEmpty(namespaceName) ? name : namespaceName + "." + name;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.IsDynamic)
					continue;
				Type clrType = assembly.GetType(fullName, false) ?? assembly.GetType(fullName + "DataType", false);
				if (clrType == null)
					continue;
				RuntimeHelpers.RunClassConstructor(clrType.TypeHandle);
				type = Lookup(namespaceName, name);
				if (type != null)
					return type;
				if (clrType.FullName == fullName)
					return FromClrType(clrType);
			}
			return null;
		}

		private static object CreateClrInstance(DataType type)
		{
			if (type.ClrType.IsAbstract || type.ClrType.IsInterface)
				return DataObjectImpl.ThrowCreateInstanceNotSupported(type);
			return Activator.CreateInstance(type.ClrType, true);
		}

		#endregion Registry

		private readonly Func<DataType, object> _instanceFactory;
		private readonly Action<DataType, DataCollection<DataMember>> _membersLoader;
		private readonly List<DataProperty> _declaredProperties = new List<DataProperty>();
		private DataCollection<DataMember> _members;
		private DataType _baseType;
		private List<object> _metadata;
		private KeyValuePair<int, Dictionary<string, DataProperty>> _allProperties;
		private static int _declarationVersion;

		/// <summary>
		/// Creates and registers a data type.
		/// </summary>
		/// <param name="namespaceName">The namespace of the type.</param>
		/// <param name="typeName">The name of the type.</param>
		/// <param name="kind">The kind of the type.</param>
		/// <param name="clrType">The CLR type whose instances the type describes.</param>
		/// <param name="baseType">The CLR type of the base data type, or null.</param>
		/// <param name="innerTypes">Type arguments, or null.</param>
		/// <param name="instanceFactory">Creates a new instance of the type.</param>
		/// <param name="membersLoader">Fills the member list on first use.</param>
		/// <param name="serializer">A custom serializer, or null.</param>
		public DataType(string namespaceName, string typeName, DataTypeKind kind, Type clrType, Type baseType, Type[] innerTypes,
			Func<DataType, object> instanceFactory, Action<DataType, DataCollection<DataMember>> membersLoader = null, DataSerializer serializer = null)
		{
			DataContract.NotNull(typeName, "typeName");
			this.Namespace = namespaceName ?? string.Empty;
			this.Name = typeName;
			this.ClrType = clrType;
			this.BaseClrType = baseType;
			_instanceFactory = instanceFactory;
			_membersLoader = membersLoader;
			Register(this);
		}

		#region Properties

		public string Namespace { get; private set; }

		public string Name { get; private set; }

		public string FullName
		{
			get { return this.Namespace.Length == 0 ? this.Name : this.Namespace + "." + this.Name; }
		}

		public Type ClrType { get; private set; }

		public Type BaseClrType { get; private set; }

		/// <summary>
		/// True for a descriptor made from the CLR type because no declared one was found.
		/// </summary>
		public bool IsImplicit { get; private set; }

		/// <summary>
		/// The data type of the base CLR type, or null.
		/// </summary>
		public DataType BaseType
		{
			get
			{
				if (_baseType == null && this.BaseClrType != null && this.BaseClrType != typeof(object) && this.BaseClrType != typeof(ValueType))
					_baseType = FromClrType(this.BaseClrType);
				return _baseType;
			}
		}

		/// <summary>
		/// True when instances are data objects (written as elements).
		/// </summary>
		public bool IsDataObject
		{
			get { return this.ClrType != null && typeof(DataObject).IsAssignableFrom(this.ClrType); }
		}

		/// <summary>
		/// True when values of the type are written as text.
		/// </summary>
		public virtual bool IsPrimitive
		{
			get { return false; }
		}

		/// <summary>
		/// The value a property of this type has when it declares none.
		/// </summary>
		public virtual object DefaultValue
		{
			get { return this.ClrType != null && this.ClrType.IsValueType ? Activator.CreateInstance(this.ClrType) : null; }
		}

		/// <summary>
		/// The members of this type (not inherited), loaded on first use.
		/// </summary>
		public DataCollection<DataMember> Members
		{
			get
			{
				DataCollection<DataMember> members = _members;
				if (members != null)
					return members;

				members = new DataCollection<DataMember>();
				bool complete = true;
				if (_membersLoader != null)
				{
					_membersLoader(this, members);
					complete = members.RemoveWhere(m => m == null) == 0;
				}
				lock (_declaredProperties)
				{
					foreach (DataProperty property in _declaredProperties)
					{
						if (!members.Contains(property))
							members.Add(property);
					}
				}
				// A loader that runs while the type's static fields are still being set sees nulls:
				// those lists aren't kept.
				if (complete)
					_members = members;
				return members;
			}
		}

		/// <summary>
		/// Metadata attached to the type.
		/// </summary>
		public IList<object> Metadata
		{
			get { return _metadata ?? (_metadata = new List<object>()); }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns the first metadata item of the given type on this type or its bases, or null.
		/// </summary>
		public T GetMetadata<T>() where T : class
		{
			for (DataType type = this; type != null; type = type.BaseType)
			{
				T item = type._metadata == null ? null : type._metadata.OfType<T>().FirstOrDefault();
				if (item != null)
					return item;
			}
			return null;
		}

		internal void SetMetadataCapacity(int capacity)
		{
			if (_metadata == null)
				_metadata = new List<object>(capacity);
			else if (_metadata.Capacity < capacity)
				_metadata.Capacity = capacity;
		}

		/// <summary>
		/// Returns the properties of this type, and of its bases when <paramref name="inherited"/> is true.
		/// </summary>
		public IEnumerable<DataProperty> GetProperties(bool inherited)
		{
			if (!inherited)
				return this.Members.OfType<DataProperty>().ToList();
			return this.GetAllProperties().Values;
		}

		/// <summary>
		/// Returns the property with the given name, or null.
		/// </summary>
		public DataProperty GetProperty(string name, bool inherited = true)
		{
			if (!inherited)
				return this.Members.OfType<DataProperty>().FirstOrDefault(p => p.Name == name);
			DataProperty property;
			this.GetAllProperties().TryGetValue(name, out property);
			return property;
		}

		/// <summary>
		/// The properties of this type and its bases by name (a derived type's property hides a
		/// base's of the same name), kept until a property is declared anywhere.
		/// </summary>
		private Dictionary<string, DataProperty> GetAllProperties()
		{
			KeyValuePair<int, Dictionary<string, DataProperty>> cache = _allProperties;
			int version = _declarationVersion;
			if (cache.Value != null && cache.Key == version)
				return cache.Value;

			Dictionary<string, DataProperty> result = new Dictionary<string, DataProperty>(StringComparer.Ordinal);
			for (DataType type = this; type != null; type = type.BaseType)
			{
				foreach (DataProperty property in type.Members.OfType<DataProperty>())
				{
					if (!result.ContainsKey(property.Name))
						result.Add(property.Name, property);
				}
			}
			_allProperties = new KeyValuePair<int, Dictionary<string, DataProperty>>(version, result);
			return result;
		}

		/// <summary>
		/// Creates a new instance through the type's factory.
		/// </summary>
		public object CreateInstance()
		{
			if (_instanceFactory == null)
				return DataObjectImpl.ThrowCreateInstanceNotSupported(this);
			return _instanceFactory(this);
		}

		/// <summary>
		/// Writes a value of this type as text.
		/// </summary>
		public virtual string ConvertToString(object value)
		{
			if (value == null)
				return null;
			TypeConverter converter = TypeDescriptor.GetConverter(value.GetType());
			return converter.ConvertToString(null, CultureInfo.InvariantCulture, value);
		}

		/// <summary>
		/// Reads a value of this type from text.
		/// </summary>
		public virtual object ConvertFromString(string text)
		{
			if (text == null)
				return null;
			if (this.ClrType == null || this.ClrType == typeof(object) || this.ClrType == typeof(string))
				return text;
			TypeConverter converter = TypeDescriptor.GetConverter(this.ClrType);
			if (!converter.CanConvertFrom(typeof(string)))
				throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Values of type '{0}' can't be read from text.", this.FullName));
			return converter.ConvertFromString(null, CultureInfo.InvariantCulture, text);
		}

		internal void AddDeclaredProperty(DataProperty property)
		{
			lock (_declaredProperties)
			{
				_declaredProperties.Add(property);
			}
			_members = null;
			System.Threading.Interlocked.Increment(ref _declarationVersion);
		}

		public override string ToString()
		{
			return this.FullName;
		}

		#endregion Methods
	}
}

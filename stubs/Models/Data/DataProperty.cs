// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// Describes a property of a <see cref="DataType"/>: its value type, default and flags. Values
	/// are read and set through the owning object's GetValue/SetValue, or through the object's
	/// extension store for attached (<see cref="DataPropertyFlags.Extension"/>) properties.
	/// </summary>
	public sealed class DataProperty : DataMember
	{
		private readonly Type _clrType;
		private DataType _dataType;
		private readonly object _defaultValue;

		private DataProperty(DataType owningType, string name, Type clrType, DataType dataType, object defaultValue, DataPropertyFlags flags)
			: base(owningType, name)
		{
			_clrType = clrType ?? (dataType == null ? typeof(object) : dataType.ClrType);
			_dataType = dataType;
			_defaultValue = defaultValue;
			this.Flags = flags;
		}

		/// <summary>
		/// Creates a property whose values are of a CLR type.
		/// </summary>
		public static DataProperty Create(DataType type, string name, Type propType, object defaultValue = null, DataPropertyFlags flags = DataPropertyFlags.None)
		{
			DataContract.NotNull(type, "type");
			DataContract.NotNull(propType, "propType");
			DataProperty property = new DataProperty(type, name, propType, null, defaultValue, flags);
			type.AddDeclaredProperty(property);
			return property;
		}

		/// <summary>
		/// Creates a property whose values are described by a data type (an enum or primitive type).
		/// </summary>
		public static DataProperty Create(DataType type, string name, DataType propType, object defaultValue = null, DataPropertyFlags flags = DataPropertyFlags.None)
		{
			DataContract.NotNull(type, "type");
			DataContract.NotNull(propType, "propType");
			DataProperty property = new DataProperty(type, name, propType.ClrType, propType, defaultValue, flags);
			type.AddDeclaredProperty(property);
			return property;
		}

		#region Properties

		public DataPropertyFlags Flags { get; private set; }

		/// <summary>
		/// The CLR type of the values.
		/// </summary>
		public Type PropertyType
		{
			get { return _clrType; }
		}

		/// <summary>
		/// The declared default value; for value types without one, the type's default.
		/// </summary>
		public object DefaultValue
		{
			get
			{
				if (_defaultValue != null)
					return _defaultValue;
				if (_dataType != null)
					return _dataType.DefaultValue;
				return _clrType.IsValueType && Nullable.GetUnderlyingType(_clrType) == null ? Activator.CreateInstance(_clrType) : null;
			}
		}

		public bool IsExtension
		{
			get { return (this.Flags & DataPropertyFlags.Extension) != 0; }
		}

		public bool IsParent
		{
			get { return (this.Flags & DataPropertyFlags.Parent) != 0; }
		}

		public bool IsReadOnly
		{
			get { return (this.Flags & DataPropertyFlags.ReadOnly) != 0; }
		}

		public bool IsCalculated
		{
			get { return (this.Flags & DataPropertyFlags.Calculated) != 0; }
		}

		/// <summary>
		/// True when the value is an object owned elsewhere, always written as its id.
		/// </summary>
		public bool IsReference
		{
			get { return (this.Flags & (DataPropertyFlags.Reference | DataPropertyFlags.IsReference)) != 0; }
		}

		/// <summary>
		/// True when the property holds a <see cref="DataCollection{T}"/>.
		/// </summary>
		public bool IsCollection
		{
			get { return _clrType.IsGenericType && _clrType.GetGenericTypeDefinition() == typeof(DataCollection<>); }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns the data type of the values.
		/// </summary>
		public DataType GetDataType()
		{
			return _dataType ?? (_dataType = DataType.FromClrType(_clrType));
		}

		/// <summary>
		/// Returns the value of this property on <paramref name="obj"/>.
		/// </summary>
		public object GetValue(DataObject obj)
		{
			DataContract.NotNull(obj, "obj");
			return obj.GetPropertyValue(this, false);
		}

		/// <summary>
		/// Sets the value of this property on <paramref name="obj"/>.
		/// </summary>
		public void SetValue(DataObject obj, object value)
		{
			DataContract.NotNull(obj, "obj");
			obj.SetPropertyValue(this, value);
		}

		/// <summary>
		/// True when <paramref name="obj"/> holds the default value of this property.
		/// </summary>
		public bool HasDefaultValue(DataObject obj)
		{
			DataContract.NotNull(obj, "obj");
			return obj.HasPropertyDefaultValue(this);
		}

		#endregion Methods
	}
}

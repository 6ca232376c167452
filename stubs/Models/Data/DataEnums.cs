// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// The kind of a <see cref="DataType"/>; only descriptive.
	/// </summary>
	public enum DataTypeKind
	{
		Unknown = 0,
		Class = 1,
		Object,
		Structure,
		Interface,
		Concrete,
		Value,
		Component,
		DataObject,
		User,
		Instance,
		Entity,
		AbstractObject,
		ClrType,
		Composite,
		Static,
		Primitive,
		Enum,
		Collection
	}

	/// <summary>
	/// Describes how a <see cref="DataProperty"/> is stored, read and written.
	/// </summary>
	[Flags]
	public enum DataPropertyFlags
	{
		None = 0,
		/// <summary>An attached property: its values live in the object's extension store.</summary>
		Extension = 0x1,
		/// <summary>The value is computed; never written, never read.</summary>
		Calculated = 0x2,
		/// <summary>The value can't be set from outside; never read from XML.</summary>
		ReadOnly = 0x4,
		/// <summary>The value is an object owned elsewhere: written as its id.</summary>
		Reference = 0x8,
		/// <summary>The value is never written.</summary>
		OptOutOfSerialization = 0x10,
		/// <summary>The property holds the parent object.</summary>
		Parent = 0x20,
		IsReference = 0x40,
		Rebindable = 0x80,
		Nullable = 0x100,
		NotCached = 0x200,
		/// <summary>The value is written even where the writer would leave it out.</summary>
		RequiredForSerialization = 0x400,
		DataObject = 0x800,
		IsDataObject = 0x1000,
		/// <summary>The value is set after all other values of the object have been read.</summary>
		DeferRead = 0x2000,
		Writable = 0x4000,
		Searchable = 0x8000,
		SerializableChild = 0x10000,
		SettableForMetadataOnly = 0x20000
	}

	/// <summary>
	/// Index kinds, combined into <see cref="DataPropertyFlags"/>.
	/// </summary>
	public static class IndexableKind
	{
		public const DataPropertyFlags None = DataPropertyFlags.None;
	}

	/// <summary>
	/// Null handling kinds, combined into <see cref="DataPropertyFlags"/>.
	/// </summary>
	public static class NullableKind
	{
		public const DataPropertyFlags EventuallyNullable = DataPropertyFlags.Nullable;
	}

	/// <summary>
	/// Inverse-link kinds, combined into <see cref="DataPropertyFlags"/>: an immutable inverse is a
	/// link to an object owned elsewhere.
	/// </summary>
	public static class InverseKind
	{
		public const DataPropertyFlags Immutable = DataPropertyFlags.Reference;
	}

	/// <summary>
	/// What happened to a <see cref="DataCollection{T}"/>.
	/// </summary>
	public enum DataCollectionChangedAction
	{
		Add,
		Remove,
		Replace,
		Reset
	}
}

// Stand-in for the maker's model framework (.Models.Data.Serialization), written from its callers in this repository.

namespace Infragistics.Models.Data.Serialization
{
	/// <summary>
	/// How objects of a data type are written; added to the type's metadata.
	/// </summary>
	public class SerializationMetadata
	{
		/// <summary>
		/// The name of the content property: its items are written directly inside the object's
		/// element, without a property element around them.
		/// </summary>
		public string Content { get; set; }
	}

	/// <summary>
	/// A custom serializer of a data type. No type of this repository has one: the XML writer and
	/// reader handle every type through its properties.
	/// </summary>
	public abstract class DataSerializer
	{
	}
}

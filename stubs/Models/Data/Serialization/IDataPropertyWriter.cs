// Stand-in for the maker's model framework (.Models.Data.Serialization), written from its callers in this repository.
using System;

namespace Infragistics.Models.Data.Serialization
{
	/// <summary>
	/// Receives the values of a data object, one call per property (see DataObject.WriteValues).
	/// </summary>
	public interface IDataPropertyWriter
	{
		void WriteString(DataProperty property, string value);

		/// <summary>
		/// Writes a value of a primitive data type (Color, Measure…), a byte array or an untyped value.
		/// </summary>
		void WriteObject(DataProperty property, object value);

		/// <summary>
		/// Writes a data object or a collection: owned objects as children, others as references.
		/// </summary>
		void WriteDataObject(DataProperty property, object value);

		void WriteBool(DataProperty property, bool value);

		void WriteEnum(DataProperty property, int value, bool flags);

		void WriteDouble(DataProperty property, double value);

		void WriteInt(DataProperty property, int value);

		void WriteGuid(DataProperty property, Guid value);
	}
}

/*
 * Treats two Field objects as equal when their Name and FieldTypeString match exactly, ignoring
 * DataField, Value and Level; GetHashCode uses the same two strings, so equal fields always hash
 * alike.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Reports
{
    internal class FieldComparer : IEqualityComparer<Field>
    {
        #region IEqualityComparer<Field> implementation

        public bool Equals(Field x, Field y)
        {
			if (object.ReferenceEquals(x, y)) return true;

			if (object.ReferenceEquals(x, null) ||
			    object.ReferenceEquals(y, null))
				return false;

			// Ordinal comparison is case-sensitive: "Sales.Total" and "sales.total" are different
			// fields.
			return x.Name.Equals(y.Name, StringComparison.Ordinal) && 
                   x.FieldTypeString.Equals(y.FieldTypeString, StringComparison.Ordinal);
        }

        public int GetHashCode(Field obj)
        {
			// XOR of both ordinal hashes; a null string hashes as empty, and a null field hashes
			// to 0.
			if (!object.ReferenceEquals(obj, null))
				return StringComparer.Ordinal.GetHashCode(obj.Name ?? string.Empty) ^
				       StringComparer.Ordinal.GetHashCode(obj.FieldTypeString ?? string.Empty);
			return 0;
        }

        #endregion
    }
}

/*
 * Wraps any object so the data model can carry a value without a declared type. Two instances are
 * compared by the reference identity of the wrapped object. A null wrapped value prints as an
 * empty string.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Reports
{
    /// <summary>
    /// Describes value without type
    /// </summary>
    internal struct UntypedValue
    {
        #region members

        private readonly object _value;
        private readonly string _valueAsString;

        #endregion

        /// <summary>
        /// Constructor. Initializes <see cref="UntypedValue"/> with the specified value
        /// </summary>
        /// <param name="value">
        /// The <see cref="Object"/> value
        /// </param>
        public UntypedValue(Object value)
        {
            _value = value;
            _valueAsString = _value != null ? value.ToString() : String.Empty;
        }

        /// <summary>
        /// Indicates whether an instance of the structure is not equal to another instance
        /// </summary>
        /// <param name="first">
        /// The first <see cref="UntypedValue"/> instance
        /// </param>
        /// <param name="second">
        /// The second <see cref="UntypedValue"/> instance
        /// </param>
        /// <returns>
        /// True if the values of the two structures are not equal; otherwise, false
        /// </returns>
        public static Boolean operator !=(UntypedValue first, UntypedValue second)
        {
            // The wrapped values are typed as object, so == compares references. Two separately
            // boxed 5s, or two distinct strings with the same text, are not equal. Two instances
            // that both hold null, such as two defaults, are equal.
            return !(first._value == second._value);
        }

        /// <summary>
        /// Indicates whether an instance of the structure is equal to another instance 
        /// </summary>
        /// <param name="first">
        /// The first <see cref="UntypedValue"/> structure to compare
        /// </param>
        /// <param name="second">
        /// The second <see cref="UntypedValue"/> structure to compare
        /// </param>
        /// <returns>
        /// True if the values of the two structures are equal; otherwise, false
        /// </returns>
        public static Boolean operator ==(UntypedValue first, UntypedValue second)
        {
            // Same reference comparison as !=, so copies of one UntypedValue are always equal to
            // each other.
            return first._value == second._value;
        }

        /// <summary>
        /// Indicates whether an instance of the structure is equal to another object or structure instance
        /// </summary>
        /// <param name="obj">
        /// The <see cref="object"/> to compare to an instance of the structure
        /// </param>
        /// <returns>
        /// True if the object is an instance of <see cref="UntypedValue"/> and that instance is equal to the instance; otherwise, false
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            // Only a boxed UntypedValue gets past this check; a bare object such as a string never
            // equals an UntypedValue.
            if (obj.GetType() != typeof(UntypedValue)) return false;
            return this == (UntypedValue)obj;
        }

        /// <summary>
        /// Returns a string that represents an instance of the structure
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Null prints as an empty string, so new UntypedValue(null) and a default instance
            // print alike.
            return _value != null ? _value.ToString() : String.Empty;
        }

        /// <summary>
        /// Gets the hash code of the current instance of the s<see cref="UntypedValue"/>
        /// </summary>
        /// <returns>
        /// The hash code of the current instance of the s<see cref="UntypedValue"/>
        /// </returns>
        public override int GetHashCode()
        {
            // The hash follows the printed text. Instances that are equal wrap the same reference,
            // so they always print the same and hash alike.
            return ToString().GetHashCode();
        }
    }
}

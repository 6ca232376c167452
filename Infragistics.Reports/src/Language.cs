/*
 * Wraps a language identifier and normalizes it through CultureResolver.GetLanguage, keeping the
 * resolved culture's Name as Value and its DisplayName for showing to users. Equality and hashing
 * look only at the normalized Value, so two different input strings that resolve to the same
 * culture count as the same language.
 */
using Infragistics.Reports.Expressions;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Reports
{
	[TypeConverter(typeof(LanguageConverter))]
	internal struct Language
	{
		private readonly string _value;

		private readonly string _displayValue;

		public string Value
		{
			get
			{
				return _value;
			}
		}

		public string DisplayValue
		{
			get
			{
				return _displayValue;
			}
		}

		public Language(string value)
		{
			_value = value;
			if (value != null)
			{
				CultureInfo language = CultureResolver.GetLanguage(value);
				// Replacing the input with the resolved name makes Value the key used by Equals,
				// GetHashCode and serialization.
				if (!language.Name.Equals(_value))
				{
					_value = language.Name;
				}
				_displayValue = language.DisplayName;
			}
			else
			{
				// A null input keeps Value null and gives an empty DisplayValue; all such
				// instances are equal and hash to 0.
				_displayValue = string.Empty;
			}
		}

		public static bool operator !=(Language first, Language second)
		{
			return !first.Equals(second);
		}

		public static bool operator ==(Language first, Language second)
		{
			return first.Equals(second);
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			// Exact type match: only boxed Language values can be equal.
			if (obj.GetType() != typeof(Language))
			{
				return false;
			}
			if (Value != null)
			{
				return Value.Equals(((Language)obj).Value);
			}
			return ((Language)obj).Value == null;
		}

		public bool Equals(Language other)
		{
			return object.Equals(other.Value, Value);
		}

		public override int GetHashCode()
		{
			if (Value == null)
			{
				return 0;
			}
			return Value.GetHashCode();
		}
	}
}

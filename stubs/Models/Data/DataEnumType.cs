// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// Describes an enum of the model: its named values, written by name.
	/// </summary>
	public class DataEnumType : DataType
	{
		private readonly Func<DataType, object> _defaultFactory;
		private readonly DataCollection<DataEnumValue> _values = new DataCollection<DataEnumValue>();

		/// <summary>
		/// Creates and registers an enum type; fill <see cref="Values"/> afterwards.
		/// </summary>
		public DataEnumType(string namespaceName, string typeName, Type enumType, Func<DataType, object> defaultFactory, bool isFlags)
			: base(namespaceName, typeName, DataTypeKind.Enum, enumType, null, null, defaultFactory, null, null)
		{
			_defaultFactory = defaultFactory;
			this.Flags = isFlags;
		}

		internal static DataEnumType FromEnum(Type enumType)
		{
			DataEnumType type = new DataEnumType(enumType.Namespace, enumType.Name, enumType,
				t => Activator.CreateInstance(enumType), enumType.IsDefined(typeof(FlagsAttribute), false));
			foreach (object value in Enum.GetValues(enumType))
				type.Values.Add(new DataEnumValue(Enum.GetName(enumType, value), Convert.ToInt32(value, CultureInfo.InvariantCulture)));
			return type;
		}

		/// <summary>
		/// The named values.
		/// </summary>
		public DataCollection<DataEnumValue> Values
		{
			get { return _values; }
		}

		/// <summary>
		/// True when values combine (written as names joined by commas).
		/// </summary>
		public bool Flags { get; private set; }

		public override bool IsPrimitive
		{
			get { return true; }
		}

		public override object DefaultValue
		{
			get { return _defaultFactory != null ? _defaultFactory(this) : base.DefaultValue; }
		}

		/// <summary>
		/// Returns the name(s) of a value; a value with no name is written as its number.
		/// </summary>
		public string GetName(int value)
		{
			DataEnumValue match = _values.FirstOrDefault(v => v.Value == value);
			if (match != null)
				return match.Name;
			if (this.Flags && value != 0)
			{
				List<string> names = new List<string>();
				int rest = value;
				foreach (DataEnumValue v in _values.Where(v => v.Value != 0).OrderByDescending(v => v.Value))
				{
					if ((rest & v.Value) == v.Value)
					{
						names.Add(v.Name);
						rest &= ~v.Value;
					}
				}
				if (rest == 0)
				{
					names.Reverse();
					return string.Join(", ", names);
				}
			}
			return value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads a value written by <see cref="GetName"/> (names are matched ignoring case).
		/// </summary>
		public int ParseValue(string text)
		{
			DataContract.NotNull(text, "text");
			int result = 0;
			foreach (string part in text.Split(','))
			{
				string name = part.Trim();
				int number;
				if (int.TryParse(name, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
				{
					result |= number;
					continue;
				}
				DataEnumValue match = _values.FirstOrDefault(v => v.Name == name)
					?? _values.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase));
				if (match == null)
					throw new FormatException(string.Format(CultureInfo.InvariantCulture, "'{0}' is not a value of '{1}'.", name, this.FullName));
				result |= match.Value;
			}
			return result;
		}

		public override string ConvertToString(object value)
		{
			if (value == null)
				return null;
			return this.GetName(Convert.ToInt32(value, CultureInfo.InvariantCulture));
		}

		public override object ConvertFromString(string text)
		{
			int value = this.ParseValue(text);
			return this.ClrType != null && this.ClrType.IsEnum ? Enum.ToObject(this.ClrType, value) : (object)value;
		}
	}

	/// <summary>
	/// A named value of a <see cref="DataEnumType"/>.
	/// </summary>
	public class DataEnumValue
	{
		public DataEnumValue(string name, int value)
		{
			DataContract.NotNull(name, "name");
			this.Name = name;
			this.Value = value;
		}

		public string Name { get; private set; }

		public int Value { get; private set; }

		public override string ToString()
		{
			return this.Name;
		}
	}
}

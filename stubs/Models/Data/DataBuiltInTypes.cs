// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;
using System.Globalization;
using System.Xml;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// The data types of the CLR's basic values.
	/// </summary>
	public static class DataBuiltInTypes
	{
		public static readonly DataPrimitiveType<string> String = new BuiltInType<string>("String", null, s => s, v => v);
		public static readonly DataPrimitiveType<bool> Bool = new BuiltInType<bool>("Boolean", false, XmlConvert.ToBoolean, v => v ? "true" : "false");
		public static readonly DataPrimitiveType<byte> Byte = new BuiltInType<byte>("Byte", 0, s => byte.Parse(s, CultureInfo.InvariantCulture), v => v.ToString(CultureInfo.InvariantCulture));
		public static readonly DataPrimitiveType<sbyte> SByte = new BuiltInType<sbyte>("SByte", 0, s => sbyte.Parse(s, CultureInfo.InvariantCulture), v => v.ToString(CultureInfo.InvariantCulture));
		public static readonly DataPrimitiveType<short> Short = new BuiltInType<short>("Int16", 0, s => short.Parse(s, CultureInfo.InvariantCulture), v => v.ToString(CultureInfo.InvariantCulture));
		public static readonly DataPrimitiveType<ushort> UShort = new BuiltInType<ushort>("UInt16", 0, s => ushort.Parse(s, CultureInfo.InvariantCulture), v => v.ToString(CultureInfo.InvariantCulture));
		public static readonly DataPrimitiveType<int> Int = new BuiltInType<int>("Int32", 0, s => int.Parse(s, CultureInfo.InvariantCulture), v => v.ToString(CultureInfo.InvariantCulture));
		public static readonly DataPrimitiveType<uint> UInt = new BuiltInType<uint>("UInt32", 0, s => s.StartsWith("-", StringComparison.Ordinal) ? unchecked((uint)int.Parse(s, CultureInfo.InvariantCulture)) : uint.Parse(s, CultureInfo.InvariantCulture), v => v.ToString(CultureInfo.InvariantCulture));
		public static readonly DataPrimitiveType<long> Long = new BuiltInType<long>("Int64", 0, s => long.Parse(s, CultureInfo.InvariantCulture), v => v.ToString(CultureInfo.InvariantCulture));
		public static readonly DataPrimitiveType<ulong> ULong = new BuiltInType<ulong>("UInt64", 0, s => ulong.Parse(s, CultureInfo.InvariantCulture), v => v.ToString(CultureInfo.InvariantCulture));
		public static readonly DataPrimitiveType<float> Float = new BuiltInType<float>("Single", 0, XmlConvert.ToSingle, XmlConvert.ToString);
		public static readonly DataPrimitiveType<double> Double = new BuiltInType<double>("Double", 0, XmlConvert.ToDouble, XmlConvert.ToString);
		public static readonly DataPrimitiveType<decimal> Decimal = new BuiltInType<decimal>("Decimal", 0, XmlConvert.ToDecimal, XmlConvert.ToString);
		public static readonly DataPrimitiveType<char> Char = new BuiltInType<char>("Char", '\0', s => s.Length == 0 ? '\0' : s[0], v => v.ToString());
		public static readonly DataPrimitiveType<System.DateTime> DateTime = new BuiltInType<System.DateTime>("DateTime", default(System.DateTime), s => XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.RoundtripKind), v => XmlConvert.ToString(v, XmlDateTimeSerializationMode.RoundtripKind));
		public static readonly DataPrimitiveType<System.TimeSpan> TimeSpan = new BuiltInType<System.TimeSpan>("TimeSpan", default(System.TimeSpan), XmlConvert.ToTimeSpan, XmlConvert.ToString);
		public static readonly DataPrimitiveType<System.Guid> Guid = new BuiltInType<System.Guid>("Guid", default(System.Guid), s => new System.Guid(s), v => v.ToString());
		public static readonly DataPrimitiveType<byte[]> Binary = new BuiltInType<byte[]>("Binary", null, Convert.FromBase64String, Convert.ToBase64String);
		public static readonly DataPrimitiveType<object> Object = new BuiltInType<object>("Object", null, s => s, v => Convert.ToString(v, CultureInfo.InvariantCulture));

		static DataBuiltInTypes()
		{
		}

		/// <summary>
		/// Makes sure the built-in types are registered.
		/// </summary>
		internal static void EnsureRegistered()
		{
		}

		private sealed class BuiltInType<T> : DataPrimitiveType<T>
		{
			private readonly Func<string, T> _parse;
			private readonly Func<T, string> _format;

			public BuiltInType(string name, T defaultValue, Func<string, T> parse, Func<T, string> format)
				: base("System", name, defaultValue)
			{
				_parse = parse;
				_format = format;
			}

			protected override T ValueFromString(string str)
			{
				return _parse(str);
			}

			protected override string ValueToString(T value)
			{
				return _format(value);
			}
		}
	}
}

/*
 * Keeps one shared registry of built-in types, their full names, and a parser for each name that
 * turns text into a value of that type. Each Type, name, name list and parser table is created on
 * first read, cached in a field, and guarded by one per-instance lock. Name getters read the
 * matching Type getter. The name list is collected by reflection over the string properties. The
 * parser table is keyed by those same names, so a caller can go from a full name such as
 * System.Int32 to a function that parses text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Infragistics.Reports.Expressions
{
	internal class BasicTypes
	{
		/// <summary>
		/// Guards creation of the single shared instance; it is static, so it exists before any
		/// instance does.
		/// </summary>
		private static readonly object Lock = new object();
		private static BasicTypes _instance;

		internal static BasicTypes Instance
		{
			// Builds the instance on first access; the lock keeps two threads from each creating
			// one.
			get { lock (Lock) return _instance ?? (_instance = new BasicTypes()); }
		}

		/// <summary>
		/// Shared by every lazy getter below. Monitor locks are reentrant, so a name getter can
		/// read its Type getter, and GetParseFunctions can read the name getters, while the same
		/// thread already holds this lock.
		/// </summary>
		private readonly object _instanceLock = new object();

		#region Types

		private Type _boolean;

		internal Type Boolean
		{
			// Each Type getter fills its field on first read and returns the cached value
			// afterwards.
			get { lock (_instanceLock) return _boolean ?? (_boolean = typeof(bool)); }
		}

		private Type _short;

		internal Type Short
		{
			get { lock (_instanceLock) return _short ?? (_short = typeof(short)); }
		}

		private Type _int;

		internal Type Int
		{
			get { lock (_instanceLock) return _int ?? (_int = typeof(int)); }
		}

		private Type _long;

		internal Type Long
		{
			get { lock (_instanceLock) return _long ?? (_long = typeof(long)); }
		}

		private Type _uShort;

		internal Type Ushort
		{
			get { lock (_instanceLock) return _uShort ?? (_uShort = typeof(ushort)); }
		}

		private Type _uInt;

		internal Type Uint
		{
			get { lock (_instanceLock) return _uInt ?? (_uInt = typeof(uint)); }
		}

		private Type _uLong;

		internal Type Ulong
		{
			get { lock (_instanceLock) return _uLong ?? (_uLong = typeof(ulong)); }
		}

		private Type _byte;

		internal Type Byte
		{
			get { lock (_instanceLock) return _byte ?? (_byte = typeof(byte)); }
		}

		private Type _sByte;

		internal Type SByte
		{
			get { lock (_instanceLock) return _sByte ?? (_sByte = typeof(sbyte)); }
		}

		private Type _byteArray;

		internal Type ByteArray
		{
			get { lock (_instanceLock) return _byteArray ?? (_byteArray = typeof(byte[])); }
		}

		private Type _single;

		internal Type Single
		{
			get { lock (_instanceLock) return _single ?? (_single = typeof(float)); }
		}

		private Type _double;

		internal Type Double
		{
			get { lock (_instanceLock) return _double ?? (_double = typeof(double)); }
		}

		private Type _decimal;

		internal Type Decimal
		{
			get { lock (_instanceLock) return _decimal ?? (_decimal = typeof(decimal)); }
		}

		private Type _char;

		internal Type Char
		{
			get { lock (_instanceLock) return _char ?? (_char = typeof(char)); }
		}

		private Type _string;

		internal Type String
		{
			get { lock (_instanceLock) return _string ?? (_string = typeof(string)); }
		}

		private Type _dateTime;

		internal Type DateTime
		{
			get { lock (_instanceLock) return _dateTime ?? (_dateTime = typeof(System.DateTime)); }
		}

		private Type _timeSpan;

		internal Type TimeSpan
		{
			get { lock (_instanceLock) return _timeSpan ?? (_timeSpan = typeof(System.TimeSpan)); }
		}

        private Type _guid;

        internal Type Guid
        {
            get { lock (_instanceLock) return _guid ?? (_guid = typeof(System.Guid)); }
        }
		#endregion

		#region Type names

		private string _booleanTypeName;

		internal string BooleanTypeName
		{
			// Full names such as System.Boolean or System.Byte[] become the keys of
			// ParseFunctions.
			get { lock(_instanceLock) return _booleanTypeName ?? (_booleanTypeName = Boolean.FullName); }
		}

		private string _shortTypeName;

		internal string ShortTypeName
		{
			get { lock (_instanceLock) return _shortTypeName ?? (_shortTypeName = Short.FullName); }
		}

		private string _intTypeName;

		internal string IntTypeName
		{
			get { lock (_instanceLock) return _intTypeName ?? (_intTypeName = Int.FullName); }
		}

		private string _longTypeName;

		internal string LongTypeName
		{
			get { lock (_instanceLock) return _longTypeName ?? (_longTypeName = Long.FullName); }
		}

		private string _uShortTypeName;

		internal string UshortTypeName
		{
			get { lock (_instanceLock) return _uShortTypeName ?? (_uShortTypeName = Ushort.FullName); }
		}

		private string _uIntTypeName;

		internal string UintTypeName
		{
			get { lock (_instanceLock) return _uIntTypeName ?? (_uIntTypeName = Uint.FullName); }
		}

		private string _uLongTypeName;

		internal string UlongTypeName
		{
			get { lock (_instanceLock) return _uLongTypeName ?? (_uLongTypeName = Ulong.FullName); }
		}

		private string _byteTypeName;

		internal string ByteTypeName
		{
			get { lock (_instanceLock) return _byteTypeName ?? (_byteTypeName = Byte.FullName); }
		}

		private string _sByteTypeName;

		internal string SByteTypeName
		{
			get { lock (_instanceLock) return _sByteTypeName ?? (_sByteTypeName = SByte.FullName); }
		}

		private string _byteArrayTypeName;

		internal string ByteArrayTypeName
		{
			get { lock (_instanceLock) return _byteArrayTypeName ?? (_byteArrayTypeName = ByteArray.FullName); }
		}

		private string _singleTypeName;

		internal string SingleTypeName
		{
			get { lock (_instanceLock) return _singleTypeName ?? (_singleTypeName = Single.FullName); }
		}

		private string _doubleTypeName;

		internal string DoubleTypeName
		{
			get { lock (_instanceLock) return _doubleTypeName ?? (_doubleTypeName = Double.FullName); }
		}

		private string _decimalTypeName;

		internal string DecimalTypeName
		{
			get { lock (_instanceLock) return _decimalTypeName ?? (_decimalTypeName = Decimal.FullName); }
		}

		private string _charTypeName;

		internal string CharTypeName
		{
			get { lock (_instanceLock) return _charTypeName ?? (_charTypeName = Char.FullName); }
		}

		private string _stringTypeName;

		internal string StringTypeName
		{
			get { lock (_instanceLock) return _stringTypeName ?? (_stringTypeName = String.FullName); }
		}

		private string _dateTimeTypeName;

		internal string DateTimeTypeName
		{
			get { lock (_instanceLock) return _dateTimeTypeName ?? (_dateTimeTypeName = DateTime.FullName); }
		}

		private string _timeSpanTypeName;

		internal string TimeSpanTypeName
		{
			get { lock (_instanceLock) return _timeSpanTypeName ?? (_timeSpanTypeName = TimeSpan.FullName); }
		}

        private string _guidTypeName;

        internal string GuidTypeName
        {
            get { lock (_instanceLock) return _guidTypeName ?? (_guidTypeName = Guid.FullName); }
        }
		#endregion

		#region Type names
		private IEnumerable<string> _basicTypeNames;

		internal IEnumerable<string> BasicTypeNames
		{
			// What is cached is the deferred query from GetBasicTypeNames, so the name getters run
			// again on each enumeration.
			get { lock (_instanceLock) return _basicTypeNames ?? (_basicTypeNames = GetBasicTypeNames()); }
		}
		#endregion

		#region ParseFunctions
		private IDictionary<string, Func<string, object>> _parseFunctions;

		internal IDictionary<string, Func<string, object>> ParseFunctions
		{
			// Every reader gets the same dictionary instance once it has been built.
			get { lock (_instanceLock) return _parseFunctions ?? (_parseFunctions = GetParseFunctions()); }
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "We cannot avoid that here")]
		private IDictionary<string, Func<string, object>> GetParseFunctions()
		{
			// Entries are set through the indexer, keyed by the type's full name. Each parser
			// throws the framework's format or overflow exception when the text cannot be
			// converted.
			var basicParseFunctions = new Dictionary<string, Func<string, object>>();

			#region Fill parsers container

			// bool.Parse accepts "true" or "false" in any letter case, with surrounding
			// whitespace, and throws on anything else.
			basicParseFunctions[BooleanTypeName] = value => bool.Parse(value);

			// Integer parsers use the current culture with the default integer style, which allows
			// only an optional sign and surrounding whitespace. An out-of-range value, such as
			// "300" for a byte, throws OverflowException.
			basicParseFunctions[SByteTypeName] = value => sbyte.Parse(value, System.Globalization.CultureInfo.CurrentCulture);

			basicParseFunctions[ByteTypeName] = value => byte.Parse(value, System.Globalization.CultureInfo.CurrentCulture);

			basicParseFunctions[ShortTypeName] = value => short.Parse(value, System.Globalization.CultureInfo.CurrentCulture);

			basicParseFunctions[IntTypeName] = value => int.Parse(value, System.Globalization.CultureInfo.CurrentCulture);

			basicParseFunctions[LongTypeName] = value => long.Parse(value, System.Globalization.CultureInfo.CurrentCulture);

			basicParseFunctions[UshortTypeName] = value => ushort.Parse(value, System.Globalization.CultureInfo.CurrentCulture);

			basicParseFunctions[UintTypeName] = value => uint.Parse(value, System.Globalization.CultureInfo.CurrentCulture);

			basicParseFunctions[UlongTypeName] = value => ulong.Parse(value, System.Globalization.CultureInfo.CurrentCulture);

			// Floating-point and decimal parsers use the invariant culture with
			// NumberStyles.Float, so "1.5" and "1e3" parse the same on any machine. A thousands
			// separator, as in "1,000.5", is rejected.
			basicParseFunctions[SingleTypeName] = value => float.Parse(value,
				System.Globalization.NumberStyles.Float,
				System.Globalization.CultureInfo.InvariantCulture);

			basicParseFunctions[DoubleTypeName] = value => double.Parse(value,
				System.Globalization.NumberStyles.Float,
				System.Globalization.CultureInfo.InvariantCulture);

			basicParseFunctions[DecimalTypeName] = value => decimal.Parse(value,
				System.Globalization.NumberStyles.Float,
				System.Globalization.CultureInfo.InvariantCulture);

			// char.TryParse succeeds only for a string of exactly one character, so "a" gives 'a',
			// while "" or "ab" throw FormatException with the resource message.
			basicParseFunctions[CharTypeName] = value =>
				{
					char returnValue;
					var result = char.TryParse(value, out returnValue);
					if (!result)
						throw new FormatException(SR.StringToCharConversionErrorMsg);
					return returnValue;
				};

			basicParseFunctions[StringTypeName] = value => value;

			// Dates and time spans are read in the current culture's formats.
			basicParseFunctions[DateTimeTypeName] = value => System.DateTime.Parse(value, System.Globalization.CultureInfo.CurrentCulture);

			// Guid parsing takes no culture.
			basicParseFunctions[GuidTypeName] = value => System.Guid.Parse(value);

			basicParseFunctions[TimeSpanTypeName] = value => System.TimeSpan.Parse(value, System.Globalization.CultureInfo.CurrentCulture);

			// Byte arrays keep the input string as given, the same as the string entry, with no
			// conversion to bytes.
			basicParseFunctions[ByteArrayTypeName] = value => value;

			#endregion

			return basicParseFunctions;
		}
		#endregion

		/// <summary>
		/// Collects the value of every non-public instance string property on this class, which are
		/// the TypeName properties. Any new property of that kind would join the list.
		/// </summary>
		private IEnumerable<string> GetBasicTypeNames()
		{
			var queryable = typeof(BasicTypes).GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					 .Where(pi => pi.PropertyType.Equals(typeof(string)));

			// Select is deferred, so the getters run only when the sequence is enumerated. The
			// order follows whatever order reflection returns, which the framework does not
			// guarantee.
			return queryable.Select(property => (string)property.GetValue(this, null));
		}
	}
}

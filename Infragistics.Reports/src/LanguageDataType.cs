/*
 * Plugs Language into the DataPrimitiveType framework. Values are written as the normalized Value
 * and read back through the Language constructor.
 */
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
	internal sealed class LanguageDataType : DataPrimitiveType<Language>
	{
		internal static readonly LanguageDataType Instance = new LanguageDataType();

		internal LanguageDataType()
		{
		}

		internal LanguageDataType(Language defaultLanguage)
			: base(defaultLanguage)
		{
		}

		protected override Language ValueFromString(string str)
		{
			DataContract.NotNull(str, "str");
			// Parsing resolves the culture again, so the stored Value may differ from str.
			return new Language(str);
		}

		protected override string ValueToString(Language value)
		{
			// Writes the culture name, not DisplayValue, so it can be parsed back.
			return value.Value;
		}
	}
}

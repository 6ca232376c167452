/*
 * Lets TypeConverter consumers such as property grids show a Language as its display name rather
 * than its culture code; only conversion to string is added.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Reports
{
	internal sealed class LanguageConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Any Language gives its DisplayValue; other values go to the base converter.
			if (value is Language)
			{
				return ((Language)value).DisplayValue;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}

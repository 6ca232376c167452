/*
 * Maps the report FontStyle to WPF FontStyles and back, with Italic as the only style kept
 * distinct and everything else becoming Normal.
 */
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class FontStyleMapping : DataConverter<FontStyle, System.Windows.FontStyle>
    {
        public static System.Windows.FontStyle ConvertValue(FontStyle value)
        {
            switch (value)
            {
                case FontStyle.Italic: return FontStyles.Italic;
                case FontStyle.Normal: return FontStyles.Normal;
                default: return FontStyles.Normal;
            }
        }

        public override System.Windows.FontStyle Convert(FontStyle value, IConvertContext context)
        {
            return ConvertValue(value);
        }

        /// <summary>
        /// Compares against FontStyles.Italic only, so Oblique or any other WPF style comes back as
        /// Normal, not Italic.
        /// </summary>
        public override FontStyle ConvertBack(System.Windows.FontStyle value, IConvertContext context)
        {
            return value == FontStyles.Italic ? FontStyle.Italic : FontStyle.Normal;
        }
    }
}

/*
 * Maps the model's text decoration to a WPF decoration collection for binding: Underline gives the
 * underline decoration, and any other value gives null, meaning no decoration.
 */
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class TextDecorationMapping : DataConverter<TextDecoration, TextDecorationCollection>
    {
        public static TextDecorationCollection ConvertValue(TextDecoration value)
        {
            switch (value)
            {
                case TextDecoration.Underline: return TextDecorations.Underline;
                default: return null;
            }
        }

        /// <summary>
        /// Delegates to the static ConvertValue, so the same mapping is available without a
        /// converter instance.
        /// </summary>
        public override TextDecorationCollection Convert(TextDecoration value, IConvertContext context)
        {
            return ConvertValue(value);
        }

        public override TextDecoration ConvertBack(TextDecorationCollection value, IConvertContext context)
        {
            throw new System.NotImplementedException();
        }
    }
}

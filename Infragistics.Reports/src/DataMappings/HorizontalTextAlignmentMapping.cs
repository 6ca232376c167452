/*
 * Maps the report TextAlign to WPF TextAlignment for the left, center and right cases.
 */
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class HorizontalTextAlignmentMapping : DataConverter<TextAlign, TextAlignment>
    {
        /// <summary>
        /// Any other TextAlign value falls back to Left, so this method never returns Justify.
        /// </summary>
        public static TextAlignment ConvertValue(TextAlign value)
        {
            switch (value)
            {
                case TextAlign.Left: return TextAlignment.Left;
                case TextAlign.Center: return TextAlignment.Center;
                case TextAlign.Right: return TextAlignment.Right;
                default: return TextAlignment.Left;
            }
        }

        /// <summary>
        /// Delegates to ConvertValue so the converter and static callers share one mapping.
        /// </summary>
        public override TextAlignment Convert(TextAlign value, IConvertContext context)
        {
            return ConvertValue(value);
        }

        public override TextAlign ConvertBack(TextAlignment value, IConvertContext context)
        {
            throw new System.NotImplementedException();
        }
    }
}

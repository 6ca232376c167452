/*
 * Maps the model's vertical text alignment to WPF's VerticalAlignment; Convert delegates to the
 * static ConvertValue, which can also be called directly.
 */
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class VerticalTextAlignmentMapping : DataConverter<VerticalAlign, VerticalAlignment>
    {
        public static VerticalAlignment ConvertValue(VerticalAlign value)
        {
            switch (value)
            {
                case VerticalAlign.Top: return VerticalAlignment.Top;
                // Middle has no WPF value of that name and maps to Center.
                case VerticalAlign.Middle: return VerticalAlignment.Center;
                case VerticalAlign.Bottom: return VerticalAlignment.Bottom;
                // Any other value, such as an integer cast to VerticalAlign that names no member,
                // falls back to Top.
                default: return VerticalAlignment.Top;
            }
        }

        public override VerticalAlignment Convert(VerticalAlign value, IConvertContext context)
        {
            return ConvertValue(value);
        }

        public override VerticalAlign ConvertBack(VerticalAlignment value, IConvertContext context)
        {
            throw new System.NotImplementedException();
        }
    }
}

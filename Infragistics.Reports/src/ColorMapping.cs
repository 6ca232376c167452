/*
 * Converts a report Color to a WPF SolidColorBrush by parsing its Value, and a brush back to a
 * Color built from the brush's string form; a null brush gives a Transparent Color.
 */
using System.Windows;
using System.Windows.Media;
using Infragistics.Models.Data.Bindings;


namespace Infragistics.Reports
{
    class ColorMapping : DataConverter<Color, Brush>
    {
        public override Brush Convert(Color value, IConvertContext context)
        {
            return new SolidColorBrush(Utilities.ParseColor(value.Value));
        }

        public override Color ConvertBack(Brush value, IConvertContext context)
        {
            return value == null ? new Color("Transparent") : new Color(value.ToString());
        }
    }
}

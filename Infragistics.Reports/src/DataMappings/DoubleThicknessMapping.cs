/*
 * Converts a report Thickness, whose sides are Measures, into a WPF Thickness in pixels, replacing
 * any negative side with 0.
 */
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class DoubleThicknessMapping : DataConverter<Thickness, System.Windows.Thickness>
    {
        public override System.Windows.Thickness Convert(Thickness value, IConvertContext context)
        {
            // A uniform thickness takes its width from Left alone and applies it to all four
            // sides.
            if (value.IsUniformWidth)
            {
                return new System.Windows.Thickness(value.Left.InPixels >= 0 ? value.Left.InPixels : 0);
            }

            // Each side is clamped on its own: Left -3, Top 2, Right 0, Bottom 5 becomes 0, 2, 0,
            // 5.
            return new System.Windows.Thickness
                (
                    value.Left.InPixels >= 0 ? value.Left.InPixels : 0, 
                    value.Top.InPixels >= 0 ? value.Top.InPixels : 0,
                    value.Right.InPixels >= 0 ? value.Right.InPixels : 0,
                    value.Bottom.InPixels >= 0 ? value.Bottom.InPixels : 0
                );
        }

        public override Thickness ConvertBack(System.Windows.Thickness value, IConvertContext context)
        {
            throw new System.NotImplementedException();
        }
    }
}

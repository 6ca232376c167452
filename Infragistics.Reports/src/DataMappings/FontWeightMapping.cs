/*
 * Maps the report FontWeight to WPF weights and back, with Bold as the only weight that survives
 * in either direction.
 */
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class FontWeightMapping : DataConverter<FontWeight, System.Windows.FontWeight>
    {
        public static System.Windows.FontWeight ConvertValue(FontWeight value)
        {
            return value == FontWeight.Bold ? FontWeights.Bold : FontWeights.Normal;
        }

        public override System.Windows.FontWeight Convert(FontWeight value, IConvertContext context)
        {
            return ConvertValue(value);
        }

        /// <summary>
        /// Any WPF weight other than exactly Bold, e.g. SemiBold or Black, returns Normal.
        /// </summary>
        public override FontWeight ConvertBack(System.Windows.FontWeight value, IConvertContext context)
        {
            return value == FontWeights.Bold ? FontWeight.Bold : FontWeight.Normal;
        }
    }
}

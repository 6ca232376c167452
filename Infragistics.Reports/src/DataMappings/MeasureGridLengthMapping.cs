/*
 * Converts a report Measure into an absolute WPF GridLength of its pixel value, and back by
 * passing the GridLength's string form to the Measure constructor.
 */
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports.DataMappings
{
    class MeasureGridLengthMapping : DataConverter<Measure, GridLength>
    {
        public override GridLength Convert(Measure value, IConvertContext context)
        {
            return new GridLength(value.InPixels);
        }

        public override Measure ConvertBack(GridLength value, IConvertContext context)
        {
            return new Measure(value.ToString());
        }
    }
}

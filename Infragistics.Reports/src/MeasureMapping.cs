/*
 * Maps a Measure to a plain number for binding. Convert yields the value in pixels, and
 * ConvertBack reads the number as pixels and builds a pixels measure.
 */
using System;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Reports
{
    /// <summary>
    /// Maps a <see cref="Measure"/> to a numeric value and back.
    /// </summary>
    internal sealed class MeasureMapping : DataConverter<Measure, double>
    {
        public override double Convert(Measure value, IConvertContext context)
        {
            return value.InPixels;
        }

        public override Measure ConvertBack(double value, IConvertContext context)
        {
            return new Measure(value, Unit.Pixels);
        }
    }
}

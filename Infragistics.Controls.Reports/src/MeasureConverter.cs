/*
 * Converts Measure values to text and back for bindings. Convert stores each value's unit under
 * the binding parameter. ConvertBack reuses that unit when the user types a bare number, and
 * returns a positive-infinity point measure for unusable input.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Converts the Measure values to strings and vice-verse.
    /// </summary>
    public sealed class MeasureConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// The key is the binding parameter, so each bound field keeps its own unit.
        /// </summary>
        private readonly IDictionary<string, Unit> _previousUnits = new Dictionary<string, Unit>();

        /// <summary>
        /// Converts Measure value to string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Measure measure = (Measure)value;
            // The unit is stored here so that a bare number typed back into the same field keeps
            // the unit shown.
            this._previousUnits[(string)parameter] = measure.Unit;
            // The value is formatted with two decimal places.
            return measure.ToString(2);
        }

        /// <summary>
        /// Converts value from string to Measure object. The conversion is made only when the value
        /// is compatible with the corresponding Measure value constructor.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Positive infinity in points marks input that could not be used.
            Measure wrongEntryMeasure = new Measure(double.PositiveInfinity, Unit.Points);
            if (value == null)
            {
                return wrongEntryMeasure;
            }
            string measureString = value.ToString();
            try
            {
                double valueToConvert;
                // A bare number such as 1.5 takes the unit stored for this parameter. If Convert
                // never ran for it, the lookup throws and the catch returns the infinity measure.
                // Any other text goes to the Measure string constructor.
                Measure convertedMeasure = double.TryParse(measureString, NumberStyles.Any, CultureInfo.InvariantCulture, out valueToConvert) ?
                        new Measure(valueToConvert, this._previousUnits[(string)parameter]) :
                        new Measure(measureString);

                // Check for negative values
                return convertedMeasure.Value < 0 || Double.IsNaN(convertedMeasure.Value) ? wrongEntryMeasure : convertedMeasure;
            }
            catch (Exception)
            {
                // Any parse or lookup exception becomes the infinity measure instead of
                // propagating.
                return wrongEntryMeasure;
            }
        }
    }
}

/*
 * Lets property editors turn text into a Measure and back. Text is parsed as a full measure; if it
 * is only a number, it takes the unit of the property's current value. Measures are shown with at
 * most two decimals.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Infragistics.Reports
{
    internal sealed class MeasureConverter : TypeConverter
    {
        /// <summary>
        /// All whitespace is removed first. A plain number fails the format, which requires a unit,
        /// and throws; it is then read as a number and paired with the previous unit. For example,
        /// "12" with a previous value of 3 centimetres becomes 12 centimetres. Text that is neither
        /// form rethrows the original parse error.
        /// </summary>
        public static object ConvertFromStringToMeasure(string value, Measure previousValue)
        {
            var whitespaceRegex = new Regex(@"\s+");
            value = whitespaceRegex.Replace(value, string.Empty);

            try
            {
                return new Measure(value);
            }
            catch (ArgumentException)
            {
                double num;
                if (double.TryParse(value, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out num) ||
                    double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out num))
                {
                    return new Measure(num, previousValue.Unit);
                }
                throw;
            }
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            DataContract.NotNull(context, "context");
			Measure previousValue;
			// When the context instance is an array, there is no single current property value to
			// read, so the default measure supplies the unit.
			if (context.Instance is Array)
			{
				previousValue = default(Measure);
			}
			else
			{
                object propertyValue = context.PropertyDescriptor.GetValue(context.Instance);
                var bindingWrapper = propertyValue as IBindingWrapper;
                if (bindingWrapper != null)
                {
                    // A bound property holds a binding wrapper rather than a Measure, so the
                    // wrapper's default value supplies the unit instead.
                    previousValue = (Measure)bindingWrapper.DefaultPropertyValue;
                }
                else if (propertyValue != null)
                {
                    previousValue = (Measure)propertyValue;
                }
                else
                {
					// The property descriptor returned no value, so fall back to the default measure.
					previousValue = default(Measure);
                }

			}

            var str = value as string;
            return str != null ? ConvertFromStringToMeasure(str, previousValue) : base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
            Type destinationType)
        {
            if (value is Measure)
            {
                var measure = (Measure)value;
                // Formats with the supplied culture and up to two decimals; for example, 3.14159
                // centimetres becomes 3.14 followed by the unit string. Unlike Measure.ToString,
                // the decimal separator follows the culture.
                return string.Format(culture, "{0:0.##}{1}", measure.Value, measure.Unit.GetStringValue());
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

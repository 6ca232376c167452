/*
 * Converts a single Measure to text and back, using centimetres when the context's property
 * descriptor reports a metric region and inches otherwise. ConvertTo rounds the value in that unit
 * to at most two decimals and appends the unit's string value. ConvertFrom parses the text through
 * MeasureConverter, passing the property's current value in the same unit, and returns the result
 * in that unit.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Reports {
	/// <summary>
	/// Handle conversion of region measures between <see cref="Unit">Inches and centimeters</see>.
	/// </summary>
	internal class RegionMeasureConverter : ExpandableObjectGeneralConverter {
		#region TypeConverter Overrides
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Null or a value that is not a Measure returns null, whatever the destination type.
            if (value == null || !(value is Measure)) return null;

			var m = (Measure)value;
			if (destinationType == typeof(string)) {
                bool isMetric = false;
				if (context != null) {
					var ri = context.PropertyDescriptor as Infragistics.Reports.Expressions.IRegionInfo;
					if (ri != null) {
						isMetric = ri.IsMetric;
					}
				}

                Unit unit = isMetric ? Unit.Centimeters : Unit.Inches;
				// For example, 3.14159 centimetres in a metric region becomes "3.14" plus a space
				// and the unit's string value. Invariant formatting keeps the decimal separator a
				// dot.
				return m.ConvertTo(unit).Value.ToString("0.##", CultureInfo.InvariantCulture) + " " + unit.GetStringValue();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(string)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) 
        {
            // Starts as a default Measure, so a null property value still leaves a fallback to
            // pass to the parser.
            Measure fallbackMeasure = new Measure();
			DataContract.NotNull(context, "context");

			// when inferring max min measures empty string is passed. ignore it
			var propval = context.PropertyDescriptor.GetValue(context.Instance);
			// The cast expects the property to hold a Measure.
			if (propval != null) { fallbackMeasure = (Measure)propval; }
			var s = value as string;
			if (s != null) {
				bool isMetric = false;
				if (context != null) {
					var ri = context.PropertyDescriptor as Infragistics.Reports.Expressions.IRegionInfo;
					if (ri != null) {
						isMetric = ri.IsMetric;
					}
				}

				Unit defaultUnit = isMetric ? Unit.Centimeters : Unit.Inches;
                var retMeasure = (Measure)Infragistics.Reports.MeasureConverter.ConvertFromStringToMeasure(s, fallbackMeasure.ConvertTo(defaultUnit));
				// always convert the value to make it consistent
				return retMeasure.ConvertTo(defaultUnit);
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			if (sourceType == typeof(string)) {
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}
		#endregion //TypeConverter Overrides
	}
}

/*
 * Turns a Margin into display text and parses text back into a new Margin. Both directions use
 * centimetres when the context's property descriptor implements IRegionInfo and reports a metric
 * region, and inches otherwise. The text lists the left, top, right and bottom sides, in that
 * order, each with its unit, and adds a " (mirrored)" marker when Mirrored is set. Parsing strips
 * that marker, then passes the rest to ThicknessConverter together with the property's current
 * margin in the chosen unit.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports {
	/// <summary>
	/// Execute conversions to a string.
	/// </summary>
	internal class MarginConverter : ExpandableObjectGeneralConverter {
		private const string MirroredString = "(mirrored)";

		#region TypeConverter Overrides
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {

            Margin margin = value as Margin;
			// Null or a value that is not a Margin returns null for every destination type, before
			// any base conversion.
			if (margin == null) return null;

			if (destinationType == typeof(string)) {
                // Stays in inches when there is no context or when its descriptor does not
                // implement IRegionInfo.
                bool isMetric = false;
				if (context != null) {
					var ri = context.PropertyDescriptor as Infragistics.Reports.Expressions.IRegionInfo;
					if (ri != null) {
						isMetric = ri.IsMetric;
					}
				}

                Unit unit = isMetric ? Unit.Centimeters : Unit.Inches;
                // Each side is rounded to at most two decimals, so a left side of 0.125 inches
                // prints as "0.13" followed by the unit's string value. Numbers always use a dot,
                // because they are formatted with the invariant culture.
                return string.Format(CultureInfo.CurrentCulture, "{0}, {1}, {2}, {3}{4}",
                        margin.Left.ConvertTo(unit).Value.ToString("0.##", CultureInfo.InvariantCulture) + " " + unit.GetStringValue(),
                        margin.Top.ConvertTo(unit).Value.ToString("0.##", CultureInfo.InvariantCulture) + " " + unit.GetStringValue(),
                        margin.Right.ConvertTo(unit).Value.ToString("0.##", CultureInfo.InvariantCulture) + " " + unit.GetStringValue(),
                        margin.Bottom.ConvertTo(unit).Value.ToString("0.##", CultureInfo.InvariantCulture) + " " + unit.GetStringValue(),
						margin.Mirrored ? " " + MirroredString : string.Empty
                    );
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(string)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			// The context must not be null, because the current margin is read through its
			// descriptor on the next line.
			DataContract.NotNull(context, "context");

			// This value is read even when the input is not a string, and the cast expects the
			// property to hold a Margin.
			Margin instance = (Margin)context.PropertyDescriptor.GetValue(context.Instance);
                

			var s = value as string;
			if (s != null) {

				bool isMirrored = false;

				// A suffix "(mirrored)" sets the flag and is cut off, leaving the space before it
				// in the text passed for parsing. Text without the suffix clears Mirrored.
				if (s.EndsWith(MirroredString, StringComparison.CurrentCulture)) {
					isMirrored = true;
					s = s.Substring(0, s.Length - MirroredString.Length);
				}
    

				bool isMetric = false;
				if (context != null) {
					var ri = context.PropertyDescriptor as Infragistics.Reports.Expressions.IRegionInfo;
					if (ri != null) {
						isMetric = ri.IsMetric;
					}
				}

                Unit unit = isMetric ? Unit.Centimeters : Unit.Inches;
				var thickness = new Thickness(instance.Left.ConvertTo(unit), instance.Top.ConvertTo(unit), instance.Right.ConvertTo(unit), instance.Bottom.ConvertTo(unit));
				var difs = Infragistics.Reports.ThicknessConverter.ConvertFromStringToThickness(s, thickness);

                // The result is always a fresh Margin in the chosen unit. Mirrored comes only from
                // the suffix, never from the current margin.
                Margin converted = new Margin();
                converted.Left = difs.Left.ConvertTo(unit);
                converted.Top = difs.Top.ConvertTo(unit);
                converted.Right = difs.Right.ConvertTo(unit);
                converted.Bottom = difs.Bottom.ConvertTo(unit);

				converted.Mirrored = isMirrored;

                return converted;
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

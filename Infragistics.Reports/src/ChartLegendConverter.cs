/*
 * Lets a ChartLegend be set from a single true or false text while its other properties stay
 * expandable. Reading text builds a new legend with the parsed visibility and copies the other
 * settings from the legend currently held by the property; writing produces the visibility as
 * text.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using Infragistics.Models.Data.Clone;

#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Converter for the <see cref="ChartLegend"/>.
	/// </summary>
	internal class ChartLegendConverter : ExpandableObjectConverter {
		/// <summary>
		/// Returns a value indicating if the converter can convert a string type.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="sourceType">The type to convert.</param>
		/// <returns>True if the type is convertale to string.</returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			if (sourceType == typeof(string)) {
				return true;
			}

			return base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// Returns a value indicating if the converter can convert to a string.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="destinationType">The destination type.</param>
		/// <returns>True if the type is convertale to string.</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(string)) {
				return true;
			}

			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the string input to a <see cref="ChartLegend"/> object.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="culture">The culture.</param>
		/// <param name="value">The value.</param>
		/// <returns>The converted <see cref="ChartLegend"/>, or null if the context is null.</returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			// The current legend is read through the context's property descriptor, so without a
			// context there is nothing to copy from; debug builds assert and release builds return
			// null.
			if (context == null) {
				Debug.Assert(false, "The Context cannot be null");
				return null;
			}

			string strValue = value as string;
			ChartLegend current = (ChartLegend)context.PropertyDescriptor.GetValue(context.Instance);
			if (strValue != null) {
				bool bVal;
				// Boolean.TryParse accepts True or False in any case, with surrounding white
				// space; for example true yields a new visible legend, while yes fails and the
				// current legend is returned unchanged.
				if (Boolean.TryParse(strValue, out bVal)) {
					ChartLegend tmp = new ChartLegend() {
						LegendVisible = bVal,
					};
					// Content, Background, Location, HorizontalOrientation and Bindings are copied
					// from the current legend, so only visibility differs from what was there.
					tmp.Content = current.Content;
					tmp.Background = current.Background;
					tmp.Location = current.Location;
					tmp.HorizontalOrientation = current.HorizontalOrientation;
					foreach (Binding binding in current.Bindings) {
						tmp.Bindings.Add((Binding)binding.Clone());
					}
					return tmp;
				}

				return current;
			}

			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Converts the <see cref="ChartLegend"/> object to a string objecct.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="culture">The culture.</param>
		/// <param name="value">The value.</param>
		/// <param name="destinationType">The destination type.</param>
		/// <returns>A string representing the chart legend.</returns>
		/// <requires description="The destination type must be string." exception="T:System.ArgumentNullException">destinationType != null</requires>
		/// <requires description="The destination type must equal typeof(string)." exception="T:System.ArgumentException">destinationType == typeof(string)</requires>
		/// <requires description="The object value can not be null." exception="T:System.ArgumentNullException">value != null</requires>
		/// <requires description="The object value must a ChartLegend object." exception="T:System.ArgumentException">value is ChartLegend</requires>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			// destinationType is not checked: any legend yields True or False, text that TryParse
			// reads back in ConvertFrom.
			ChartLegend legend = value as ChartLegend;
			if (legend != null) {
				return legend.LegendVisible.ToString();
			}

			// Null or any value that is not a legend is written as False.
			return "False";
		}
	}
}

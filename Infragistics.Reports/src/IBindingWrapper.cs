#region Using Directives

using System;
using System.ComponentModel;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.Design;
using Infragistics.Models.Data;

#endregion // Using Directives

namespace Infragistics.Reports {
	/// <summary>
	/// Describes a report item that has the ability to accept a bound property.
	/// </summary>
	internal interface IBindingWrapper {
		#region DataBinding
		/// <summary>
		/// Binding in the form of XPath.
		/// </summary>
		string DataBinding { get; set; }

		#endregion // Binding

		#region Converter
		/// <summary>
		/// Converter to convert from string to the desired type.
		/// </summary>
		TypeConverter Converter { get; set; }
		#endregion // Converter

		#region Item
		/// <summary>
		/// Item to modify settings on.
		/// </summary>
		ReportItem Item { get; }
		#endregion // Item

		#region DisplayValue
		/// <summary>
		/// Display value for the property that is being modified.
		/// </summary>
		string DisplayValue { get; }
		#endregion // DisplayValue

		#region DefaultPropertyValue
		/// <summary>
		/// Get the current value.
		/// </summary>
		object DefaultPropertyValue { get; }
		#endregion // DefaultPropertyValue

		#region PropertyName
		/// <summary>
		/// Name of the property on 'Item' to set the value on.
		/// </summary>
		string PropertyName { get; }
		#endregion // PropertyName

		#region RemoveBinding
		/// <summary>
		/// Removes any bindings that are present.
		/// </summary>
		void RemoveBinding();
		#endregion

		#region ConvertFromString
		/// <summary>
		/// Converts value from string to the expected data type.  Does nothing if the current value is bound.
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="cultureInfo">CultureInfo</param>
		/// <param name="value">Value to convert</param>
		/// <returns>if converted successfully, the value, else null.</returns>
		object ConvertFromString(ITypeDescriptorContext context,
			CultureInfo cultureInfo, string value);
		#endregion // ConvertFromString

		#region SetFixedValue
		/// <summary>
		/// Sets the fixed value on the item property.
		/// </summary>
		/// <param name="value">Value to set the report item property to.</param>
		/// <returns>If true, the value was set, else false.</returns>
		bool SetFixedValue(object value);
		#endregion // SetFixedValue
	}
}

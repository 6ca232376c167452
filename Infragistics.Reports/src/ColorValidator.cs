using System.Linq;

namespace Infragistics.Reports
{
	#region ColorValidator

	/// <summary>
	/// Validator that verifies that a color is a defined color name or a hexadecimal color (#RGB, #ARGB,
	/// #RRGGBB or #AARRGGBB). An empty color is valid and stands for transparent.
	/// </summary>
	internal class ColorValidator : IModelPropertyValidator
	{
		#region Methods
		#region Public

		#region IModelPropertyValidator.Validate

		/// <summary>
		/// Checks if the color value is defined.
		/// </summary>
		/// <param name="propertyName">Property name the value belongs to.</param>
		/// <param name="value">Value to verify.</param>
		/// <param name="report">Report object holding the property.</param>
		/// <param name="errorMessage">Verification error message.</param>
		/// <returns>True if value is valid, false if invalid.</returns>
		public bool Validate(string propertyName, object value, Report report, out string errorMessage)
		{
			string colorValue = ((Color)value).Value;

			errorMessage = string.Empty;
			if (string.IsNullOrEmpty(colorValue))
				return true;

			if (colorValue.StartsWith("#", System.StringComparison.Ordinal))
			{
				string digits = colorValue.Substring(1);
				if (new[] { 3, 4, 6, 8 }.Contains(digits.Length) && digits.All(System.Uri.IsHexDigit))
					return true;

				errorMessage = SR.InvalidHexadecimalColorErrorMsg(colorValue);
				return false;
			}

			// The named colors are the web colors, which System.Drawing knows without a graphics device.
			System.Drawing.Color namedColor = System.Drawing.Color.FromName(colorValue);
			if (namedColor.IsKnownColor && !namedColor.IsSystemColor)
				return true;

			errorMessage = SR.UndefinedColorErrorMsg(colorValue);
			return false;
		}

		#endregion IModelPropertyValidator.Validate

		#endregion Public
		#endregion Methods
	}

	#endregion ColorValidator
}

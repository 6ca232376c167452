using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Infragistics.Reports
{
    /// <summary>
    /// Validator that verifies if measure value is greater than 1 pixel.
    /// </summary>
    internal class GreaterThanOneMeasureValidator : IModelPropertyValidator
	{
		#region Methods
		#region Public

		#region Validate

		/// <summary>
		/// Checks if value is greater than 1d.
		/// </summary>
		/// <param name="propertyName">Property name the value belongs to.</param>
		/// <param name="value">Value to verify.</param>
		/// <param name="errorMessage">Verification error message.</param>
		/// <returns>True if value is valid and greater than 1d, false if invalid.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#",
            Justification = "It's necessary")]
        public static bool Validate(string propertyName, object value, out string errorMessage)
		{
			Measure measureValue = (Measure)value;

			errorMessage = string.Empty;
			if (double.IsNaN(measureValue.Value))
			{
				errorMessage = SR.MeasureIsNanErrorMsg(propertyName);
				return false;
			}

			if (measureValue.InPixels > 1)
				return true;

			Measure greaterThanPixel = new Measure(1, Unit.Pixels);

			if (measureValue.Unit == Unit.Pixels)
			{
				errorMessage = SR.MeasureIsNotGreaterThanErrorMsg(propertyName, greaterThanPixel);
			}
			else
			{
				string convertedGreaterThanPixel = string.Format(CultureInfo.CurrentCulture,
					"{0:0.####}{1}", greaterThanPixel.ConvertTo(measureValue.Unit).Value, measureValue.Unit.GetStringValue());

				errorMessage = SR.MeasureIsNotGreaterThanErrorMsg(propertyName, greaterThanPixel + " (" + convertedGreaterThanPixel + ")");
			}

			return false;
		}

		#endregion Validate

		#region IModelPropertyValidator.Validate

		/// <summary>
		/// Checks if value is greater than 1d.
		/// </summary>
		/// <param name="propertyName">Property name the value belongs to.</param>
		/// <param name="value">Value to verify.</param>
		/// <param name="report">Report object holding the property.</param>
		/// <param name="errorMessage">Verification error message.</param>
		/// <returns>True if value is valid and greater than 1d, false if invalid.</returns>
		public bool Validate(string propertyName, object value, Report report, out string errorMessage)
		{
			return Validate(propertyName, value, out errorMessage);
		} 

		#endregion IModelPropertyValidator.Validate

		#endregion Public
		#endregion Methods
	}
}

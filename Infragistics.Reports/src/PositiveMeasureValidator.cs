using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Reports
{
	#region PositiveMeasureValidator

	/// <summary>
	/// Validator that verifies if measure value is positive.
	/// </summary>
	internal class PositiveMeasureValidator : IModelPropertyValidator
	{
		#region Methods
		#region Public

		#region Validate

		/// <summary>
		/// Checks if measure value is positive.
		/// </summary>
		/// <param name="propertyName">Property name the value belongs to.</param>
		/// <param name="value">Value to verify.</param>
		/// <param name="errorMessage">Verification error message.</param>
		/// <returns>True if value is valid, false if invalid.</returns>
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

			if (measureValue.Value > 0)
				return true;

			errorMessage = SR.MeasureIsNotPositiveErrorMsg(propertyName);
			return false;
		}

		#endregion Validate

		#region IModelPropertyValidator.Validate

		/// <summary>
		/// Checks if measure value is positive.
		/// </summary>
		/// <param name="propertyName">Property name the value belongs to.</param>
		/// <param name="value">Value to verify.</param>
		/// <param name="report">Report object holding the property.</param>
		/// <param name="errorMessage">Verification error message.</param>
		/// <returns>True if value is valid, false if invalid.</returns>
		public bool Validate(string propertyName, object value, Report report, out string errorMessage)
		{
			return Validate(propertyName, value, out errorMessage);
		} 

		#endregion IModelPropertyValidator.Validate

		#endregion Public
		#endregion Methods
	}

	#endregion PositiveMeasureValidator
}

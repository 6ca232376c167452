namespace Infragistics.Reports
{
	#region NotNegativeMeasureValidator

	/// <summary>
	/// Validator that verifies if measure value is not negative.
	/// </summary>
	internal class NotNegativeMeasureValidator : IModelPropertyValidator
	{
		#region Methods
		#region Public

		#region IModelPropertyValidator.Validate

		/// <summary>
		/// Checks if measure value is not negative.
		/// </summary>
		/// <param name="propertyName">Property name the value belongs to.</param>
		/// <param name="value">Value to verify.</param>
		/// <param name="report">Report object holding the property.</param>
		/// <param name="errorMessage">Verification error message.</param>
		/// <returns>True if value is valid, false if invalid.</returns>
		public bool Validate(string propertyName, object value, Report report, out string errorMessage)
		{
			Measure measureValue = (Measure)value;

			errorMessage = string.Empty;
			if (double.IsNaN(measureValue.Value))
			{
				errorMessage = SR.MeasureIsNanErrorMsg(propertyName);
				return false;
			}

			if (measureValue.Value >= 0)
				return true;

			errorMessage = SR.MeasureIsNegativeErrorMsg(propertyName);
			return false;
		} 

		#endregion IModelPropertyValidator.Validate

		#endregion Public
		#endregion Methods
	}

	#endregion NotNegativeMeasureValidator
}

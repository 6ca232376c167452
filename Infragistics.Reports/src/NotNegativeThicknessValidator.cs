namespace Infragistics.Reports
{
	#region NotNegativeThicknessValidator

	/// <summary>
	/// Validator that verifies if thickness value is not negative.
	/// </summary>
	internal class NotNegativeThicknessValidator : IModelPropertyValidator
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
			Thickness thicknessValue = (Thickness)value;

			errorMessage = string.Empty;
			if (double.IsNaN(thicknessValue.Top.Value) ||
				double.IsNaN(thicknessValue.Left.Value) ||
				double.IsNaN(thicknessValue.Bottom.Value) ||
				double.IsNaN(thicknessValue.Right.Value))
			{
				errorMessage = SR.ThicknessIsNanErrorMsg(propertyName);
				return false;
			}

            if (thicknessValue.Top.Value >= 0 &&
                thicknessValue.Left.Value >= 0 &&
                thicknessValue.Bottom.Value >= 0 &&
                thicknessValue.Right.Value >= 0)
				return true;

			errorMessage = SR.ThicknessIsNegativeErrorMsg(propertyName);
			return false;
		} 

		#endregion IModelPropertyValidator.Validate

		#endregion Public
		#endregion Methods
	}

	#endregion NotNegativeThicknessValidator
}

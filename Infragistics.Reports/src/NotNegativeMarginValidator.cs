namespace Infragistics.Reports
{
	#region NotNegativeMarginValidator

	/// <summary>
	/// Validator that verifies if margin values are not negative.
	/// </summary>
	internal class NotNegativeMarginValidator : IModelPropertyValidator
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
			errorMessage = string.Empty;

			if (!(value is Margin))
				return true;

			Margin margin = (Margin)value;
			if (margin.Top.Value < 0 ||
				margin.Left.Value < 0 ||
				margin.Bottom.Value < 0 ||
				margin.Right.Value < 0)
			{
				errorMessage = SR.MarginIsNegativeErrorMsg;
				return false;
			}

			return true;
		} 

		#endregion IModelPropertyValidator.Validate

		#endregion Public
		#endregion Methods
	}

	#endregion NotNegativeMarginValidator
}

namespace Infragistics.Reports
{
	#region MarginHeightValidator

	/// <summary>
	/// Validator that verifies if margin height is not too high.
	/// </summary>
	internal class MarginHeightValidator : IModelPropertyValidator
	{
		#region Methods
		#region Public

		#region IModelPropertyValidator.Validate

		/// <summary>
		/// Checks if margin height is not too high for current paper size.
		/// </summary>
		/// <param name="propertyName">Property name the value belongs to.</param>
		/// <param name="value">Value to verify.</param>
		/// <param name="report">Report object holding the property.</param>
		/// <param name="errorMessage">Verification error message.</param>
		/// <returns>True if value is valid, false if invalid.</returns>
		public bool Validate(string propertyName, object value, Report report, out string errorMessage)
		{
			errorMessage = string.Empty;

			if (report == null)
			{
				errorMessage = SR.ReportNotFoundErrorMsg;
				return false;
			}

			Measure top = report.PageSettings.Margin.Top;
			Measure bottom = report.PageSettings.Margin.Bottom;

			if (propertyName == "Top")
				top = (Measure)value;
			else if (propertyName == "Bottom")
				bottom = (Measure)value;
			else if (propertyName == "Margin")
			{
				Margin margin = value as Margin;

				if (margin != null)
				{
					top = margin.Top;
					bottom = margin.Bottom;
				}
			}

			Measure paperHeight;
			if (report.PageSettings.Landscape)
				paperHeight = report.PageSettings.PaperSize.Width;
			else
				paperHeight = report.PageSettings.PaperSize.Height;

			if (top.InPixels + bottom.InPixels > paperHeight.InPixels)
			{
				errorMessage = SR.MarginIsTooHighErrorMsg;
				return false;
			}

			return true;
		} 

		#endregion IModelPropertyValidator.Validate

		#endregion Public
		#endregion Methods
	}

	#endregion MarginHeightValidator
}

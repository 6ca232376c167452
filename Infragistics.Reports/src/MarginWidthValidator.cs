namespace Infragistics.Reports
{
	#region MarginWidthValidator

	/// <summary>
	/// Validator that verifies if margin width is not too wide.
	/// </summary>
	internal class MarginWidthValidator : IModelPropertyValidator
	{
		#region Methods
		#region Public

		#region IModelPropertyValidator.Validate

		/// <summary>
		/// Checks if margin width is not too wide for current paper size.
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

			Measure left = report.PageSettings.Margin.Left;
			Measure right = report.PageSettings.Margin.Right;

			if (propertyName == "Left")
				left = (Measure)value;
			else if (propertyName == "Right")
				right = (Measure)value;
			else if (propertyName == "Margin")
			{
				Margin margin = value as Margin;

				if (margin != null)
				{
					left = margin.Left;
					right = margin.Right;
				}
			}

			Measure paperWidth;
			if (report.PageSettings.Landscape)
				paperWidth = report.PageSettings.PaperSize.Height;
			else
				paperWidth = report.PageSettings.PaperSize.Width;

			if (left.InPixels + right.InPixels > paperWidth.InPixels)
			{
				errorMessage = SR.MarginIsTooWideErrorMsg;
				return false;
			}

			return true;
		} 

		#endregion IModelPropertyValidator.Validate

		#endregion Public
		#endregion Methods
	}

	#endregion MarginWidthValidator
}

using Infragistics.Controls.Reports;
using Infragistics.Reports;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Describes the margin of a report page.
    /// </summary>
    public sealed class MarginSettings
    {
        #region Properties

        /// <summary>
        /// Gets or sets the left margin.
        /// </summary>
		/// <value>The <see cref="Infragistics.Reports.Measure"/> type object representing the value of the property.</value>
        public Measure LeftMargin { get; set; }

        /// <summary>
        /// Gets or sets the top margin.
        /// </summary>
		/// <value>The <see cref="Infragistics.Reports.Measure"/> type object representing the value of the property.</value>
        public Measure TopMargin { get; set; }

        /// <summary>
        /// Gets or sets the right margin.
		/// </summary>
		/// <value>The <see cref="Infragistics.Reports.Measure"/> type object representing the value of the property.</value>
        public Measure RightMargin { get; set; }

        /// <summary>
        /// Gets or sets the bottom margin.
		/// </summary>
		/// <value>The <see cref="Infragistics.Reports.Measure"/> type object representing the value of the property.</value>
        public Measure BottomMargin { get; set; }

        /// <summary>
        /// Gets or sets value indicating whether the margin settings are mirrored.
        /// </summary>
        /// <value>
        /// The <see cref="bool"/> type object representing the property value.
        /// </value>
        public bool Mirrored { get; set; }

        #endregion //Properties

        internal void ConvertMeasuresTo(Unit unit)
        {
            LeftMargin = LeftMargin.ConvertTo(unit);
            TopMargin = TopMargin.ConvertTo(unit);
            RightMargin = RightMargin.ConvertTo(unit);
            BottomMargin = BottomMargin.ConvertTo(unit);
        }

        internal void RoundMeasuresTo(int decimalPlaces)
        {
            LeftMargin = LeftMargin.RoundTo(decimalPlaces);
            TopMargin = TopMargin.RoundTo(decimalPlaces);
            RightMargin = RightMargin.RoundTo(decimalPlaces);
            BottomMargin = BottomMargin.RoundTo(decimalPlaces);
        }
    }
}

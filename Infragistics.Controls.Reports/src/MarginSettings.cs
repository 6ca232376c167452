/*
 * Holds the four page margins and a mirrored flag. The conversion and rounding helpers replace
 * each margin with the value returned by the matching Measure method.
 */
using Infragistics.Models.Data;
using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Describes margins for a page.
    /// </summary>
    public sealed class MarginSettings
    {
        /// <summary>
        /// Gets or sets the size of the left margin.
        /// </summary>
        public Measure LeftMargin { get; set; }

        /// <summary>
        /// Gets or sets the size of the top margin.
        /// </summary>
        public Measure TopMargin { get; set; }

        /// <summary>
        /// Gets or sets the size of the right margin.
        /// </summary>
        public Measure RightMargin { get; set; }

        /// <summary>
        /// Gets or sets the size of the bottom margin.
        /// </summary>
        public Measure BottomMargin { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the margins are mirrored.
        /// </summary>
        public bool Mirrored { get; set; }

        /// <summary>
        /// Uses the <see cref="P:Unit"/> to convert all Measures (if not null) to the selected <see cref="Unit"/>.
        /// </summary>
        /// <param name="unit">Unit of measurement to use.</param>
        internal void ConvertMeasuresTo(Unit unit)
        {
            // Each margin is reassigned from ConvertTo's return value, so only that returned value
            // takes effect.
            this.LeftMargin = this.LeftMargin.ConvertTo(unit);
            // Mirrored is left unchanged by unit conversion.
            this.TopMargin = this.TopMargin.ConvertTo(unit);
            this.RightMargin = this.RightMargin.ConvertTo(unit);
            this.BottomMargin = this.BottomMargin.ConvertTo(unit);
        }

        /// <summary>
        /// Round all measures in all properties in the specified decimal places number.
        /// </summary>
        internal void RoundMeasuresTo(int decimalPlaces)
        {
            // Each margin is reassigned from RoundTo's return value, applying the same number of
            // decimal places to all four.
            this.LeftMargin = this.LeftMargin.RoundTo(decimalPlaces);
            this.TopMargin = this.TopMargin.RoundTo(decimalPlaces);
            this.RightMargin = this.RightMargin.RoundTo(decimalPlaces);
            this.BottomMargin = this.BottomMargin.RoundTo(decimalPlaces);
        }
    }
}

using System;
using Infragistics.Controls.Reports;
using Infragistics.Reports;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Describes the paper dimensions of a report.
    /// </summary>
    public sealed class PaperSize
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PaperSize"/> class.
        /// </summary>
        /// <param name="width">
        /// The width of the paper <see cref="Infragistics.Reports.Measure"/>.
        /// </param>
        /// <param name="height">
        /// The height of the paper <see cref="Infragistics.Reports.Measure"/>.
        /// </param>
        public PaperSize(Measure width, Measure height)
        {
            Width = width;
            Height = height;
            Name = Controls.Reports.SR.CustomPaperSize;
        }

        #endregion // Constructors

        internal PaperSize(string name, Measure width, Measure height)
        {
            Name = name;
            Width = width;
            Height = height;
        }


        #region Properties

        /// <summary>
        /// Gets the name of this report page paper size.
        /// </summary>
        /// <value>The paper size name, if any.</value>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the height of the report page paper.
        /// </summary>
        /// <value>A double value representing the height in units.</value>
        public Measure Height { get; private set; }

        /// <summary>
        /// Gets the width of the report page paper.
        /// </summary>
        /// <value>A double value representing the paper width in units.</value>
        public Measure Width { get; private set; }

        #endregion //Properties

        #region Methods

        internal static PaperSize GetPaperSizeByDimensions(double width, double height)
        {
            var paperDimensions = new Reports.PaperSize
            {
                Width = new Measure(width, Unit.Pixels),
                Height = new Measure(height, Unit.Pixels)
            };

            Reports.PaperSize paperSize = PaperSizesHelper.GetPaperSize(paperDimensions);

            if (!String.IsNullOrEmpty(paperSize.Name))
            {
                return new PaperSize(paperSize.Name, 
                                     paperSize.Width, 
                                     paperSize.Height);
            }

            return new PaperSize(paperSize.Width,
                                     paperSize.Height);
        }

        internal void ConvertMeasuresTo(Unit unit)
        {
            Width = Width.ConvertTo(unit);
            Height = Height.ConvertTo(unit);
        }

        internal void RoundMeasuresTo(int decimalPlaces)
        {
            Width = Width.RoundTo(decimalPlaces);
            Height = Height.RoundTo(decimalPlaces);
        }

        #endregion  //Methods
    }
}

using Infragistics.Controls.Reports;
using Infragistics.Reports;
using ViewerModel = Infragistics.Controls.Reports;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Describes a report paper.
    /// </summary>
    public sealed class PaperSettings
    {
        #region Contruction

        /// <summary>
        /// Initializes a new instance of the <see cref="PaperSettings"/> class.
        /// </summary>
        /// <param name="paperSize">The report paper size.</param>
        /// <param name="pageOrientation">The report page orientation.</param>
        public PaperSettings(PaperSize paperSize, PageOrientation pageOrientation)
        {
            DataContract.NotNull(paperSize, "paperSize");
            DataContract.NotNull(pageOrientation, "pageOrientation");

            PaperSize = paperSize;
            PageOrientation = pageOrientation;
        }

        #endregion //Construction

        #region Properties

        /// <summary>
        /// Gets the report paper size.
        /// </summary>
		/// <value>A <see cref="PaperSize"/>type object which determines the size of the paper.</value>
        public PaperSize PaperSize { get; private set; }

        /// <summary>
        /// Gets the report page orientation.
        /// </summary>
		/// <value>A <see cref="PageOrientation"/> enumeration value which defines the page orientation.</value>
        public PageOrientation PageOrientation { get; private set; }

        #endregion //Properties

        #region Methods

        internal ViewerModel.PaperSettings ToViewerPaperSettings()
        {
            ViewerModel.PaperSize viewerPaperSize = new Controls.Reports.PaperSize(PaperSize.Name,
                                                                                   PaperSize.Width,
                                                                                   PaperSize.Height);

            ViewerModel.PageOrientation viewerPageOrientation = (PageOrientation == PageOrientation.Landscape)
                                                                    ? Controls.Reports.PageOrientation.Landscape
                                                                    : Controls.Reports.PageOrientation.Portrait;

            return new ViewerModel.PaperSettings(viewerPaperSize, viewerPageOrientation);
        }

        #endregion  //Methods
    }
}

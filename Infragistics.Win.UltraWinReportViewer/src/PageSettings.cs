using Infragistics.Controls.Reports;
using Infragistics.Reports;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Describes the page of a report.
    /// </summary>
    public sealed class PageSettings
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="PageSettings"/> class.
		/// </summary>
		/// <param name="paperSize">The report paper size.</param>
        /// <param name="pageOrientation">The report page orientation.</param>
        /// <param name="marginSettings">The report printable page margins.</param>
        public PageSettings(PaperSize paperSize, PageOrientation pageOrientation, MarginSettings marginSettings)
        {
            DataContract.NotNull(paperSize, "paperSize");
            DataContract.NotNull(pageOrientation, "pageOrientation");
            DataContract.NotNull(marginSettings, "marginSettings");

            PaperSize = paperSize;
            PageOrientation = pageOrientation;
            MarginSettings = marginSettings;
        }

        internal PageSettings()
        { }

        #region Properties

        /// <summary>
        /// Gets or sets the report page orientation.
        /// </summary>
        /// <value>A <see cref="UltraWinReportViewer.PageOrientation"/> enumeration specifying report page orientation.</value>
        public PageOrientation PageOrientation { get; set; }

        /// <summary>
        /// Gets or sets the report paper size.
		/// </summary>
		/// <value>The <see cref="UltraWinReportViewer.PaperSize"/> type object representing the property value.</value>
        public PaperSize PaperSize { get; set; }

        /// <summary>
        /// Gets or sets the printable page margins.
		/// </summary>
		/// <value>The <see cref="UltraWinReportViewer.MarginSettings"/> type object representing the property value.</value>
        public MarginSettings MarginSettings { get; set; }

        #endregion //Properties

        internal Controls.Reports.PageSettings ViewerPageSettings
        {
            get
            {
                Controls.Reports.PageSettings viewerPageSettings = new Controls.Reports.PageSettings();

                if(PaperSize != null)
                {
                    viewerPageSettings.PaperSize = new Controls.Reports.PaperSize(PaperSize.Name,
                                                                                  PaperSize.Width,
                                                                                  PaperSize.Height);
                }
                
                if(MarginSettings != null)
                {
                    viewerPageSettings.MarginSettings = 
                        new Controls.Reports.MarginSettings
                        {
                            LeftMargin = MarginSettings.LeftMargin,
                            TopMargin = MarginSettings.TopMargin,
                            RightMargin = MarginSettings.RightMargin,
                            BottomMargin = MarginSettings.BottomMargin,
                            Mirrored = MarginSettings.Mirrored
                        };
                }

                switch(PageOrientation)
                {
                    case PageOrientation.Landscape:
                        viewerPageSettings.PageOrientation = Controls.Reports.PageOrientation.Landscape;
                        break;
                    case PageOrientation.Portrait:
                        viewerPageSettings.PageOrientation = Controls.Reports.PageOrientation.Portrait;
                        break;
                }

                return viewerPageSettings;
            }
        }
    }
}

namespace Infragistics.Controls.Reports
{
    using Infragistics.Reports;
    using Infragistics.Reports.Client;

    /// <summary>
    ///     A class representing the page settings available in the dialog.
    /// </summary>
    public sealed class PageSettings
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="PageSettings"/> class.
        /// </summary>
        /// <param name="paperSize">
        ///     The initial page paper size.
        /// </param>
        /// <param name="pageOrientation">
        ///     The initial page orientation.
        /// </param>
        /// <param name="marginSettings">
        ///     The initial margins for all sides of the page.
        /// </param>
        public PageSettings(PaperSize paperSize, PageOrientation pageOrientation, MarginSettings marginSettings)
        {
            DataContract.NotNull(paperSize, nameof(paperSize));
            DataContract.NotNull(pageOrientation, nameof(pageOrientation));
            DataContract.NotNull(marginSettings, nameof(marginSettings));

            PaperSize = paperSize;
            PageOrientation = pageOrientation;
            MarginSettings = marginSettings;
        }

        internal PageSettings()
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        ///     Gets/sets the settings for the page orientation.
        /// </summary>
        public PageOrientation PageOrientation { get; set; }

        /// <summary>
        ///     Gets/sets the settings for the page size.
        /// </summary>
        public PaperSize PaperSize { get; set; }

        /// <summary>
        ///     Gets/sets the settings for the page margins.
        /// </summary>
        public MarginSettings MarginSettings { get; set; }

        #endregion Public Properties

        #region Internal Methods

        internal PageSettingsData ToPageSettingsData()
        {
            var settings = new PageSettingsData();

            if (PaperSize != null)
            {
                settings.Height = PaperSize.Height.InPixels;
                settings.Width = PaperSize.Width.InPixels;
                settings.PaperName = PaperSize.Name;
            }

            if (MarginSettings != null)
            {
                settings.LeftMargin = MarginSettings.LeftMargin.InPixels;
                settings.LeftMarginUnit = MarginSettings.LeftMargin.Unit;
                settings.TopMargin = MarginSettings.TopMargin.InPixels;
                settings.TopMarginUnit = MarginSettings.TopMargin.Unit;
                settings.RightMargin = MarginSettings.RightMargin.InPixels;
                settings.RightMarginUnit = MarginSettings.RightMargin.Unit;
                settings.BottomMargin = MarginSettings.BottomMargin.InPixels;
                settings.BottomMarginUnit = MarginSettings.BottomMargin.Unit;
                settings.IsMirrored = MarginSettings.Mirrored;
            }

            settings.IsLandscape = PageOrientation == PageOrientation.Landscape;
            return settings;
        }

        #endregion Internal Methods
    }
}

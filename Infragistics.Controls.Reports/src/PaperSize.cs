namespace Infragistics.Controls.Reports
{
    using Infragistics.Reports;

    /// <summary>
    ///     A class that represents the paper size.
    /// </summary>
    public sealed class PaperSize
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="PaperSize"/> class.
        /// </summary>
        /// <param name="width">
        ///     The initial paper width value.
        /// </param>
        /// <param name="height">
        ///     The initial paper height value.
        /// </param>
        public PaperSize(Measure width, Measure height)
        {
            Width = width;
            Height = height;
            Name = SR.CustomPaperSize;
        }

        internal PaperSize(string name, Measure width, Measure height)
        {
            Name = name;
            Width = width;
            Height = height;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        ///     Gets the paper size name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        ///     Gets the paper height value.
        /// </summary>
        public Measure Height { get; private set; }

        /// <summary>
        ///     Gets the paper width value.
        /// </summary>
        public Measure Width { get; private set; }

        #endregion Public Properties

        #region Public Methods

        internal static PaperSize GetPaperSizeByDimensions(double width, double height)
        {
            var widthHeightPaperSize = new Infragistics.Reports.PaperSize
            {
                Width = new Measure(width, Unit.Pixels),
                Height = new Measure(height, Unit.Pixels)
            };

            var paperSize = PaperSizesHelper.GetPaperSize(widthHeightPaperSize);

            return !string.IsNullOrEmpty(paperSize.Name)
                ? new PaperSize(paperSize.Name, paperSize.Width, paperSize.Height)
                : new PaperSize(paperSize.Width, paperSize.Height);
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

        #endregion Public Methods
    }
}

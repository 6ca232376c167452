using Infragistics.Controls.Reports;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Describes a subset of report pages that is contained between the specified starting and ending page numbers.
    /// </summary>
    public sealed class PageRange
    {
        #region Construction

        private PageRange(int from, int to)
        {
            From = from;
            To = to;
            IsAllPages = false;
        }

        private PageRange(bool isAllPages)
        {
            IsAllPages = isAllPages;
        }

        /// <summary>
        /// Creates a new instance of the PageRange class.
        /// </summary>
        /// <param name="from">Positive int value indicating the starting page number.</param>
        /// <param name="to">Positive int value indicating the ending page number.</param>
        /// <exception cref="UltraReportViewerException">
        /// Thrown if either from or to arguments are not valid page numbers.
        /// </exception>
		/// <returns>A valid <see cref="PageRange"/> object</returns>
		public static PageRange Create(int from, int to)
        {
            if (from < 1 || to < 1 || from > to)
            {
                throw new UltraReportViewerException(Controls.Reports.SR.InvalidPageRangeErrorMsg);
            }

            return new PageRange(from, to);
        }


        #endregion //Construction

        #region Properties

        /// <summary>
        /// Gets a PageRange object describing all pages.
        /// </summary>
		/// <returns>PageRange object describing all report pages.</returns>
		public static PageRange All
        {
            get { return new PageRange(true); }
        }


        /// <summary>
        /// Gets the starting number of the range.
        /// </summary>
		/// <value>The <see cref="int "/> type object which defines the page range starting index.</value>
        public int From { get; private set; }

        /// <summary>
        /// Gets the ending number of the range.
        /// </summary>
		/// <value>The <see cref="int "/> type object which definesthe page range ending index.</value>
        public int To { get; private set; }

        /// <summary>
        /// Determines whether the range of pages is all pages.
        /// </summary>
		/// <value>The <see cref="bool"/> type object which defines whether the page range is all pages.</value>
        public bool IsAllPages { get; private set; }

        #endregion  //Properties

        #region Methods

        internal Controls.Reports.PageRange ToViewerPageRange()
        {
            return IsAllPages ? Controls.Reports.PageRange.All : Controls.Reports.PageRange.Create(From, To);
        }

        #endregion  //Methods
    }
}

using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
	/// <summary>
	/// Represents a range of pages to be printed. It can be used to specify if all pages should be
	/// printed or only a subset of the pages by specifying the lower and upper bounds of that subset.
	/// </summary>
	public sealed class PageRange
	{
		private PageRange(int from, int to)
		{
			this.From = from;
			this.To = to;
			this.IsAllPages = false;
		}

		private PageRange(bool isAllPages)
		{
			this.IsAllPages = isAllPages;
		}

		/// <summary>
		/// Creates a new instance of a <see cref="PageRange"/> that contains the pages bound by
		/// <paramref name="from"/> and <paramref name="to"/>.
		/// </summary>
		/// <param name="from">The lower bound of the <see cref="PageRange"/>.</param>
		/// <param name="to">The upper bound of the <see cref="PageRange"/>.</param>
		/// <returns></returns>
		public static PageRange Create(int from, int to)
		{
			if (from < 1 || to < 1 || from > to)
			{
				throw new ReportViewerException(SR.InvalidPageRangeErrorMsg);
			}

			return new PageRange(from, to);
		}

		/// <summary>
		/// Specifies that all pages should be included in the page range.
		/// </summary>
		public static PageRange All
		{
			get { return new PageRange(true); }
		}

		/// <summary>
		/// Gets the lower bound of the <see cref="PageRange"/>.
		/// </summary>
		public int From { get; private set; }

		/// <summary>
		/// Gets the upper bound of the <see cref="PageRange"/>.
		/// </summary>
		public int To { get; private set; }

		/// <summary>
		/// Gets a boolean value that indicates whether all pages should be included in the <see cref="PageRange"/>.
		/// </summary>
		public bool IsAllPages { get; private set; }
	}
}

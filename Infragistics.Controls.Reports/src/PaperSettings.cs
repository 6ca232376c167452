using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
	/// <summary>
	/// Represents settings defining <see cref="PaperSize"/> and <see cref="PageOrientation"/>.
	/// </summary>
	public sealed class PaperSettings
	{
		/// <summary>
		/// Initializes a new instance of <see cref="PaperSettings"/> with the given <paramref name="paperSize"/> and <paramref name="pageOrientation"/>.
		/// </summary>
		/// <param name="paperSize"><see cref="PaperSize"/> used for defining the <see cref="PaperSize"/> property.</param>
		/// <param name="pageOrientation"><see cref="PageOrientation"/> used for defining the <see cref="PageOrientation"/> property.</param>
		public PaperSettings(PaperSize paperSize, PageOrientation pageOrientation)
		{
			DataContract.NotNull(paperSize, "paperSize");
			DataContract.NotNull(pageOrientation, "pageOrientation");

			this.PaperSize = paperSize;
			this.PageOrientation = pageOrientation;
		}

		/// <summary>
		/// Specifies the size of the paper.
		/// </summary>
		public PaperSize PaperSize { get; private set; }

		/// <summary>
		/// Specifies the orientation of the paper. Determines whether you can print on a printable area whose
		/// width exceeds the height.
		/// </summary>
		public PageOrientation PageOrientation { get; private set; }
	}
}

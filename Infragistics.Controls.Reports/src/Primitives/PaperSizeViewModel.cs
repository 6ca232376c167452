using System.Windows;

using Infragistics.Reports;

namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// Provides a view model holding paper information.
    /// </summary>
    public class PaperSizeViewModel
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        public Size Size { get; set; }

        /// <summary>
        /// Gets or sets the paper.
        /// </summary>
        /// <value>
        /// The paper.
        /// </value>
        internal Infragistics.Reports.PaperSize PaperSize { get; set; }
    }
}

using System.Windows;

namespace Infragistics.Win.UltraWinReportViewer {
    /// <summary>
    /// Describes the margin applied to report pages.
    /// </summary>
    public class PageMargin {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageMargin"/> class.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="top">The top.</param>
        /// <param name="right">The right.</param>
        /// <param name="bottom">The bottom.</param>
        public PageMargin(double left, double top, double right, double bottom) {
            InternalThickness = new Thickness(left, top, right, bottom);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PageMargin"/> class.
        /// </summary>
        /// <param name="uniformLength">Length of the uniform.</param>
        public PageMargin(double uniformLength) {
            InternalThickness = new Thickness(uniformLength);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PageMargin"/> class.
        /// </summary>
        public PageMargin()
            : this(0) {
        }

        /// <summary>
        /// Gets the left.
        /// </summary>
        /// <value>The left.</value>
        public double Left {
            get { return InternalThickness.Left; }
        }

        /// <summary>
        /// Gets the top.
        /// </summary>
        /// <value>The top.</value>
        public double Top {
            get { return InternalThickness.Top; }
        }

        /// <summary>
        /// Gets the bottom.
        /// </summary>
        /// <value>The bottom.</value>
        public double Bottom {
            get { return InternalThickness.Bottom; }
        }

        /// <summary>
        /// Gets the right.
        /// </summary>
        /// <value>The right.</value>
        public double Right {
            get { return InternalThickness.Right; }
        }

        internal Thickness InternalThickness {get; set;}
    }
}

using System.Windows;
using System.Windows.Controls;
using Strings = Infragistics.Controls.Reports.SR;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Sets page orientation.
    /// </summary>
    public enum PageOrientation
    {
        /// <summary>
        /// Portrait.
        /// </summary>
        Portrait,

        /// <summary>
        /// Landscape.
        /// </summary>
        Landscape
    }

    /// <summary>
    /// Sets page fit.
    /// </summary>
    public enum PageFit
    {
        /// <summary>
        /// Zoom scale.
        /// </summary>
        ZoomScale,

        /// <summary>
        /// Page width.
        /// </summary>
        Width,

        /// <summary>
        /// Whole report.
        /// </summary>
        Page
    }
}

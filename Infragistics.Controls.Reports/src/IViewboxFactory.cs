using System.Windows.Controls;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Factory that manages a collection of <see cref="Viewbox"/>es for asynchronous operations.
    /// </summary>
    internal interface IViewboxFactory
    {
        /// <summary>
        /// Gets viewbox object that is independent from the one actually displayed.
        /// </summary>
        /// <returns>Finded or created viewbox object.</returns>
        Viewbox GetChildViewbox();

        /// <summary>
        /// Releases viewbox object after its usage in background worker.
        /// </summary>
        /// <param name="viewbox">An object to release.</param>
        void ReleaseViewbox(Viewbox viewbox);

        /// <summary>
        /// Sets current viewbox object that is displayed.
        /// </summary>
        Viewbox RootViewbox { set; }

        /// <summary>
        /// Gets or sets a value indicating whether the visual of the <see cref="RootViewbox"/> is ready.
        /// </summary>
        /// <value>
        /// <c>True</c> if the visual is ready; otherwise, <c>False</c>.
        /// </value>
        bool IsVisualReady { get; set; }
    }
}

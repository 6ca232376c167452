/*
 * Owns a root Viewbox whose child is a Canvas and lends out child Viewboxes placed on that Canvas.
 * IsVisualReady is set from outside and cleared when the root Viewbox unloads. One lock guards
 * every field, so calls from different threads see consistent state.
 */
using System.Windows.Controls;

namespace Infragistics.Controls.Reports
{
    internal class ViewboxFactory : IViewboxFactory
    {
        private readonly object _lock = new object();
        private Viewbox _rootViewbox;
        private Panel _rootPanel;
        private bool _isVisualReady;

        /// <summary>
        /// Each call adds a new Viewbox to the panel, which stays there until ReleaseViewbox. While
        /// not ready or with no root, the result is null.
        /// </summary>
        public Viewbox GetChildViewbox()
        {
            lock (_lock)
            {
                if (_isVisualReady && _rootPanel != null)
                {
                    var child = new Viewbox();
                    _rootPanel.Children.Add(child);
                    return child;
                }
                return null;
            }
        }

        public void ReleaseViewbox(Viewbox viewbox)
        {
            lock (_lock)
            {
                if (_rootPanel != null && viewbox != null)
                {
                    _rootPanel.Children.Remove(viewbox);
                }
            }
        }

        /// <summary>
        /// Replacing the root unhooks the old Unloaded handler and detaches the old Canvas. Setting
        /// null leaves no panel. The setter does not change IsVisualReady.
        /// </summary>
        public Viewbox RootViewbox
        {
            set
            {
                lock (_lock)
                {
                    if (_rootViewbox != null)
                    {
                        _rootViewbox.Unloaded -= RootViewboxUnloaded;
                        _rootViewbox.Child = null;
                        _rootPanel = null;
                    }
                    _rootViewbox = value;
                    if (_rootViewbox != null)
                    {
                        _rootViewbox.Unloaded += RootViewboxUnloaded;
                        _rootPanel = new Canvas();
                        _rootViewbox.Child = _rootPanel;
                    }
                }
            }
        }

        public bool IsVisualReady
        {
            get
            {
                lock (_lock)
                {
                    return _isVisualReady;
                }
            }
            set
            {
                lock (_lock)
                {
                    _isVisualReady = value;
                }
            }
        }

        /// <summary>
        /// After unload, GetChildViewbox returns null and BitmapRenderingService.Render throws
        /// until IsVisualReady is set true again.
        /// </summary>
        private void RootViewboxUnloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            IsVisualReady = false;
        }
    }
}

/*
 * Renders report instance items to bitmaps inside one private Viewbox borrowed from an
 * IViewboxFactory. The constructor asks the factory for that Viewbox on the UI thread and sets up
 * one DataRenderer with the viewer styles. It also maps the Chart type to a chart-specific
 * renderer. Render picks a renderer factory by the item's runtime type, builds the renderer
 * against the shared Viewbox, and checks IsVisualReady before and after rendering. Dispose hands
 * the Viewbox back to the factory, which removes it from the root panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Infragistics.Models.Presentation;
using Infragistics.Reports;
using Infragistics.Reports.Controls;
using Infragistics.Reports.Instance;
using Infragistics.Reports.Model;
using System.Diagnostics.CodeAnalysis;
using Chart = Infragistics.Reports.Instance.Chart;
using ReportItem = Infragistics.Reports.Instance.ReportItem;

namespace Infragistics.Controls.Reports
{
    internal class BitmapRenderingService : IBitmapRenderingService
    {
        #region Private members

        private readonly Viewbox _viewbox;
        private readonly IViewboxFactory _viewboxFactory;
        private readonly DataRenderer _dataRenderer;
        private IDictionary<Type, Func<Viewbox, IModelBitmapRenderer>> _renderers;

        private readonly object _lock = new object();
        private bool _disposed;

        #endregion Private members

        #region Constructor

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Called before exiting method")]
        public BitmapRenderingService(IViewboxFactory viewboxFactory)
        {
            // A null factory fails with the same not-in-visual-tree message as a missing Viewbox.
            if (viewboxFactory == null)
            {
                throw new ReportViewerException(SR.ControlNotInVisualTreeErrorMsg);
            }
            _viewboxFactory = viewboxFactory;

            // GetChildViewbox adds a child to a UI panel, so it runs on the UI thread. It returns
            // null while the factory is not ready or has no root panel, which the next check turns
            // into an exception.
            _viewbox = UiThreadHelper.EvaluateInUiThread(
                _viewboxFactory.GetChildViewbox,
                ex => ex);
            if (_viewbox == null)
            {
                throw new ReportViewerException(SR.ControlNotInVisualTreeErrorMsg);
            }

            // This one DataRenderer is passed to every renderer the service creates, so the styles
            // are added only once.
            _dataRenderer = new DataRenderer();
            _dataRenderer.AddStyles(ViewerBindings.DataTypeInstance);

            // Lookup uses item.GetType() as a dictionary key. Only items whose runtime type is
            // exactly Chart get the chart renderer.
            Renderers[typeof(Chart)] = vb => new ChartBitmapRenderer(vb, _dataRenderer);
        }

        #endregion Constructor

        #region Public members

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Called before exiting method")]
        public BitmapSource Render(ReportItem item)
        {
            DataContract.NotNull(item, "item");

            Func<Viewbox, IModelBitmapRenderer> func;
            if (!Renderers.TryGetValue(item.GetType(), out func))
            {
                // Any type without an entry, including subclasses of Chart, falls back to the
                // default renderer.
                func = vb => new DefaultBitmapRenderer(vb, _dataRenderer);
            }

            IModelBitmapRenderer renderer = null;
            try
            {
                if (!_viewboxFactory.IsVisualReady)
                {
                    throw new ReportViewerException(SR.ControlNotInVisualTreeErrorMsg);
                }
                renderer = func(_viewbox);
                var result = renderer.Render(item);
                // Unloading the root Viewbox during rendering clears IsVisualReady. In that case
                // the bitmap is thrown away and an exception is raised instead of returning it.
                if (!_viewboxFactory.IsVisualReady)
                {
                    throw new ReportViewerException(SR.ControlNotInVisualTreeErrorMsg);
                }
                return result;
            }
            finally
            {
                // The renderer is still null if the first readiness check threw; the as-cast then
                // yields null and nothing is disposed.
                var disposable = renderer as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

		#endregion Public members

		#region Protected/private members
		/// <summary>
		/// The map is created lazily under the shared lock.
		/// </summary>
		private IDictionary<Type, Func<Viewbox, IModelBitmapRenderer>> Renderers
        {
            get
            {
                lock (_lock)
                {
                    return _renderers ??
                        (_renderers = new Dictionary<Type, Func<Viewbox, IModelBitmapRenderer>>());
                }
            }
        }

        #endregion Protected/private members

        #region IBitmapRenderingService Members

        public bool RequiresUiThread
        {
            get
            {
                return true;
            }
        }

        #endregion IBitmapRenderingService Members

        #region IDisposable Members

        /// <summary>
        /// The _disposed flag makes repeated calls no-ops. The Viewbox is released on the UI thread
        /// because release changes the panel's children.
        /// </summary>
        public void Dispose()
        {
            lock (_lock)
            {
                if (_disposed)
                {
                    return;
                }
                _disposed = true;

                UiThreadHelper.DoInUiThread(
                    () => _viewboxFactory.ReleaseViewbox(_viewbox),
                    ex => ex);
            }
        }

		#endregion IDisposable Members
	}
}

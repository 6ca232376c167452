/*
 * Turns one report item into a frozen bitmap. On the UI thread it renders the item into a WPF
 * element hosted in a shared Viewbox and lays it out. It then waits, off that call, until the
 * element's layout settles, and draws the element into a RenderTargetBitmap at the system DPI. An
 * AutoResetEvent, set from the element's LayoutUpdated handler, links the two UI-thread steps, and
 * Dispose closes it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Infragistics.Models.Presentation;
using Infragistics.Reports;
using Infragistics.Reports.Instance;
using Infragistics.Reports.Model;
using ReportItem = Infragistics.Reports.Instance.ReportItem;

namespace Infragistics.Controls.Reports
{
    internal class DefaultBitmapRenderer : IModelBitmapRenderer, IDisposable
    {
        #region Members

        // when rendering an item, what time we wait before giving up. this will only be
        // reached if something went so wrong that the viewbox will never be laid out.
        private const int RenderTimeout = 1000; // one second

        private readonly Viewbox _viewbox;
        /// <summary>
        /// Set by LayoutUpdated and waited on in Render between the layout and capture steps.
        /// </summary>
        private readonly AutoResetEvent _doneRendering;
        private readonly RenderSettings _renderSettings;
        private readonly DataRenderer _dataRenderer;

        #endregion //Members

        #region Constructor

        public DefaultBitmapRenderer(Viewbox viewbox, DataRenderer dataRenderer)
        {
            _dataRenderer = dataRenderer;
            _viewbox = viewbox;
            _doneRendering = new AutoResetEvent(false);
            _renderSettings = new RenderSettings() { StoreMappings = true };
        }

        #endregion //Constructor

        #region IModelBitmapRenderer

        public BitmapSource Render(ReportItem item)
        {
            DataContract.NotNull(item, "item");

            // The item's pixel size drives the viewbox, the layout pass and the bitmap; the bitmap
            // size is truncated to whole pixels, so 100.7 becomes 100.
            double width = item.WidthInPx;
            double height = item.HeightInPx;

            FrameworkElement element = null;

            UiThreadHelper.DoInUiThread(
                () =>
                {
                    var rendered = _dataRenderer.Render(item, null, _renderSettings);

                    element = (FrameworkElement)rendered.Representation;

                    _viewbox.Child = element;
                    _viewbox.Width = width;
                    _viewbox.Height = height;
                    
                    element.Measure(new Size(width, height));
                    element.Arrange(new Rect(0, 0, width, height));
                    element.UpdateLayout();

                    /* Subscribe to the LayoutUpdated event, so we know when the element is really
                       ready for rendering. Some renderings (like the Pie) (TFS 122082) need the
                       arrange pass to finish before trying to render itself. */
                    element.LayoutUpdated += LayoutUpdated;
                },
                ex => ex);

            // The result of the wait is not checked, so capture goes ahead after RenderTimeout
            // even if layout never signalled.
            _doneRendering.WaitOne(RenderTimeout);

            BitmapSource result = null;

            UiThreadHelper.DoInUiThread(
                () =>
                {
                    // Detached before capture so later layout passes of this element no longer set
                    // the event.
                    element.LayoutUpdated -= LayoutUpdated;

                    var bitmap = new RenderTargetBitmap((int)width, (int)height, DpiProvider.Instance.SystemDpi, DpiProvider.Instance.SystemDpi, PixelFormats.Pbgra32);
                    bitmap.Render(element);

                    // Freezing lets the bitmap be read on threads other than the UI thread that
                    // created it.
                    if (bitmap.CanFreeze)
                    {
                        bitmap.Freeze();
                    }

                    result = bitmap;
                },
                ex => ex);

            return result;
        }

        public void Dispose()
        {
            _doneRendering.Close();
        }

        #endregion //IModelBitmapRenderer

        #region Private Functions

        private void LayoutUpdated(object sender, EventArgs e)
        {
            _doneRendering.Set();
        }

        #endregion //Private Functions
    }
}

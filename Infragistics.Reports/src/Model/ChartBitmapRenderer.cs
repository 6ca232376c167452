/*
 * Renders a report item into a frozen bitmap. The DataRenderer turns the item into a WPF element,
 * which is hosted in the shared Viewbox, laid out at the item's pixel size and drawn into a
 * RenderTargetBitmap. The work runs on the Viewbox's dispatcher thread while the calling thread
 * waits for it to finish.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System;
using System.Windows.Media;
using Infragistics.Models.Presentation;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Model
{
	/// <summary>
	/// Used for rendering Chart element.
	/// </summary>
	internal class ChartBitmapRenderer : IModelBitmapRenderer, IDisposable
	{
		#region Fields

		private readonly Viewbox _viewbox;

		private readonly RenderSettings _renderSettings;

		private readonly DataRenderer _dataRenderer;

	    #endregion

		#region Constructors

		public ChartBitmapRenderer(Viewbox viewbox, DataRenderer dataRenderer)
		{
			_viewbox = viewbox;
			_dataRenderer = dataRenderer;
			_renderSettings = new RenderSettings { StoreMappings = true };
		}
		#endregion

		#region Methods

		public BitmapSource Render(Instance.ReportItem item)
		{
			RenderedObject renderedObject;
			double width = item.WidthInPx;
			double height = item.HeightInPx;
			BitmapSource result = null;

			System.Threading.ManualResetEvent writeToBitmap = new System.Threading.ManualResetEvent(false);

			Action renderAction = () =>
				{
					try
					{
						renderedObject = this._dataRenderer.Render(item, null, this._renderSettings);
						FrameworkElement rendered = (FrameworkElement)renderedObject.Representation;
						this._viewbox.Child = rendered;
						this._viewbox.Width = width;
						this._viewbox.Height = height;
						rendered.Measure(new Size(width, height));
						rendered.Arrange(new Rect(0, 0, width, height));
						rendered.UpdateLayout();
						// The int casts truncate the pixel size, so an item 100.7 pixels wide
						// gives a bitmap 100 pixels wide, at the system DPI.
						RenderTargetBitmap resultingBitmap = new RenderTargetBitmap((int)width, (int)height, DpiProvider.Instance.SystemDpi, DpiProvider.Instance.SystemDpi, PixelFormats.Pbgra32);
						Rect bounds = VisualTreeHelper.GetDescendantBounds(rendered);
						// Paints the element through a VisualBrush into a rectangle at the origin
						// with the size of its descendant bounds, so offset content lands at the
						// bitmap's top-left.
						DrawingVisual dv = new DrawingVisual();
						using (DrawingContext ctx = dv.RenderOpen())
						{
							VisualBrush brush = new VisualBrush(rendered);
							ctx.DrawRectangle(brush, null, new Rect(new Point(), bounds.Size));
						}
						resultingBitmap.Render(dv);
						// Freezing lets the bitmap be used from the calling thread, which may not
						// be the thread that created it.
						resultingBitmap.Freeze();
						result = resultingBitmap;
					}
					finally
					{
						// The event is signalled even when rendering throws, so a caller waiting
						// on another thread is released and receives null.
						writeToBitmap.Set();
					}
				};

			// On the dispatcher thread the action runs inline. From any other thread it is queued,
			// and WaitOne blocks until the finally block signals.
			if (this._viewbox.Dispatcher.CheckAccess())
				renderAction();
			else
				this._viewbox.Dispatcher.BeginInvoke(renderAction);

			writeToBitmap.WaitOne();
			writeToBitmap.Dispose();
			return result;
		}

		#endregion

		#region IDisposable

		public void Dispose()
		{
		}

		#endregion

	}
}

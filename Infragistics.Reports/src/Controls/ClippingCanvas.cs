/*
 * A Canvas whose Clip is kept as a rectangle from its top-left corner, sized ClipWidth by
 * ClipHeight. The clip is rebuilt whenever either property changes and whenever the canvas is
 * resized.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Reports.Controls
{
	public sealed class ClippingCanvas : Canvas
	{
		#region Fields

		/// <summary>
		/// Both properties default to 0. Setting only ClipWidth to 200 therefore clips to a 200 by
		/// 0 rectangle and hides all content until ClipHeight is also set.
		/// </summary>
		public static readonly DependencyProperty ClipWidthProperty =
			DependencyProperty.Register(
				"ClipWidth",
				typeof(double),
				typeof(ClippingCanvas),
				new PropertyMetadata(OnClipWidthPropertyChanged));

		public static readonly DependencyProperty ClipHeightProperty =
			DependencyProperty.Register(
				"ClipHeight",
				typeof(double),
				typeof(ClippingCanvas),
				new PropertyMetadata(OnClipHeightPropertyChanged));

		#endregion

		#region Constructors

		public ClippingCanvas()
		{
			this.SizeChanged += new SizeChangedEventHandler(ClippingCanvasSizeChanged);
		}

		#endregion

		#region Methods

		#region Properties

		public double ClipWidth
		{
			get
			{
				return (double)GetValue(ClipWidthProperty);
			}
			set
			{
				SetValue(ClipWidthProperty, value);
			}
		}

		#endregion

		#region Properties

		public double ClipHeight
		{
			get
			{
				return (double)GetValue(ClipHeightProperty);
			}
			set
			{
				SetValue(ClipHeightProperty, value);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Replaces the element's Clip with a new geometry each time instead of editing the
		/// existing one.
		/// </summary>
		private static void DoClip(UIElement uiElement, double width, double height)
		{
			RectangleGeometry clipping =
						new RectangleGeometry
						{
							Rect = new Rect(0, 0, width, height)
						};

			uiElement.Clip = clipping;
		}

		private static void OnClipWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var clippingCanvas = (ClippingCanvas)d;

			// Takes the changed dimension from the event arguments and the other dimension from
			// its current property value.
			DoClip(clippingCanvas, (double)e.NewValue, clippingCanvas.ClipHeight);
		}

		private static void OnClipHeightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var clippingCanvas = (ClippingCanvas)d;

			DoClip(clippingCanvas, clippingCanvas.ClipWidth, (double)e.NewValue);
		}

		/// <summary>
		/// Applies the same clip again on resize; the rectangle depends only on the two properties,
		/// not on the new size.
		/// </summary>
		private void ClippingCanvasSizeChanged(object sender, SizeChangedEventArgs e)
		{
			DoClip(this, ClipWidth, ClipHeight);
		}

		#endregion

		#endregion
	}
}

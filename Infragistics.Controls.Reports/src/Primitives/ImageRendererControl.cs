/*
 * Shows an image from a report model, loading it in the background and moving through the Loading,
 * Loaded and Error visual states. Setting Model keeps it only when it is an image instance.
 * OnApplyTemplate resolves the main panel, image and error border, then starts Render unless the
 * nearest ImageView ancestor has RenderExplicitly set. Render creates a downloader and starts it,
 * and DownloaderDownloadCompleted converts the result to system DPI and shows it. SetSource sets
 * an already downloaded result directly and toggles the error border instead of states; both paths
 * share _sourceLock.
 */
using System.Windows;
using System.Windows.Media;
using Infragistics.Models.Data;
using ReportInstance = Infragistics.Reports.Instance;
using Infragistics.Reports.Instance;
using Infragistics.Reports;
using Visibility = System.Windows.Visibility;
using System.ComponentModel;
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Infragistics.Controls.Reports.Primitives
{
	/// <summary>
	/// Base control for image rendering, used to manage image loading asynchronously.
	/// </summary>
	public class ImageRendererControl : Control
	{
		#region Public members

		#region Stretch

		/// <summary>
		/// <see cref="DependencyProperty"/> for <see cref="ImageRendererControl.Stretch"/>
		/// property.
		/// </summary>
        public static readonly DependencyProperty StretchProperty =
			DependencyProperty.Register("Stretch", typeof(Stretch),
			typeof(ImageRendererControl), null);

		/// <summary>
		/// Gets or sets the stretch option for the resulting image.
		/// </summary>
		public Stretch Stretch
		{
			get { return (Stretch)GetValue(StretchProperty); }
			set { SetValue(StretchProperty, value); }
		}

		#endregion

		#region DataModel


        /// <summary>
        /// <see cref="DependencyProperty"/> for <see cref="ImageRendererControl.Model"/>
        /// property.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(Infragistics.Models.Data.DataObject),
            typeof(ImageRendererControl), new PropertyMetadata(OnModelChanged));

        /// <summary>
        /// Gets or sets the model from which the image is being rendered.
        /// </summary>
        public Infragistics.Models.Data.DataObject Model
        {
            get { return (Infragistics.Models.Data.DataObject)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

		#endregion

		#endregion
		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageRendererControl"/> class.
		/// </summary>
		public ImageRendererControl()
		{
			// Selects the default style that supplies the template and its named parts.
			DefaultStyleKey = typeof (ImageRendererControl);
		}
		#endregion

		#region Constants
		/// <summary>
		/// Constant with the name of the part with the main panel.
		/// </summary>
		private const string DocumentPlaceHolder = "MainPanel";

		/// <summary>
		/// Constant used to look for the image field.
		/// </summary>
		private const string ImgToRender = "ImgToRender";

		/// <summary>
		/// Constant used to look for the error message stating the image couldn't be loaded.
		/// </summary>
		private const string ImgErrorMsg = "ImgErrorMsg";

		/// <summary>
		/// Constant with the name of the state indicating the renderer hasn't loaded
		/// correctly and shoudl show an error.
		/// </summary>
		private const string ErrorState = "Error";

		/// <summary>
		/// Constant with the name of the state indicating everything has happened correctly
		/// when loading the image.
		/// </summary>
		private const string LoadedState = "Loaded";

		/// <summary>
		/// Constant with the name of the state indicating the renderer is loading the
		/// image.
		/// </summary>
		private const string LoadingState = "Loading";
		#endregion

		#region Members

		/// <summary>
		/// Class responsible for downloading the images.
		/// </summary>
		private ImagesDownloader _downloader;

		/// <summary>
		/// Image object that will actually show the image.
		/// </summary>
		private System.Windows.Controls.Image _resultingImageObject;

		/// <summary>
		/// Part indicating the main panel this control is going to be using.
		/// </summary>
		private Panel _mainPanel;

		/// <summary>
		/// Error message to show in case the image hasn't loaded correctly.
		/// </summary>
		private Border _imgErrorMsg;

		/// <summary>
		/// Model cast to an image; null when Model is null or of another type.
		/// </summary>
		private ReportInstance.Image _model;

        /// <summary>
        /// Object to lock when setting sources.
        /// </summary>
        private readonly object _sourceLock = new object();
		#endregion

		#region Overrides

		/// <summary>
		/// Called before the OnApplyTemplate call is finished unifying the parts and adding the
		/// event handlers.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// Only the main panel is looked up as a template child; the image and error border are
			// then found by name from it.
			_mainPanel = GetTemplateChild(DocumentPlaceHolder) as Panel;
			if (_mainPanel == null)
			{
				throw new ReportViewerException(SR.MissingMainPanelErrorMsg);
			}

			_resultingImageObject = _mainPanel.FindName(ImgToRender) as System.Windows.Controls.Image;
			if (_resultingImageObject == null)
			{
				throw new ReportViewerException(SR.MissingImageControlErrorMsg);
			}

			// A missing error border reports the same message as a missing image.
			_imgErrorMsg = _mainPanel.FindName(ImgErrorMsg) as Border;
			if (_imgErrorMsg == null)
			{
				throw new ReportViewerException(SR.MissingImageControlErrorMsg);
			}

			// Load or decode failures reported by the Image control itself also lead to the Error
			// state.
			_resultingImageObject.ImageFailed += ResultingImageObjectImageFailed;

			// Rendering is skipped when the nearest ImageView ancestor asks for explicit
			// rendering.
			var parentView = Utilities.FindVisualParent<ImageView>(this);
			if (parentView != null && parentView.RenderExplicitly)
			{
				return;
			}


			// Only the model present at this point is rendered, since OnModelChanged stores a new
			// model without starting a download.
			this.Render();
		}

        /// <summary>
        /// A null result, a missing bitmap or a download error shows the error border and hides the
        /// image; no visual state is changed on this path.
        /// </summary>
        internal void SetSource(ImageDownloadResult imageDownloadResult)
        {
            lock (_sourceLock)
            {
                if (imageDownloadResult == null 
                    || imageDownloadResult.BitmapSource == null 
                    || imageDownloadResult.ErrorDownloading)
                {
                    _imgErrorMsg.Visibility = Visibility.Visible;
                    _resultingImageObject.Visibility = Visibility.Collapsed;
                    return;
                }
                _imgErrorMsg.Visibility = Visibility.Collapsed;
                _resultingImageObject.Visibility = Visibility.Visible;

                // The bitmap is redrawn at system DPI before display, and Stretch is copied to the
                // image at this moment.
                _resultingImageObject.Source = AdjustDpiImage(imageDownloadResult.BitmapSource);
                _resultingImageObject.Stretch = Stretch;
            }
        }
		#endregion

		#region Private Static helpers

		/// <summary>
		/// Method called when the model has changed so we can store the image to render.
		/// </summary>
		/// <param name="sender">Dependency object for which the model has changed</param>
		/// <param name="eventArgs">Arguments with the information about the event</param>
		private static void OnModelChanged(DependencyObject sender, DependencyPropertyChangedEventArgs eventArgs)
		{
			var imageRendererControl = (ImageRendererControl) sender;
		    // Any value that is not a ReportInstance.Image leaves _model null, which Render
		    // turns into the Error state.
		    imageRendererControl._model = eventArgs.NewValue as ReportInstance.Image;
		}

		/// <summary>
		/// Redraws the bitmap into a new one of the same pixel size at the system DPI, so its size
		/// in device-independent units follows the system DPI. Example: a 960 by 480 pixel source
		/// becomes 960 by 480 units at 96 DPI, and 640 by 320 units at 144 DPI.
		/// </summary>
		private static BitmapSource AdjustDpiImage(BitmapSource source)
		{
            double dpi =  DpiProvider.Instance.SystemDpi;
            var renderRect = new Rect(0, 0, source.PixelWidth * 96.0 / dpi, source.PixelHeight * 96.0 / dpi);
			var drawingVisual = new DrawingVisual();
		    // The drawing context must be closed, here by disposing it, before the visual can be
		    // rendered into the bitmap.
		    using (var drawingContext = drawingVisual.RenderOpen())
		    {
		        drawingContext.DrawImage(source, renderRect);
		    }
            // The target keeps the source's pixel dimensions; only the DPI changes.
            var renderTargetBitmap = new RenderTargetBitmap(source.PixelWidth, source.PixelHeight, dpi, dpi, PixelFormats.Default);
            renderTargetBitmap.Render(drawingVisual);

            return renderTargetBitmap;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Method called if the image retrieval failed.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Arguments related to the event.</param>
		private void ResultingImageObjectImageFailed(object sender, ExceptionRoutedEventArgs e)
		{
			// Calls CleanDownloadedImages on the current downloader, then shows the Error state.
			_downloader.CleanDownloadedImages();
			VisualStateManager.GoToState(this, ErrorState, false);
		}

		/// <summary>
		/// During the download operation we are using secondary thread,
		/// therefore we need to hold UI thread to "background" operations and enable it at completion time
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Arguments related to the event.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
			Justification = "Need to catch everything.")]
		private void DownloaderDownloadCompleted(object sender, ImageDownloadEventArgs e)
		{
		    // The lock stops this handler and SetSource from setting the image at the same time.
		    lock (_sourceLock)
		    {
		        try
		        {
                    // The state is first chosen from the event's error flag; on error, only the
                    // clean-up in finally runs after this.
                    VisualStateManager.GoToState(this, e.ErrorDownloading ? ErrorState : LoadedState, false);
                    if (e.ErrorDownloading)
		            {
		                return;
		            }

		            // The bitmap is fetched from the downloader by the current _model.
		            var downloadResult = _downloader.GetDownloadedImageResult(_model);

		            if (downloadResult.BitmapSource != null)
		            {
		                _resultingImageObject.Source = AdjustDpiImage(downloadResult.BitmapSource);
		                _resultingImageObject.Stretch = Stretch;
		            }
		            else
		            {
		                // A finished download with no bitmap still ends in Error, replacing the
		                // Loaded state set above.
		                VisualStateManager.GoToState(this, ErrorState, false);
		            }
		        }
		        catch
		        {
		            // Any exception while reading or converting the image becomes the Error state
		            // instead of propagating.
		            VisualStateManager.GoToState(this, ErrorState, false);
		        }
		        finally
		        {
		            // Runs on every path, including the early return on a download error.
		            _downloader.CleanDownloadedImages();
		        }
		    }
		}

        /// <summary>
        /// Request all the images to be downloaded for the given model.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Need to catch all exceptions related to image loading.")]
		private void Render()
		{
			try
			{
			    // A null model, or one whose HasImageSet is false, goes straight to Error without
			    // any download.
			    if (_model == null || !_model.HasImageSet)
			    {
			        VisualStateManager.GoToState(this, ErrorState, false);
			        return;
			    }
			    VisualStateManager.GoToState(this, LoadingState, false);

			    // Each call creates a new downloader, and _downloader then refers to it for the
			    // completion and failure handlers.
			    _downloader = new ImagesDownloader();
			    _downloader.DownloadCompleted += DownloaderDownloadCompleted;
			    _downloader.DownloadImage(_model);
			}
			catch (Exception)
			{
				// An exception while starting the download becomes the Error state, replacing the
				// Loading state set above.
				VisualStateManager.GoToState(this, ErrorState, false);
			}
		}

		#endregion
	}
}

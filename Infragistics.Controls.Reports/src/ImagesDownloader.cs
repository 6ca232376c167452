/*
 * Loads every image a report uses and reports each one as loaded, failed or timed out. An image
 * can come from a URL, an embedded image named in its report, or raw bytes. DownloadImages hands
 * each image to DownloadImage. It then polls DownloadedImagesCount until every image is counted or
 * CancelPendingDownloads is called. Results arrive in one of three ways: synchronously, through
 * WPF bitmap events, or from a one-shot timeout timer. All of them end in
 * BuildAndRaiseImageDownloadResult, which records the first outcome per BitmapSource under that
 * source's lock object and raises DownloadCompleted. CleanDownloadedImages must run between
 * batches, because a model image can be registered only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Cache;
using System.Threading;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Infragistics.Reports;
using Infragistics.Reports.Instance;
using Report = Infragistics.Reports.Report;
using Instance = Infragistics.Reports.Instance;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Downloader that ensures all images from a list are downloaded.
    /// It raises an event when all images have been downloaded.
    /// </summary>
    internal class ImagesDownloader : IImagesDownloader
    {
        /// <summary>
        /// Sleep length of each polling cycle in DownloadImages, so completion is noticed up to
        /// about one second late.
        /// </summary>
        private const int ImagesDownloadWaitCycleInMilliseconds = 1000;
        /// <summary>
        /// A URL frame still loading after 120 * 1000 = 120000 ms is reported as failed by
        /// TimeoutOccurred.
        /// </summary>
        private const int DownloadTimeoutInSeconds = 120;

        /// <summary>
        /// Correspondence between a BitmapSource and the model Image that it is representing.
        /// </summary>
        private readonly IDictionary<Instance.Image, BitmapSource> _modelImagesToResult =
            new Dictionary<Instance.Image, BitmapSource>();

        /// <summary>
        /// Correspondence between a BitmapSource and the event arguments it generates when downloaded.
        /// Those event arguments allow telling apart the BitmapSources that have been downloaded correctly.
        /// </summary>
        private readonly IDictionary<BitmapSource, ImageDownloadResult> _imageDownloadResults =
            new Dictionary<BitmapSource, ImageDownloadResult>();

        /// <summary>
        /// Locks assigned to every item of _imageDownloadResults in order for the C# lock instruction to work.
        /// </summary>
        private readonly IDictionary<BitmapSource, object> _imageDownloadResultsLocks =
            new Dictionary<BitmapSource, object>();

        /// <summary>
        /// Correspondence between a BitmapSource that is downloading a URL and the timer associated with the timeout needed to wait.
        /// </summary>
        private readonly IDictionary<BitmapSource, Timer> _imageDownloadTimers =
            new Dictionary<BitmapSource, Timer>();


        /// <summary>
        /// An event that is raised when one image has been downloaded.
        /// </summary>
        public event EventHandler<ImageDownloadEventArgs> DownloadCompleted;

        /// <summary>
        /// Read only by the wait loop in DownloadImages. It stops that loop, not the downloads
        /// themselves.
        /// </summary>
        private bool _cancelled;

        /// <summary>
        /// Downloads a list of images asynchronously.
        /// </summary>
        /// <param name="imagesToDownload">List of image values to download including both URL and named embedded images.</param>
        public void DownloadImages(IEnumerable<Instance.Image> imagesToDownload)
        {
            // Cleared at the start so that an earlier CancelPendingDownloads does not end this
            // batch's wait at once.
            _cancelled = false;
            foreach (Instance.Image imageToDownload in imagesToDownload)
            {
                // Each download is wrapped in an action and passed to UiThreadHelper.DoInUiThread,
                // along with a pass-through exception function.
                Action downloadAction = () => this.DownloadImage(imageToDownload);
                UiThreadHelper.DoInUiThread(downloadAction, ex => ex);
            }

            // The sequence is enumerated a second time here, so it must yield the same items on
            // each pass. For 3 images, the loop runs until DownloadedImagesCount reaches 3.
            int imagesCount = imagesToDownload.Count();
            // The loop ends only when the count catches up or the batch is cancelled. A URL image
            // that never finishes is counted by its timer after 120000 ms.
            while (DownloadedImagesCount < imagesCount && !_cancelled)
            {
                // wait a given number of cycles until all the images are downloaded
                Thread.Sleep(ImagesDownloadWaitCycleInMilliseconds);
            }
        }

        /// <summary>
        /// Downloads an image asynchronously.
        /// </summary>
        /// <param name="imageToDownload"></param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Handled by the BitmapImage.")]
        public void DownloadImage(Instance.Image imageToDownload)
        {
            // This placeholder stands in as the result source until a real bitmap is made, so
            // early failures still have a BitmapSource to record against.
            BitmapSource bitmapImageToDownload = new BitmapImage();
            bool startDownloadTimeout = false;
            // Dictionary.Add throws ArgumentException if the same model image is passed again
            // before CleanDownloadedImages.
            _modelImagesToResult.Add(imageToDownload, bitmapImageToDownload);
            // BuildAndRaiseImageDownloadResult locks on this entry, so the placeholder needs one
            // before any failure branch below reports on it.
            _imageDownloadResultsLocks.Add(bitmapImageToDownload, new object());

            // Branch order decides the source: a URL wins over a name, and a name wins over raw
            // bytes.
            if (!string.IsNullOrEmpty(imageToDownload.ImageUrl))
            {
                // it's a URL, then we need to download it
                BitmapSource urlDownloadedBitmapSource = this.CreateBitmapImageFromUri(imageToDownload.ImageUrl);
                // Null means CreateBitmapImageFromUri caught an exception, for example from an
                // invalid URI or a decoder that could not be created.
                if (urlDownloadedBitmapSource != null)
                {
                    // The placeholder is discarded. The returned frame already got its own lock
                    // entry in CreateBitmapImageFromUri.
                    _imageDownloadResultsLocks.Remove(bitmapImageToDownload);
                    bitmapImageToDownload = urlDownloadedBitmapSource;
                }
                else
                {
                    // The failure is recorded against the placeholder, which still has its lock
                    // entry.
                    this.DownloadedImagesCount++;
                    this.BuildAndRaiseImageDownloadResult(bitmapImageToDownload, true, new InvalidOperationException(SR.ImageNotFoundErrorMsg));
                    return;
                }

                // The map is repointed at the real frame, so GetDownloadedImageResult and
                // TimeoutOccurred find it.
                _modelImagesToResult[imageToDownload] = bitmapImageToDownload;

                // A frozen frame had no event handlers attached and will raise none, so it is
                // counted and reported as loaded right here.
                if (bitmapImageToDownload.IsFrozen)
                {
                    this.DownloadedImagesCount++;
                    this.BuildAndRaiseImageDownloadResult(bitmapImageToDownload, false, null);
                    return;
                }
                else
                {
                    // An unfrozen frame reports through its events. Only this case gets a timeout
                    // timer, created at the end of the method.
                    startDownloadTimeout = true;
                }
            }
            else if (!string.IsNullOrEmpty(imageToDownload.ImageName) &&
                    !imageToDownload.ImageName.StartsWith("=", StringComparison.Ordinal) &&
                    imageToDownload.ImageBytes == null)
            {
                // it has a name, we'll search it on the embedded images
                Report report = Utilities.GetReport(imageToDownload.RelatedImage);
                // Without an owning report there is no embedded image list to search.
                if (report == null)
                {
                    this.DownloadedImagesCount++;
                    this.BuildAndRaiseImageDownloadResult(bitmapImageToDownload, true, new InvalidOperationException(SR.CannotFindReportErrorMsg));
                    return;
                }
                // The name must match exactly, case included, and the first match wins.
                EmbeddedImage embeddedImage = report.EmbeddedImages.Where(i => i.Name.Equals(imageToDownload.ImageName, StringComparison.Ordinal)).FirstOrDefault();
                // An entry with no ImageData is treated the same as a missing entry.
                if (embeddedImage != null && embeddedImage.ImageData != null)
                {
                    _imageDownloadResultsLocks.Remove(bitmapImageToDownload);
                    // The bytes are decoded synchronously, so the image is counted and reported
                    // right away with no timer.
                    bitmapImageToDownload = this.CreateBitmapImageFromStream(new System.IO.MemoryStream(embeddedImage.ImageData));
                    _modelImagesToResult[imageToDownload] = bitmapImageToDownload;
                    this.DownloadedImagesCount++;
                    this.BuildAndRaiseImageDownloadResult(bitmapImageToDownload, false, null);
                }
                else
                {
                    this.DownloadedImagesCount++;
                    this.BuildAndRaiseImageDownloadResult(bitmapImageToDownload, true, new InvalidOperationException(SR.ImageNotFoundErrorMsg));
                    return;
                }
            }
            else if (imageToDownload.ImageBytes != null)
            {
                // Raw bytes are used when there is no URL, or when the name is unusable (empty or
                // starting with "=") or ImageBytes is set.
                _imageDownloadResultsLocks.Remove(bitmapImageToDownload);
                bitmapImageToDownload = this.CreateBitmapImageFromStream(new System.IO.MemoryStream(imageToDownload.ImageBytes));
                _modelImagesToResult[imageToDownload] = bitmapImageToDownload;
                this.DownloadedImagesCount++;
                this.BuildAndRaiseImageDownloadResult(bitmapImageToDownload, false, null);
            }
            else
            {
                // Reached when there is no URL, no bytes, and a name that is empty or starts with
                // "=". The image is reported as not found.
                this.DownloadedImagesCount++;
                this.BuildAndRaiseImageDownloadResult(bitmapImageToDownload, true, new InvalidOperationException(SR.ImageNotFoundErrorMsg));
                return;
            }

            // to avoid unnecessary memory consumption and higher complexity,
            // we create timers only for non-frozen images in this method only.
            if (startDownloadTimeout)
            {
                // The period of -1 makes this timer fire once, 120000 ms from now, with the frame
                // as its state.
                var downloadTimeout = new Timer(TimeoutOccurred, bitmapImageToDownload, DownloadTimeoutInSeconds * 1000, -1);
                // The timer is stored so that the frame's event handlers can stop it through
                // DueDownloadTimer.
                _imageDownloadTimers.Add(bitmapImageToDownload, downloadTimeout);
            }
        }

        /// <summary>
        /// Number of downloaded images.
        /// </summary>
        public int DownloadedImagesCount { get; private set; }

        /// <summary>
        /// Returns the result of downloading an image.
        /// </summary>
        /// <param name="imageToDownload">Model image for which we want to retreive the download result.</param>
        /// <returns>Result of the image downloading.</returns>
        public ImageDownloadResult GetDownloadedImageResult(Instance.Image imageToDownload)
        {
            BitmapSource matchingBitmapSource;
            // Returns null for a model image that was never passed to DownloadImage in this batch.
            if (!_modelImagesToResult.TryGetValue(imageToDownload, out matchingBitmapSource))
            {
                return null;
            }

            // Also returns null while the image is still loading, because a result is stored only
            // once the image finishes.
            ImageDownloadResult matchinDownloadResult;
            return _imageDownloadResults.TryGetValue(matchingBitmapSource, out matchinDownloadResult) ? 
                    matchinDownloadResult : null;
        }

        /// <summary>
        /// Cleans all the images that have been downloaded so far.
        /// </summary>
        public void CleanDownloadedImages()
        {
            // Timers dropped here are not stopped. If one fires later, TimeoutOccurred finds its
            // source missing from _modelImagesToResult and returns without counting.
            _modelImagesToResult.Clear();
            _imageDownloadResults.Clear();
            _imageDownloadTimers.Clear();
            _imageDownloadResultsLocks.Clear();
            // Reset so that the next batch's wait loop compares against its own image count from
            // zero.
            this.DownloadedImagesCount = 0;
        }

        /// <summary>
        /// Allows to cancel the download of the pending images.
        /// </summary>
        public void CancelPendingDownloads()
        {
            // This only ends the wait loop. Pending frames and timers can still report and raise
            // DownloadCompleted afterwards.
            _cancelled = true;
        }

        /// <summary>
        /// Stops and forgets a frame's timeout timer once the frame has reported. It does nothing
        /// for sources that never got a timer.
        /// </summary>
        private void DueDownloadTimer(BitmapSource bitmapSource)
        {
            if (bitmapSource == null) 
            { 
                return;
            }
            Timer timer;
            if (!this._imageDownloadTimers.TryGetValue(bitmapSource, out timer))
            {
                return;
            }
            // Both values are Timeout.Infinite, which keeps a timer that has not fired yet from
            // calling TimeoutOccurred.
            timer.Change(-1, -1);
            this._imageDownloadTimers.Remove(bitmapSource);
        }

        private BitmapSource CreateBitmapImageFromStream(System.IO.Stream stream)
        {
            BitmapImage bitmap = new BitmapImage();
            // The lock entry is added before EndInit, because any event raised while decoding
            // reaches BuildAndRaiseImageDownloadResult, which needs it.
            this._imageDownloadResultsLocks.Add(bitmap, new object());
            // OnLoad makes EndInit read the whole stream, so the bitmap no longer depends on the
            // MemoryStream afterwards.
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.BeginInit();
            bitmap.DecodeFailed += this.BitmapImageDecodeFailed;
            bitmap.DownloadCompleted += this.BitmapImageDownloadCompleted;
            bitmap.DownloadFailed += this.BitmapImageDownloadFailed;
            bitmap.StreamSource = stream;
            bitmap.EndInit(); // assures that the stream is loaded before returning
            return bitmap;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "In WPF, when an URI is not valid, an exception is thrown and we need to catch it.")]
        private BitmapSource CreateBitmapImageFromUri(string uri)
        {
            try
            {
                // A cached copy is used when one is available, which can yield a frame that is
                // already frozen.
                RequestCachePolicy requestCachePolicy = new RequestCachePolicy(RequestCacheLevel.CacheIfAvailable);
                // A relative or absolute URI is accepted. A malformed string throws here and is
                // caught below.
                BitmapDecoder decoder = BitmapDecoder.Create(new Uri(uri, UriKind.RelativeOrAbsolute), BitmapCreateOptions.None, BitmapCacheOption.None, requestCachePolicy);

                // Only the first frame of a multi-frame image is used.
                BitmapFrame bitmapFrame = decoder.Frames[0];
                // The lock entry is added before the handlers are attached, so a reporting event
                // always finds it.
                this._imageDownloadResultsLocks.Add(bitmapFrame, new object());
                // if the frozen image is frozen, no events will be triggered and we might get an exception
                if (!bitmapFrame.IsFrozen)
                {
                    bitmapFrame.DecodeFailed += this.BitmapImageDecodeFailed;
                    bitmapFrame.DownloadCompleted += this.BitmapImageDownloadCompleted;
                    bitmapFrame.DownloadFailed += this.BitmapImageDownloadFailed;
                }
                return bitmapFrame;
            }
            catch (Exception)
            {
                // Any failure returns null, which DownloadImage reports as ImageNotFoundErrorMsg.
                return null;
            }
        }

        #region Image Source Events

        /// <summary>
        /// All three handlers follow the same order: stop the timer, count the image, then record
        /// the outcome, so the wait loop and the result stay in step.
        /// </summary>
        private void BitmapImageDownloadFailed(object sender, ExceptionEventArgs e)
        {
            BitmapSource wsender = (BitmapSource)sender;
            this.DueDownloadTimer(wsender);
            this.DownloadedImagesCount++;
            this.BuildAndRaiseImageDownloadResult(wsender, true, e.ErrorException);
        }

        /// <summary>
        /// Successful completion, reported with no exception.
        /// </summary>
        private void BitmapImageDownloadCompleted(object sender, EventArgs e)
        {
            BitmapSource wsender = (BitmapSource)sender;
            this.DueDownloadTimer(wsender);
            this.DownloadedImagesCount++;
            this.BuildAndRaiseImageDownloadResult(wsender, false, null);
        }

        /// <summary>
        /// Decode failure, reported with the decoder's exception.
        /// </summary>
        private void BitmapImageDecodeFailed(object sender, ExceptionEventArgs e)
        {
            BitmapSource wsender = (BitmapSource)sender;
            this.DueDownloadTimer(wsender);
            this.DownloadedImagesCount++;
            this.BuildAndRaiseImageDownloadResult(wsender, true, e.ErrorException);
        }

        #endregion
        
        private void RaiseDownloadCompletedEvent(ImageDownloadEventArgs downloadEventArgs)
        {
            // The handler is invoked inside the lock held by BuildAndRaiseImageDownloadResult.
            if (this.DownloadCompleted != null)
            {
                this.DownloadCompleted(this, downloadEventArgs);
            }
        }

        /// <summary>
        /// System.Threading.Timer runs this callback on a thread-pool thread.
        /// </summary>
        private void TimeoutOccurred(object state)
        {
            BitmapSource bitmapSource = (BitmapSource)state;
            if (bitmapSource == null)
            {
                return;
            }

            // The handlers are detached first, so an event that arrives after the timeout cannot
            // count the same image a second time.
            Action timeOutAction = delegate
            {
                // A frame that no longer appears as a value in _modelImagesToResult belongs to a batch
                // cleared by CleanDownloadedImages, so it is ignored. A frame that already has a
                // result was counted when it reported.
                if (!this._modelImagesToResult.Values.Any(x => x == bitmapSource) ||
                    this._imageDownloadResults.ContainsKey(bitmapSource))
                {
                    return;
                }
                if (!bitmapSource.IsFrozen)
                {
                    bitmapSource.DecodeFailed -= BitmapImageDecodeFailed;
                    bitmapSource.DownloadCompleted -= BitmapImageDownloadCompleted;
                    bitmapSource.DownloadFailed -= BitmapImageDownloadFailed;
                }
                this.DownloadedImagesCount++;
                BuildAndRaiseImageDownloadResult(bitmapSource, true, new InvalidOperationException(SR.TimeoutDownloadingImageErrorMsg));
            };

            // The timeout work is passed to UiThreadHelper.DoInUiThread instead of running on the
            // timer thread.
            UiThreadHelper.DoInUiThread(timeOutAction, ex => ex);
        }

        private void BuildAndRaiseImageDownloadResult(BitmapSource bitmapSource, bool errorDownloading, Exception downloadException)
        {
            ImageDownloadResult downloadResult;
            // The indexer throws KeyNotFoundException for a source without a lock entry, so every
            // caller must register one first.
            lock (this._imageDownloadResultsLocks[bitmapSource])
            {
                // The first recorded outcome wins. A later call for the same source neither
                // replaces it nor raises the event again.
                if (this._imageDownloadResults.TryGetValue(bitmapSource, out downloadResult))
                {
                    return;
                }
                downloadResult = new ImageDownloadResult(errorDownloading, downloadException, bitmapSource);
                this._imageDownloadResults.Add(bitmapSource, downloadResult);
                this.RaiseDownloadCompletedEvent(new ImageDownloadEventArgs(downloadResult));
            }
        }


    }

    /// <summary>
    /// Carries only the error flag and exception; handlers get the bitmap through
    /// GetDownloadedImageResult.
    /// </summary>
    internal class ImageDownloadEventArgs : EventArgs
    {
        public ImageDownloadEventArgs(ImageDownloadResult result)
        {
            ErrorDownloading = result.ErrorDownloading;
            DownloadException = result.DownloadException;
        }

        public bool ErrorDownloading { get; private set; }
        public Exception DownloadException { get; private set; }
    }

    /// <summary>
    /// Stored once per BitmapSource. ErrorDownloading is true for not-found, decode, download and
    /// timeout failures.
    /// </summary>
    internal class ImageDownloadResult
    {
        public ImageDownloadResult(bool errorDownloading, Exception downloadException, BitmapSource bitmapSource)
        {
            ErrorDownloading = errorDownloading;
            DownloadException = downloadException;
            BitmapSource = bitmapSource;
        }

        public bool ErrorDownloading { get; private set; }
        public Exception DownloadException { get; private set; }
        public BitmapSource BitmapSource { get; private set; }
    }
}

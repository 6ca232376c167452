using System;
using System.Collections.Generic;
using Infragistics.Reports.Instance;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Downloads images.
    /// </summary>
    internal interface IImagesDownloader
    {
        /// <summary>
        /// Occurs when asynchronous download operation completes.
        /// </summary>
        event EventHandler<ImageDownloadEventArgs> DownloadCompleted;

        /// <summary>
        /// Downloads the specified collection of images.
        /// </summary>
        /// <param name="imagesToDownload">The images to download.</param>
        void DownloadImages(IEnumerable<Image> imagesToDownload);

        /// <summary>
        /// Downloads the specified image.
        /// </summary>
        /// <param name="imageToDownload">The image to download.</param>
        void DownloadImage(Image imageToDownload);

        /// <summary>
        /// Gets the downloaded images count.
        /// </summary>
        int DownloadedImagesCount { get; }

        /// <summary>
        /// Gets the <see cref="ImageDownloadResult"/> of the specified image that was previously downloaded.
        /// </summary>
        /// <param name="imageToDownload">The image to download.</param>
        /// <returns><see cref="ImageDownloadResult"/>.</returns>
        ImageDownloadResult GetDownloadedImageResult(Image imageToDownload);

        /// <summary>
        /// Cleans the downloaded images.
        /// </summary>
        void CleanDownloadedImages();
    }
}

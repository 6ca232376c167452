/*
 * Turns report pages into a printable FixedDocument, one page per AddPage call, appended in call
 * order to the single document that Document exposes. Each call renders the page with the supplied
 * function on the UI thread, finds the page's images and downloads them, writes them into the
 * rendered image controls on the UI thread, and then wraps the result in a FixedPage on the UI
 * thread. The sheet size is fixed once, at construction, from the page settings. Scaling to the
 * printable area is applied per page and only when it was requested and both printable dimensions
 * are known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Infragistics.Reports.Instance;
using Infragistics.Models.Presentation;
using System.Windows.Documents;
using System.Windows.Media;
using Infragistics.Reports;
using Infragistics.Controls.Reports.Primitives;
using System.Windows.Controls;
using Infragistics.Reports.Client;


namespace Infragistics.Controls.Reports
{
    class ReportToPrint
    {
        private readonly Infragistics.Reports.Client.PageSettingsData _pageSettings;
        private readonly FixedDocument _fixedDocument = new FixedDocument();
        private readonly Func<Infragistics.Reports.Instance.Page, RenderedObject> _pageRenderingFunction;
        private readonly bool _scale;
        private readonly double? _printableAreaHeight;
        private readonly double? _printableAreaWidth;

        public ReportToPrint(PageSettingsData pageSettings, Func<Infragistics.Reports.Instance.Page, RenderedObject> pageRenderingFunction, bool scale, double? printableAreaHeight, double? printableAreaWidth)
        {
            _pageSettings = pageSettings;
            _pageRenderingFunction = pageRenderingFunction;
            _scale = scale;
            _printableAreaHeight = printableAreaHeight;
            _printableAreaWidth = printableAreaWidth;

            // Every FixedPage copies this PageSize, so the sheet uses the settings' Width and
            // Height, while scaling uses the oriented values.
            _fixedDocument.DocumentPaginator.PageSize = new Size(_pageSettings.Width, _pageSettings.Height);

        }

        public void AddPage(Infragistics.Reports.Instance.Page page)
        {
            // The first UI-thread action assigns this, and the image and page steps below read it.
            RenderedObject renderedPage = null;

            Action action = () =>
            {
                renderedPage = _pageRenderingFunction.Invoke(page);
            };

            UiThreadHelper.DoInUiThread(action, ex => ex);
            
            var imageFinderVisitor = new ImageFinderVisitor(page);
            imageFinderVisitor.VisitEnter();

            var foundImages = imageFinderVisitor.FoundImages;

            // A downloader and the extra UI-thread step are created only for pages that contain
            // images.
            if (foundImages.Count() > 0)
            {
                var imagesDownloader = new ImagesDownloader();

                imagesDownloader.DownloadImages(foundImages);

                System.Action replaceImages = () =>
                {
                    ReplaceImages(renderedPage, imagesDownloader, foundImages);
                };

                UiThreadHelper.DoInUiThread(replaceImages, ex => ex);
            }

            Action action2 = () =>
            {
                AddFixedPageAndScale(renderedPage);
            };

            UiThreadHelper.DoInUiThread(action2, ex => ex);
        }

        public FixedDocument Document
        {
            get
            {
                return _fixedDocument;
            }
        }

        static void ReplaceImages(RenderedObject renderedPage, ImagesDownloader imagesDownloader, IEnumerable<Infragistics.Reports.Instance.Image> foundImages)
        {
            foreach (var item in foundImages)
            {
                // Only the first element returned for the image is used, and only if it is an
                // ImageView; any other image is left as rendered.
                var imageView = renderedPage.ToUIElement(item).Select(k => k).FirstOrDefault() as ImageView;

                if (imageView != null)
                {
                    imageView.RenderExplicitly = true;

                    ImageRendererControl imageRendererControl = imageView.FindVisualChildren<ImageRendererControl>().Select(k => k).FirstOrDefault();

                    if (imageRendererControl != null)
                    {
                        var imageDownloadResult = imagesDownloader.GetDownloadedImageResult(item);

                        // Building the template first gives the control its visual parts before
                        // the downloaded source is applied to them.
                        imageRendererControl.ApplyTemplate();
                        imageRendererControl.SetSource(imageDownloadResult);
                    }
                }
            }
        }

        void AddFixedPageAndScale(RenderedObject renderedPage)
        {
            var fixedPage = new FixedPage() { Width = _fixedDocument.DocumentPaginator.PageSize.Width, Height = _fixedDocument.DocumentPaginator.PageSize.Height };

            // Without a requested scale or either printable dimension, the page is added at its
            // rendered size.
            if (_scale && _printableAreaHeight != null && _printableAreaWidth != null)
            {
                // For example, a 720 by 960 printable area and an 816 by 1056 oriented page give
                // 0.882 and 0.909, and the smaller factor, 0.882, fits both edges while keeping
                // the aspect ratio.
                double scaleX = (double)_printableAreaWidth / _pageSettings.OrientedWidth;
                double scaleY = (double)_printableAreaHeight / _pageSettings.OrientedHeight;

                var scaleTransform = new ScaleTransform();
                double scale = Math.Min(scaleX, scaleY);

                scaleTransform.ScaleX = scale;
                scaleTransform.ScaleY = scale;

                // A render transform changes only how the page is drawn, not its layout size.
                renderedPage.Representation.RenderTransform = scaleTransform;

                renderedPage.Representation.UpdateLayout();
            }

            // A WPF element can have only one parent, so each rendered page can be placed on just
            // one FixedPage.
            fixedPage.Children.Add(renderedPage.Representation);

            // FixedDocument.Pages holds PageContent entries, so the FixedPage is attached through
            // IAddChild before the entry is appended.
            var pageContent = new PageContent();

            ((System.Windows.Markup.IAddChild)pageContent).AddChild(fixedPage);

            _fixedDocument.Pages.Add(pageContent);
        }
    }
}

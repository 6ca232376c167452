using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows;
using Infragistics.Reports.Controls;

namespace Infragistics.Reports.Engine
{
    using Infragistics.Reports.Instance;

    /// <summary>
    /// Base of the document writers: walks each page with the instance visitor and keeps track of
    /// where the items are, since an item's position is relative to the section, table, record or
    /// field that holds it. Also reads the model's colours and gets bitmaps of the items only WPF can draw.
    /// </summary>
    internal abstract class ReportDocumentWriter : ReportItemVisitorBase, IReportDocumentWriter
    {
        private readonly Stack<Point> _origins = new Stack<Point>();
        private IBitmapRenderingService _bitmapRenderingService;

        protected Stream TargetStream { get; private set; }

        protected string Format { get; private set; }

        protected IEnumerable<EmbeddedFont> EmbeddedFonts { get; private set; }

        protected IReportExporterEventsNotifier Notifier { get; private set; }

        public virtual void BeginDocument(Stream targetStream, string format, IBitmapRenderingService bitmapRenderingService, IEnumerable<EmbeddedFont> embeddedFonts, IReportExporterEventsNotifier notifier)
        {
            this.TargetStream = targetStream;
            this.Format = format;
            this.EmbeddedFonts = embeddedFonts ?? Enumerable.Empty<EmbeddedFont>();
            this.Notifier = notifier;
            _bitmapRenderingService = bitmapRenderingService;
        }

        public virtual void WritePage(Page page)
        {
            _origins.Clear();
            _origins.Push(new Point());
            new VisitedBase(this).Accept(page);
        }

        public abstract void EndDocument();

        #region Positions

        /// <summary>
        /// Gets the place of the item on its page, in pixels.
        /// </summary>
        protected Rect Bounds(ReportItem item)
        {
            Point origin = _origins.Peek();
            return new Rect(origin.X + item.PositionXInPx, origin.Y + item.PositionYInPx, Math.Max(0, item.WidthInPx), Math.Max(0, item.HeightInPx));
        }

        /// <summary>
        /// Gets the part of the item that is shown: its clipping rectangle when it was split between
        /// pages, else all of it.
        /// </summary>
        protected Rect VisibleBounds(ReportItem item)
        {
            Rect bounds = Bounds(item);
            if (item.ClipW > 0 && item.ClipH > 0)
            {
                bounds.Intersect(new Rect(bounds.X + item.ClipX, bounds.Y + item.ClipY, item.ClipW, item.ClipH));
            }
            return bounds.IsEmpty ? new Rect(bounds.X, bounds.Y, 0, 0) : bounds;
        }

        /// <summary>
        /// Takes the thickness off each side of the rectangle.
        /// </summary>
        protected static Rect Deflate(Rect rect, Thickness thickness)
        {
            double left = thickness.Left.InPixels;
            double top = thickness.Top.InPixels;
            return new Rect(rect.X + left, rect.Y + top,
                            Math.Max(0, rect.Width - left - thickness.Right.InPixels),
                            Math.Max(0, rect.Height - top - thickness.Bottom.InPixels));
        }

        /// <summary>
        /// Gets where an image of the given size is drawn in the box: stretched to it, as large as
        /// fits keeping its proportions (centred), or at its own size from the top left (clipped).
        /// </summary>
        protected static Rect ImageRect(Rect box, double imageWidth, double imageHeight, ImageSizing sizing)
        {
            if (sizing == ImageSizing.Fit || imageWidth <= 0 || imageHeight <= 0)
            {
                return box;
            }
            if (sizing == ImageSizing.Clip)
            {
                return new Rect(box.X, box.Y, imageWidth, imageHeight);
            }
            double scale = Math.Min(box.Width / imageWidth, box.Height / imageHeight);
            double width = imageWidth * scale;
            double height = imageHeight * scale;
            return new Rect(box.X + (box.Width - width) / 2, box.Y + (box.Height - height) / 2, width, height);
        }

        private void Enter(ReportItem container)
        {
            Point origin = _origins.Peek();
            _origins.Push(new Point(origin.X + container.PositionXInPx, origin.Y + container.PositionYInPx));
        }

        public override void VisitEnter(Section section)
        {
            Enter(section);
        }

        public override void VisitLeave(Section section)
        {
            _origins.Pop();
        }

        public override void VisitEnter(Table table)
        {
            Enter(table);
        }

        public override void VisitLeave(Table table)
        {
            _origins.Pop();
        }

        public override void VisitEnter(TableRecord tableRecord)
        {
            Enter(tableRecord);
        }

        public override void VisitLeave(TableRecord tableRecord)
        {
            _origins.Pop();
        }

        public override void VisitEnter(TableRecordField tableRecordField)
        {
            Enter(tableRecordField);
        }

        public override void VisitLeave(TableRecordField tableRecordField)
        {
            _origins.Pop();
        }

        #endregion // Positions

        #region Colours

        /// <summary>
        /// Reads a colour of the model: a known colour name or #RGB, #ARGB, #RRGGBB or #AARRGGBB.
        /// Returns false for a missing, unknown or fully transparent colour, which is not drawn.
        /// </summary>
        protected static bool TryGetColor(Color color, out byte alpha, out byte red, out byte green, out byte blue)
        {
            alpha = red = green = blue = 0;
            string value = color.Value;
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            if (value.StartsWith("#", StringComparison.Ordinal))
            {
                string digits = value.Substring(1);
                if (digits.Length == 3 || digits.Length == 4)
                {
                    digits = string.Concat(digits.Select(c => new string(c, 2)));
                }
                if (digits.Length == 6)
                {
                    digits = "FF" + digits;
                }
                uint argb;
                if (digits.Length != 8 || !uint.TryParse(digits, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                {
                    return false;
                }
                alpha = (byte)(argb >> 24);
                red = (byte)(argb >> 16);
                green = (byte)(argb >> 8);
                blue = (byte)argb;
                return alpha != 0;
            }

            System.Drawing.Color named = System.Drawing.Color.FromName(value);
            if (!named.IsKnownColor)
            {
                return false;
            }
            alpha = named.A;
            red = named.R;
            green = named.G;
            blue = named.B;
            return alpha != 0;
        }

        #endregion // Colours

        #region Bitmaps and warnings

        /// <summary>
        /// Gets a PNG of the item drawn by the bitmap rendering service, or null with a warning when
        /// there is no service or it fails.
        /// </summary>
        protected byte[] RenderToPng(ReportItem item)
        {
            if (_bitmapRenderingService == null)
            {
                Warn(new ArgumentNullException("bitmapRenderingService"));
                return null;
            }
            try
            {
                return Encode(_bitmapRenderingService, item);
            }
            catch (Exception ex)
            {
                Warn(ex);
                return null;
            }
        }

        /// <summary>
        /// Kept apart so that the WPF bitmap types are only needed when a bitmap is asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] Encode(IBitmapRenderingService service, ReportItem item)
        {
            var bitmap = service.Render(item);
            if (bitmap == null)
            {
                return null;
            }
            return service.RequiresUiThread ? EncodingHelper.Encode(bitmap) : EncodingHelper.EncodeNoUiThread(bitmap);
        }

        /// <summary>
        /// Gets the bytes of the image: those it holds, else those at its absolute URL, else those of
        /// the report's embedded image it names (as the viewer finds it); null with a warning when
        /// they cannot be had.
        /// </summary>
        protected byte[] ImageData(Image image)
        {
            if (image.ImageBytes != null)
            {
                return image.ImageBytes;
            }
            if (string.IsNullOrEmpty(image.ImageUrl) && !string.IsNullOrEmpty(image.ImageName))
            {
                Reports.Report report = Utilities.GetReport(image.RelatedImage);
                EmbeddedImage embedded = report == null ? null : report.GetEmbeddedImage(image.ImageName);
                if (embedded == null || embedded.ImageData == null)
                {
                    Warn(new ArgumentOutOfRangeException("ImageName", image.ImageName, SR.ExporterErrorMsg));
                    return null;
                }
                return embedded.ImageData;
            }
            Uri uri;
            if (string.IsNullOrEmpty(image.ImageUrl) || !Uri.TryCreate(image.ImageUrl, UriKind.Absolute, out uri))
            {
                return null;
            }
            try
            {
                using (var client = new WebClient())
                {
                    return client.DownloadData(uri);
                }
            }
            catch (WebException ex)
            {
                Warn(ex);
                return null;
            }
        }

        /// <summary>
        /// Tells the caller of a problem that leaves an item out without stopping the export.
        /// </summary>
        protected void Warn(Exception problem)
        {
            if (this.Notifier == null)
            {
                return;
            }
            var warning = new EngineException(SR.ExporterErrorMsg, problem);
            warning.AddError(new ExporterEngineError(problem, ErrorSeverity.Warning));
            this.Notifier.NotifyExportWarning(warning);
        }

        #endregion // Bitmaps and warnings
    }
}

/*
 * Collects the report's pages while the report is written, and for each visible chart the bytes
 * that RenderToPng returns. At the end it draws every collected page into a WPF fixed document and
 * writes that document as an XPS package to the target stream. XpsReportDocument is the writer the
 * engine drives. XpsPainter replays each page through the shared page painter and turns its
 * drawing calls into DrawingContext calls, which are recorded into one DrawingGroup per page. The
 * chart dictionary is filled by the writer while the report is visited and read by the painter
 * through ChartBitmap. Saving runs on a separate thread that EndDocument starts, so every page and
 * chart must be collected before EndDocument is called.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Threading;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Xps.Packaging;
using MediaColor = System.Windows.Media.Color;

namespace Infragistics.Reports.Engine
{
    using Infragistics.Reports.Instance;

    /// <summary>
    /// Writes a report as XPS with WPF's own XPS writing: each report page is drawn with a WPF
    /// drawing context into a page of a fixed document, which the XPS document writer saves. It
    /// needs WPF, so it runs only where WPF does; its own members name no WPF type, so that it can
    /// be looked at as a plug-in where WPF is missing. Charts are rendered as the pages come, as
    /// bitmaps from the bitmap rendering service; the pages are drawn at the end on a thread of
    /// their own, as WPF objects need a single-threaded apartment.
    /// </summary>
    [ReportDocumentExport("XPS")]
    internal class XpsReportDocument : ReportDocumentWriter
    {
        /// <summary>
        /// Nothing is drawn while the report is walked. The pages are held here until EndDocument
        /// hands them all to the painter on the worker thread.
        /// </summary>
        private readonly List<Page> _pages = new List<Page>();
        /// <summary>
        /// Keyed by the chart item. Only visible charts get an entry, so the painter's ChartBitmap
        /// lookup gives null for any chart that is not in this dictionary.
        /// </summary>
        private readonly Dictionary<ReportItem, byte[]> _bitmaps = new Dictionary<ReportItem, byte[]>();

        public override void WritePage(Page page)
        {
            // The base writer handles the page first, and only then is the page kept for drawing
            // at the end.
            base.WritePage(page);
            _pages.Add(page);
        }

        public override void VisitEnter(Chart chart)
        {
            // A hidden chart is never rendered, so it has no entry for the painter to find.
            if (chart.Visible)
            {
                // The indexer is used rather than Add, so a chart visited twice keeps its latest
                // rendering instead of throwing on a duplicate key.
                _bitmaps[chart] = RenderToPng(chart);
            }
        }

        public override void EndDocument()
        {
            // Holds any exception raised on the worker thread so it can be rethrown on the calling
            // thread. Without this, an unhandled exception on that thread would end the process
            // instead of reaching the caller.
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // A new painter is made for each save. It gets the writer's notifier, so
                    // warnings raised while drawing go through the same channel as the rest of the
                    // export.
                    new XpsPainter(this.Notifier, _bitmaps).Save(this.TargetStream, _pages);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            // The apartment state must be set before Start. The fixed document, pages and visuals
            // are WPF objects and need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join blocks until the package has been written, so EndDocument returns only after
            // the output is complete.
            thread.Join();
            if (error != null)
            {
                // Rethrown here so the caller sees the failure come from EndDocument.
                throw error;
            }
        }
    }

    /// <summary>
    /// Draws the pages for <see cref="XpsReportDocument"/> and saves them as XPS.
    /// </summary>
    internal sealed class XpsPainter : PagePainter
    {
        /// <summary>
        /// Shared with the writer that built this painter. The painter only reads it.
        /// </summary>
        private readonly Dictionary<ReportItem, byte[]> _bitmaps;
        /// <summary>
        /// Set only while a page's DrawingGroup is open in Save. Every drawing override writes
        /// through it, so they must run inside the WritePage call that Save makes.
        /// </summary>
        private DrawingContext _context;

        public XpsPainter(IReportExporterEventsNotifier notifier, Dictionary<ReportItem, byte[]> bitmaps)
        {
            _bitmaps = bitmaps;
            // Only the format and the notifier are passed. The target stream is given to Save
            // instead.
            BeginDocument(null, "XPS", null, null, notifier);
        }

        /// <summary>
        /// Empty because the whole output is written by Save.
        /// </summary>
        public override void EndDocument()
        {
        }

        public void Save(Stream targetStream, IEnumerable<Page> pages)
        {
            var document = new FixedDocument();
            foreach (Page page in pages)
            {
                // The clip is the page rectangle, so anything drawn past the page's edges is cut
                // off in the recorded drawing.
                var drawing = new DrawingGroup { ClipGeometry = new RectangleGeometry(new Rect(0, 0, page.Width, page.Height)) };
                // Disposing the context closes it and commits the recorded content into the
                // drawing. WritePage replays the page through the base painter, which calls the
                // overrides below.
                using (_context = drawing.Open())
                {
                    WritePage(page);
                }
                // Freezing makes the finished drawing read-only before it is handed to the page
                // visual.
                drawing.Freeze();

                var fixedPage = new FixedPage { Width = page.Width, Height = page.Height };
                // FixedPage children must be UI elements, so the recorded drawing is wrapped in a
                // PageVisual sized to the page.
                fixedPage.Children.Add(new PageVisual(drawing) { Width = page.Width, Height = page.Height });
                var content = new PageContent();
                ((IAddChild)content).AddChild(fixedPage);
                document.Pages.Add(content);
            }

            // Each save gets its own pack URI: a fresh GUID in "N" form, which is 32 hex digits
            // with no hyphens. This keeps separate saves from colliding in the process-wide
            // PackageStore.
            var uri = new Uri("pack://" + Guid.NewGuid().ToString("N") + ".xps");
            // FileMode.Create builds a new package over the target stream. The package is disposed
            // after the XpsDocument, so its parts are flushed to the stream last.
            using (Package package = Package.Open(targetStream, FileMode.Create, FileAccess.ReadWrite))
            {
                // The XpsDocument finds the package through its URI in the PackageStore, so the
                // package must be registered before the XpsDocument is made.
                PackageStore.AddPackage(uri, package);
                try
                {
                    using (var xps = new XpsDocument(package, CompressionOption.Normal, uri.AbsoluteUri))
                    {
                        XpsDocument.CreateXpsDocumentWriter(xps).Write(document);
                    }
                }
                finally
                {
                    // Unregistered in finally, so a failed write does not leave the package in the
                    // store.
                    PackageStore.RemovePackage(uri);
                }
            }
        }

        #region Containers

        /// <summary>
        /// Brush returns null when the background colour cannot be read, so a transparent fill is
        /// used instead and the covering rectangle is still drawn.
        /// </summary>
        public override void VisitEnter(Page page)
        {
            // Covers the page, so that the drawing keeps the page's size.
            _context.DrawRectangle(Brush(page.Background) ?? Brushes.Transparent, null, new Rect(0, 0, page.Width, page.Height));
        }

        #endregion // Containers

        #region Drawing

        /// <summary>
        /// Hands back the bytes rendered while the report was visited, or null for a chart that has
        /// none.
        /// </summary>
        protected override byte[] ChartBitmap(Chart chart)
        {
            byte[] bitmap;
            return _bitmaps.TryGetValue(chart, out bitmap) ? bitmap : null;
        }

        protected override void StrokeRectangles(IEnumerable<Rect> rects, double thickness, Color color)
        {
            // A null brush means the colour could not be read, and then nothing is stroked.
            Brush brush = Brush(color);
            if (brush == null)
            {
                return;
            }
            // One pen serves every rectangle in the set.
            var pen = new Pen(brush, thickness);
            foreach (Rect rect in rects)
            {
                _context.DrawRectangle(null, pen, rect);
            }
        }

        protected override void DrawHorizontalLine(double left, double right, double y, double thickness, Color color, LineStyle lineStyle)
        {
            Brush brush = Brush(color);
            if (brush == null)
            {
                return;
            }
            // Dash, DashDot, DashDotDot and Dot each get their own dash pattern. Any other line
            // style is drawn solid.
            var pen = new Pen(brush, thickness) { DashStyle = DashStyle(lineStyle) };
            _context.DrawLine(pen, new Point(left, y), new Point(right, y));
        }

        protected override void DrawText(Label label, Rect box)
        {
            Brush brush = Brush(label.Foreground);
            double size = label.FontSize.InPixels;
            // Nothing is drawn for empty text, an unreadable colour, a box with no width or a font
            // size of zero or less.
            if (string.IsNullOrEmpty(label.Text) || brush == null || box.Width <= 0 || size <= 0)
            {
                return;
            }
            // Arial is used when no family is named. Only italic and bold are carried over; every
            // other style and weight is drawn normal.
            var typeface = new Typeface(new FontFamily(string.IsNullOrEmpty(label.FontFamily) ? "Arial" : label.FontFamily),
                                        label.FontStyle == FontStyle.Italic ? FontStyles.Italic : FontStyles.Normal,
                                        label.FontWeight == FontWeight.Bold ? FontWeights.Bold : FontWeights.Normal,
                                        FontStretches.Normal);
            // MaxTextWidth wraps the text at the box's width. The height is not limited, so long
            // text can run below the box.
            var text = new FormattedText(label.Text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, size, brush)
            {
                MaxTextWidth = box.Width,
                TextAlignment = label.HorizontalTextAlignment == TextAlign.Center ? TextAlignment.Center : label.HorizontalTextAlignment == TextAlign.Right ? TextAlignment.Right : TextAlignment.Left
            };
            if (label.TextDecoration == TextDecoration.Underline)
            {
                text.SetTextDecorations(TextDecorations.Underline);
            }
            // Offset from the measured text height. For example, with a box 40 high and text 16
            // high, Middle gives y = box.Y + 12 and Bottom gives box.Y + 24. Text taller than the
            // box gets a negative offset and starts above the box.
            double y = box.Y;
            if (label.VerticalTextAlignment == VerticalAlign.Middle)
            {
                y += (box.Height - text.Height) / 2;
            }
            else if (label.VerticalTextAlignment == VerticalAlign.Bottom)
            {
                y += box.Height - text.Height;
            }
            _context.DrawText(text, new Point(box.X, y));
        }

        protected override void DrawImage(byte[] data, Rect box, ImageSizing sizing)
        {
            // Missing data or an empty box draws nothing.
            if (data == null || box.Width <= 0 || box.Height <= 0)
            {
                return;
            }
            BitmapImage bitmap;
            try
            {
                bitmap = new BitmapImage();
                bitmap.BeginInit();
                // OnLoad decodes the whole stream during EndInit, so the bitmap no longer needs
                // the MemoryStream afterwards.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.StreamSource = new MemoryStream(data);
                bitmap.EndInit();
                bitmap.Freeze();
            }
            catch (Exception ex)
            {
                // Data that cannot be decoded raises a warning and the image is skipped, so the
                // rest of the page is still drawn.
                Warn(ex);
                return;
            }
            // The bitmap's Width and Height are in WPF device-independent units, not pixels.
            // ImageRect places the image within the box according to the sizing.
            _context.DrawImage(bitmap, ImageRect(box, bitmap.Width, bitmap.Height, sizing));
        }

        protected override void DrawBorder(Rect bounds, Thickness thickness, Color color)
        {
            Brush brush = Brush(color);
            if (brush == null)
            {
                return;
            }
            // Each side becomes a filled band inside the bounds, as thick as that side's
            // thickness, and the corners overlap. For example, with a left thickness of 2 on
            // 100×50 bounds, the left band is the rectangle (X, Y, 2, 50).
            double left = thickness.Left.InPixels, top = thickness.Top.InPixels, right = thickness.Right.InPixels, bottom = thickness.Bottom.InPixels;
            _context.DrawRectangle(brush, null, new Rect(bounds.X, bounds.Y, left, bounds.Height));
            _context.DrawRectangle(brush, null, new Rect(bounds.X, bounds.Y, bounds.Width, top));
            _context.DrawRectangle(brush, null, new Rect(bounds.Right - right, bounds.Y, right, bounds.Height));
            _context.DrawRectangle(brush, null, new Rect(bounds.X, bounds.Bottom - bottom, bounds.Width, bottom));
        }

        protected override void Fill(Rect rect, Color color)
        {
            Brush brush = Brush(color);
            if (brush != null)
            {
                _context.DrawRectangle(brush, null, rect);
            }
        }

        protected override void PushClip(Rect clip)
        {
            // Every PushClip must be matched by a PopClip, because Pop removes the most recently
            // pushed clip.
            _context.PushClip(new RectangleGeometry(clip));
        }

        protected override void PopClip()
        {
            _context.Pop();
        }

        private static Brush Brush(Color color)
        {
            byte a, r, g, b;
            // A null brush tells the callers to draw nothing.
            if (!TryGetColor(color, out a, out r, out g, out b))
            {
                return null;
            }
            var brush = new SolidColorBrush(MediaColor.FromArgb(a, r, g, b));
            // Each colour gets a new frozen brush.
            brush.Freeze();
            return brush;
        }

        private static System.Windows.Media.DashStyle DashStyle(LineStyle lineStyle)
        {
            switch (lineStyle)
            {
                case LineStyle.Dash:
                    return DashStyles.Dash;
                case LineStyle.DashDot:
                    return DashStyles.DashDot;
                case LineStyle.DashDotDot:
                    return DashStyles.DashDotDot;
                case LineStyle.Dot:
                    return DashStyles.Dot;
                default:
                    return DashStyles.Solid;
            }
        }

        #endregion // Drawing

        /// <summary>
        /// Shows the drawing of a page, so that the XPS writer writes it as it is drawn.
        /// </summary>
        private sealed class PageVisual : FrameworkElement
        {
            private readonly Drawing _drawing;

            public PageVisual(Drawing drawing)
            {
                _drawing = drawing;
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                drawingContext.DrawDrawing(_drawing);
            }
        }
    }
}

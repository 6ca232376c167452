/*
 * Renders report pages to PDF through PDFsharp as a PagePainter. BeginDocument installs the font
 * resolver and creates the PDF document. Each VisitEnter(Page) adds a sized PDF page and opens an
 * XGraphics on it, which every drawing override shares through _graphics; VisitLeave disposes it,
 * and EndDocument saves the document to the target stream. Each page's graphics is scaled once, so
 * drawing coordinates stay in pixels. PushClip and PopClip pair up through a stack of saved
 * graphics states, so clips must be popped in reverse order of pushing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Infragistics.Reports.Pdf
{
    using Infragistics.Reports.Engine;
    using Infragistics.Reports.Instance;

    /// <summary>
    /// Writes a report as PDF: one PDF page for each report page, with every item drawn where it
    /// stands on the page. Positions are in pixels (1/96 inch) and are scaled to PDF points; the
    /// fonts are embedded (see <see cref="PdfFontResolver"/>).
    /// </summary>
    [ReportDocumentExport("PDF")]
    internal class PdfDocument : PagePainter
    {
        /// <summary>
        /// The PDF being built; created in BeginDocument, then saved and disposed in EndDocument.
        /// </summary>
        private PdfSharp.Pdf.PdfDocument _document;
        /// <summary>
        /// Graphics of the current page; it is set only between VisitEnter and VisitLeave of a
        /// page, so drawing calls need to happen inside a page.
        /// </summary>
        private XGraphics _graphics;
        /// <summary>
        /// States saved by PushClip; each PopClip restores the state saved by the matching push.
        /// </summary>
        private readonly Stack<XGraphicsState> _states = new Stack<XGraphicsState>();

        public override void BeginDocument(Stream targetStream, string format, Controls.IBitmapRenderingService bitmapRenderingService, IEnumerable<EmbeddedFont> embeddedFonts, IReportExporterEventsNotifier notifier)
        {
            base.BeginDocument(targetStream, format, bitmapRenderingService, embeddedFonts, notifier);
            // The resolver is installed before any page exists, so fonts can be resolved by the
            // time text is drawn.
            PdfFontResolver.Install(this.EmbeddedFonts);
            _document = new PdfSharp.Pdf.PdfDocument();
        }

        public override void EndDocument()
        {
            // Saves without closing the target stream, then disposes the document, so no page can
            // be visited afterwards.
            _document.Save(this.TargetStream, false);
            _document.Dispose();
        }

        #region Containers

        public override void VisitEnter(Page page)
        {
            PdfPage pdfPage = _document.AddPage();
            // Page size is given in points converted from the report's pixels: at 96 pixels and 72
            // points per inch, an 816 by 1056 pixel page becomes 612 by 792 points.
            pdfPage.Width = XUnit.FromPoint(Points(page.Width));
            pdfPage.Height = XUnit.FromPoint(Points(page.Height));
            // One graphics object per page; VisitLeave must dispose it before the next page is
            // added.
            _graphics = XGraphics.FromPdfPage(pdfPage);
            // Everything below is drawn in pixels.
            _graphics.ScaleTransform(Points(1));
            // The background fill comes after the scale, so it takes the page size in pixels.
            Fill(new Rect(0, 0, page.Width, page.Height), page.Background);
        }

        public override void VisitLeave(Page page)
        {
            _graphics.Dispose();
            _graphics = null;
        }

        #endregion // Containers

        #region Drawing

        protected override byte[] ChartBitmap(Chart chart)
        {
            // Charts go into the PDF as a PNG bitmap produced by RenderToPng.
            return RenderToPng(chart);
        }

        protected override void StrokeRectangles(IEnumerable<Rect> rects, double thickness, Color color)
        {
            XColor xcolor;
            // A color that TryGetColor reports as not visible draws nothing.
            if (!TryGetXColor(color, out xcolor))
            {
                return;
            }
            // One pen outlines every rectangle; its thickness is in pixels because the graphics is
            // scaled.
            var pen = new XPen(xcolor, thickness);
            foreach (Rect rect in rects)
            {
                _graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }

        protected override void DrawHorizontalLine(double left, double right, double y, double thickness, Color color, LineStyle lineStyle)
        {
            XColor xcolor;
            if (!TryGetXColor(color, out xcolor))
            {
                return;
            }
            // Any line style other than the four dashed ones maps to a solid line.
            var pen = new XPen(xcolor, thickness) { DashStyle = DashStyle(lineStyle) };
            _graphics.DrawLine(pen, left, y, right, y);
        }

        protected override void DrawText(Label label, Rect box)
        {
            XColor color;
            // Empty text, a box of zero or negative width, or an invisible foreground draws
            // nothing.
            if (string.IsNullOrEmpty(label.Text) || box.Width <= 0 || !TryGetXColor(label.Foreground, out color))
            {
                return;
            }

            // Weight, italic and underline combine as flags; bold italic text, for example, gets
            // Bold | Italic.
            var style = XFontStyleEx.Regular;
            if (label.FontWeight == FontWeight.Bold)
            {
                style |= XFontStyleEx.Bold;
            }
            if (label.FontStyle == FontStyle.Italic)
            {
                style |= XFontStyleEx.Italic;
            }
            if (label.TextDecoration == TextDecoration.Underline)
            {
                style |= XFontStyleEx.Underline;
            }
            double size = label.FontSize.InPixels;
            // A font size of zero or less draws nothing.
            if (size <= 0)
            {
                return;
            }
            // An empty family falls back to Arial, and Unicode encoding lets any character of the
            // text be written.
            var font = new XFont(string.IsNullOrEmpty(label.FontFamily) ? "Arial" : label.FontFamily, size, style, new XPdfFontOptions(PdfFontEncoding.Unicode));

            // The block height is the line count times the font's line height; for example, 3
            // lines at 16 px give 48 px.
            IList<string> lines = Wrap(label.Text, font, box.Width);
            double lineHeight = font.GetHeight();
            double height = lines.Count * lineHeight;
            double y = box.Y;
            // Vertical alignment offsets the whole block: with a 48 px block in a 100 px box,
            // middle starts at box.Y + 26 and bottom at box.Y + 52. A block taller than the box
            // gets a negative offset and spills outside it.
            if (label.VerticalTextAlignment == VerticalAlign.Middle)
            {
                y += (box.Height - height) / 2;
            }
            else if (label.VerticalTextAlignment == VerticalAlign.Bottom)
            {
                y += box.Height - height;
            }

            var brush = new XSolidBrush(color);
            foreach (string line in lines)
            {
                // Each line is measured and aligned on its own, so centered lines of different
                // lengths each center in the box.
                double width = _graphics.MeasureString(line, font).Width;
                double x = box.X;
                if (label.HorizontalTextAlignment == TextAlign.Center)
                {
                    x += (box.Width - width) / 2;
                }
                else if (label.HorizontalTextAlignment == TextAlign.Right)
                {
                    x += box.Width - width;
                }
                // The drawing rectangle is exactly the line's size with top-left format, so x and
                // y place the line's top-left corner.
                _graphics.DrawString(line, font, brush, new XRect(x, y, width, lineHeight), XStringFormats.TopLeft);
                y += lineHeight;
            }
        }

        /// <summary>
        /// Breaks the text into lines that fit the width: at its line breaks, between words, and
        /// inside a word that is wider than the line.
        /// </summary>
        private IList<string> Wrap(string text, XFont font, double width)
        {
            var lines = new List<string>();
            // CRLF becomes LF first, so Windows line breaks leave no stray CR. Each paragraph then
            // yields at least one line, even when it is empty.
            foreach (string paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                string line = string.Empty;
                // Splitting on single spaces turns runs of spaces into empty words, which keeps
                // the spacing.
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    // When a word overflows a nonempty line, that line is emitted and the word
                    // starts a new one; the first word of a line is never pushed out by this
                    // check.
                    if (line.Length > 0 && _graphics.MeasureString(candidate, font).Width > width)
                    {
                        lines.Add(line);
                        candidate = word;
                    }
                    // A word still wider than the box is cut at its longest fitting prefix, which
                    // is at least one character. If only 5 characters of "Overflowing" fit,
                    // "Overf" is emitted and "lowing" is tried again.
                    while (candidate.Length > 1 && _graphics.MeasureString(candidate, font).Width > width)
                    {
                        int fit = candidate.Length - 1;
                        while (fit > 1 && _graphics.MeasureString(candidate.Substring(0, fit), font).Width > width)
                        {
                            fit--;
                        }
                        lines.Add(candidate.Substring(0, fit));
                        candidate = candidate.Substring(fit);
                    }
                    // The remainder becomes the current line, so the next word may still join it.
                    line = candidate;
                }
                // The last line of each paragraph is always emitted.
                lines.Add(line);
            }
            return lines;
        }

        protected override void DrawImage(byte[] data, Rect box, ImageSizing sizing)
        {
            // Missing data or a box with no area draws nothing.
            if (data == null || box.Width <= 0 || box.Height <= 0)
            {
                return;
            }
            XImage image;
            try
            {
                // Data the decoder cannot read is reported through Warn and only this image is
                // skipped.
                image = XImage.FromStream(new MemoryStream(data));
            }
            catch (Exception ex)
            {
                Warn(ex);
                return;
            }
            using (image)
            {
                // ImageRect fits the image's pixel size into the box according to the sizing mode;
                // the image is disposed right after drawing.
                _graphics.DrawImage(image, ToXRect(ImageRect(box, image.PixelWidth, image.PixelHeight, sizing)));
            }
        }

        protected override void DrawBorder(Rect bounds, Thickness thickness, Color color)
        {
            XColor xcolor;
            if (!TryGetXColor(color, out xcolor))
            {
                return;
            }
            var brush = new XSolidBrush(xcolor);
            // Each side is a filled strip inside the bounds, as deep as its thickness. A 2 px left
            // side on bounds at x 10 fills x 10 to 12 over the full height, so corners are painted
            // by both adjoining sides.
            double left = thickness.Left.InPixels, top = thickness.Top.InPixels, right = thickness.Right.InPixels, bottom = thickness.Bottom.InPixels;
            if (left > 0)
            {
                _graphics.DrawRectangle(brush, bounds.X, bounds.Y, left, bounds.Height);
            }
            if (top > 0)
            {
                _graphics.DrawRectangle(brush, bounds.X, bounds.Y, bounds.Width, top);
            }
            if (right > 0)
            {
                // The right and bottom strips sit against the far edges, moved inward by their
                // thickness.
                _graphics.DrawRectangle(brush, bounds.Right - right, bounds.Y, right, bounds.Height);
            }
            if (bottom > 0)
            {
                _graphics.DrawRectangle(brush, bounds.X, bounds.Bottom - bottom, bounds.Width, bottom);
            }
        }

        protected override void Fill(Rect rect, Color color)
        {
            XColor xcolor;
            // Invisible colors and rectangles without area are skipped.
            if (TryGetXColor(color, out xcolor) && rect.Width > 0 && rect.Height > 0)
            {
                _graphics.DrawRectangle(new XSolidBrush(xcolor), ToXRect(rect));
            }
        }

        /// <summary>
        /// Saves the graphics state and clips what follows to the rectangle.
        /// </summary>
        protected override void PushClip(Rect clip)
        {
            // The state is saved before the clip because restoring it in PopClip is the only way
            // to undo the clip. Nested clips intersect, so an inner clip never widens an outer
            // one.
            _states.Push(_graphics.Save());
            _graphics.IntersectClip(ToXRect(clip));
        }

        protected override void PopClip()
        {
            // Popping without a matching push throws, because the stack is empty.
            _graphics.Restore(_states.Pop());
        }

        private static XDashStyle DashStyle(LineStyle lineStyle)
        {
            switch (lineStyle)
            {
                case LineStyle.Dash:
                    return XDashStyle.Dash;
                case LineStyle.DashDot:
                    return XDashStyle.DashDot;
                case LineStyle.DashDotDot:
                    return XDashStyle.DashDotDot;
                case LineStyle.Dot:
                    return XDashStyle.Dot;
                default:
                    return XDashStyle.Solid;
            }
        }

        private static bool TryGetXColor(Color color, out XColor xcolor)
        {
            byte a, r, g, b;
            bool visible = TryGetColor(color, out a, out r, out g, out b);
            // The color is converted even when it is not visible, so callers must check the result
            // before drawing.
            xcolor = XColor.FromArgb(a, r, g, b);
            return visible;
        }

        private static XRect ToXRect(Rect rect)
        {
            return new XRect(rect.X, rect.Y, rect.Width, rect.Height);
        }

        private static double Points(double pixels)
        {
            // For example, 96 px gives 72 pt, so Points(1) is 0.75, the scale applied to every
            // page.
            return Measure.ConvertTo(pixels, Unit.Pixels, Unit.Points);
        }

        #endregion // Drawing
    }
}

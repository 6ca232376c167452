using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Infragistics.Reports.Engine
{
    using Infragistics.Reports.Instance;

    /// <summary>
    /// Base of the writers that draw each page: walks the sections, tables and items, clips each
    /// to where it stands, and fills its background, draws its border and then its content. The
    /// writers give the drawing itself; each leaves out a colour that is not drawn (see
    /// <see cref="ReportDocumentWriter.TryGetColor"/>). The page itself is theirs to begin and end.
    /// </summary>
    internal abstract class PagePainter : ReportDocumentWriter
    {
        #region Containers

        public override void VisitEnter(Section section)
        {
            Rect bounds = Bounds(section);
            PushClip(bounds);
            if (section.Visible)
            {
                Fill(bounds, section.Background);
            }
            base.VisitEnter(section);
        }

        public override void VisitLeave(Section section)
        {
            base.VisitLeave(section);
            PopClip();
        }

        public override void VisitEnter(Table table)
        {
            Rect bounds = Bounds(table);
            PushClip(bounds);
            if (table.Visible)
            {
                DrawBorder(bounds, table.BorderThickness, table.BorderColor);
                double gridLines = table.GridLinesThickness.InPixels;
                if (gridLines > 0)
                {
                    StrokeRectangles(table.CellRects.Select(cell => new Rect(bounds.X + cell.X - gridLines / 2, bounds.Y + cell.Y - gridLines / 2, cell.Width + gridLines, cell.Height + gridLines)), gridLines, table.GridLinesColor);
                }
            }
            base.VisitEnter(table);
        }

        public override void VisitLeave(Table table)
        {
            base.VisitLeave(table);
            PopClip();
        }

        #endregion // Containers

        #region Items

        public override void VisitEnter(Label label)
        {
            if (!label.Visible)
            {
                return;
            }
            Rect bounds = Bounds(label);
            PushClip(VisibleBounds(label));
            Fill(bounds, label.Background);
            DrawBorder(bounds, label.BorderThickness, label.BorderColor);
            DrawText(label, Deflate(Deflate(bounds, label.BorderThickness), label.Padding));
            PopClip();
        }

        public override void VisitEnter(Image image)
        {
            if (!image.Visible)
            {
                return;
            }
            Rect bounds = Bounds(image);
            PushClip(VisibleBounds(image));
            Fill(bounds, image.Background);
            DrawBorder(bounds, image.BorderThickness, image.BorderColor);
            Rect box = Deflate(Deflate(bounds, image.BorderThickness), image.Padding);
            PushClip(box);
            DrawImage(ImageData(image), box, image.Sizing);
            PopClip();
            PopClip();
        }

        public override void VisitEnter(Chart chart)
        {
            if (!chart.Visible)
            {
                return;
            }
            Rect bounds = Bounds(chart);
            PushClip(VisibleBounds(chart));
            Fill(bounds, chart.Background);
            DrawImage(ChartBitmap(chart), bounds, ImageSizing.Fit);
            PopClip();
        }

        public override void VisitEnter(HorizontalLine horizontalLine)
        {
            double thickness = horizontalLine.LineThickness.InPixels;
            if (!horizontalLine.Visible || thickness <= 0)
            {
                return;
            }
            Rect bounds = Bounds(horizontalLine);
            DrawHorizontalLine(bounds.Left, bounds.Right, bounds.Y + bounds.Height / 2, thickness, horizontalLine.LineColor, horizontalLine.LineStyle);
        }

        #endregion // Items

        #region Drawing

        /// <summary>
        /// Clips what follows to the rectangle, within the clip before, until <see cref="PopClip"/>.
        /// </summary>
        protected abstract void PushClip(Rect clip);

        protected abstract void PopClip();

        protected abstract void Fill(Rect rect, Color color);

        protected abstract void DrawBorder(Rect bounds, Thickness thickness, Color color);

        /// <summary>
        /// Draws the outlines of the rectangles with one pen of the thickness.
        /// </summary>
        protected abstract void StrokeRectangles(IEnumerable<Rect> rects, double thickness, Color color);

        protected abstract void DrawText(Label label, Rect box);

        /// <summary>
        /// Draws the image in the box as the sizing says; nothing when the data is null.
        /// </summary>
        protected abstract void DrawImage(byte[] data, Rect box, ImageSizing sizing);

        protected abstract void DrawHorizontalLine(double left, double right, double y, double thickness, Color color, LineStyle lineStyle);

        /// <summary>
        /// Gets the PNG drawn of the chart, or null.
        /// </summary>
        protected abstract byte[] ChartBitmap(Chart chart);

        #endregion // Drawing
    }
}

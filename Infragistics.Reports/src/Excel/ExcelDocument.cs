/*
 * Writes a report to an Excel workbook with the NPOI library. While a page is visited, each
 * visible item is collected as a Box; when the page ends, WriteSheet turns those boxes into a new
 * sheet. The rounded, distinct x and y edges of all the boxes become the column and row
 * boundaries. Each box is mapped to the cell range between its edges, and a Look for each cell
 * gathers fills, text formatting and borders, with later boxes overriding earlier ones. Labels put
 * their text in the top-left cell of their range and merge that range. Each Look then becomes a
 * cell style, and styles and fonts are cached by value for the whole workbook. BeginDocument
 * creates the workbook and must come first; EndDocument writes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Rect = System.Windows.Rect;

namespace Infragistics.Reports.Excel
{
    using Infragistics.Reports.Engine;
    using Infragistics.Reports.Instance;

    /// <summary>
    /// Writes a report as an Excel workbook, XLS or XLSX: one worksheet for each report page. The
    /// edges of the items on a page make the columns and rows of its sheet, so each label lands in
    /// the cells (merged when more than one) that cover its place, with its font, colours, alignment
    /// and borders; lines and table grid lines become cell borders, images and charts pictures.
    /// </summary>
    [ReportDocumentExport("XLS", "XLSX")]
    internal class ExcelDocument : ReportDocumentWriter
    {
        /// <summary>
        /// Excel sets column widths in 1/256ths of a character width, and this is the pixel width
        /// taken for one character. For example, a 70-pixel column becomes 70 / 7 × 256 = 2560.
        /// </summary>
        private const double MaxDigitWidthInPixels = 7;

        /// <summary>
        /// Created in BeginDocument, so every visit and EndDocument depend on that call having been
        /// made first.
        /// </summary>
        private IWorkbook _workbook;
        /// <summary>
        /// Replaced at each VisitEnter(Page) and read by WriteSheet when that page ends, so it only
        /// ever holds the current page's items.
        /// </summary>
        private List<Box> _boxes;
        /// <summary>
        /// Both caches compare Looks by value. They are cleared for each document because a style
        /// or font belongs to a single workbook.
        /// </summary>
        private readonly Dictionary<Look, ICellStyle> _styles = new Dictionary<Look, ICellStyle>();
        private readonly Dictionary<Look, IFont> _fonts = new Dictionary<Look, IFont>();

        public override void BeginDocument(Stream targetStream, string format, Controls.IBitmapRenderingService bitmapRenderingService, IEnumerable<EmbeddedFont> embeddedFonts, IReportExporterEventsNotifier notifier)
        {
            base.BeginDocument(targetStream, format, bitmapRenderingService, embeddedFonts, notifier);
            // Only "XLS" gets the older binary workbook; any other format gets XLSX.
            _workbook = format == "XLS" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            _styles.Clear();
            _fonts.Clear();
        }

        public override void EndDocument()
        {
            // A report with no pages still produces a workbook with one blank sheet.
            if (_workbook.NumberOfSheets == 0)
            {
                _workbook.CreateSheet();
            }
            _workbook.Write(this.TargetStream, true);
            _workbook.Close();
        }

        #region Collecting the items of a page

        public override void VisitEnter(Page page)
        {
            // The page's own box comes first, so later items paint over its fill, and its edges (0
            // and the page's width and height) are always in the edge lists.
            _boxes = new List<Box> { new Box { Bounds = new Rect(0, 0, page.Width, page.Height), Fill = page.Background } };
        }

        public override void VisitLeave(Page page)
        {
            // The count is read before the sheet exists, so the first sheet is named "Page 1".
            WriteSheet(_workbook.CreateSheet("Page " + (_workbook.NumberOfSheets + 1)));
        }

        public override void VisitEnter(Section section)
        {
            if (section.Visible)
            {
                // Added before the base class visits the section's children, so their boxes come
                // later and override its fill.
                _boxes.Add(new Box { Bounds = Bounds(section), Fill = section.Background });
            }
            base.VisitEnter(section);
        }

        public override void VisitEnter(Table table)
        {
            if (table.Visible)
            {
                Rect bounds = Bounds(table);
                _boxes.Add(new Box { Bounds = bounds, Frame = table.BorderThickness, FrameColor = table.BorderColor });
                // The single grid-line thickness is used on all four sides of every cell.
                var gridLines = new Thickness(table.GridLinesThickness);
                foreach (Rect cell in table.CellRects)
                {
                    // CellRects are relative to the table, so they are shifted by the table's
                    // position. Each table cell becomes its own framed box.
                    _boxes.Add(new Box { Bounds = new Rect(bounds.X + cell.X, bounds.Y + cell.Y, cell.Width, cell.Height), Frame = gridLines, FrameColor = table.GridLinesColor });
                }
            }
            base.VisitEnter(table);
        }

        public override void VisitEnter(Label label)
        {
            if (label.Visible)
            {
                _boxes.Add(new Box { Bounds = VisibleBounds(label), Label = label, Fill = label.Background, Frame = label.BorderThickness, FrameColor = label.BorderColor });
            }
        }

        public override void VisitEnter(Image image)
        {
            if (image.Visible)
            {
                Rect bounds = VisibleBounds(image);
                _boxes.Add(new Box { Bounds = bounds, Fill = image.Background, Frame = image.BorderThickness, FrameColor = image.BorderColor });
                byte[] data = ImageData(image);
                if (data != null)
                {
                    // The picture goes inside the border and the padding, placed there by
                    // ImageBounds according to the image's sizing.
                    _boxes.Add(new Box { Bounds = ImageBounds(data, Deflate(Deflate(bounds, image.BorderThickness), image.Padding), image.Sizing), Picture = data });
                }
            }
        }

        public override void VisitEnter(Chart chart)
        {
            if (chart.Visible)
            {
                // The chart's rendering is anchored as a picture over the same cells that take its
                // background fill.
                _boxes.Add(new Box { Bounds = VisibleBounds(chart), Fill = chart.Background, Picture = RenderToPng(chart) });
            }
        }

        public override void VisitEnter(HorizontalLine horizontalLine)
        {
            if (horizontalLine.Visible)
            {
                Rect bounds = Bounds(horizontalLine);
                // Collapsed to zero height at its vertical middle, so it falls on one row edge.
                // For example, Y 100 with height 4 becomes Y 102.
                bounds = new Rect(bounds.X, bounds.Y + bounds.Height / 2, bounds.Width, 0);
                _boxes.Add(new Box { Bounds = bounds, Line = horizontalLine });
            }
        }

        #endregion // Collecting the items of a page

        #region Writing a sheet

        private void WriteSheet(ISheet sheet)
        {
            // The columns and rows run between the edges of the items.
            List<double> xs = Edges(_boxes.SelectMany(b => new[] { b.Bounds.Left, b.Bounds.Right }));
            List<double> ys = Edges(_boxes.SelectMany(b => new[] { b.Bounds.Top, b.Bounds.Bottom }));
            for (int c = 0; c < xs.Count - 1; c++)
            {
                // Capped at 255 characters (255 × 256 = 65280), the largest width the call
                // accepts. For example, a 14-pixel gap gives 14 / 7 × 256 = 512.
                sheet.SetColumnWidth(c, Math.Min(255 * 256, Math.Round((xs[c + 1] - xs[c]) / MaxDigitWidthInPixels * 256)));
            }
            for (int r = 0; r < ys.Count - 1; r++)
            {
                // Every row index from 0 to ys.Count − 2 is created here, so the GetRow calls
                // below always find a row.
                sheet.CreateRow(r).HeightInPoints = (float)Measure.ConvertTo(ys[r + 1] - ys[r], Unit.Pixels, Unit.Points);
            }

            // Keyed by (row, column). Only cells some box touches get a Look, and only those cells
            // are given a style.
            var looks = new Dictionary<Tuple<int, int>, Look>();
            // Cells already inside a merged region. A later label never merges over them, since
            // merged regions must not overlap.
            var merged = new HashSet<Tuple<int, int>>();
            foreach (Box box in _boxes)
            {
                // Index rounds and clamps in the same way as Edges, so a box's own edges match
                // exactly.
                int c1 = Index(xs, box.Bounds.Left), c2 = Index(xs, box.Bounds.Right);
                int r1 = Index(ys, box.Bounds.Top), r2 = Index(ys, box.Bounds.Bottom);
                if (box.Line != null)
                {
                    // Lines are handled before the empty-range test, because a line has zero
                    // height and its r1 equals r2.
                    DrawLine(looks, box.Line, r1, c1, c2, ys.Count - 1);
                    continue;
                }
                // A box that rounds to no width or no height covers no cell and is skipped. For
                // example, a box less than half a pixel wide has no width after rounding.
                if (c2 <= c1 || r2 <= r1)
                {
                    continue;
                }
                if (box.Picture != null)
                {
                    AddPicture(sheet, box.Picture, r1, c1, r2, c2);
                }
                byte a, r, g, b;
                // The fill is applied only when its colour can be read. Otherwise the cells keep
                // whatever fill an earlier box gave them.
                bool fill = TryGetColor(box.Fill, out a, out r, out g, out b);
                for (int row = r1; row < r2; row++)
                {
                    for (int column = c1; column < c2; column++)
                    {
                        Look look = LookAt(looks, row, column);
                        if (fill)
                        {
                            look.Fill = Rgb(r, g, b);
                        }
                        if (box.Label != null)
                        {
                            // Every cell in the label's range gets the text formatting, so a
                            // merged region shows the same font and alignment throughout.
                            look.SetText(box.Label);
                        }
                    }
                }
                // Applied after the fill, and only to the outer cells of the range.
                SetFrame(looks, box, r1, c1, r2, c2);
                if (box.Label != null && !string.IsNullOrEmpty(box.Label.Text))
                {
                    // The text goes into the top-left cell, which is the cell a merged region
                    // shows.
                    sheet.GetRow(r1).CreateCell(c1).SetCellValue(box.Label.Text);
                    var cells = Enumerable.Range(r1, r2 - r1).SelectMany(row => Enumerable.Range(c1, c2 - c1).Select(column => Tuple.Create(row, column))).ToList();
                    // A merge is made only for a range of more than one cell whose cells are not
                    // already merged. For example, a 2×3 range is 6 cells and merges rows r1 to
                    // r1+1 and columns c1 to c1+2. A label that overlaps an earlier merge keeps
                    // its text in one cell.
                    if (cells.Count > 1 && !cells.Any(merged.Contains))
                    {
                        sheet.AddMergedRegion(new CellRangeAddress(r1, r2 - 1, c1, c2 - 1));
                        merged.UnionWith(cells);
                    }
                }
            }

            foreach (var pair in looks)
            {
                IRow row = sheet.GetRow(pair.Key.Item1);
                // A cell may already exist from a label's text. Otherwise it is created here just
                // to carry the style.
                ICell cell = row.GetCell(pair.Key.Item2) ?? row.CreateCell(pair.Key.Item2);
                cell.CellStyle = Style(pair.Value);
            }
        }

        /// <summary>
        /// Borders go only on the range's outer cells: left and right on its first and last
        /// columns, top and bottom on its first and last rows.
        /// </summary>
        private void SetFrame(Dictionary<Tuple<int, int>, Look> looks, Box box, int r1, int c1, int r2, int c2)
        {
            byte a, r, g, b;
            if (!TryGetColor(box.FrameColor, out a, out r, out g, out b))
            {
                return;
            }
            int color = Rgb(r, g, b);
            // Frames are always solid; the thickness chooses between Thin, Medium and Thick.
            BorderStyle left = Border(box.Frame.Left.InPixels, LineStyle.Solid), top = Border(box.Frame.Top.InPixels, LineStyle.Solid);
            BorderStyle right = Border(box.Frame.Right.InPixels, LineStyle.Solid), bottom = Border(box.Frame.Bottom.InPixels, LineStyle.Solid);
            for (int row = r1; row < r2; row++)
            {
                SetBorder(LookAt(looks, row, c1), Side.Left, left, color);
                SetBorder(LookAt(looks, row, c2 - 1), Side.Right, right, color);
            }
            for (int column = c1; column < c2; column++)
            {
                SetBorder(LookAt(looks, r1, column), Side.Top, top, color);
                SetBorder(LookAt(looks, r2 - 1, column), Side.Bottom, bottom, color);
            }
        }

        /// <summary>
        /// A line lies on the edge between two rows: it is the top border of the cells below it, or
        /// the bottom border of the last row when it is at the bottom.
        /// </summary>
        private static void DrawLine(Dictionary<Tuple<int, int>, Look> looks, HorizontalLine line, int edge, int c1, int c2, int rowCount)
        {
            byte a, r, g, b;
            BorderStyle style = Border(line.LineThickness.InPixels, line.LineStyle);
            // A row count of 0 means the sheet has no rows. A line with no readable colour, or one
            // that maps to no border, is skipped.
            if (rowCount == 0 || style == BorderStyle.None || !TryGetColor(line.LineColor, out a, out r, out g, out b))
            {
                return;
            }
            for (int column = c1; column < c2; column++)
            {
                // Index returns at most the last edge, which equals rowCount. A line on that
                // bottom edge has no row below it, so it becomes the bottom border of the last
                // row.
                if (edge < rowCount)
                {
                    SetBorder(LookAt(looks, edge, column), Side.Top, style, Rgb(r, g, b));
                }
                else
                {
                    SetBorder(LookAt(looks, rowCount - 1, column), Side.Bottom, style, Rgb(r, g, b));
                }
            }
        }

        private void AddPicture(ISheet sheet, byte[] data, int r1, int c1, int r2, int c2)
        {
            // An empty type means the data was not recognised, and that picture is skipped with a
            // warning. Any recognised data that is not PNG is added as JPEG.
            string mimeType = EncodingHelper.GetImageMimeType(data);
            if (mimeType.Length == 0)
            {
                Warn(new NotSupportedException(SR.ExporterErrorMsg));
                return;
            }
            int index = _workbook.AddPicture(data, mimeType == EncodingHelper.PngMimeType ? PictureType.PNG : PictureType.JPEG);
            IClientAnchor anchor = _workbook.GetCreationHelper().CreateClientAnchor();
            anchor.Col1 = c1;
            anchor.Row1 = r1;
            anchor.Col2 = c2;
            anchor.Row2 = r2;
            // The anchor's corners are cell positions from (r1, c1) to (r2, c2), so the picture
            // covers exactly the box's cells and moves and resizes with them.
            anchor.AnchorType = AnchorType.MoveAndResize;
            (sheet.DrawingPatriarch ?? sheet.CreateDrawingPatriarch()).CreatePicture(anchor, index);
        }

        /// <summary>
        /// Where a picture goes in the box: as an image's sizing says, with its size in pixels read
        /// from the picture.
        /// </summary>
        private Rect ImageBounds(byte[] data, Rect box, ImageSizing sizing)
        {
            string mimeType = EncodingHelper.GetImageMimeType(data);
            // With Fit, or with data of an unrecognised type, the picture fills the whole box.
            if (sizing == ImageSizing.Fit || mimeType.Length == 0)
            {
                return box;
            }
            try
            {
                using (var stream = new MemoryStream(data))
                {
                    var size = ImageUtils.GetImageDimension(stream, mimeType == EncodingHelper.PngMimeType ? PictureType.PNG : PictureType.JPEG);
                    Rect rect = ImageRect(box, size.Width, size.Height, sizing);
                    // Clipped to the box. If the two do not overlap, the whole box is used.
                    rect.Intersect(box);
                    return rect.IsEmpty ? box : rect;
                }
            }
            catch (Exception ex)
            {
                Warn(ex);
                return box;
            }
        }

        /// <summary>
        /// The distinct edges, whole pixels apart, in order.
        /// </summary>
        private static List<double> Edges(IEnumerable<double> values)
        {
            // Negative coordinates clamp to 0, and rounding merges edges that land on the same
            // whole pixel. For example, 10.2 and 10.4 both become 10, so no column narrower than a
            // pixel appears.
            return values.Select(v => Math.Round(Math.Max(0, v))).Distinct().OrderBy(v => v).ToList();
        }

        private static int Index(List<double> edges, double value)
        {
            int index = edges.BinarySearch(Math.Round(Math.Max(0, value)));
            // When there is no exact match, ~index is the next larger edge, clamped to the last
            // edge.
            return index >= 0 ? index : Math.Min(~index, edges.Count - 1);
        }

        private static Look LookAt(Dictionary<Tuple<int, int>, Look> looks, int row, int column)
        {
            var key = Tuple.Create(row, column);
            Look look;
            if (!looks.TryGetValue(key, out look))
            {
                // Created with no fill, no colours and no borders the first time a cell is
                // touched.
                looks[key] = look = new Look();
            }
            return look;
        }

        #endregion // Writing a sheet

        #region Styles

        private ICellStyle Style(Look look)
        {
            ICellStyle style;
            if (_styles.TryGetValue(look, out style))
            {
                return style;
            }
            // A copy is cached, so the dictionary key shares no border arrays with the sheet's
            // Look objects.
            look = look.Clone();
            style = _workbook.CreateCellStyle();
            style.WrapText = true;
            style.Alignment = look.Align == TextAlign.Center ? HorizontalAlignment.Center : look.Align == TextAlign.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            style.VerticalAlignment = look.VerticalAlign == VerticalAlign.Middle ? VerticalAlignment.Center : look.VerticalAlign == VerticalAlign.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Top;
            // A Fill of -1 means no fill, and the cell keeps the default background.
            if (look.Fill >= 0)
            {
                style.FillPattern = FillPattern.SolidForeground;
                SetColor(style, look.Fill, (s, c) => s.FillForegroundColor = c, (s, c) => s.SetFillForegroundColor(c));
            }
            style.BorderLeft = look.Borders[(int)Side.Left];
            style.BorderTop = look.Borders[(int)Side.Top];
            style.BorderRight = look.Borders[(int)Side.Right];
            style.BorderBottom = look.Borders[(int)Side.Bottom];
            SetColor(style, look.BorderColors[(int)Side.Left], (s, c) => s.LeftBorderColor = c, (s, c) => s.SetLeftBorderColor(c));
            SetColor(style, look.BorderColors[(int)Side.Top], (s, c) => s.TopBorderColor = c, (s, c) => s.SetTopBorderColor(c));
            SetColor(style, look.BorderColors[(int)Side.Right], (s, c) => s.RightBorderColor = c, (s, c) => s.SetRightBorderColor(c));
            SetColor(style, look.BorderColors[(int)Side.Bottom], (s, c) => s.BottomBorderColor = c, (s, c) => s.SetBottomBorderColor(c));
            // FontFamily is only set by SetText, so cells without a label keep the workbook's
            // default font.
            if (look.FontFamily != null)
            {
                style.SetFont(Font(look));
            }
            _styles[look] = style;
            return style;
        }

        private IFont Font(Look look)
        {
            IFont font;
            // The key holds only the font fields, so styles that differ only in fill or borders
            // share one font.
            var key = new Look { FontFamily = look.FontFamily, FontSize = look.FontSize, Bold = look.Bold, Italic = look.Italic, Underline = look.Underline, Foreground = look.Foreground };
            if (_fonts.TryGetValue(key, out font))
            {
                return font;
            }
            font = _workbook.CreateFont();
            font.FontName = look.FontFamily;
            font.FontHeightInPoints = look.FontSize;
            font.IsBold = look.Bold;
            font.IsItalic = look.Italic;
            font.Underline = look.Underline ? FontUnderlineType.Single : FontUnderlineType.None;
            if (look.Foreground >= 0)
            {
                // XLS fonts take the nearest palette index, while XLSX fonts take the exact
                // colour.
                var hssfFont = font as HSSFFont;
                if (hssfFont != null)
                {
                    hssfFont.Color = Palette(look.Foreground);
                }
                else
                {
                    ((XSSFFont)font).SetColor(new XSSFColor(ArgbBytes(look.Foreground)));
                }
            }
            _fonts[key] = font;
            return font;
        }

        private void SetColor(ICellStyle style, int rgb, Action<ICellStyle, short> setIndexed, Action<XSSFCellStyle, XSSFColor> setRgb)
        {
            // A negative value means no colour was set, and the style keeps its default.
            if (rgb < 0)
            {
                return;
            }
            var xssfStyle = style as XSSFCellStyle;
            if (xssfStyle != null)
            {
                setRgb(xssfStyle, new XSSFColor(ArgbBytes(rgb)));
            }
            else
            {
                setIndexed(style, Palette(rgb));
            }
        }

        /// <summary>
        /// XLS has a palette of colours: the nearest one is taken.
        /// </summary>
        private short Palette(int rgb)
        {
            byte[] bytes = RgbBytes(rgb);
            // The palette entry closest to the colour is used, so XLS output can differ slightly
            // from the report's colour.
            return ((HSSFWorkbook)_workbook).GetCustomPalette().FindSimilarColor(bytes[0], bytes[1], bytes[2]).Indexed;
        }

        private static BorderStyle Border(double thicknessInPixels, LineStyle lineStyle)
        {
            if (thicknessInPixels <= 0)
            {
                return BorderStyle.None;
            }
            // A thickness of 1.5 pixels or less counts as thin, and Dot is always Dotted. For
            // solid lines, 2 pixels gives Medium and 3 gives Thick.
            bool thin = thicknessInPixels <= 1.5;
            switch (lineStyle)
            {
                case LineStyle.Dash:
                    return thin ? BorderStyle.Dashed : BorderStyle.MediumDashed;
                case LineStyle.DashDot:
                    return thin ? BorderStyle.DashDot : BorderStyle.MediumDashDot;
                case LineStyle.DashDotDot:
                    return thin ? BorderStyle.DashDotDot : BorderStyle.MediumDashDotDot;
                case LineStyle.Dot:
                    return BorderStyle.Dotted;
                default:
                    return thin ? BorderStyle.Thin : thicknessInPixels <= 2.5 ? BorderStyle.Medium : BorderStyle.Thick;
            }
        }

        private static void SetBorder(Look look, Side side, BorderStyle style, int rgb)
        {
            // None never overwrites, so a side with zero thickness keeps the border an earlier box
            // set.
            if (style != BorderStyle.None)
            {
                look.Borders[(int)side] = style;
                look.BorderColors[(int)side] = rgb;
            }
        }

        private static int Rgb(byte red, byte green, byte blue)
        {
            // Packs the colour as 0xRRGGBB, which is never negative, so -1 can mean "no colour".
            // For example, (255, 128, 0) gives 16744448.
            return (red << 16) | (green << 8) | blue;
        }

        private static byte[] RgbBytes(int rgb)
        {
            // The casts keep only the low byte of each shift, giving red, green and blue in order.
            return new[] { (byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb };
        }

        /// <summary>
        /// XLSX colours are written opaque, alpha first.
        /// </summary>
        private static byte[] ArgbBytes(int rgb)
        {
            return new byte[] { 255 }.Concat(RgbBytes(rgb)).ToArray();
        }

        #endregion // Styles

        private enum Side
        {
            /// <summary>
            /// The values index Look.Borders and Look.BorderColors.
            /// </summary>
            Left,
            Top,
            Right,
            Bottom
        }

        /// <summary>
        /// Something on the page: where it is and what it shows.
        /// </summary>
        private sealed class Box
        {
            public Rect Bounds;
            public Color Fill;
            public Thickness Frame;
            public Color FrameColor;
            public Label Label;
            public byte[] Picture;
            /// <summary>
            /// A box with Line set is turned into a border by DrawLine, and none of its other
            /// fields are used.
            /// </summary>
            public HorizontalLine Line;
        }

        /// <summary>
        /// How a cell looks; cells that look alike share a cell style.
        /// </summary>
        private sealed class Look : IEquatable<Look>
        {
            /// <summary>
            /// -1 means unset for both colours, since real values from Rgb are never negative.
            /// </summary>
            public int Fill = -1;
            public int Foreground = -1;
            public string FontFamily;
            public double FontSize;
            public bool Bold;
            public bool Italic;
            public bool Underline;
            public TextAlign Align;
            public VerticalAlign VerticalAlign;
            public BorderStyle[] Borders = new BorderStyle[4];
            public int[] BorderColors = { -1, -1, -1, -1 };

            public void SetText(Label label)
            {
                byte a, r, g, b;
                this.Foreground = TryGetColor(label.Foreground, out a, out r, out g, out b) ? Rgb(r, g, b) : -1;
                this.FontFamily = string.IsNullOrEmpty(label.FontFamily) ? "Arial" : label.FontFamily;
                // Rounded to the nearest half point, with 1 point as the smallest size. For
                // example, 10.3 points becomes 10.5.
                this.FontSize = Math.Max(1, Math.Round(label.FontSize.InPoints * 2) / 2);
                this.Bold = label.FontWeight == FontWeight.Bold;
                this.Italic = label.FontStyle == FontStyle.Italic;
                this.Underline = label.TextDecoration == TextDecoration.Underline;
                this.Align = label.HorizontalTextAlignment;
                this.VerticalAlign = label.VerticalTextAlignment;
            }

            public Look Clone()
            {
                // The border arrays are copied separately because MemberwiseClone would leave the
                // copy sharing them.
                var copy = (Look)MemberwiseClone();
                copy.Borders = (BorderStyle[])this.Borders.Clone();
                copy.BorderColors = (int[])this.BorderColors.Clone();
                return copy;
            }

            public bool Equals(Look other)
            {
                // Arrays are compared by their elements, so two separately built Looks with the
                // same borders are equal and share a style.
                return other != null && Fill == other.Fill && Foreground == other.Foreground && FontFamily == other.FontFamily
                    && FontSize == other.FontSize && Bold == other.Bold && Italic == other.Italic && Underline == other.Underline
                    && Align == other.Align && VerticalAlign == other.VerticalAlign
                    && Borders.SequenceEqual(other.Borders) && BorderColors.SequenceEqual(other.BorderColors);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as Look);
            }

            public override int GetHashCode()
            {
                // Only fields that Equals also compares are hashed, so equal Looks always get
                // equal hashes. Bold, Italic and Underline are simply left out of the hash.
                return (FontFamily ?? string.Empty).GetHashCode() ^ Fill ^ (Foreground << 1) ^ FontSize.GetHashCode() ^ ((int)Align << 3) ^ ((int)VerticalAlign << 5)
                    ^ Borders.Aggregate(0, (h, s) => h * 7 + (int)s) ^ BorderColors.Aggregate(0, (h, c) => h * 31 + c);
            }
        }
    }
}

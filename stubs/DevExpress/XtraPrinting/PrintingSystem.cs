// Stand-in for DevExpress: the printing system. Links add their content through BrickGraphics to a document:
// a flow of areas (text and pictures placed in the area), tables and page breaks. The flow is laid out on
// A4 pages (lengths in 1/96 inch), with the page header on each page; the pages are printed or written to
// PDF, and the flow itself to RTF, CSV and XLS.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component
    {
        internal const float PageWidth = 794, PageHeight = 1123, Margin = 48, TopMargin = 80;

        private readonly List<DocItem> _items = new List<DocItem>();

        public PrintingSystem()
        {
            Graph = new BrickGraphics(this);
        }

        public BrickGraphics Graph { get; }
        public bool Landscape { get; set; }

        internal SizeF PageSize { get { return Landscape ? new SizeF(PageHeight, PageWidth) : new SizeF(PageWidth, PageHeight); } }
        internal SizeF ClientPageSize { get { return new SizeF(PageSize.Width - 2 * Margin, PageSize.Height - TopMargin - Margin); } }
        internal List<DocItem> Items { get { return _items; } }
        internal List<Page> Pages { get; private set; }
        internal PageHeaderFooter HeaderFooter { get; private set; }
        internal bool HasDocument { get { return Pages != null; } }

        /// <summary>Starts the content after the current item on a new page.</summary>
        public void InsertPageBreak(float position)
        {
            Graph.EndArea();
            _items.Add(new PageBreakItem());
            Graph.BeginArea();
        }

        internal void Begin(PageHeaderFooter headerFooter)
        {
            _items.Clear();
            Pages = null;
            HeaderFooter = headerFooter;
        }

        internal void End()
        {
            Pages = PageLayout.Paginate(this);
        }

        public void ExportToPdf(Stream stream, PdfExportOptions options)
        {
            Export.PdfExporter.Write(this, stream, options ?? new PdfExportOptions());
        }

        public void ExportToRtf(Stream stream)
        {
            Export.RtfExporter.Write(this, stream);
        }

        public void ExportToCsv(Stream stream, CsvExportOptions options)
        {
            Export.CsvExporter.Write(this, stream, options ?? new CsvExportOptions());
        }

        public void ExportToXls(Stream stream, XlsExportOptions options)
        {
            Export.XlsExporter.Write(this, stream, options ?? new XlsExportOptions());
        }

        internal void PrintDlg()
        {
            int next = 0;
            using (var document = new PrintDocument())
            using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                document.BeginPrint += (s, e) => next = 0;
                document.PrintPage += (s, e) =>
                {
                    // In points, scaled from the layout's 1/96 inch as the PDF export draws (Mono's printer graphics
                    // draw text in points whatever the page unit, and no picture or box at a page scale; one graphics
                    // serves all the pages). A landscape page is turned onto the portrait paper here: Mono would have
                    // the print queue turn every page after the first once more.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    e.Graphics.ResetTransform();
                    if (Landscape) e.Graphics.TranslateTransform(PageSize.Height * 0.75f, 0);
                    if (Landscape) e.Graphics.RotateTransform(90);
                    e.Graphics.ScaleTransform(0.75f, 0.75f);
                    PageLayout.Draw(Pages[next++], new GdiCanvas(e.Graphics));
                    e.HasMorePages = next < Pages.Count;
                };
                if (Pages.Count == 0 || dialog.ShowDialog() != DialogResult.OK) return;
                // As the system's print dialog does, a machine without a printer says so instead of printing.
                try { document.Print(); }
                catch (InvalidPrinterException e) { MessageBox.Show(e.Message, dialog.Document.DocumentName); }
            }
        }
    }

    /// <summary>What a link's area handler draws with. Positions are relative to the area's top left.</summary>
    public class BrickGraphics
    {
        private AreaItem _area;

        internal BrickGraphics(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
            Reset();
        }

        public PrintingSystem PrintingSystem { get; }
        public Font Font { get; set; }
        public BrickStringFormat StringFormat { get; set; }
        public SizeF ClientPageSize { get { return PrintingSystem.ClientPageSize; } }

        public void DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides)
        {
            Area.Bricks.Add(new TextBrick { Text = text ?? string.Empty, Color = foreColor, Rect = rect, Sides = sides, Font = Font, Alignment = StringFormat.Alignment });
        }

        public void DrawImage(Image image, RectangleF rect)
        {
            Area.Bricks.Add(new ImageBrick { Image = image, Rect = rect });
        }

        /// <summary>Adds a table: a header row and rows of cells, in Font (the header in bold), split over pages.</summary>
        public void DrawTable(string[] header, IEnumerable<string[]> rows)
        {
            EndArea();
            PrintingSystem.Items.Add(new TableItem { Header = header, Rows = rows.ToList(), Font = Font });
            BeginArea();
        }

        /// <summary>Each link starts with the default font and alignment.</summary>
        internal void Reset()
        {
            Font = new Font("Tahoma", 9f);
            StringFormat = new BrickStringFormat(StringAlignment.Near);
        }

        private AreaItem Area { get { if (_area == null) BeginArea(); return _area; } }

        internal void BeginArea()
        {
            _area = new AreaItem();
        }

        internal void EndArea()
        {
            if (_area != null && _area.Bricks.Count > 0) PrintingSystem.Items.Add(_area);
            _area = null;
        }
    }

    // The document flow.
    internal abstract class DocItem { }

    internal class AreaItem : DocItem
    {
        public readonly List<Brick> Bricks = new List<Brick>();
    }

    internal class TableItem : DocItem
    {
        public string[] Header;
        public List<string[]> Rows;
        public Font Font;
        public float[] Widths;
    }

    internal class PageBreakItem : DocItem { }

    internal abstract class Brick
    {
        public RectangleF Rect;
    }

    internal class TextBrick : Brick
    {
        public string Text;
        public Font Font;
        public Color Color;
        public StringAlignment Alignment;
        public BorderSide Sides;
    }

    internal class ImageBrick : Brick
    {
        public Image Image;
    }

    // A laid-out page: lines of text, pictures and boxes, in page coordinates.
    internal class Page
    {
        public readonly List<Action<IPageCanvas>> Marks = new List<Action<IPageCanvas>>();
    }

    internal interface IPageCanvas
    {
        void Text(string line, Font font, Color color, float x, float y);
        void Image(Image image, RectangleF rect);
        void Box(RectangleF rect, Color fill, Color border);
    }

    internal class GdiCanvas : IPageCanvas
    {
        private readonly Graphics _g;

        public GdiCanvas(Graphics g)
        {
            _g = g;
        }

        public void Text(string line, Font font, Color color, float x, float y)
        {
            // The font in layout units (its size in 1/96 inch), as the PDF export sizes it.
            using (var brush = new SolidBrush(color))
            using (var layoutFont = new Font(font.FontFamily, font.SizeInPoints * 96 / 72, font.Style, GraphicsUnit.World))
                _g.DrawString(line, layoutFont, brush, x, y, StringFormat.GenericTypographic);
        }

        public void Image(Image image, RectangleF rect)
        {
            _g.DrawImage(image, rect);
        }

        public void Box(RectangleF rect, Color fill, Color border)
        {
            if (!fill.IsEmpty) using (var brush = new SolidBrush(fill)) _g.FillRectangle(brush, rect);
            if (!border.IsEmpty) using (var pen = new Pen(border, 0.5f)) _g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
        }
    }

    internal static class PageLayout
    {
        private static readonly Graphics Measure = Graphics.FromImage(new Bitmap(1, 1));

        static PageLayout()
        {
            Measure.PageUnit = GraphicsUnit.Pixel;
        }

        internal static float TextWidth(string text, Font font)
        {
            lock (Measure) return Measure.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic).Width;
        }

        internal static float LineHeight(Font font)
        {
            return font.SizeInPoints * 96 / 72 * 1.2f;
        }

        /// <summary>Splits text into lines no wider than width, breaking between words where it can.</summary>
        internal static List<string> Wrap(string text, Font font, float width)
        {
            var lines = new List<string>();
            foreach (string paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                string line = string.Empty;
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && TextWidth(candidate, font) > width) { lines.Add(line); line = word; }
                    else line = candidate;
                    while (line.Length > 1 && TextWidth(line, font) > width)
                    {
                        int cut = line.Length - 1;
                        while (cut > 1 && TextWidth(line.Substring(0, cut), font) > width) cut--;
                        lines.Add(line.Substring(0, cut));
                        line = line.Substring(cut);
                    }
                }
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>Column widths: each column's widest text, scaled down to the page width when wider.</summary>
        internal static float[] ColumnWidths(TableItem table, float pageWidth)
        {
            int count = Math.Max(table.Header.Length, table.Rows.Count == 0 ? 0 : table.Rows.Max(r => r.Length));
            var bold = new Font(table.Font, FontStyle.Bold);
            var widths = new float[count];
            for (int c = 0; c < count; c++)
            {
                float w = c < table.Header.Length ? TextWidth(table.Header[c] ?? string.Empty, bold) : 0;
                foreach (string[] row in table.Rows.Take(500))
                    if (c < row.Length) w = Math.Max(w, TextWidth(row[c] ?? string.Empty, table.Font));
                widths[c] = Math.Min(w + 8, pageWidth / 2);
            }
            float sum = widths.Sum();
            if (sum > pageWidth) for (int c = 0; c < count; c++) widths[c] *= pageWidth / sum;
            return widths;
        }

        internal static List<Page> Paginate(PrintingSystem ps)
        {
            SizeF client = ps.ClientPageSize;
            var pages = new List<Page>();
            Page page = null;
            float y = 0;
            Action newPage = () => { page = new Page(); pages.Add(page); y = 0; };
            newPage();
            foreach (DocItem item in ps.Items)
            {
                if (item is PageBreakItem)
                {
                    if (y > 0) newPage();
                }
                else if (item is AreaItem area)
                {
                    var marks = new List<Action<IPageCanvas>>();
                    float height = LayoutArea(area, client, marks);
                    float scale = height > client.Height ? client.Height / height : 1;
                    if (y + height * scale > client.Height && y > 0) newPage();
                    float top = y;
                    foreach (Brick b in area.Bricks.OfType<ImageBrick>())
                    {
                        var image = (ImageBrick)b;
                        var r = new RectangleF(PrintingSystem.Margin + b.Rect.X * scale, PrintingSystem.TopMargin + top + b.Rect.Y * scale, b.Rect.Width * scale, b.Rect.Height * scale);
                        page.Marks.Add(c => c.Image(image.Image, r));
                    }
                    float dy = PrintingSystem.TopMargin + top;
                    foreach (var mark in marks) page.Marks.Add(c => mark(new OffsetCanvas(c, PrintingSystem.Margin, dy)));
                    y += height * scale;
                }
                else if (item is TableItem table)
                {
                    table.Widths = ColumnWidths(table, client.Width);
                    float headerHeight = RowHeight(table, table.Header, true);
                    if (y + headerHeight * 2 > client.Height && y > 0) newPage();
                    AddRow(page, table, table.Header, true, ref y);
                    foreach (string[] row in table.Rows)
                    {
                        if (y + RowHeight(table, row, false) > client.Height && y > 0)
                        {
                            newPage();
                            AddRow(page, table, table.Header, true, ref y);
                        }
                        AddRow(page, table, row, false, ref y);
                    }
                }
            }
            if (pages.Count > 1 && pages[pages.Count - 1].Marks.Count == 0) pages.RemoveAt(pages.Count - 1);
            foreach (Page p in pages) AddHeaderFooter(p, ps);
            return pages;
        }

        /// <summary>Lays the texts of an area out in lines and returns the area's height.</summary>
        private static float LayoutArea(AreaItem area, SizeF client, List<Action<IPageCanvas>> marks)
        {
            float bottom = 0;
            foreach (Brick b in area.Bricks)
            {
                bottom = Math.Max(bottom, b.Rect.Bottom);
                var text = b as TextBrick;
                if (text == null) continue;
                RectangleF rect = text.Rect;
                if (text.Sides != BorderSide.None) marks.Add(c => c.Box(rect, Color.Empty, Color.Black));
                float lineY = rect.Top, lineHeight = LineHeight(text.Font);
                foreach (string line in Wrap(text.Text, text.Font, Math.Max(rect.Width - 4, 10)))
                {
                    float width = TextWidth(line, text.Font);
                    float x = text.Alignment == StringAlignment.Center ? rect.Left + (rect.Width - width) / 2
                        : text.Alignment == StringAlignment.Far ? rect.Right - width - 2 : rect.Left + 2;
                    float ly = lineY;
                    marks.Add(c => c.Text(line, text.Font, text.Color, x, ly));
                    lineY += lineHeight;
                }
                bottom = Math.Max(bottom, lineY);
            }
            return bottom;
        }

        private static float RowHeight(TableItem table, string[] cells, bool header)
        {
            Font font = header ? new Font(table.Font, FontStyle.Bold) : table.Font;
            int lines = 1;
            for (int c = 0; c < cells.Length && c < table.Widths.Length; c++)
                lines = Math.Max(lines, Wrap(cells[c] ?? string.Empty, font, table.Widths[c] - 6).Count);
            return lines * LineHeight(font) + 4;
        }

        private static void AddRow(Page page, TableItem table, string[] cells, bool header, ref float y)
        {
            Font font = header ? new Font(table.Font, FontStyle.Bold) : table.Font;
            float height = RowHeight(table, cells, header), x = PrintingSystem.Margin, top = PrintingSystem.TopMargin + y;
            for (int c = 0; c < table.Widths.Length; c++)
            {
                var cell = new RectangleF(x, top, table.Widths[c], height);
                page.Marks.Add(g => g.Box(cell, header ? Color.Gainsboro : Color.Empty, Color.Gray));
                float lineY = top + 2;
                foreach (string line in Wrap(c < cells.Length ? cells[c] ?? string.Empty : string.Empty, font, table.Widths[c] - 6))
                {
                    float ly = lineY, lx = x + 3;
                    page.Marks.Add(g => g.Text(line, font, Color.Black, lx, ly));
                    lineY += LineHeight(font);
                }
                x += table.Widths[c];
            }
            y += height;
        }

        private static void AddHeaderFooter(Page page, PrintingSystem ps)
        {
            SizeF size = ps.PageSize;
            PageHeaderFooter hf = ps.HeaderFooter;
            if (hf == null) return;
            AddParts(page, hf.Header, size.Width, (PrintingSystem.TopMargin - 10) / 2);
            AddParts(page, hf.Footer, size.Width, size.Height - PrintingSystem.Margin + 10);
        }

        private static void AddParts(Page page, PageHeaderArea area, float pageWidth, float top)
        {
            if (area == null) return;
            Font font = area.Font ?? new Font("Tahoma", 9f);
            float y = top - LineHeight(font) / 2, inner = pageWidth - 2 * PrintingSystem.Margin;
            for (int i = 0; i < area.Content.Length && i < 3; i++)
            {
                string text = area.Content[i];
                if (string.IsNullOrEmpty(text)) continue;
                float width = TextWidth(text, font);
                float x = PrintingSystem.Margin + (i == 0 ? 0 : i == 1 ? (inner - width) / 2 : inner - width);
                page.Marks.Add(c => c.Text(text, font, Color.Black, x, y));
            }
        }

        internal static void Draw(Page page, IPageCanvas canvas)
        {
            foreach (var mark in page.Marks) mark(canvas);
        }

        private class OffsetCanvas : IPageCanvas
        {
            private readonly IPageCanvas _inner;
            private readonly float _dx, _dy;

            public OffsetCanvas(IPageCanvas inner, float dx, float dy)
            {
                _inner = inner;
                _dx = dx;
                _dy = dy;
            }

            public void Text(string line, Font font, Color color, float x, float y) { _inner.Text(line, font, color, x + _dx, y + _dy); }
            public void Image(Image image, RectangleF rect) { rect.Offset(_dx, _dy); _inner.Image(image, rect); }
            public void Box(RectangleF rect, Color fill, Color border) { rect.Offset(_dx, _dy); _inner.Box(rect, fill, border); }
        }
    }
}

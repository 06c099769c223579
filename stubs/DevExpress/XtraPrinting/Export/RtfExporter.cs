// Stand-in for DevExpress: writes a printing system's document as RTF: the page header, a paragraph per text
// of an area, tables as RTF tables, pictures as PNG, and page breaks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.XtraPrinting.Export
{
    internal static class RtfExporter
    {
        private const int Twips = 15; // per 1/96 inch

        public static void Write(PrintingSystem ps, Stream stream)
        {
            var fonts = new List<string>();
            var colors = new List<Color>();
            var body = new StringBuilder();
            Func<Font, string> font = f =>
            {
                if (!fonts.Contains(f.Name)) fonts.Add(f.Name);
                return "\\f" + fonts.IndexOf(f.Name) + "\\fs" + (int)Math.Round(f.SizeInPoints * 2) + (f.Bold ? "\\b" : "\\b0") + (f.Italic ? "\\i" : "\\i0") + " ";
            };
            Func<Color, string> color = c =>
            {
                int i = colors.FindIndex(x => x.ToArgb() == c.ToArgb());
                if (i < 0) { colors.Add(c); i = colors.Count - 1; }
                return "\\cf" + (i + 1) + " ";
            };

            SizeF page = ps.PageSize;
            PageHeaderArea header = ps.HeaderFooter == null ? null : ps.HeaderFooter.Header;
            if (header != null)
            {
                body.Append("{\\header\\pard\\qc ").Append(font(header.Font ?? new Font("Tahoma", 9f)))
                    .Append(Escape(string.Join("    ", header.Content.Where(s => !string.IsNullOrEmpty(s))))).Append("\\par}\r\n");
            }
            foreach (DocItem item in ps.Items)
            {
                if (item is PageBreakItem)
                {
                    body.Append("\\page\r\n");
                }
                else if (item is AreaItem area)
                {
                    foreach (TextBrick text in Flow.Texts(area))
                    {
                        string align = text.Alignment == StringAlignment.Center ? "\\qc" : text.Alignment == StringAlignment.Far ? "\\qr" : "\\ql";
                        body.Append("\\pard").Append(align).Append(' ').Append(font(text.Font)).Append(color(text.Color))
                            .Append(Escape(text.Text)).Append("\\par\r\n");
                    }
                    foreach (ImageBrick image in area.Bricks.OfType<ImageBrick>()) AppendPicture(body, image);
                }
                else if (item is TableItem table)
                {
                    float[] widths = table.Widths ?? PageLayout.ColumnWidths(table, page.Width - 2 * PrintingSystem.Margin);
                    AppendRow(body, table.Header, widths, font(new Font(table.Font, FontStyle.Bold)));
                    foreach (string[] row in table.Rows) AppendRow(body, row, widths, font(table.Font));
                    body.Append("\\pard\\par\r\n");
                }
            }

            var rtf = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl");
            for (int i = 0; i < fonts.Count; i++) rtf.Append("{\\f").Append(i).Append("\\fnil ").Append(Escape(fonts[i])).Append(";}");
            rtf.Append("}{\\colortbl;");
            foreach (Color c in colors) rtf.Append("\\red").Append(c.R).Append("\\green").Append(c.G).Append("\\blue").Append(c.B).Append(';');
            rtf.Append("}\r\n");
            rtf.Append("\\paperw").Append((int)(page.Width * Twips)).Append("\\paperh").Append((int)(page.Height * Twips))
                .Append("\\margl").Append((int)(PrintingSystem.Margin * Twips)).Append("\\margr").Append((int)(PrintingSystem.Margin * Twips))
                .Append("\\margt").Append((int)(PrintingSystem.TopMargin * Twips)).Append("\\margb").Append((int)(PrintingSystem.Margin * Twips))
                .Append(ps.Landscape ? "\\landscape" : string.Empty).Append("\r\n");
            rtf.Append(body).Append('}');
            byte[] bytes = Encoding.ASCII.GetBytes(rtf.ToString());
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static void AppendRow(StringBuilder body, string[] cells, float[] widths, string font)
        {
            body.Append("\\trowd\\trgaph60");
            float x = 0;
            foreach (float w in widths)
            {
                x += w;
                body.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs\\cellx").Append((int)(x * Twips));
            }
            body.Append("\r\n\\pard\\intbl ").Append(font);
            for (int c = 0; c < widths.Length; c++) body.Append(Escape(c < cells.Length ? cells[c] : string.Empty)).Append("\\cell ");
            body.Append("\\row\r\n");
        }

        private static void AppendPicture(StringBuilder body, ImageBrick image)
        {
            byte[] png;
            using (var ms = new MemoryStream())
            {
                image.Image.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            body.Append("\\pard\\ql {\\pict\\pngblip\\picw").Append(image.Image.Width).Append("\\pich").Append(image.Image.Height)
                .Append("\\picwgoal").Append((int)(image.Rect.Width * Twips)).Append("\\pichgoal").Append((int)(image.Rect.Height * Twips)).Append("\r\n");
            for (int i = 0; i < png.Length; i++)
            {
                body.Append(png[i].ToString("x2"));
                if (i % 64 == 63) body.Append("\r\n");
            }
            body.Append("}\\par\r\n");
        }

        private static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (char ch in text ?? string.Empty)
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch == '\n') sb.Append("\\line ");
                else if (ch == '\r') continue;
                else if (ch > 127) sb.Append("\\u").Append((short)ch).Append('?');
                else sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}

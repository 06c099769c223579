// Stand-in for DevExpress: writes a printing system's document as an Excel 97-2003 workbook through the NPOI
// package: a row per text of an area, tables as rows of cells, pictures as PNG pictures, page breaks as row breaks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.XtraPrinting.Export
{
    internal static class XlsExporter
    {
        public static void Write(PrintingSystem ps, Stream stream, XlsExportOptions options)
        {
            var workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            sheet.DisplayGridlines = options.ShowGridLines;
            var styles = new Dictionary<string, ICellStyle>();
            Func<Font, bool, ICellStyle> style = (font, bordered) =>
            {
                string key = font.Name + font.SizeInPoints + font.Bold + bordered;
                ICellStyle s;
                if (styles.TryGetValue(key, out s)) return s;
                IFont f = workbook.CreateFont();
                f.FontName = font.Name;
                f.FontHeightInPoints = font.SizeInPoints;
                f.IsBold = font.Bold;
                s = workbook.CreateCellStyle();
                s.SetFont(f);
                s.WrapText = bordered;
                if (bordered) s.BorderTop = s.BorderBottom = s.BorderLeft = s.BorderRight = BorderStyle.Thin;
                return styles[key] = s;
            };
            IDrawing patriarch = null;
            var widths = new Dictionary<int, float>();
            int r = 0;
            foreach (DocItem item in ps.Items)
            {
                if (item is PageBreakItem)
                {
                    if (r > 0) sheet.SetRowBreak(r - 1);
                }
                else if (item is AreaItem area)
                {
                    foreach (TextBrick text in Flow.Texts(area))
                    {
                        ICell cell = sheet.CreateRow(r++).CreateCell(0);
                        cell.SetCellValue(text.Text.Trim());
                        cell.CellStyle = style(text.Font, false);
                    }
                    foreach (ImageBrick image in area.Bricks.OfType<ImageBrick>())
                    {
                        byte[] png;
                        using (var ms = new MemoryStream())
                        {
                            image.Image.Save(ms, ImageFormat.Png);
                            png = ms.ToArray();
                        }
                        int index = workbook.AddPicture(png, PictureType.PNG);
                        int rows = Math.Max(1, (int)(image.Rect.Height / 20)), cols = Math.Max(1, (int)(image.Rect.Width / 64));
                        if (patriarch == null) patriarch = sheet.CreateDrawingPatriarch();
                        patriarch.CreatePicture(new HSSFClientAnchor(0, 0, 0, 0, 0, r, cols, r + rows), index);
                        r += rows + 1;
                    }
                }
                else if (item is TableItem table)
                {
                    float[] columnWidths = table.Widths ?? PageLayout.ColumnWidths(table, 10000);
                    for (int c = 0; c < columnWidths.Length; c++)
                        widths[c] = Math.Max(widths.ContainsKey(c) ? widths[c] : 0, columnWidths[c]);
                    AddRow(sheet.CreateRow(r++), table.Header, style(new Font(table.Font, FontStyle.Bold), true));
                    foreach (string[] row in table.Rows) AddRow(sheet.CreateRow(r++), row, style(table.Font, true));
                }
            }
            foreach (var w in widths) sheet.SetColumnWidth(w.Key, Math.Min(255 * 256, (int)(w.Value / 7 * 256) + 512));
            workbook.Write(stream, true);
        }

        private static void AddRow(IRow row, string[] cells, ICellStyle style)
        {
            for (int c = 0; c < cells.Length; c++)
            {
                ICell cell = row.CreateCell(c);
                cell.SetCellValue(cells[c] ?? string.Empty);
                cell.CellStyle = style;
            }
        }
    }
}

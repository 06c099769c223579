// Stand-in for DevExpress: writes a printing system's document as CSV: one line per text of an area and
// one per table row; pictures are left out.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DevExpress.XtraPrinting.Export
{
    internal static class CsvExporter
    {
        public static void Write(PrintingSystem ps, Stream stream, CsvExportOptions options)
        {
            var writer = new StreamWriter(stream, options.GetEncoding());
            string separator = options.Separator ?? ",";
            foreach (DocItem item in ps.Items)
            {
                if (item is AreaItem area)
                {
                    foreach (TextBrick text in Flow.Texts(area)) writer.WriteLine(Quote(text.Text.Trim(), separator));
                }
                else if (item is TableItem table)
                {
                    foreach (string[] row in new[] { table.Header }.Concat(table.Rows))
                        writer.WriteLine(string.Join(separator, row.Select(cell => Quote(cell ?? string.Empty, separator))));
                }
            }
            writer.Flush();
        }

        private static string Quote(string value, string separator)
        {
            if (value.Contains(separator) || value.Contains("\"") || value.Contains("\n") || value.Contains("\r"))
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }
    }

    internal static class Flow
    {
        /// <summary>The texts of an area in reading order.</summary>
        public static IEnumerable<TextBrick> Texts(AreaItem area)
        {
            return area.Bricks.OfType<TextBrick>().OrderBy(t => t.Rect.Top).ThenBy(t => t.Rect.Left);
        }
    }
}

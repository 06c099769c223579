// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the file a scheduled report is mailed as, in the schedule's export type: Word (RTF), PDF (plain text pages),
// CSV, or Excel (XML spreadsheet).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    internal static class ReportFile
    {
        /// <summary>"CustomerName" as "Customer Name".</summary>
        public static string Caption(object inName)
        {
            return Regex.Replace(inName.ToString().Replace('_', ' '), "(?<=[a-z])(?=[A-Z])", " ");
        }

        /// <summary>The file and its name; null for a type the server does not write.</summary>
        public static byte[] Write(ReportExportFileTypes inType, string inTitle, IList<string> inLines, IList<OutputName> inColumns,
                                   IList<string[]> inRows, out string outFileName)
        {
            string[] header = inColumns.Select(c => Caption(c)).ToArray();
            string name = Regex.Replace(inTitle, "[^A-Za-z0-9]+", "_").Trim('_');
            switch (inType)
            {
                case ReportExportFileTypes.Csv:
                    outFileName = name + ".csv";
                    StringBuilder csv = new StringBuilder();
                    foreach (string[] row in new[] { header }.Concat(inRows))
                        csv.Append(string.Join(",", row.Select(v => "\"" + (v ?? string.Empty).Replace("\"", "\"\"") + "\""))).Append("\r\n");
                    return Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(csv.ToString())).ToArray();
                case ReportExportFileTypes.MSExcel:
                    outFileName = name + ".xls";
                    XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                    XElement table = new XElement(ss + "Table", new[] { header }.Concat(inRows).Select(row => new XElement(ss + "Row",
                        row.Select(v => new XElement(ss + "Cell", new XElement(ss + "Data", new XAttribute(ss + "Type", "String"), v ?? string.Empty))))));
                    XDocument book = new XDocument(new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                        new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName),
                            new XElement(ss + "Worksheet", new XAttribute(ss + "Name", "Report"), table)));
                    using (MemoryStream stream = new MemoryStream())
                    {
                        book.Save(stream);
                        return stream.ToArray();
                    }
                case ReportExportFileTypes.MSWord:
                    outFileName = name + ".rtf";
                    return Encoding.ASCII.GetBytes(Rtf(inTitle, inLines, header, inRows));
                case ReportExportFileTypes.Pdf:
                    outFileName = name + ".pdf";
                    return Pdf(new[] { inTitle, string.Empty }.Concat(inLines).Concat(new[] { string.Empty }).Concat(TextTable(header, inRows)).ToList());
                default:
                    outFileName = null;
                    return null;
            }
        }

        private static string RtfText(string inText)
        {
            StringBuilder text = new StringBuilder();
            foreach (char c in inText ?? string.Empty)
            {
                if (c == '\\' || c == '{' || c == '}')
                    text.Append('\\').Append(c);
                else if (c > 127)
                    text.Append("\\u").Append((short)c).Append('?');
                else
                    text.Append(c);
            }
            return text.ToString();
        }

        private static string Rtf(string inTitle, IList<string> inLines, string[] inHeader, IList<string[]> inRows)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\fs20\n");
            rtf.Append("{\\b\\fs28 ").Append(RtfText(inTitle)).Append("}\\par\n");
            foreach (string line in inLines)
                rtf.Append(RtfText(line)).Append("\\par\n");
            int width = 9000 / Math.Max(1, inHeader.Length);
            foreach (string[] row in new[] { inHeader }.Concat(inRows))
            {
                rtf.Append("\\trowd");
                for (int i = 1; i <= row.Length; i++)
                    rtf.Append("\\clbrdrt\\brdrs\\clbrdrb\\brdrs\\clbrdrl\\brdrs\\clbrdrr\\brdrs\\cellx").Append(i * width);
                rtf.Append('\n');
                foreach (string cell in row)
                    rtf.Append("\\intbl ").Append(row == inHeader ? "\\b " : string.Empty).Append(RtfText(cell))
                       .Append(row == inHeader ? "\\b0" : string.Empty).Append("\\cell ");
                rtf.Append("\\row\n");
            }
            return rtf.Append('}').ToString();
        }

        /// <summary>The table as lines of fixed-width columns.</summary>
        private static IEnumerable<string> TextTable(string[] inHeader, IList<string[]> inRows)
        {
            int[] widths = inHeader.Select((h, i) => Math.Min(40, inRows.Select(r => (r[i] ?? string.Empty).Length).Concat(new[] { h.Length }).Max()))
                .ToArray();
            foreach (string[] row in new[] { inHeader }.Concat(inRows))
                yield return string.Join("  ", row.Select((v, i) => ((v ?? string.Empty).Length > widths[i] ? v.Substring(0, widths[i]) : v ?? string.Empty)
                    .PadRight(widths[i])));
        }

        /// <summary>A PDF of plain text lines, landscape A4 pages in 8 point Courier.</summary>
        private static byte[] Pdf(IList<string> inLines)
        {
            const int linesPerPage = 60;
            List<List<string>> pages = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, inLines.Count); i += linesPerPage)
                pages.Add(inLines.Skip(i).Take(linesPerPage).ToList());

            List<string> objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents "
                            + (5 + 2 * i) + " 0 R >>");
                StringBuilder text = new StringBuilder("BT /F1 8 Tf 10 TL 30 565 Td\n");
                foreach (string line in pages[i])
                {
                    string safe = new string(line.Select(c => c < 32 || c > 126 ? '?' : c).ToArray());
                    text.Append('(').Append(safe.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                }
                text.Append("ET");
                objects.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
            }

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}

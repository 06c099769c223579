// Stand-in for DevExpress: writes the laid-out pages of a printing system as PDF, through the PDFsharp
// package. Fonts are embedded; outside Windows they are found with fontconfig (fc-match).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DevExpress.XtraPrinting.Export.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting.Export
{
    internal static class PdfExporter
    {
        private static readonly object Lock = new object();

        public static void Write(PrintingSystem ps, Stream stream, PdfExportOptions options)
        {
            lock (Lock)
            {
                SystemFontResolver.Install();
                SystemFontResolver.NeverEmbedded = (options.NeverEmbeddedFonts ?? string.Empty).Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
                var document = new PdfDocument();
                try
                {
                    document.Info.Title = options.DocumentOptions.Title ?? string.Empty;
                    foreach (Page page in ps.Pages ?? new List<Page>())
                    {
                        PdfPage pdfPage = document.AddPage();
                        pdfPage.Width = XUnit.FromPoint(ps.PageSize.Width * 0.75);
                        pdfPage.Height = XUnit.FromPoint(ps.PageSize.Height * 0.75);
                        using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage))
                        {
                            gfx.ScaleTransform(0.75);
                            PageLayout.Draw(page, new PdfCanvas(gfx));
                        }
                    }
                    if (document.PageCount == 0) document.AddPage();
                }
                catch (Exception e) when (!(e is PdfException))
                {
                    throw new PdfException("The PDF document could not be made: " + e.Message, e);
                }
                document.Save(stream, false);
            }
        }

        private class PdfCanvas : IPageCanvas
        {
            private readonly XGraphics _gfx;
            private readonly Dictionary<Font, XFont> _fonts = new Dictionary<Font, XFont>();

            public PdfCanvas(XGraphics gfx)
            {
                _gfx = gfx;
            }

            public void Text(string line, Font font, Color color, float x, float y)
            {
                if (string.IsNullOrWhiteSpace(line)) return;
                XFont xfont;
                if (!_fonts.TryGetValue(font, out xfont))
                {
                    var style = (font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (font.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
                    xfont = new XFont(font.Name, font.SizeInPoints * 96 / 72, style, new XPdfFontOptions(PdfFontEncoding.Unicode));
                    _fonts[font] = xfont;
                }
                _gfx.DrawString(line, xfont, new XSolidBrush(XColor.FromArgb(color.ToArgb())), x, y, XStringFormats.TopLeft);
            }

            public void Image(Image image, RectangleF rect)
            {
                var ms = new MemoryStream();
                image.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                _gfx.DrawImage(XImage.FromStream(ms), rect.X, rect.Y, rect.Width, rect.Height);
            }

            public void Box(RectangleF rect, Color fill, Color border)
            {
                XPen pen = border.IsEmpty ? null : new XPen(XColor.FromArgb(border.ToArgb()), 0.5);
                XBrush brush = fill.IsEmpty ? null : new XSolidBrush(XColor.FromArgb(fill.ToArgb()));
                if (brush != null) _gfx.DrawRectangle(brush, rect.X, rect.Y, rect.Width, rect.Height);
                if (pen != null) _gfx.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }
    }

    /// <summary>Finds font files: Windows' own fonts on Windows, else the TrueType file fontconfig matches, or one
    /// found by name in the font folders (a face named in NeverEmbeddedFonts gets the default sans-serif face).</summary>
    internal class SystemFontResolver : IFontResolver
    {
        private static bool _installed;
        internal static List<string> NeverEmbedded = new List<string>();

        internal static void Install()
        {
            if (_installed) return;
            _installed = true;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) GlobalFontSettings.UseWindowsFontsUnderWindows = true;
            else GlobalFontSettings.FontResolver = new SystemFontResolver();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string family = NeverEmbedded.Any(n => string.Equals(n, familyName, StringComparison.OrdinalIgnoreCase)) ? "sans-serif" : familyName;
            string file = Match(family + ":fontformat=TrueType" + (bold ? ":weight=bold" : string.Empty) + (italic ? ":slant=italic" : string.Empty))
                ?? Match("sans-serif:fontformat=TrueType") ?? Search(family, bold) ?? Search("DejaVuSans", bold);
            if (file == null) return null;
            return new FontResolverInfo(file, bold && !file.ToLowerInvariant().Contains("bold"), italic && !file.ToLowerInvariant().Contains("italic") && !file.ToLowerInvariant().Contains("oblique"));
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }

        /// <summary>Without fontconfig: a TrueType file in the system's font folders named after the family.</summary>
        private static string Search(string family, bool bold)
        {
            string name = family.Replace(" ", string.Empty).ToLowerInvariant();
            foreach (string folder in new[] { "/usr/share/fonts", "/usr/local/share/fonts" })
            {
                if (!Directory.Exists(folder)) continue;
                string file = Directory.GetFiles(folder, "*.ttf", SearchOption.AllDirectories)
                    .Where(f => Path.GetFileNameWithoutExtension(f).ToLowerInvariant().StartsWith(name))
                    .OrderBy(f => Path.GetFileNameWithoutExtension(f).ToLowerInvariant().Contains("bold") == bold ? 0 : 1)
                    .ThenBy(f => f.Length).FirstOrDefault();
                if (file != null) return file;
            }
            return null;
        }

        private static string Match(string pattern)
        {
            try
            {
                var info = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + pattern.Replace("\"", string.Empty) + "\"")
                {
                    UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true
                };
                using (Process p = Process.Start(info))
                {
                    string file = p.StandardOutput.ReadToEnd().Trim();
                    p.WaitForExit();
                    return File.Exists(file) && (file.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".otf", StringComparison.OrdinalIgnoreCase)) ? file : null;
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return null;
            }
        }
    }
}

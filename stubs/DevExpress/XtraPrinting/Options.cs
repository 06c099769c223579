// Stand-in for DevExpress: export options and the PDF exception.
using System.Text;

namespace DevExpress.XtraPrinting
{
    public enum EncodingType { Default, ASCII, Unicode, BigEndianUnicode, UTF7, UTF8, UTF32 }

    public class CsvExportOptions
    {
        public string Separator { get; set; } = ",";
        /// <summary>The text encoding; when none is set, EncodingType chooses it.</summary>
        public Encoding Encoding { get; set; }
        public EncodingType EncodingType { get; set; } = EncodingType.Default;

        internal Encoding GetEncoding()
        {
            if (Encoding != null) return Encoding;
            switch (EncodingType)
            {
                case EncodingType.ASCII: return Encoding.ASCII;
                case EncodingType.Unicode: return Encoding.Unicode;
                case EncodingType.BigEndianUnicode: return Encoding.BigEndianUnicode;
                case EncodingType.UTF7: return Encoding.UTF7;
                case EncodingType.UTF32: return Encoding.UTF32;
                case EncodingType.UTF8: return Encoding.UTF8;
                default: return Encoding.Default;
            }
        }
    }

    public class PdfDocumentOptions
    {
        public string Title { get; set; } = string.Empty;
    }

    public class PdfExportOptions
    {
        public PdfDocumentOptions DocumentOptions { get; } = new PdfDocumentOptions();
        /// <summary>Font names, separated by ';', that are not embedded: a standard face is used in their place.</summary>
        public string NeverEmbeddedFonts { get; set; } = string.Empty;
    }

    public class XlsExportOptions
    {
        public bool ShowGridLines { get; set; } = true;
    }
}

namespace DevExpress.XtraPrinting.Export.Pdf
{
    /// <summary>Thrown when a PDF cannot be written, such as when a font cannot be found or embedded.</summary>
    public class PdfException : System.Exception
    {
        public PdfException(string message, System.Exception inner) : base(message, inner) { }
    }
}

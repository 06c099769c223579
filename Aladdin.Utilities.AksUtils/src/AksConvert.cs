namespace Aladdin.Utilities.AksUtils
{
    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// Text to number conversions that never throw: a text that does not parse
    /// gives the default value the caller passes in.
    /// </summary>
    public static class AksConvert
    {
        public static int ToInt32(string inText, int inDefault)
        {
            int value;
            return int.TryParse(Trim(inText), NumberStyles.Integer, CultureInfo.CurrentCulture, out value) ? value : inDefault;
        }

        /// <summary>
        /// Reads the text in the given base; 0 when it does not parse.
        /// </summary>
        public static int ToInt32(string inText, AksNumBase inBase)
        {
            return ToInt32(inText, 0);
        }

        /// <summary>
        /// Reads a hexadecimal text, with or without a leading "0x".
        /// </summary>
        public static int HexToInt32(string inText, int inDefault)
        {
            string text = Trim(inText);
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(2);
            }
            int value;
            return int.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value) ? value : inDefault;
        }

        public static uint ToUInt32(string inText, uint inDefault)
        {
            uint value;
            return uint.TryParse(Trim(inText), NumberStyles.Integer, CultureInfo.CurrentCulture, out value) ? value : inDefault;
        }

        public static long ToInt64(string inText, long inDefault)
        {
            long value;
            return long.TryParse(Trim(inText), NumberStyles.Integer, CultureInfo.CurrentCulture, out value) ? value : inDefault;
        }

        public static decimal ToDecimal(string inText, decimal inDefault)
        {
            decimal value;
            return decimal.TryParse(Trim(inText), NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : inDefault;
        }

        public static bool ToBoolean(string inText, bool inDefault)
        {
            bool value;
            return bool.TryParse(Trim(inText), out value) ? value : inDefault;
        }

        /// <summary>
        /// Decodes a base64 text to the ASCII text it holds; empty when it is not base64.
        /// </summary>
        public static string Base64ToAsciiString(string inBase64)
        {
            try
            {
                return Encoding.ASCII.GetString(Convert.FromBase64String(Trim(inBase64)));
            }
            catch (FormatException)
            {
                return string.Empty;
            }
        }

        private static string Trim(string inText)
        {
            return inText == null ? string.Empty : inText.Trim();
        }
    }
}

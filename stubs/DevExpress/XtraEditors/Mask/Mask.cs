// Stand-in for DevExpress: edit masks. A RegEx mask fills in the fixed characters the expression forces
// before a typed character and rejects any edit after which the text can no longer grow into a match of
// the expression; the other mask types are kept as settings.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        private string _editMask = string.Empty;
        private List<Token> _tokens;

        public MaskType MaskType { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool BeepOnError { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;

        public string EditMask
        {
            get { return _editMask; }
            set { _editMask = value ?? string.Empty; _tokens = null; }
        }

        /// <summary>True when the text is allowed: no RegEx mask, or the text is the start of a match.</summary>
        internal bool Accepts(string text)
        {
            if (MaskType != MaskType.RegEx || _editMask.Length == 0) return true;
            if (_tokens == null) _tokens = Parse(_editMask);
            return _tokens.Count == 0 || Match(_tokens, 0, text ?? string.Empty, 0, false) != null;
        }

        /// <summary>The text with the fixed characters the expression forces filled in before a typed character
        /// (with \0x[0-9a-fA-F]{1,4}, "12" gives "0x12"); null when the mask takes the text neither way.</summary>
        internal string Complete(string text)
        {
            return Accepts(text) ? text : Match(_tokens, 0, text, 0, true);
        }

        /// <summary>One element of the expression: a set of characters and how often it may repeat.</summary>
        private class Token
        {
            public string Chars;      // literal characters or class members; null = any
            public bool Negated;
            public int Min = 1, Max = 1;

            public bool Matches(char c)
            {
                if (Chars == null) return true;
                bool inSet = false;
                for (int i = 0; i < Chars.Length; i++)
                {
                    if (i + 2 < Chars.Length && Chars[i + 1] == '\u0001')
                    {
                        if (c >= Chars[i] && c <= Chars[i + 2]) inSet = true;
                        i += 2;
                    }
                    else if (Chars[i] == c) inSet = true;
                }
                return inSet != Negated;
            }
        }

        private const string Digits = "0\u00019";
        private const string Word = "a\u0001zA\u0001Z0\u00019_";
        private const string Space = " \t\r\n";

        /// <summary>Reads literals, escapes, classes, '.', and the quantifiers ?, *, + and {m,n}.
        /// Groups and alternatives are not read: such a mask accepts every text.</summary>
        private static List<Token> Parse(string mask)
        {
            var tokens = new List<Token>();
            int i = 0;
            while (i < mask.Length)
            {
                char c = mask[i];
                var t = new Token();
                if (c == '(' || c == ')' || c == '|') return new List<Token>();
                if (c == '\\' && i + 1 < mask.Length)
                {
                    t.Chars = Escape(mask[i + 1], out t.Negated);
                    i += 2;
                }
                else if (c == '[')
                {
                    int end = i + 1;
                    var chars = new System.Text.StringBuilder();
                    if (end < mask.Length && mask[end] == '^') { t.Negated = true; end++; }
                    while (end < mask.Length && mask[end] != ']')
                    {
                        if (mask[end] == '\\' && end + 1 < mask.Length)
                        {
                            chars.Append(Escape(mask[end + 1], out _));
                            end += 2;
                        }
                        else if (end + 2 < mask.Length && mask[end + 1] == '-' && mask[end + 2] != ']')
                        {
                            chars.Append(mask[end]).Append('\u0001').Append(mask[end + 2]);
                            end += 3;
                        }
                        else chars.Append(mask[end++]);
                    }
                    t.Chars = chars.ToString();
                    i = end + 1;
                }
                else
                {
                    t.Chars = c == '.' ? null : c.ToString();
                    i++;
                }
                if (i < mask.Length)
                {
                    char q = mask[i];
                    if (q == '?') { t.Min = 0; t.Max = 1; i++; }
                    else if (q == '*') { t.Min = 0; t.Max = int.MaxValue; i++; }
                    else if (q == '+') { t.Min = 1; t.Max = int.MaxValue; i++; }
                    else if (q == '{')
                    {
                        int close = mask.IndexOf('}', i);
                        if (close < 0) return new List<Token>();
                        string[] parts = mask.Substring(i + 1, close - i - 1).Split(',');
                        int.TryParse(parts[0], out t.Min);
                        t.Max = parts.Length == 1 ? t.Min : parts[1].Trim().Length == 0 ? int.MaxValue : int.Parse(parts[1]);
                        i = close + 1;
                    }
                }
                tokens.Add(t);
            }
            return tokens;
        }

        private static string Escape(char c, out bool negated)
        {
            negated = char.IsUpper(c) && "DWS".IndexOf(c) >= 0;
            switch (char.ToLowerInvariant(c))
            {
                case 'd': if ("dD".IndexOf(c) >= 0) return Digits; break;
                case 'w': if ("wW".IndexOf(c) >= 0) return Word; break;
                case 's': if ("sS".IndexOf(c) >= 0) return Space; break;
            }
            negated = false;
            return c.ToString();
        }

        /// <summary>The text when text[pos..] can be matched by tokens[ti..] up to the end of the text, else null; with
        /// fill, a one-character token that the text lacks there is put in, and the text so made is given.</summary>
        private static string Match(List<Token> tokens, int ti, string text, int pos, bool fill)
        {
            if (pos == text.Length) return text;
            if (ti == tokens.Count) return null;
            Token t = tokens[ti];
            if (fill && t.Min == 1 && t.Max == 1 && !t.Negated && t.Chars != null && t.Chars.Length == 1 && text[pos] != t.Chars[0])
                return Match(tokens, ti + 1, text.Insert(pos, t.Chars), pos + 1, true);
            for (int k = 0; ; k++)
            {
                string filled = k >= t.Min ? Match(tokens, ti + 1, text, pos + k, fill) : null;
                if (filled != null) return filled;
                if (pos + k == text.Length) return text;
                if (k == t.Max || !t.Matches(text[pos + k])) return null;
            }
        }
    }
}

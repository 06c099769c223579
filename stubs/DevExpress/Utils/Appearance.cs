// Stand-in for DevExpress: AppearanceObject with its Options and TextOptions. Controls apply these
// colours, gradients, fonts and text options when they paint.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty, _backColor2 = Color.Empty, _borderColor = Color.Empty, _foreColor = Color.Empty;
        private Font _font;
        private LinearGradientMode _gradientMode = LinearGradientMode.Horizontal;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        public Color BackColor { get { return _backColor; } set { _backColor = value; Options.UseBackColor = true; } }
        public Color BackColor2 { get { return _backColor2; } set { _backColor2 = value; OnChanged(); } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Options.UseBorderColor = true; } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; Options.UseForeColor = true; } }
        public LinearGradientMode GradientMode { get { return _gradientMode; } set { _gradientMode = value; OnChanged(); } }

        /// <summary>The font set, or the default control font when none is set.</summary>
        public Font Font
        {
            get { return _font ?? Control.DefaultFont; }
            set { _font = value; Options.UseFont = value != null; }
        }

        internal bool HasBackColor { get { return Options.UseBackColor && !_backColor.IsEmpty; } }
        internal bool HasForeColor { get { return Options.UseForeColor && !_foreColor.IsEmpty; } }
        internal bool HasFont { get { return Options.UseFont && _font != null; } }
        internal bool HasBorderColor { get { return Options.UseBorderColor && !_borderColor.IsEmpty; } }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Fills the rectangle with BackColor, or with a BackColor to BackColor2 gradient when both are set.
        /// Returns false when this appearance sets no back colour.</summary>
        internal bool FillBackground(Graphics g, Rectangle r)
        {
            if (!HasBackColor || r.Width <= 0 || r.Height <= 0) return false;
            if (_backColor == Color.Transparent) return true;
            if (!_backColor2.IsEmpty)
            {
                using (var brush = new LinearGradientBrush(r, _backColor, _backColor2, _gradientMode))
                    g.FillRectangle(brush, r);
            }
            else
            {
                using (var brush = new SolidBrush(_backColor))
                    g.FillRectangle(brush, r);
            }
            return true;
        }

        /// <summary>Copies the colours and font this appearance sets onto a control.</summary>
        internal void ApplyTo(Control control)
        {
            if (HasBackColor) control.BackColor = _backColor;
            if (HasForeColor) control.ForeColor = _foreColor;
            if (HasFont) control.Font = _font;
        }

        /// <summary>The first fore colour set among the appearances, else the fallback.</summary>
        internal static Color ForeColorOf(Color fallback, params AppearanceObject[] list)
        {
            foreach (var a in list)
                if (a != null && a.HasForeColor) return a._foreColor;
            return fallback;
        }

        /// <summary>The first font set among the appearances, else the fallback.</summary>
        internal static Font FontOf(Font fallback, params AppearanceObject[] list)
        {
            foreach (var a in list)
                if (a != null && a.HasFont) return a._font;
            return fallback;
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject _owner;
        private bool _useBackColor, _useBorderColor, _useFont, _useForeColor, _useTextOptions, _useImage;

        internal AppearanceOptions(AppearanceObject owner) { _owner = owner; }

        public bool UseBackColor { get { return _useBackColor; } set { _useBackColor = value; _owner.OnChanged(); } }
        public bool UseBorderColor { get { return _useBorderColor; } set { _useBorderColor = value; _owner.OnChanged(); } }
        public bool UseFont { get { return _useFont; } set { _useFont = value; _owner.OnChanged(); } }
        public bool UseForeColor { get { return _useForeColor; } set { _useForeColor = value; _owner.OnChanged(); } }
        public bool UseTextOptions { get { return _useTextOptions; } set { _useTextOptions = value; _owner.OnChanged(); } }
        public bool UseImage { get { return _useImage; } set { _useImage = value; _owner.OnChanged(); } }
    }

    public class TextOptions
    {
        private readonly AppearanceObject _owner;
        private HorzAlignment _hAlignment;
        private VertAlignment _vAlignment;
        private WordWrap _wordWrap;
        private Trimming _trimming;

        internal TextOptions(AppearanceObject owner) { _owner = owner; }

        public HorzAlignment HAlignment { get { return _hAlignment; } set { _hAlignment = value; _owner.OnChanged(); } }
        public VertAlignment VAlignment { get { return _vAlignment; } set { _vAlignment = value; _owner.OnChanged(); } }
        public WordWrap WordWrap { get { return _wordWrap; } set { _wordWrap = value; _owner.OnChanged(); } }
        public Trimming Trimming { get { return _trimming; } set { _trimming = value; _owner.OnChanged(); } }

        /// <summary>TextRenderer flags for these options; Default values fall back to the given ones.</summary>
        internal TextFormatFlags GetFlags(HorzAlignment defaultH, VertAlignment defaultV, bool defaultWrap)
        {
            HorzAlignment h = _hAlignment == HorzAlignment.Default ? defaultH : _hAlignment;
            VertAlignment v = _vAlignment == VertAlignment.Default ? defaultV : _vAlignment;
            bool wrap = _wordWrap == WordWrap.Default ? defaultWrap : _wordWrap == WordWrap.Wrap;
            TextFormatFlags f = TextFormatFlags.NoPrefix;
            f |= h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            f |= v == VertAlignment.Top ? TextFormatFlags.Top : v == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            f |= wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            if (_trimming == Trimming.EllipsisCharacter || _trimming == Trimming.EllipsisWord) f |= TextFormatFlags.EndEllipsis;
            else if (_trimming == Trimming.EllipsisPath) f |= TextFormatFlags.PathEllipsis;
            return f;
        }

        /// <summary>A StringFormat for these options, for GDI+ drawing.</summary>
        internal StringFormat GetStringFormat(HorzAlignment defaultH, VertAlignment defaultV, bool defaultWrap)
        {
            HorzAlignment h = _hAlignment == HorzAlignment.Default ? defaultH : _hAlignment;
            VertAlignment v = _vAlignment == VertAlignment.Default ? defaultV : _vAlignment;
            bool wrap = _wordWrap == WordWrap.Default ? defaultWrap : _wordWrap == WordWrap.Wrap;
            var sf = new StringFormat();
            sf.Alignment = h == HorzAlignment.Center ? StringAlignment.Center : h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = v == VertAlignment.Top ? StringAlignment.Near : v == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (!wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            sf.Trimming = _trimming == Trimming.None ? StringTrimming.None
                : _trimming == Trimming.Word ? StringTrimming.Word
                : _trimming == Trimming.EllipsisWord ? StringTrimming.EllipsisWord
                : _trimming == Trimming.EllipsisPath ? StringTrimming.EllipsisPath
                : _trimming == Trimming.Character ? StringTrimming.Character
                : StringTrimming.EllipsisCharacter;
            return sf;
        }
    }
}

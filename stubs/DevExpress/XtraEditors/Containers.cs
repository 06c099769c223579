// Stand-in for DevExpress: forms, user controls, panels and group boxes. Each applies the colours and
// font of its Appearance and paints its BackColor-to-BackColor2 gradient and its BorderStyles frame.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
            LookAndFeel = new UserLookAndFeel(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Appearance.BackColor2.IsEmpty || !Appearance.FillBackground(e.Graphics, ClientRectangle)) base.OnPaintBackground(e);
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
            LookAndFeel = new UserLookAndFeel(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Appearance.BackColor2.IsEmpty || !Appearance.FillBackground(e.Graphics, ClientRectangle)) base.OnPaintBackground(e);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
            LookAndFeel = new UserLookAndFeel(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; PerformLayout(); Invalidate(); }
        }

        /// <summary>Room taken at the top by a caption band; none for a plain panel.</summary>
        protected virtual int CaptionHeight { get { return 0; } }

        /// <summary>Children are laid out inside the frame and below the caption.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int b = BorderPainter.Width(_borderStyle);
                int top = b + CaptionHeight;
                return new Rectangle(r.X + b, r.Y + top, Math.Max(0, r.Width - 2 * b), Math.Max(0, r.Height - top - b));
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            PerformLayout();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Appearance.BackColor2.IsEmpty || !Appearance.FillBackground(e.Graphics, ClientRectangle)) base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            BorderPainter.Draw(e.Graphics, ClientRectangle, _borderStyle, Appearance.HasBorderColor ? Appearance.BorderColor : Color.Empty);
        }
    }

    /// <summary>A panel with its Text drawn in a caption band along the top.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); };
        }

        public AppearanceObject AppearanceCaption { get; }

        private Font CaptionFont { get { return AppearanceCaption.HasFont ? AppearanceCaption.Font : Font; } }

        protected override int CaptionHeight { get { return CaptionFont.Height + 8; } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int b = BorderPainter.Width(BorderStyle);
            var band = new Rectangle(b, b, Math.Max(0, Width - 2 * b), CaptionHeight);
            if (!AppearanceCaption.FillBackground(e.Graphics, band))
            {
                using (var brush = new SolidBrush(ControlPaint.Dark(BackColor.A == 0 ? SystemColors.Control : BackColor, 0.02f)))
                    e.Graphics.FillRectangle(brush, band);
            }
            Color fore = AppearanceCaption.HasForeColor ? AppearanceCaption.ForeColor : ForeColor;
            TextFormatFlags flags = AppearanceCaption.TextOptions.GetFlags(HorzAlignment.Near, VertAlignment.Center, false) | TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, Rectangle.Inflate(band, -4, 0), fore, flags);
            using (var pen = new Pen(SystemColors.ControlDark))
                e.Graphics.DrawLine(pen, band.Left, band.Bottom - 1, band.Right, band.Bottom - 1);
        }
    }

    /// <summary>The content of a PopupContainerEdit's drop-down.</summary>
    public class PopupContainerControl : PanelControl
    {
        /// <summary>The editor whose drop-down shows this control now; null while it is closed.</summary>
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    /// <summary>One side of a SplitContainerControl.</summary>
    public class SplitGroupPanel : PanelControl
    {
        private readonly SplitterPanel _host;
        private readonly bool _first;

        internal SplitGroupPanel(SplitterPanel host, bool first)
        {
            _host = host;
            _first = first;
            BorderStyle = BorderStyles.NoBorder;
            Dock = DockStyle.Fill;
            host.Controls.Add(this);
        }

        /// <summary>The least size of this side along the split.</summary>
        public int MinSize
        {
            get { return _first ? ((SplitContainer)_host.Parent).Panel1MinSize : ((SplitContainer)_host.Parent).Panel2MinSize; }
            set
            {
                var owner = (SplitContainer)_host.Parent;
                if (_first) owner.Panel1MinSize = value;
                else owner.Panel2MinSize = value;
            }
        }
    }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int _splitterPosition = -1;
        private SplitPanelVisibility _panelVisibility;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel(base.Panel1, true);
            Panel2 = new SplitGroupPanel(base.Panel2, false);
            Orientation = Orientation.Vertical;
            LookAndFeel = new UserLookAndFeel(this);
        }

        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }
        public UserLookAndFeel LookAndFeel { get; }
        public new BorderStyles BorderStyle { get; set; } = BorderStyles.Default;

        /// <summary>True puts the panels side by side, false one above the other.</summary>
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitterPosition(); }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { _splitterPosition = value; ApplySplitterPosition(); }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return _panelVisibility; }
            set
            {
                _panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public new void BeginInit() { }

        public new void EndInit()
        {
            ApplySplitterPosition();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            int length = Orientation == Orientation.Vertical ? Width : Height;
            if (_splitterPosition < 0 || length <= 0) return;
            int max = length - Panel2MinSize - SplitterWidth;
            if (max < Panel1MinSize) return;
            SplitterDistance = Math.Max(Panel1MinSize, Math.Min(_splitterPosition, max));
        }
    }

    public class SplitterControl : Splitter
    {
        public SplitterControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
        }

        public UserLookAndFeel LookAndFeel { get; }
    }
}

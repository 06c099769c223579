// Stand-in for DevExpress: SimpleButton on a Button, and LabelControl, a control that paints its text
// with the alignment, wrapping, colours and font of its Appearance.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        private HorzAlignment _imageAlignment;
        private string _toolTip;

        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            LookAndFeel = new UserLookAndFeel(this);
            ImageAlignment = HorzAlignment.Default;
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; }

        /// <summary>Where the image goes beside the text: left by default.</summary>
        public HorzAlignment ImageAlignment
        {
            get { return _imageAlignment; }
            set
            {
                _imageAlignment = value;
                ImageAlign = value == HorzAlignment.Center ? ContentAlignment.MiddleCenter : value == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                TextImageRelation = value == HorzAlignment.Center ? TextImageRelation.Overlay : value == HorzAlignment.Far ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
            }
        }

        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; ToolTipController.DefaultController.SetToolTip(this, value); }
        }
    }

    public class LabelControl : BaseControl
    {
        private BorderStyles _borderStyle = BorderStyles.NoBorder;

        public LabelControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = Color.Transparent;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); AdjustSize(); Invalidate(); };
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; }
        public ImageAlignToText ImageAlignToText { get; set; }

        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; AdjustSize(); Invalidate(); }
        }

        private bool Wraps { get { return Appearance.TextOptions.WordWrap == WordWrap.Wrap; } }

        /// <summary>A label that does not wrap takes the size of its text, as wide and as high as it needs.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int b = 2 * BorderPainter.Width(_borderStyle);
            Size text = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, Size.Empty, TextFormatFlags.NoPrefix);
            return new Size(text.Width + b, text.Height + b);
        }

        private void AdjustSize()
        {
            if (AutoSize && !Wraps) Size = GetPreferredSize(Size.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            AdjustSize();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AdjustSize();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!Appearance.FillBackground(e.Graphics, ClientRectangle) && BackColor.A > 0)
                using (var brush = new SolidBrush(BackColor)) e.Graphics.FillRectangle(brush, ClientRectangle);
            int b = BorderPainter.Width(_borderStyle);
            TextFormatFlags flags = Appearance.TextOptions.GetFlags(HorzAlignment.Near, VertAlignment.Top, false);
            TextRenderer.DrawText(e.Graphics, Text, Font, Rectangle.Inflate(ClientRectangle, -b, -b), Enabled ? ForeColor : SystemColors.GrayText, flags);
            BorderPainter.Draw(e.Graphics, ClientRectangle, _borderStyle, Appearance.HasBorderColor ? Appearance.BorderColor : Color.Empty);
            base.OnPaint(e);
        }
    }
}

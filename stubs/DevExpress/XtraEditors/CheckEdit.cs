// Stand-in for DevExpress: CheckEdit on a CheckBox. Its Caption and look come from Properties (a
// RepositoryItemCheckEdit). Radio styles draw a round glyph, UserDefined draws the item's pictures, and
// a check edit with a RadioGroupIndex unchecks the siblings with the same index when it is checked;
// clicking a checked one of a group leaves it checked. Each change of Checked also raises
// Properties.CheckedChanged with this editor as the sender.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit _properties;
        private string _toolTip;

        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        /// <summary>An editor for the given settings, as a tree list makes for an in-place check box.</summary>
        internal CheckEdit(RepositoryItemCheckEdit properties)
        {
            _properties = properties;
            AutoCheck = false;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
            _properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemCheckEdit Properties { get { return _properties; } }

        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; Utils.ToolTipController.DefaultController.SetToolTip(this, value); }
        }

        private void ApplyProperties()
        {
            if (_properties.Caption.Length > 0 || Text.Length == 0) Text = _properties.Caption;
            _properties.Appearance.ApplyTo(this);
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            bool inGroup = _properties.RadioGroupIndex >= 0;
            if (!_properties.ReadOnly && _properties.Enabled && !(inGroup && Checked)) Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && _properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    var other = sibling as CheckEdit;
                    if (other != null && other != this && other.Checked && other._properties.RadioGroupIndex == _properties.RadioGroupIndex)
                        other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
            _properties.RaiseCheckedChanged(this);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (BackColor.A > 0)
                using (var brush = new SolidBrush(BackColor)) g.FillRectangle(brush, ClientRectangle);
            const int glyph = 14;
            bool right = _properties.GlyphAlignment == HorzAlignment.Far;
            bool center = _properties.GlyphAlignment == HorzAlignment.Center && Text.Length == 0;
            int gx = center ? (Width - glyph) / 2 : right ? Width - glyph - 1 : 1;
            var glyphRect = new Rectangle(gx, (Height - glyph) / 2, glyph, glyph);
            DrawGlyph(g, glyphRect, Checked, _properties, Enabled);
            var textRect = right ? new Rectangle(0, 0, Math.Max(0, gx - 3), Height) : new Rectangle(gx + glyph + 3, 0, Math.Max(0, Width - gx - glyph - 3), Height);
            TextFormatFlags flags = _properties.Appearance.TextOptions.GetFlags(HorzAlignment.Near, VertAlignment.Center, false) | TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(g, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText, flags);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(textRect, 0, -1));
        }

        /// <summary>Draws the check glyph the item's CheckStyle asks for.</summary>
        internal static void DrawGlyph(Graphics g, Rectangle r, bool isChecked, RepositoryItemCheckEdit item, bool enabled)
        {
            CheckStyles style = item == null ? CheckStyles.Standard : item.CheckStyle;
            if (style == CheckStyles.UserDefined)
            {
                Image image = isChecked ? item.PictureChecked : item.PictureUnchecked;
                if (image != null)
                {
                    g.DrawImage(image, new Rectangle(r.X + (r.Width - image.Width) / 2, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height));
                    return;
                }
            }
            if (style == CheckStyles.Radio || style == CheckStyles.Radio2 || style == CheckStyles.Radio3)
            {
                ControlPaint.DrawRadioButton(g, r, (isChecked ? ButtonState.Checked : ButtonState.Normal) | (enabled ? 0 : ButtonState.Inactive) | ButtonState.Flat);
                return;
            }
            ControlPaint.DrawCheckBox(g, r, (isChecked ? ButtonState.Checked : ButtonState.Normal) | (enabled ? 0 : ButtonState.Inactive) | ButtonState.Flat);
        }
    }
}

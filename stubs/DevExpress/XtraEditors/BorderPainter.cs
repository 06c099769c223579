// Stand-in for DevExpress: draws the BorderStyles frames of the stand-in controls.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    internal static class BorderPainter
    {
        /// <summary>Width in pixels taken by the frame on each side.</summary>
        internal static int Width(BorderStyles style)
        {
            return style == BorderStyles.NoBorder ? 0 : style == BorderStyles.Style3D ? 2 : 1;
        }

        internal static void Draw(Graphics g, Rectangle bounds, BorderStyles style, Color borderColor)
        {
            if (style == BorderStyles.NoBorder || bounds.Width <= 0 || bounds.Height <= 0) return;
            if (style == BorderStyles.Style3D)
            {
                ControlPaint.DrawBorder3D(g, bounds, Border3DStyle.Sunken);
                return;
            }
            Color c = borderColor.IsEmpty ? (style == BorderStyles.Office2003 ? Color.FromArgb(59, 97, 156) : SystemColors.ControlDark) : borderColor;
            using (var pen = new Pen(c))
                g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }
    }
}

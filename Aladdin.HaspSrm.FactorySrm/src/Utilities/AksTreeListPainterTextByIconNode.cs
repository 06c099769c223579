/*
 * Custom-draws one tree list cell: it fills the bounds with the selection color, draws the
 * optional icon at the left edge, then draws the cell's value as text in the remaining width. It
 * sets Handled so the default drawing is skipped. Text uses the inherited text color or else
 * black, and NodeFont or else the tree list's own font.
 */
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraTreeList;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public class PrilerenTreeListPainterTextByIconNode : AksTreeListPainterNode
    {
        private Image _icon = null;
        private Font _nodeFont = null;
        /// <summary>
        /// The default Color.Empty has zero alpha, so the background fill at paint time leaves the
        /// cell unchanged.
        /// </summary>
        private Color _selectionColor = Color.Empty;

        public PrilerenTreeListPainterTextByIconNode()
        {
            // The default icon is NULL
        }

        public PrilerenTreeListPainterTextByIconNode(Image inIcon)
        {
            _icon = inIcon;
        }

        public Image NodeIcon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        public Font NodeFont
        {
            get { return _nodeFont; }
            set { _nodeFont = value; }
        }

        public Color SelectionColor
        {
            get { return _selectionColor; }
            set { _selectionColor = value; }
        }

        public override void Paint(CustomDrawNodeCellEventArgs e)
        {
            object nodeValue = e.Node.GetValue(e.Column.AbsoluteIndex);

            Color textColor = Color.Black;
            if (_textColor != Color.Empty)
            {
                textColor = _textColor;
            }

            SolidBrush sbNodeText = new SolidBrush(textColor);
            SolidBrush sbSelectionColor = new SolidBrush(_selectionColor);
            e.Graphics.FillRectangle(sbSelectionColor, e.Bounds);

            //--- Draw the Icon
            int iIconWidth = 0;
            if (_icon != null)
            {
                iIconWidth = _icon.Width;
                int iIconHeight = _icon.Height;

                int iIconLeft = e.Bounds.Left;
                // Centers the icon vertically: a 16-pixel icon in a cell at Top 10 with Height 20
                // is drawn at 10 + (4 >> 1) = 12.
                int iIconTop = e.Bounds.Top + ((e.Bounds.Height - iIconHeight) >> 1);
                e.Graphics.DrawImage(_icon, iIconLeft, iIconTop, iIconWidth, iIconHeight);
            }

            //--- Prepare for Drawing the node text
            Rectangle rc = e.Bounds;
            // The text starts one pixel past the icon with one pixel of gap; with a 16-pixel icon
            // X moves by 18 and Width shrinks by 18, and without an icon both change by 2.
            rc.X += 1 + iIconWidth + 1;
            rc.Width -= (1 + iIconWidth + 1);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
            stringFormat.FormatFlags = StringFormatFlags.LineLimit;

            Font nodeFont = _nodeFont ?? e.Node.TreeList.Font;

            //--- Draw the node text
            if (nodeValue != null)
            {
                e.Graphics.DrawString(nodeValue.ToString(), nodeFont, sbNodeText, rc, stringFormat);
            }

            stringFormat.Dispose();
            sbSelectionColor.Dispose();
            sbNodeText.Dispose();
            e.Handled = true;
        }
    }
}

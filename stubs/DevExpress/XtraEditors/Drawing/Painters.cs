// Stand-in for DevExpress: painters that draw an editor from its view information.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
        {
            ViewInfo = viewInfo;
            Cache = cache;
            Bounds = bounds;
        }

        public BaseEditViewInfo ViewInfo { get; }
        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        internal Graphics Graphics { get { return Cache.Graphics; } }
    }

    public class BaseEditPainter
    {
        /// <summary>Draws the value as text.</summary>
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
            string text = info.ViewInfo.EditValue == null ? string.Empty : info.ViewInfo.EditValue.ToString();
            TextRenderer.DrawText(info.Graphics, text, Control.DefaultFont, info.Bounds, SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }

    public class CheckEditPainter : BaseEditPainter
    {
        /// <summary>Draws the check glyph, or the item's user pictures, for the view info's value.</summary>
        public override void Draw(ControlGraphicsInfoArgs info)
        {
            var viewInfo = info.ViewInfo as CheckEditViewInfo;
            if (viewInfo == null)
            {
                base.Draw(info);
                return;
            }
            if (viewInfo.CheckRect.IsEmpty) viewInfo.CalcViewInfo(info.Graphics);
            var item = viewInfo.Item as RepositoryItemCheckEdit;
            CheckEdit.DrawGlyph(info.Graphics, viewInfo.CheckRect, viewInfo.Checked, item, item == null || item.Enabled);
        }
    }
}

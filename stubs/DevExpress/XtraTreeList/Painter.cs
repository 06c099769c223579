// Stand-in for DevExpress: the TreeList's painter with its default paint helper, whose virtual
// DrawNodeCell and DrawColumn draw a cell and a header the default way; the header's view info and
// painter; the view info that hit-tests nodes; the unbound column types; and the namespaces the
// project imports without using a type from them.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Painter;

namespace DevExpress.XtraTreeList.Painter
{
    public class TreeListPainter
    {
        private readonly TreeList _treeList;
        private TreeListPaintHelper _helper = new TreeListPaintHelper();

        internal TreeListPainter(TreeList treeList) { _treeList = treeList; }

        /// <summary>Draws the cells and headers that no CustomDraw handler drew.</summary>
        public TreeListPaintHelper DefaultPaintHelper
        {
            get { return _helper; }
            set { _helper = value ?? new TreeListPaintHelper(); _treeList.Invalidate(); }
        }
    }

    public class TreeListPaintHelper
    {
        /// <summary>Fills the cell with its appearance and shows the value as its editor does: a check box,
        /// a picture, nothing for a plain RepositoryItem, else the display text.</summary>
        public virtual void DrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            Rectangle r = e.Bounds;
            TreeList.Fill(e.Graphics, r, e.Appearance, Color.Empty);
            RepositoryItem item = e.Editor;
            object value = e.Node.GetValue(e.Column.AbsoluteIndex);
            if (item is RepositoryItemCheckEdit || (item == null && value is bool))
            {
                RepositoryItem check = item ?? new RepositoryItemCheckEdit();
                BaseEditViewInfo info = check.CreateViewInfo();
                info.EditValue = value is bool && (bool)value;
                info.Bounds = r;
                info.CalcViewInfo(e.Graphics);
                var cache = new GraphicsCache(e.Graphics);
                check.CreatePainter().Draw(new ControlGraphicsInfoArgs(info, cache, r));
                cache.Dispose();
            }
            else if (item is RepositoryItemPictureEdit || value is Image)
            {
                var image = value as Image;
                if (image == null) return;
                float scale = System.Math.Min(1f, System.Math.Min((float)r.Width / image.Width, (float)r.Height / image.Height));
                int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
                e.Graphics.DrawImage(image, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
            }
            else if (item == null || item.GetType() != typeof(RepositoryItem))
            {
                TextRenderer.DrawText(e.Graphics, e.Node.GetDisplayText(e.Column), e.Appearance.Font,
                    Rectangle.Inflate(r, -2, 0), e.Appearance.ForeColor, TreeList.TextFlags(e.Appearance));
            }
        }

        /// <summary>Draws the header from its view info, with the caption the event arguments hold.</summary>
        public virtual void DrawColumn(CustomDrawColumnHeaderEventArgs e)
        {
            e.Painter.DrawObject(e.ObjectArgs);
        }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>A part drawn inside a column header besides its caption.</summary>
    public enum ColumnInnerElement { SortGlyph }

    /// <summary>What a column header shows: its bounds, the caption and the rectangle it is drawn in,
    /// and the inner elements such as the sort glyph.</summary>
    public class ColumnInfo
    {
        internal ColumnInfo(TreeListColumn column, Rectangle bounds, string caption, AppearanceObject appearance)
        {
            Column = column;
            Bounds = bounds;
            Caption = caption;
            Appearance = appearance;
            CaptionRect = new Rectangle(bounds.X + 4, bounds.Y, System.Math.Max(0, bounds.Width - 8), bounds.Height);
        }

        public Rectangle CaptionRect { get; set; }
        public List<ColumnInnerElement> InnerElements { get; } = new List<ColumnInnerElement>();
        internal TreeListColumn Column { get; }
        internal Rectangle Bounds { get; }
        internal string Caption { get; set; }
        internal AppearanceObject Appearance { get; }
    }

    /// <summary>Draws column headers on the graphics of one paint.</summary>
    public class HeaderObjectPainter
    {
        private readonly Graphics _graphics;

        internal HeaderObjectPainter(Graphics graphics) { _graphics = graphics; }

        public void DrawObject(ColumnInfo info)
        {
            Rectangle r = info.Bounds;
            TreeList.Fill(_graphics, r, info.Appearance, SystemColors.Control);
            ControlPaint.DrawBorder3D(_graphics, r, Border3DStyle.RaisedInner);
            Rectangle caption = info.CaptionRect;
            if (info.Column != null && info.InnerElements.Contains(ColumnInnerElement.SortGlyph))
            {
                int cx = r.Right - 10, cy = r.Y + r.Height / 2;
                bool up = info.Column.SortOrder == SortOrder.Ascending;
                _graphics.FillPolygon(SystemBrushes.ControlDark, up
                    ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) }
                    : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
                caption.Width = System.Math.Max(0, System.Math.Min(caption.Width, r.Right - 16 - caption.X));
            }
            if (!string.IsNullOrEmpty(info.Caption))
                TextRenderer.DrawText(_graphics, info.Caption, info.Appearance.Font, caption, info.Appearance.ForeColor, TreeList.TextFlags(info.Appearance));
        }
    }

    /// <summary>The tree's view information; hit-tests a point.</summary>
    public class TreeListViewInfo
    {
        private readonly TreeList _treeList;

        internal TreeListViewInfo(TreeList treeList) { _treeList = treeList; }

        public TreeListHitTest GetHitTest(Point pt)
        {
            return new TreeListHitTest(_treeList.CalcHitInfo(pt).Node);
        }
    }
}

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, String }
}

namespace DevExpress.XtraTreeList.Drawing { public static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.Registrator { public static class NamespaceMarker { } }

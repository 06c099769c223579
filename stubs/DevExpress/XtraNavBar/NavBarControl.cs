// Stand-in for DevExpress: NavBarControl, a scrollable side bar that draws its groups (a caption band
// unless HideGroupCaptions) and, under each expanded group, one row per link with its small image and
// caption. A click on an enabled link raises the item's LinkClicked and then the bar's LinkClicked.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public class NavBarAppearances
    {
        internal NavBarAppearances(EventHandler changed)
        {
            foreach (AppearanceObject a in new[] { Background, GroupBackground, GroupHeader, Item })
                a.Changed += changed;
        }

        public AppearanceObject Background { get; } = new AppearanceObject();
        public AppearanceObject GroupBackground { get; } = new AppearanceObject();
        public AppearanceObject GroupHeader { get; } = new AppearanceObject();
        public AppearanceObject Item { get; } = new AppearanceObject();
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        private const int Margin4 = 4;
        private const int GroupHeaderHeight = 24;
        private readonly ToolTip _toolTip = new ToolTip();
        private BorderStyles _borderStyle = BorderStyles.Default;
        private bool _hideGroupCaptions;
        private int _linkInterval = 2;
        private object _smallImages;
        private int _initCount;
        private NavBarItemLink _hotLink, _pressedLink;
        private NavBarGroup _activeGroup;
        private Font _boldFont, _underlineFont;

        public NavBarControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            AutoScroll = true;
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
            Appearance = new NavBarAppearances((s, e) => Invalidate());
            LookAndFeel = new UserLookAndFeel(this);
        }

        public event NavBarLinkEventHandler LinkClicked;

        public NavBarGroupCollection Groups { get; }
        public NavBarItemCollection Items { get; }
        public NavBarAppearances Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; }

        public NavBarGroup ActiveGroup { get { return _activeGroup; } set { _activeGroup = value; LayoutChanged(); } }
        public new BorderStyles BorderStyle { get { return _borderStyle; } set { _borderStyle = value; LayoutChanged(); } }
        public bool HideGroupCaptions { get { return _hideGroupCaptions; } set { _hideGroupCaptions = value; LayoutChanged(); } }
        public int LinkInterval { get { return _linkInterval; } set { _linkInterval = value; LayoutChanged(); } }
        public NavBarDragDrop DragDropFlags { get; set; }
        public NavBarViewKind PaintStyleKind { get; set; }
        public SkinExplorerBarViewScrollStyle SkinExplorerBarViewScrollStyle { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }
        public BaseViewInfoRegistrator View { get; set; }

        /// <summary>An ImageList whose images SmallImageIndex refers to.</summary>
        public object SmallImages { get { return _smallImages; } set { _smallImages = value; LayoutChanged(); } }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            LayoutChanged();
        }

        /// <summary>Recomputes where every group and link goes and repaints.</summary>
        internal void LayoutChanged()
        {
            if (_initCount > 0) return;
            int border = BorderPainter.Width(_borderStyle);
            int y = border + Margin4;
            int width = Math.Max(0, ClientSize.Width - 2 * border);
            int linkHeight = Math.Max(16, Font.Height) + 6;
            int gap = Math.Max(2, Math.Min(_linkInterval, 24) / 4);
            foreach (NavBarGroup group in Groups)
            {
                if (!group.Visible) continue;
                if (!_hideGroupCaptions) y += GroupHeaderHeight + gap;
                bool showLinks = _hideGroupCaptions || group.Expanded;
                foreach (NavBarItemLink link in group.ItemLinks)
                {
                    if (!showLinks || !link.Item.Visible)
                    {
                        link.Bounds = Rectangle.Empty;
                        continue;
                    }
                    link.Bounds = new Rectangle(border + Margin4, y, Math.Max(0, width - 2 * Margin4), linkHeight);
                    y += linkHeight + gap;
                }
                y += Margin4;
            }
            AutoScrollMinSize = new Size(0, y);
            Invalidate();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            LayoutChanged();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _boldFont = _underlineFont = null;
            LayoutChanged();
        }

        private Font BoldFont { get { return _boldFont ?? (_boldFont = new Font(Font, FontStyle.Bold)); } }

        private Rectangle GroupHeaderBounds(NavBarGroup group)
        {
            // The header sits just above the group's first shown link, or is found by walking the groups.
            int border = BorderPainter.Width(_borderStyle);
            int y = border + Margin4;
            int linkHeight = Math.Max(16, Font.Height) + 6;
            int gap = Math.Max(2, Math.Min(_linkInterval, 24) / 4);
            foreach (NavBarGroup g in Groups)
            {
                if (!g.Visible) continue;
                var header = new Rectangle(border + Margin4, y, Math.Max(0, ClientSize.Width - 2 * (border + Margin4)), GroupHeaderHeight);
                if (g == group) return header;
                y += GroupHeaderHeight + gap;
                if (g.Expanded)
                    foreach (NavBarItemLink l in g.ItemLinks)
                        if (l.Item.Visible) y += linkHeight + gap;
                y += Margin4;
            }
            return Rectangle.Empty;
        }

        private NavBarItemLink LinkAt(Point client)
        {
            var p = new Point(client.X - AutoScrollPosition.X, client.Y - AutoScrollPosition.Y);
            foreach (NavBarGroup group in Groups)
                foreach (NavBarItemLink link in group.ItemLinks)
                    if (link.Bounds.Contains(p)) return link;
            return null;
        }

        private NavBarGroup GroupHeaderAt(Point client)
        {
            if (_hideGroupCaptions) return null;
            var p = new Point(client.X - AutoScrollPosition.X, client.Y - AutoScrollPosition.Y);
            foreach (NavBarGroup group in Groups)
                if (group.Visible && GroupHeaderBounds(group).Contains(p)) return group;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            NavBarItemLink link = LinkAt(e.Location);
            if (link != null && !link.Item.Enabled) link = null;
            if (link == _hotLink) return;
            _hotLink = link;
            Cursor = link != null || GroupHeaderAt(e.Location) != null ? Cursors.Hand : Cursors.Default;
            _toolTip.SetToolTip(this, link?.Item.Hint);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hotLink = null;
            _pressedLink = null;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            NavBarItemLink link = LinkAt(e.Location);
            _pressedLink = link != null && link.Item.Enabled ? link : null;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            NavBarItemLink pressed = _pressedLink;
            _pressedLink = null;
            Invalidate();
            NavBarGroup header = GroupHeaderAt(e.Location);
            if (header != null)
            {
                header.Expanded = !header.Expanded;
                return;
            }
            if (pressed != null && pressed == LinkAt(e.Location) && pressed.Item.Enabled)
            {
                var args = new NavBarLinkEventArgs(pressed);
                pressed.Item.RaiseLinkClicked(args);
                LinkClicked?.Invoke(this, args);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            var client = ClientRectangle;
            if (!Appearance.Background.FillBackground(g, client))
                Appearance.GroupBackground.FillBackground(g, client);
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (NavBarGroup group in Groups)
            {
                if (!group.Visible) continue;
                if (!_hideGroupCaptions) DrawGroupHeader(g, group);
                foreach (NavBarItemLink link in group.ItemLinks)
                    if (!link.Bounds.IsEmpty) DrawLink(g, link);
            }
            g.ResetTransform();
            BorderPainter.Draw(g, client, _borderStyle, Color.Empty);
            base.OnPaint(e);
        }

        private void DrawGroupHeader(Graphics g, NavBarGroup group)
        {
            Rectangle r = GroupHeaderBounds(group);
            if (!group.Appearance.FillBackground(g, r) && !Appearance.GroupHeader.FillBackground(g, r))
            {
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.White, Color.FromArgb(196, 212, 238), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                    g.FillRectangle(brush, r);
            }
            Font font = AppearanceObject.FontOf(BoldFont, group.Appearance, Appearance.GroupHeader);
            Color fore = AppearanceObject.ForeColorOf(Color.FromArgb(21, 66, 139), group.Appearance, Appearance.GroupHeader);
            var textBounds = new Rectangle(r.X + 6, r.Y, r.Width - 24, r.Height);
            TextRenderer.DrawText(g, group.Caption ?? string.Empty, font, textBounds, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            // An arrow on the right shows whether the group is open.
            int cx = r.Right - 12, cy = r.Y + r.Height / 2;
            Point[] arrow = group.Expanded
                ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) }
                : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            using (var brush = new SolidBrush(fore))
                g.FillPolygon(brush, arrow);
        }

        private void DrawLink(Graphics g, NavBarItemLink link)
        {
            NavBarItem item = link.Item;
            Rectangle r = link.Bounds;
            AppearanceObject state = !item.Enabled ? item.AppearanceDisabled
                : link == _pressedLink ? item.AppearancePressed
                : link == _hotLink ? item.AppearanceHotTracked : null;
            Image image = item.SmallImage;
            var list = _smallImages as ImageList;
            if (image == null && list != null && item.SmallImageIndex >= 0 && item.SmallImageIndex < list.Images.Count)
                image = list.Images[item.SmallImageIndex];
            int x = r.X + 2;
            if (image != null)
            {
                var imageBounds = new Rectangle(x, r.Y + (r.Height - Math.Min(image.Height, r.Height)) / 2, Math.Min(image.Width, 32), Math.Min(image.Height, r.Height));
                if (item.Enabled) g.DrawImage(image, imageBounds);
                else ControlPaint.DrawImageDisabled(g, image, imageBounds.X, imageBounds.Y, Color.Transparent);
                x = imageBounds.Right + 6;
            }
            Font font = AppearanceObject.FontOf(Font, state, item.Appearance, Appearance.Item);
            if (link == _hotLink && !state.HasFont)
            {
                if (_underlineFont == null || !_underlineFont.FontFamily.Equals(font.FontFamily) || _underlineFont.Size != font.Size || _underlineFont.Style != (font.Style | FontStyle.Underline))
                    _underlineFont = new Font(font, font.Style | FontStyle.Underline);
                font = _underlineFont;
            }
            Color fore = item.Enabled
                ? AppearanceObject.ForeColorOf(ForeColor, state, item.Appearance, Appearance.Item)
                : AppearanceObject.ForeColorOf(SystemColors.GrayText, state);
            TextFormatFlags flags = item.Appearance.TextOptions.GetFlags(HorzAlignment.Near, VertAlignment.Center, false) | TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(g, item.Caption ?? string.Empty, font, new Rectangle(x, r.Y, Math.Max(0, r.Right - x), r.Height), fore, flags);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

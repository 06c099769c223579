// Stand-in for DevExpress: the TreeList's layout, painting and hit testing. Cells are drawn by the
// CustomDrawNodeCell handlers, then, unless handled, by Painter.DefaultPaintHelper; headers and footer
// cells the same way.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        private const int LevelIndent = 18, IndicatorWidth = 12;
        private int _columnPanelRowHeight = -1;

        /// <summary>The height of the column header row; -1 sizes it by the header font.</summary>
        public int ColumnPanelRowHeight
        {
            get { return _columnPanelRowHeight; }
            set { _columnPanelRowHeight = value; OnLayoutChanged(); }
        }

        private Font RowFont { get { return Appearance.Row.Options.UseFont ? Appearance.Row.Font : Font; } }
        private Font HeaderFont { get { return Appearance.HeaderPanel.Options.UseFont ? Appearance.HeaderPanel.Font : Font; } }
        internal int RowHeight { get { return Math.Max(RowFont.Height + 5, 16); } }

        internal int HeaderHeight
        {
            get { return !OptionsView.ShowColumns ? 0 : _columnPanelRowHeight > 0 ? _columnPanelRowHeight : HeaderFont.Height + 8; }
        }

        private int FooterHeight { get { return OptionsView.ShowSummaryFooter ? RowFont.Height + 8 : 0; } }
        private int BorderWidth { get { return _borderStyle == BorderStyles.NoBorder ? 0 : _borderStyle == BorderStyles.Style3D ? 2 : 1; } }
        private int IndicatorSize { get { return OptionsView.ShowIndicator ? IndicatorWidth : 0; } }

        /// <summary>Inside the border, left of the scroll bar.</summary>
        private Rectangle ContentBounds
        {
            get
            {
                Rectangle r = Rectangle.Inflate(ClientRectangle, -BorderWidth, -BorderWidth);
                if (_scrollBar.Visible) r.Width -= _scrollBar.Width;
                return r;
            }
        }

        private Rectangle RowsBounds
        {
            get
            {
                Rectangle c = ContentBounds;
                return new Rectangle(c.X, c.Y + HeaderHeight, c.Width, Math.Max(0, c.Height - HeaderHeight - FooterHeight));
            }
        }

        private int RowsPerPage { get { return Math.Max(1, RowsBounds.Height / RowHeight); } }

        private int NodeIndent(TreeListNode node)
        {
            return (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * LevelIndent;
        }

        /// <summary>The shown columns with their left edge and width. Columns stretch to the width of the
        /// tree, except those of fixed width.</summary>
        internal List<KeyValuePair<TreeListColumn, Rectangle>> ColumnBounds(int top, int height)
        {
            Rectangle c = ContentBounds;
            int area = c.Width - IndicatorSize, fixedWidth = 0, freeWidth = 0;
            List<TreeListColumn> visible = Columns.VisibleColumns;
            foreach (TreeListColumn column in visible)
                if (column.OptionsColumn.FixedWidth) fixedWidth += column.Width; else freeWidth += column.Width;
            double scale = freeWidth > 0 && area > fixedWidth ? (double)(area - fixedWidth) / freeWidth : 1;
            var result = new List<KeyValuePair<TreeListColumn, Rectangle>>();
            int x = c.X + IndicatorSize;
            for (int i = 0; i < visible.Count; i++)
            {
                TreeListColumn column = visible[i];
                int w = column.OptionsColumn.FixedWidth ? column.Width : (int)Math.Round(column.Width * scale);
                if (i == visible.Count - 1 && scale != 1) w = Math.Max(w, c.X + IndicatorSize + area - x);
                result.Add(new KeyValuePair<TreeListColumn, Rectangle>(column, new Rectangle(x, top, w, height)));
                x += w;
            }
            return result;
        }

        /// <summary>The bounds of a node's cell; the first column gives the tree indent to the node.</summary>
        private Rectangle CellBounds(TreeListNode node, Rectangle columnBounds, bool first)
        {
            if (!first) return columnBounds;
            int indent = Math.Min(NodeIndent(node), columnBounds.Width);
            return new Rectangle(columnBounds.X + indent, columnBounds.Y, columnBounds.Width - indent, columnBounds.Height);
        }

        private Rectangle RowBounds(int row)
        {
            Rectangle r = RowsBounds;
            return new Rectangle(r.X, r.Y + (row - _topRow) * RowHeight, r.Width, RowHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Fill(g, ClientRectangle, Appearance.Empty, SystemColors.Window);
            if (OptionsView.ShowColumns) PaintHeader(g);
            List<TreeListNode> rows = Rows;
            Rectangle rowsBounds = RowsBounds;
            g.SetClip(rowsBounds);
            for (int i = _topRow; i < rows.Count && RowBounds(i).Y < rowsBounds.Bottom; i++) PaintRow(g, rows[i], RowBounds(i));
            g.ResetClip();
            if (OptionsView.ShowSummaryFooter) PaintFooter(g);
            PaintBorder(g);
            base.OnPaint(e);
        }

        private void PaintHeader(Graphics g)
        {
            Rectangle c = ContentBounds;
            var painter = new HeaderObjectPainter(g);
            var header = new Rectangle(c.X, c.Y, c.Width, HeaderHeight);
            AppearanceObject panel = Compose(SystemColors.Control, SystemColors.ControlText, Font, Appearance.HeaderPanel);
            if (IndicatorSize > 0) painter.DrawObject(new ColumnInfo(null, new Rectangle(c.X, c.Y, IndicatorSize, header.Height), string.Empty, panel));
            int right = c.X + IndicatorSize;
            foreach (KeyValuePair<TreeListColumn, Rectangle> pair in ColumnBounds(header.Y, header.Height))
            {
                TreeListColumn column = pair.Key;
                AppearanceObject a = Compose(SystemColors.Control, SystemColors.ControlText, Font, column.AppearanceHeader, Appearance.HeaderPanel);
                var info = new ColumnInfo(column, pair.Value, column.Caption, a);
                if (column.SortOrder != SortOrder.None) info.InnerElements.Add(ColumnInnerElement.SortGlyph);
                DrawHeaderCell(g, info, painter);
                right = pair.Value.Right;
            }
            if (right < header.Right)
                DrawHeaderCell(g, new ColumnInfo(null, new Rectangle(right, header.Y, header.Right - right, header.Height), string.Empty, panel), painter);
        }

        private void DrawHeaderCell(Graphics g, ColumnInfo info, HeaderObjectPainter painter)
        {
            var e = new CustomDrawColumnHeaderEventArgs(g, info, painter);
            RaiseCustomDrawColumnHeader(e);
            if (!e.Handled) Painter.DefaultPaintHelper.DrawColumn(e);
        }

        private void PaintRow(Graphics g, TreeListNode node, Rectangle bounds)
        {
            bool selected = Selection.Contains(node), focusedRow = node == _focused && OptionsSelection.EnableAppearanceFocusedRow;
            bool active = ContainsFocus;
            AppearanceObject state = null;
            Color back = SystemColors.Window, fore = SystemColors.WindowText;
            if (selected || focusedRow)
            {
                state = !active ? Appearance.HideSelectionRow : focusedRow ? Appearance.FocusedRow : Appearance.SelectedRow;
                back = !active ? SystemColors.Control : focusedRow ? SystemColors.Highlight : Blend(SystemColors.Highlight, SystemColors.Window);
                fore = !active ? SystemColors.ControlText : focusedRow ? SystemColors.HighlightText : SystemColors.WindowText;
            }
            Rectangle data = new Rectangle(bounds.X + IndicatorSize, bounds.Y, bounds.Width - IndicatorSize, bounds.Height);
            Fill(g, data, state ?? Appearance.Row, back);
            List<KeyValuePair<TreeListColumn, Rectangle>> columns = ColumnBounds(bounds.Y, bounds.Height);
            for (int i = 0; i < columns.Count; i++)
            {
                TreeListColumn column = columns[i].Key;
                AppearanceObject a = state != null
                    ? Compose(back, fore, RowFont, state, column.AppearanceCell, Appearance.Row)
                    : Compose(back, fore, RowFont, column.AppearanceCell, Appearance.Row);
                Rectangle cell = CellBounds(node, columns[i].Value, i == 0);
                var e = new CustomDrawNodeCellEventArgs(g, cell, a, node, column, GetCellEditor(node, column));
                RaiseCustomDrawNodeCell(e);
                if (!e.Handled) Painter.DefaultPaintHelper.DrawNodeCell(e);
                if (OptionsView.ShowVertLines) Line(g, Appearance.VertLine, columns[i].Value.Right - 1, bounds.Y, columns[i].Value.Right - 1, bounds.Bottom - 1);
            }
            if (columns.Count > 0 && node.HasChildren && OptionsView.ShowButtons && (OptionsView.ShowRoot || node.Level > 0))
                DrawExpandButton(g, ButtonBounds(node, columns[0].Value), node.Expanded);
            if (OptionsView.ShowHorzLines) Line(g, Appearance.HorzLine, data.X, bounds.Bottom - 1, data.Right, bounds.Bottom - 1);
            if (node == _focused && active && OptionsView.ShowFocusedFrame) ControlPaint.DrawFocusRectangle(g, data);
            if (IndicatorSize > 0)
            {
                var indicator = new Rectangle(bounds.X, bounds.Y, IndicatorSize, bounds.Height);
                Fill(g, indicator, Appearance.HeaderPanel, SystemColors.Control);
                ControlPaint.DrawBorder3D(g, indicator, Border3DStyle.RaisedInner);
                if (node == _focused)
                {
                    int cy = indicator.Y + indicator.Height / 2;
                    g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(indicator.X + 3, cy - 4), new Point(indicator.X + 3, cy + 4), new Point(indicator.X + 7, cy) });
                }
            }
        }

        private Rectangle ButtonBounds(TreeListNode node, Rectangle firstColumn)
        {
            int x = firstColumn.X + NodeIndent(node) - LevelIndent;
            return new Rectangle(x + (LevelIndent - 9) / 2, firstColumn.Y + (firstColumn.Height - 9) / 2, 9, 9);
        }

        private static void DrawExpandButton(Graphics g, Rectangle r, bool expanded)
        {
            g.FillRectangle(SystemBrushes.Window, r);
            g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            int cy = r.Y + r.Height / 2, cx = r.X + r.Width / 2;
            g.DrawLine(SystemPens.ControlText, r.X + 2, cy, r.Right - 3, cy);
            if (!expanded) g.DrawLine(SystemPens.ControlText, cx, r.Y + 2, cx, r.Bottom - 3);
        }

        private void PaintFooter(Graphics g)
        {
            Rectangle c = ContentBounds;
            var footer = new Rectangle(c.X, c.Bottom - FooterHeight, c.Width, FooterHeight);
            Fill(g, footer, Appearance.FooterPanel, SystemColors.Control);
            ControlPaint.DrawBorder3D(g, footer, Border3DStyle.RaisedInner);
            foreach (KeyValuePair<TreeListColumn, Rectangle> pair in ColumnBounds(footer.Y, footer.Height))
            {
                AppearanceObject a = Compose(SystemColors.Control, SystemColors.ControlText, RowFont, Appearance.FooterPanel);
                RaiseCustomDrawFooterCell(new CustomDrawFooterCellEventArgs(g, pair.Value, a, pair.Key));
            }
        }

        private void PaintBorder(Graphics g)
        {
            if (_borderStyle == BorderStyles.NoBorder) return;
            if (_borderStyle == BorderStyles.Style3D) ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
            else g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        private static void Line(Graphics g, AppearanceObject a, int x1, int y1, int x2, int y2)
        {
            using (var pen = new Pen(HasBack(a) ? a.BackColor : Color.FromArgb(216, 216, 216)))
                g.DrawLine(pen, x1, y1, x2, y2);
        }

        private static Color Blend(Color a, Color b)
        {
            return Color.FromArgb((a.R + 2 * b.R) / 3, (a.G + 2 * b.G) / 3, (a.B + 2 * b.B) / 3);
        }

        internal static bool HasBack(AppearanceObject a)
        {
            return a != null && a.Options.UseBackColor && !a.BackColor.IsEmpty;
        }

        /// <summary>Fills with the appearance's colour or gradient, or with the fallback colour.</summary>
        internal static void Fill(Graphics g, Rectangle r, AppearanceObject a, Color fallback)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            if (!HasBack(a))
            {
                using (var brush = new SolidBrush(fallback)) g.FillRectangle(brush, r);
                return;
            }
            if (a.BackColor == Color.Transparent) return;
            using (Brush brush = a.BackColor2.IsEmpty ? (Brush)new SolidBrush(a.BackColor) : new LinearGradientBrush(r, a.BackColor, a.BackColor2, a.GradientMode))
                g.FillRectangle(brush, r);
        }

        /// <summary>A new appearance taking each setting from the first of the list that sets it, else the defaults.</summary>
        internal static AppearanceObject Compose(Color back, Color fore, Font font, params AppearanceObject[] list)
        {
            var result = new AppearanceObject();
            AppearanceObject b = Array.Find(list, HasBack);
            result.BackColor = b != null ? b.BackColor : back;
            if (b != null && !b.BackColor2.IsEmpty)
            {
                result.BackColor2 = b.BackColor2;
                result.GradientMode = b.GradientMode;
            }
            AppearanceObject f = Array.Find(list, a => a != null && a.Options.UseForeColor && !a.ForeColor.IsEmpty);
            result.ForeColor = f != null ? f.ForeColor : fore;
            AppearanceObject ft = Array.Find(list, a => a != null && a.Options.UseFont);
            result.Font = ft != null ? ft.Font : font;
            AppearanceObject t = Array.Find(list, a => a != null && a.Options.UseTextOptions);
            if (t != null)
            {
                result.TextOptions.HAlignment = t.TextOptions.HAlignment;
                result.TextOptions.VAlignment = t.TextOptions.VAlignment;
                result.TextOptions.WordWrap = t.TextOptions.WordWrap;
                result.TextOptions.Trimming = t.TextOptions.Trimming;
            }
            return result;
        }

        /// <summary>Text flags for an appearance: near and centred, one line with an ellipsis, unless set.</summary>
        internal static TextFormatFlags TextFlags(AppearanceObject a)
        {
            TextOptions o = a.TextOptions;
            TextFormatFlags f = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
            f |= o.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : o.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            f |= o.VAlignment == VertAlignment.Top ? TextFormatFlags.Top : o.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            f |= o.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            return f;
        }

        /// <summary>What lies under the point: a header, a cell, a node's indent or expand button, or nothing.</summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            Rectangle c = ContentBounds;
            if (!c.Contains(pt)) return new TreeListHitInfo(HitInfoType.None, null, null);
            if (pt.Y < c.Y + HeaderHeight)
                return new TreeListHitInfo(HitInfoType.Column, null, ColumnAt(ColumnBounds(c.Y, HeaderHeight), pt));
            if (pt.Y >= c.Bottom - FooterHeight)
                return new TreeListHitInfo(HitInfoType.SummaryFooter, null, ColumnAt(ColumnBounds(c.Bottom - FooterHeight, FooterHeight), pt));
            int row = _topRow + (pt.Y - RowsBounds.Y) / RowHeight;
            TreeListNode node = GetNodeByVisibleIndex(row);
            if (node == null) return new TreeListHitInfo(HitInfoType.Empty, null, null);
            if (pt.X < c.X + IndicatorSize) return new TreeListHitInfo(HitInfoType.RowIndicator, node, null);
            List<KeyValuePair<TreeListColumn, Rectangle>> columns = ColumnBounds(RowBounds(row).Y, RowHeight);
            TreeListColumn column = ColumnAt(columns, pt);
            if (column == null) return new TreeListHitInfo(HitInfoType.Empty, node, null);
            if (column == columns[0].Key && pt.X < CellBounds(node, columns[0].Value, true).X)
            {
                bool onButton = node.HasChildren && OptionsView.ShowButtons && Rectangle.Inflate(ButtonBounds(node, columns[0].Value), 2, 2).Contains(pt);
                return new TreeListHitInfo(onButton ? HitInfoType.Button : HitInfoType.RowIndent, node, null);
            }
            return new TreeListHitInfo(HitInfoType.Cell, node, column);
        }

        private static TreeListColumn ColumnAt(List<KeyValuePair<TreeListColumn, Rectangle>> columns, Point pt)
        {
            foreach (KeyValuePair<TreeListColumn, Rectangle> pair in columns)
                if (pt.X >= pair.Value.Left && pt.X < pair.Value.Right) return pair.Key;
            return null;
        }

        internal Rectangle GetCellBounds(TreeListNode node, TreeListColumn column)
        {
            int row = Rows.IndexOf(node);
            if (row < 0) return Rectangle.Empty;
            List<KeyValuePair<TreeListColumn, Rectangle>> columns = ColumnBounds(RowBounds(row).Y, RowHeight);
            for (int i = 0; i < columns.Count; i++)
                if (columns[i].Key == column) return CellBounds(node, columns[i].Value, i == 0);
            return Rectangle.Empty;
        }
    }
}

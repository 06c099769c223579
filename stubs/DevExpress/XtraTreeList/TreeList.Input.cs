// Stand-in for DevExpress: the TreeList's scrolling, mouse and keyboard handling and in-place editors.
// A click in a check cell toggles the value through a CheckEdit whose Properties is the cell's
// RepositoryItemCheckEdit, so the item's CheckedChanged reaches the handlers with that CheckEdit as
// sender; a click on a text cell of the focused node opens a text box over the cell.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        private readonly ConditionalWeakTable<RepositoryItemCheckEdit, InPlaceCheckEdit> _checkEditors = new ConditionalWeakTable<RepositoryItemCheckEdit, InPlaceCheckEdit>();
        private VScrollBar _scrollBar;
        private int _topRow;
        private TextBox _editor;
        private TreeListNode _editNode;
        private TreeListColumn _editColumn;

        private void InitScrollBar()
        {
            _scrollBar = new VScrollBar { Visible = false, SmallChange = 1 };
            _scrollBar.ValueChanged += (s, e) =>
            {
                CloseEditor(true);
                _topRow = _scrollBar.Value;
                Invalidate();
            };
            Controls.Add(_scrollBar);
        }

        private void UpdateScrollBar()
        {
            int count = Rows.Count, page = RowsPerPage;
            bool show = count > page;
            int b = BorderWidth;
            _scrollBar.SetBounds(Width - b - _scrollBar.Width, b, _scrollBar.Width, Math.Max(0, Height - 2 * b));
            _scrollBar.Visible = show;
            page = RowsPerPage;
            _scrollBar.Maximum = Math.Max(0, count - 1);
            _scrollBar.LargeChange = page;
            int top = Math.Max(0, Math.Min(_topRow, count - page));
            if (_scrollBar.Value != top) _scrollBar.Value = top;
            _topRow = top;
        }

        private void ScrollIntoView(TreeListNode node)
        {
            int row = Rows.IndexOf(node);
            if (row < 0) return;
            if (row < _topRow) _topRow = row;
            else if (row >= _topRow + RowsPerPage) _topRow = row - RowsPerPage + 1;
            if (_lockCount == 0) UpdateScrollBar();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            CloseEditor(true);
            UpdateScrollBar();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!_scrollBar.Visible) return;
            int top = Math.Max(0, Math.Min(_scrollBar.Maximum - _scrollBar.LargeChange + 1, _topRow - Math.Sign(e.Delta) * 3));
            _scrollBar.Value = top;
        }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); Invalidate(); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); OnLayoutChanged(); }

        /// <summary>A left click on a sortable header switches its sort order before the MouseDown handlers run,
        /// so they read the new order. After the handlers, a click on a node selects and focuses it (Ctrl toggles,
        /// Shift extends, a selected node keeps the selection), and a click in an editable cell edits it.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            CloseEditor(true);
            if (CanFocus) Focus();
            TreeListNode wasFocused = _focused;
            TreeListHitInfo header = CalcHitInfo(e.Location);
            if (header.HitInfoType == HitInfoType.Column && e.Button == MouseButtons.Left && header.Column != null && header.Column.OptionsColumn.AllowSort)
                SortBy(header.Column);
            base.OnMouseDown(e);
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            if (hit.HitInfoType == HitInfoType.Column) return;
            if (hit.Node == null || (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)) return;
            if (hit.HitInfoType == HitInfoType.Button && e.Button == MouseButtons.Left)
            {
                ToggleExpanded(hit.Node);
                return;
            }
            SelectByClick(hit.Node, e.Button == MouseButtons.Left ? ModifierKeys : Keys.None);
            if (e.Button != MouseButtons.Left || hit.HitInfoType != HitInfoType.Cell || !CanEdit(hit.Column)) return;
            RepositoryItem item = GetCellEditor(hit.Node, hit.Column);
            var check = item as RepositoryItemCheckEdit;
            if (check != null || (item == null && hit.Node.GetValue(hit.Column) is bool))
                ToggleCheck(hit.Node, hit.Column, check ?? new RepositoryItemCheckEdit());
            else if (hit.Node == wasFocused && e.Clicks == 1 && IsTextEditor(item))
                ShowEditor(hit.Node, hit.Column, item as RepositoryItemTextEdit);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            TreeListHitInfo hit = CalcHitInfo(PointToClient(MousePosition));
            if (hit.Node != null && hit.Node.HasChildren && hit.HitInfoType != HitInfoType.Button) ToggleExpanded(hit.Node);
        }

        private void SelectByClick(TreeListNode node, Keys modifiers)
        {
            if (!OptionsSelection.MultiSelect)
            {
                FocusNode(node);
                return;
            }
            if ((modifiers & Keys.Control) != 0)
            {
                if (!Selection.RemoveWhere(n => n == node)) Selection.AddSilently(node);
                FocusNode(node, true);
            }
            else if ((modifiers & Keys.Shift) != 0 && _focused != null) SelectRange(_focused, node);
            else if (!node.Selected) Selection.Set(node);
            else FocusNode(node);
        }

        /// <summary>Selects the shown rows from the anchor to the node and focuses the node.</summary>
        private void SelectRange(TreeListNode anchor, TreeListNode node)
        {
            List<TreeListNode> rows = Rows;
            int a = rows.IndexOf(anchor), b = rows.IndexOf(node);
            if (a < 0) a = b;
            var range = new TreeListMultiSelection(this);
            for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++) range.Add(rows[i]);
            Selection.RemoveWhere(n => true);
            foreach (TreeListNode n in range) Selection.AddSilently(n);
            FocusNode(node, true);
        }

        private void ToggleExpanded(TreeListNode node)
        {
            node.Expanded = !node.Expanded;
            OnLayoutChanged();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>Arrows, paging keys, Home and End move the focus (Shift extends a multi-selection);
        /// Left and Right collapse and expand.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            List<TreeListNode> rows = Rows;
            if (rows.Count == 0) return;
            int row = _focused != null ? rows.IndexOf(_focused) : -1, target = row;
            switch (e.KeyCode)
            {
                case Keys.Up: target = row - 1; break;
                case Keys.Down: target = row + 1; break;
                case Keys.PageUp: target = row - RowsPerPage; break;
                case Keys.PageDown: target = row + RowsPerPage; break;
                case Keys.Home: target = 0; break;
                case Keys.End: target = rows.Count - 1; break;
                case Keys.Left:
                case Keys.Right:
                    if (_focused != null && _focused.HasChildren && _focused.Expanded != (e.KeyCode == Keys.Right)) ToggleExpanded(_focused);
                    return;
                default:
                    return;
            }
            TreeListNode node = rows[Math.Max(0, Math.Min(rows.Count - 1, target))];
            e.Handled = true;
            if (OptionsSelection.MultiSelect && e.Shift && _focused != null) SelectRange(_focused, node);
            else if (OptionsSelection.MultiSelect) Selection.Set(node);
            else FocusNode(node);
        }

        private bool CanEdit(TreeListColumn column)
        {
            return OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        private static bool IsTextEditor(RepositoryItem item)
        {
            return item == null || item is RepositoryItemTextEdit;
        }

        /// <summary>Toggles a check cell unless its item is disabled or read-only: the in-place CheckEdit
        /// raises the item's CheckedChanged, then the value is posted to the node.</summary>
        private void ToggleCheck(TreeListNode node, TreeListColumn column, RepositoryItemCheckEdit item)
        {
            if (!item.Enabled || item.ReadOnly) return;
            object value = node.GetValue(column);
            bool isChecked = value is bool && (bool)value;
            InPlaceCheckEdit editor = _checkEditors.GetValue(item, i => new InPlaceCheckEdit(i));
            editor.SetSilently(isChecked);
            editor.Checked = !isChecked;
            PostCellValue(node, column, editor.Checked, true);
        }

        private void ShowEditor(TreeListNode node, TreeListColumn column, RepositoryItemTextEdit item)
        {
            Rectangle r = GetCellBounds(node, column);
            if (r.IsEmpty) return;
            _editNode = node;
            _editColumn = column;
            _editor = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Font = RowFont, Bounds = r };
            if (item != null && item.MaxLength > 0) _editor.MaxLength = item.MaxLength;
            _editor.Text = Convert.ToString(node.GetValue(column));
            _editor.TextChanged += (s, e) => RaiseCellValueChanging(_editNode, _editor.Text);
            _editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.Handled = e.SuppressKeyPress = true;
                    CloseEditor(e.KeyCode == Keys.Enter);
                    Focus();
                }
            };
            _editor.LostFocus += (s, e) => CloseEditor(true);
            Controls.Add(_editor);
            _editor.Focus();
            _editor.SelectAll();
        }

        /// <summary>Closes the text editor, posting its text when asked to.</summary>
        private void CloseEditor(bool post)
        {
            TextBox editor = _editor;
            if (editor == null) return;
            _editor = null;
            TreeListNode node = _editNode;
            TreeListColumn column = _editColumn;
            _editNode = null;
            _editColumn = null;
            if (post && !Equals(Convert.ToString(node.GetValue(column)), editor.Text)) PostCellValue(node, column, editor.Text, false);
            Controls.Remove(editor);
            editor.Dispose();
            Invalidate();
        }

        /// <summary>The CheckEdit a check cell is toggled through; it is not shown.</summary>
        private class InPlaceCheckEdit : CheckEdit
        {
            private bool _silent;

            public InPlaceCheckEdit(RepositoryItemCheckEdit item) : base(item) { }

            /// <summary>Takes the cell's value without raising CheckedChanged.</summary>
            public void SetSilently(bool value)
            {
                _silent = true;
                Checked = value;
                _silent = false;
            }

            protected override void OnCheckedChanged(EventArgs e)
            {
                if (!_silent) base.OnCheckedChanged(e);
            }
        }
    }
}

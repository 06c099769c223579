// Stand-in for DevExpress: TreeListColumn with its caption, width, visibility, sort order, editor,
// format and options, and the TreeList's column collection. A column is shown from the moment it is
// added (the designer code leaves VisibleIndex to resources); VisibleIndex -1 or Visible = false hides it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        private string _caption;
        private int _width = 75;
        private int _pendingVisibleIndex = int.MaxValue;
        private SortOrder _sortOrder = SortOrder.None;

        public TreeListColumn()
        {
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            AppearanceCell.Changed += (s, e) => TreeList?.Invalidate();
            AppearanceHeader.Changed += (s, e) => TreeList?.Invalidate();
            OptionsColumn = new TreeListOptionsColumn();
            Format = new FormatInfo();
        }

        internal TreeList TreeList { get; set; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public AppearanceObject AppearanceCell { get; }
        public AppearanceObject AppearanceHeader { get; }
        public TreeListOptionsColumn OptionsColumn { get; }
        public FormatInfo Format { get; }
        public UnboundColumnType UnboundType { get; set; }
        public string RowFooterSummaryStrFormat { get; set; }
        public string SummaryFooterStrFormat { get; set; }

        /// <summary>The in-place editor of the column's cells; null edits and shows plain text.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; TreeList?.Invalidate(); }
        }
        private RepositoryItem _columnEdit;

        /// <summary>The position in the tree's Columns, which GetValue/SetValue use.</summary>
        public int AbsoluteIndex { get { return TreeList != null ? TreeList.Columns.IndexOf(this) : -1; } }

        /// <summary>The header text; the field name when none is set.</summary>
        public string Caption
        {
            get { return _caption ?? FieldName ?? string.Empty; }
            set { _caption = value; TreeList?.Invalidate(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = Math.Max(value, 4); TreeList?.OnLayoutChanged(); }
        }

        /// <summary>The place among the shown columns, -1 when hidden; setting it moves the column there.</summary>
        public int VisibleIndex
        {
            get
            {
                if (TreeList == null) return _pendingVisibleIndex == int.MaxValue ? 0 : _pendingVisibleIndex;
                return TreeList.Columns.VisibleColumns.IndexOf(this);
            }
            set
            {
                if (TreeList == null) _pendingVisibleIndex = value;
                else TreeList.Columns.MoveVisible(this, value);
            }
        }

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        /// <summary>Set by a header click when the column allows sorting.</summary>
        public SortOrder SortOrder
        {
            get { return _sortOrder; }
            internal set { _sortOrder = value; }
        }

        internal int PendingVisibleIndex { get { return _pendingVisibleIndex; } }
    }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListColumnCollection : IEnumerable
    {
        private readonly List<TreeListColumn> _list = new List<TreeListColumn>();
        private readonly List<TreeListColumn> _visible = new List<TreeListColumn>();
        private readonly TreeList _treeList;

        internal TreeListColumnCollection(TreeList treeList)
        {
            _treeList = treeList;
        }

        public int Count { get { return _list.Count; } }
        public TreeListColumn this[int index] { get { return _list[index]; } }

        /// <summary>Adds a new shown column at the end.</summary>
        public TreeListColumn Add()
        {
            var column = new TreeListColumn();
            Attach(column);
            _treeList.OnLayoutChanged();
            return column;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns) Attach(column);
            _treeList.OnLayoutChanged();
        }

        public void Clear()
        {
            foreach (TreeListColumn column in _list) column.TreeList = null;
            _list.Clear();
            _visible.Clear();
            _treeList.OnLayoutChanged();
        }

        public int IndexOf(TreeListColumn column)
        {
            return _list.IndexOf(column);
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        /// <summary>The shown columns, left to right.</summary>
        internal List<TreeListColumn> VisibleColumns { get { return _visible; } }

        internal void MoveVisible(TreeListColumn column, int index)
        {
            _visible.Remove(column);
            if (index >= 0) _visible.Insert(Math.Min(index, _visible.Count), column);
            _treeList.OnLayoutChanged();
        }

        private void Attach(TreeListColumn column)
        {
            if (column.TreeList != null) return;
            int pending = column.PendingVisibleIndex;
            column.TreeList = _treeList;
            _list.Add(column);
            if (pending >= 0) _visible.Insert(Math.Min(pending, _visible.Count), column);
        }
    }
}

namespace DevExpress.Utils
{
    /// <summary>Stand-in for DevExpress: how a column formats its values for display.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }
}

// Stand-in for DevExpress: the TreeList's event arguments and handlers, hit information, the
// multi-selection and the cell key of a tool tip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);
    public delegate void CustomDrawFooterCellEventHandler(object sender, CustomDrawFooterCellEventArgs e);

    public enum HitInfoType { None, Empty, Column, Cell, Button, RowIndent, RowIndicator, SummaryFooter }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { }
    }

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, object value) : base(node) { Value = value; }
        public object Value { get; }
    }

    /// <summary>Result comes in as the default comparison of the two values; a handler may replace it.</summary>
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListColumn column, object value1, object value2, int result)
        {
            Column = column;
            NodeValue1 = value1;
            NodeValue2 = value2;
            Result = result;
        }

        public TreeListColumn Column { get; }
        public object NodeValue1 { get; }
        public object NodeValue2 { get; }
        public int Result { get; set; }
    }

    /// <summary>Asks for the editor of one cell; RepositoryItem comes in as the column's editor.</summary>
    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem item)
        {
            Column = column;
            Node = node;
            RepositoryItem = item;
        }

        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        internal CustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance)
        {
            Graphics = graphics;
            Bounds = bounds;
            Appearance = appearance;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
    {
        internal CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance,
            TreeListNode node, TreeListColumn column, RepositoryItem editor)
            : base(graphics, bounds, appearance)
        {
            Node = node;
            Column = column;
            Editor = editor;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }

        /// <summary>The cell's editor, which decides how the default drawing shows the value.</summary>
        internal RepositoryItem Editor { get; }
    }

    public class CustomDrawColumnHeaderEventArgs : CustomDrawEventArgs
    {
        internal CustomDrawColumnHeaderEventArgs(Graphics graphics, ColumnInfo info, HeaderObjectPainter painter)
            : base(graphics, info.Bounds, info.Appearance)
        {
            ObjectArgs = info;
            Painter = painter;
        }

        /// <summary>Null for the empty header space right of the last column.</summary>
        public TreeListColumn Column { get { return ObjectArgs.Column; } }
        public string Caption { get { return ObjectArgs.Caption; } set { ObjectArgs.Caption = value; } }
        public ColumnInfo ObjectArgs { get; }
        public HeaderObjectPainter Painter { get; }
    }

    public class CustomDrawFooterCellEventArgs : CustomDrawEventArgs
    {
        internal CustomDrawFooterCellEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, TreeListColumn column)
            : base(graphics, bounds, appearance)
        {
            Column = column;
        }

        public TreeListColumn Column { get; }
    }

    /// <summary>What lies under a point of the tree.</summary>
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(HitInfoType type, TreeListNode node, TreeListColumn column)
        {
            HitInfoType = type;
            Node = node;
            Column = column;
        }

        public HitInfoType HitInfoType { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
    }

    public class TreeListHitTest
    {
        internal TreeListHitTest(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    /// <summary>The selected nodes. A tree's own Selection is live: changing it selects nodes in the tree;
    /// one made with new is a plain list to hand to Selection.Set. An index with no node gives null.</summary>
    public class TreeListMultiSelection : IEnumerable
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private readonly TreeList _treeList;
        private readonly bool _live;

        public TreeListMultiSelection(TreeList treeList) : this(treeList, false) { }

        internal TreeListMultiSelection(TreeList treeList, bool live)
        {
            _treeList = treeList;
            _live = live;
        }

        public int Count { get { return _nodes.Count; } }
        public TreeListNode this[int index] { get { return index >= 0 && index < _nodes.Count ? _nodes[index] : null; } }

        /// <summary>Adds the node; without multi-selection the tree's selection becomes that node, focused.</summary>
        public void Add(TreeListNode node)
        {
            if (node == null || _nodes.Contains(node)) return;
            if (_live && !_treeList.OptionsSelection.MultiSelect)
            {
                Set(node);
                return;
            }
            _nodes.Add(node);
            Changed();
        }

        public void Clear()
        {
            if (_nodes.Count == 0) return;
            _nodes.Clear();
            Changed();
        }

        /// <summary>Selects only the node and focuses it.</summary>
        public void Set(TreeListNode node)
        {
            _nodes.Clear();
            if (node != null) _nodes.Add(node);
            if (_live && node != null) _treeList.FocusNode(node, true);
            else Changed();
        }

        /// <summary>Selects exactly the nodes of the other selection.</summary>
        public void Set(TreeListMultiSelection selection)
        {
            ReplaceWith(selection._nodes.ToArray());
        }

        public IEnumerator GetEnumerator()
        {
            return _nodes.ToArray().GetEnumerator();
        }

        internal bool Contains(TreeListNode node)
        {
            return _nodes.Contains(node);
        }

        internal void Remove(TreeListNode node)
        {
            if (_nodes.Remove(node)) Changed();
        }

        /// <summary>Drops the nodes that left the tree or were hidden, without raising the event.</summary>
        internal bool RemoveWhere(Predicate<TreeListNode> match)
        {
            return _nodes.RemoveAll(match) > 0;
        }

        internal void AddSilently(TreeListNode node)
        {
            _nodes.Add(node);
        }

        private void ReplaceWith(TreeListNode[] nodes)
        {
            _nodes.Clear();
            foreach (TreeListNode node in nodes)
                if (node != null && !_nodes.Contains(node)) _nodes.Add(node);
            Changed();
        }

        private void Changed()
        {
            if (_live) _treeList.OnSelectionChanged();
        }
    }

    /// <summary>The object a cell tool tip is shown for: two infos for the same cell are equal, so the
    /// tip stays up while the pointer moves inside the cell.</summary>
    public class TreeListCellToolTipInfo
    {
        private readonly TreeListNode _node;
        private readonly TreeListColumn _column;

        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object superTip)
        {
            _node = node;
            _column = column;
        }

        public override bool Equals(object obj)
        {
            var other = obj as TreeListCellToolTipInfo;
            return other != null && other._node == _node && other._column == _column;
        }

        public override int GetHashCode()
        {
            return (_node?.GetHashCode() ?? 0) ^ (_column?.GetHashCode() ?? 0);
        }
    }
}

// Stand-in for DevExpress: TreeListNode, an unbound row of a TreeList with one value per column and
// child nodes, and TreeListNodes, the children of the tree or of a node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private object[] _values = new object[0];
        private bool _visible = true;

        internal TreeListNode(TreeList treeList, TreeListNode parent, int id)
        {
            TreeList = treeList;
            ParentNode = parent;
            Id = id;
            Nodes = new TreeListNodes(treeList);
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }

        /// <summary>The number the node got when it was appended; numbering starts again when the tree is emptied.</summary>
        public int Id { get; }
        public object Tag { get; set; }

        internal bool Expanded { get; set; }
        internal bool HasChildren { get { return Nodes.Count > 0; } }

        /// <summary>0 for a top-level node, 1 for its children, and so on.</summary>
        public int Level
        {
            get
            {
                int level = 0;
                for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) level++;
                return level;
            }
        }

        /// <summary>The top-level node this node belongs to.</summary>
        public TreeListNode RootNode
        {
            get
            {
                TreeListNode node = this;
                while (node.ParentNode != null) node = node.ParentNode;
                return node;
            }
        }

        /// <summary>A hidden node and its children are not shown, though they stay in Nodes.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                if (!value) TreeList?.OnNodeHidden(this);
                TreeList?.OnLayoutChanged();
            }
        }

        public bool Selected
        {
            get { return TreeList != null && TreeList.Selection.Contains(this); }
            set
            {
                if (TreeList == null || value == Selected) return;
                if (value) TreeList.Selection.Add(this);
                else TreeList.Selection.Remove(this);
            }
        }

        /// <summary>Expands this node and every node below it.</summary>
        public void ExpandAll()
        {
            Expanded = true;
            foreach (TreeListNode child in Nodes) child.ExpandAll();
            TreeList?.OnLayoutChanged();
        }

        /// <summary>The value of a column given by absolute index, by column, or by field name.</summary>
        public object GetValue(object columnID)
        {
            int index = IndexOf(columnID);
            return index >= 0 && index < _values.Length ? _values[index] : null;
        }

        /// <summary>Stores the value as given; it is not converted to the column's unbound type.</summary>
        public void SetValue(object columnID, object value)
        {
            int index = IndexOf(columnID);
            if (index < 0) return;
            if (index >= _values.Length) Array.Resize(ref _values, index + 1);
            _values[index] = value;
            TreeList?.OnValuesChanged();
        }

        /// <summary>The value as the cell shows it: formatted by the column's Format when it has one.</summary>
        public string GetDisplayText(object columnID)
        {
            object value = GetValue(columnID);
            if (value == null) return string.Empty;
            int index = IndexOf(columnID);
            TreeListColumn column = TreeList != null && index >= 0 && index < TreeList.Columns.Count ? TreeList.Columns[index] : null;
            string format = column?.Format.FormatString;
            if (column == null || column.Format.FormatType == Utils.FormatType.None || string.IsNullOrEmpty(format))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (format.IndexOf('{') >= 0) return string.Format(CultureInfo.CurrentCulture, format, value);
            var formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(format, CultureInfo.CurrentCulture) : value.ToString();
        }

        internal void SetValues(object[] values)
        {
            _values = (object[])values.Clone();
        }

        private int IndexOf(object columnID)
        {
            if (columnID is int) return (int)columnID;
            var column = columnID as TreeListColumn;
            if (column != null) return column.AbsoluteIndex;
            var fieldName = columnID as string;
            if (fieldName != null && TreeList != null)
                foreach (TreeListColumn c in TreeList.Columns)
                    if (c.FieldName == fieldName) return c.AbsoluteIndex;
            return -1;
        }
    }

    public class TreeListNodes : IEnumerable
    {
        private readonly List<TreeListNode> _list = new List<TreeListNode>();
        private readonly TreeList _treeList;

        internal TreeListNodes(TreeList treeList)
        {
            _treeList = treeList;
        }

        public int Count { get { return _list.Count; } }

        public TreeListNode this[int index] { get { return _list[index]; } }

        public int IndexOf(TreeListNode node)
        {
            return _list.IndexOf(node);
        }

        /// <summary>Removes the node and its children from the tree.</summary>
        public void Remove(TreeListNode node)
        {
            if (node == null || !_list.Remove(node)) return;
            node.ParentNode = null;
            _treeList?.OnNodesRemoved(new[] { node });
        }

        public void Clear()
        {
            if (_list.Count == 0) return;
            TreeListNode[] removed = _list.ToArray();
            _list.Clear();
            _treeList?.OnNodesRemoved(removed);
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal void Add(TreeListNode node)
        {
            _list.Add(node);
        }

        internal List<TreeListNode> List { get { return _list; } }
    }
}

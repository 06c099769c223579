// Stand-in for DevExpress: TreeList, a tree of unbound nodes shown in columns, drawn by itself as one
// double-buffered control (TreeList.Paint.cs) and driven by mouse and keyboard (TreeList.Input.cs).
// This file holds its data, focus and selection, sorting, events and options.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : Control, ISupportInitialize
    {
        private TreeListNode _focused;
        private int _nextId;
        private int _lockCount;
        private List<TreeListNode> _rows;
        private BorderStyles _borderStyle = BorderStyles.Default;
        private ToolTipController _toolTipController;

        public TreeList()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Nodes = new TreeListNodes(this);
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection(this, true);
            Appearance = new TreeListAppearanceCollection(this);
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsSelection = new TreeListOptionsSelection(this);
            OptionsView = new TreeListOptionsView(this);
            Painter = new TreeListPainter(this);
            ViewInfo = new TreeListViewInfo(this);
            InitScrollBar();
        }

        public event NodeEventHandler AfterFocusNode;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event EventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event CustomDrawFooterCellEventHandler CustomDrawFooterCell;

        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListMultiSelection Selection { get; }
        public TreeListNode FocusedNode { get { return _focused; } }
        public TreeListAppearanceCollection Appearance { get; }
        public TreeListPrintAppearanceCollection AppearancePrint { get; } = new TreeListPrintAppearanceCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; }
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        public TreeListOptionsSelection OptionsSelection { get; }
        public TreeListOptionsView OptionsView { get; }
        public TreeListRepositoryItemCollection RepositoryItems { get; } = new TreeListRepositoryItemCollection();
        public TreeListPainter Painter { get; }
        public TreeListViewInfo ViewInfo { get; }
        public Rectangle CustomizationFormBounds { get; set; }

        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; OnLayoutChanged(); }
        }

        /// <summary>The controller asked for the tool tip of the cell under the pointer.</summary>
        public ToolTipController ToolTipController
        {
            get { return _toolTipController; }
            set
            {
                _toolTipController?.Detach(this);
                _toolTipController = value;
                _toolTipController?.Attach(this);
            }
        }

        public void BeginInit() { _lockCount++; }
        public void EndInit() { EndUpdate(); }
        public void BeginUpdate() { _lockCount++; }

        public void EndUpdate()
        {
            if (_lockCount > 0) _lockCount--;
            OnLayoutChanged();
        }

        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }

        /// <summary>Appends a node under the node with the given Id, or at the top level for -1.
        /// An object[] gives the values of the columns by absolute index.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeById(Nodes, parentNodeId));
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, parentNode, _nextId++);
            var values = nodeData as object[];
            if (values != null) node.SetValues(values);
            (parentNode != null ? parentNode.Nodes : Nodes).Add(node);
            OnLayoutChanged();
            return node;
        }

        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            (node.ParentNode != null ? node.ParentNode.Nodes : Nodes).Remove(node);
        }

        /// <summary>The node shown in the given row, counting from 0 at the top; null past the end.</summary>
        public TreeListNode GetNodeByVisibleIndex(int visibleIndex)
        {
            List<TreeListNode> rows = Rows;
            return visibleIndex >= 0 && visibleIndex < rows.Count ? rows[visibleIndex] : null;
        }

        /// <summary>Focuses the node (null removes the focus) and scrolls it into view. Without
        /// multi-selection the focused node is also the selected one. Returns the node's row, or -1.</summary>
        public virtual int SetFocusedNode(TreeListNode node)
        {
            FocusNode(node);
            return Rows.IndexOf(node);
        }

        internal void FocusNode(TreeListNode node)
        {
            FocusNode(node, false);
        }

        /// <summary>Moves the focus and raises the focus events, then SelectionChanged when the selection changed
        /// (a caller that already changed the selection passes true).</summary>
        internal void FocusNode(TreeListNode node, bool selectionChanged)
        {
            CloseEditor(true);
            if (!OptionsSelection.MultiSelect && (node == null ? Selection.Count > 0 : Selection.Count != 1 || Selection[0] != node))
            {
                Selection.RemoveWhere(n => true);
                if (node != null) Selection.AddSilently(node);
                selectionChanged = true;
            }
            TreeListNode old = _focused;
            _focused = node;
            if (node != null) ScrollIntoView(node);
            Invalidate();
            if (old != node)
            {
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
                AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
            }
            if (selectionChanged) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void OnSelectionChanged()
        {
            Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void OnMultiSelectChanged()
        {
            if (!OptionsSelection.MultiSelect && Selection.RemoveWhere(n => n != _focused)) OnSelectionChanged();
        }

        /// <summary>The nodes shown, top to bottom: visible nodes, sorted among their siblings, with the
        /// children of expanded ones.</summary>
        internal List<TreeListNode> Rows
        {
            get
            {
                if (_rows == null)
                {
                    var rows = new List<TreeListNode>();
                    AddRows(rows, Nodes);
                    _rows = rows;
                }
                return _rows;
            }
        }

        private void AddRows(List<TreeListNode> rows, TreeListNodes nodes)
        {
            foreach (TreeListNode node in Sorted(nodes.List))
            {
                if (!node.Visible) continue;
                rows.Add(node);
                if (node.Expanded) AddRows(rows, node.Nodes);
            }
        }

        internal TreeListColumn SortColumn
        {
            get { return Columns.Cast<TreeListColumn>().FirstOrDefault(c => c.SortOrder != SortOrder.None); }
        }

        /// <summary>The siblings in display order: by the sort column, through CompareNodeValues, keeping
        /// the appended order of nodes that compare equal.</summary>
        internal IEnumerable<TreeListNode> Sorted(List<TreeListNode> nodes)
        {
            TreeListColumn column = SortColumn;
            if (column == null || nodes.Count < 2) return nodes;
            int sign = column.SortOrder == SortOrder.Descending ? -1 : 1;
            return nodes.OrderBy(n => n, Comparer<TreeListNode>.Create((a, b) => sign * CompareValues(column, a, b)));
        }

        private int CompareValues(TreeListColumn column, TreeListNode a, TreeListNode b)
        {
            object v1 = a.GetValue(column.AbsoluteIndex), v2 = b.GetValue(column.AbsoluteIndex);
            int result;
            if (v1 == null || v2 == null) result = v1 == null ? (v2 == null ? 0 : -1) : 1;
            else if (v1.GetType() == v2.GetType() && v1 is IComparable) result = ((IComparable)v1).CompareTo(v2);
            else result = string.Compare(a.GetDisplayText(column), b.GetDisplayText(column), StringComparison.CurrentCulture);
            if (CompareNodeValues == null) return result;
            var e = new CompareNodeValuesEventArgs(column, v1, v2, result);
            CompareNodeValues(this, e);
            return e.Result;
        }

        /// <summary>A header click: sorts by the column, ascending first, then the other way on each click.</summary>
        internal void SortBy(TreeListColumn column)
        {
            SortOrder next = column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            foreach (TreeListColumn c in Columns) c.SortOrder = SortOrder.None;
            column.SortOrder = next;
            OnLayoutChanged();
        }

        /// <summary>The editor of a cell: the column's, or the one a CustomNodeCellEdit handler gives.</summary>
        internal RepositoryItem GetCellEditor(TreeListNode node, TreeListColumn column)
        {
            RepositoryItem item = column.ColumnEdit;
            if (CustomNodeCellEdit == null) return item;
            var e = new GetCustomNodeCellEditEventArgs(column, node, item);
            CustomNodeCellEdit(this, e);
            return e.RepositoryItem;
        }

        internal void RaiseCustomDrawNodeCell(CustomDrawNodeCellEventArgs e) { CustomDrawNodeCell?.Invoke(this, e); }
        internal void RaiseCustomDrawColumnHeader(CustomDrawColumnHeaderEventArgs e) { CustomDrawColumnHeader?.Invoke(this, e); }
        internal void RaiseCustomDrawFooterCell(CustomDrawFooterCellEventArgs e) { CustomDrawFooterCell?.Invoke(this, e); }

        /// <summary>Writes an edited value back to the node and raises CellValueChanged, after CellValueChanging
        /// unless the editor raised that as the value was typed.</summary>
        internal void PostCellValue(TreeListNode node, TreeListColumn column, object value, bool raiseChanging)
        {
            if (raiseChanging) RaiseCellValueChanging(node, value);
            node.SetValue(column, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, value));
        }

        internal void RaiseCellValueChanging(TreeListNode node, object value)
        {
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(node, value));
        }

        /// <summary>Rows, columns or their sizes changed: lay out and redraw, unless loading.</summary>
        internal void OnLayoutChanged()
        {
            _rows = null;
            if (_lockCount > 0) return;
            UpdateScrollBar();
            Invalidate();
        }

        /// <summary>A value changed: the order may change when sorted.</summary>
        internal void OnValuesChanged()
        {
            if (SortColumn != null) _rows = null;
            if (_lockCount == 0) Invalidate();
        }

        /// <summary>A hidden node and its children leave the selection and the focus.</summary>
        internal void OnNodeHidden(TreeListNode node)
        {
            Forget(new HashSet<TreeListNode>(Descendants(new[] { node })));
        }

        internal void OnNodesRemoved(TreeListNode[] removed)
        {
            if (Nodes.Count == 0) _nextId = 0;
            Forget(new HashSet<TreeListNode>(Descendants(removed)));
            OnLayoutChanged();
        }

        private void Forget(HashSet<TreeListNode> gone)
        {
            if (_editNode != null && gone.Contains(_editNode)) CloseEditor(false);
            bool selectionChanged = Selection.RemoveWhere(gone.Contains);
            if (_focused != null && gone.Contains(_focused)) FocusNode(null, selectionChanged);
            else if (selectionChanged) OnSelectionChanged();
        }

        private static IEnumerable<TreeListNode> Descendants(IEnumerable<TreeListNode> nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                foreach (TreeListNode child in Descendants(node.Nodes.List)) yield return child;
            }
        }

        private static TreeListNode FindNodeById(TreeListNodes nodes, int id)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.Id == id) return node;
                TreeListNode found = FindNodeById(node.Nodes, id);
                if (found != null) return found;
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ToolTipController = null;
            base.Dispose(disposing);
        }
    }

    /// <summary>The editors of the tree; Add(name) makes one by its editor name, as "CheckEdit".</summary>
    public class TreeListRepositoryItemCollection : RepositoryItemCollection
    {
        public RepositoryItem Add(string editorName)
        {
            Type type = typeof(RepositoryItem).Assembly.GetType(typeof(RepositoryItem).Namespace + ".RepositoryItem" + editorName, true);
            var item = (RepositoryItem)Activator.CreateInstance(type);
            List.Add(item);
            return item;
        }
    }
}

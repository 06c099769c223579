/*
 * A DevExpress TreeList subclass that can paint a select-all checkbox in the header of the first
 * visible column, turns left clicks on headers into either a checkbox toggle or a sort request,
 * and raises a double-click event only for left double clicks on a cell while exactly one node is
 * selected. It can also fill itself with read-only text columns built from report data. The header
 * draw handler stores where it painted the checkbox in two offset fields, and the mouse-down
 * handler tests clicks against a 12x12 rectangle at those offsets, so hits are matched against the
 * last painted position. Mouse-down also sets a flag that the DoubleClick handler reads and
 * clears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class AksTreeList : TreeList
    {
        #region AksTreeList members

        private IContainer components;
        private bool _addCheckBoxToHeader;
        private bool _headerCheckEditChecked;
        private readonly RepositoryItemCheckEdit _selectAllCheckEdit;
        /// <summary>
        /// Both offsets start at 3 and are overwritten by the header draw handler each time the
        /// first visible column header is painted with the checkbox on.
        /// </summary>
        private int _headerCheckEditLeftOffset = 3;
        private int _headerCheckEditTopOffset = 3;
        private EventHandler _headerCheckEditCheckChanged;
        private AksTreeListSortRequestEventHandler _sortRequestedEvent;

        /// <summary>
        /// Recomputed on each mouse-down over a node; only the DoubleClick handler reads it, and it
        /// clears it after use.
        /// </summary>
        private bool _leftMouseDblClicked;
        private EventHandler _leftButtonDoubleClickEvent;
        #endregion

        #region AksTreeList ctors

        public AksTreeList()
            : base()
        {
            InitializeComponent();

            // This repository item is used only to paint the header checkbox; its Enabled property
            // also backs HeaderCheckBoxEnabled.
            _selectAllCheckEdit = RepositoryItems.Add("CheckEdit") as RepositoryItemCheckEdit;
            _headerCheckEditChecked = false;

            OptionsMenu.EnableColumnMenu = false;
            OptionsMenu.EnableFooterMenu = false; 
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            MouseDown += new MouseEventHandler(AksTreeList_MouseDown);
            DoubleClick += new EventHandler(AksTreeList_DoubleClick);
            CustomDrawColumnHeader += new CustomDrawColumnHeaderEventHandler(AksTreeList_CustomDrawColumnHeader);
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region AksTreeList properties
        [DefaultValue(false)]
        [Description("Add a CheckBox to header in position 0.")]
        public bool AddCheckBoxToHeader
        {
            get { return _addCheckBoxToHeader; }
            set { _addCheckBoxToHeader = value; }
        }

        [DefaultValue(false)]
        [Description("CheckBox header checked.")]
        public bool HeaderCheckBoxChecked
        {
            get { return _headerCheckEditChecked; }
            // Ignored unless AddCheckBoxToHeader is already true, so set that first. Setting this
            // raises no HeaderCheckEditCheckChanged and does not repaint.
            set
            {
                if (_addCheckBoxToHeader)
                {
                    _headerCheckEditChecked = value;
                }
            }
        }

        [DefaultValue(true)]
        [Description("CheckBox header enabled.")]
        public bool HeaderCheckBoxEnabled
        {
            get
            {
                return _selectAllCheckEdit.Enabled;
            }
            set
            {
                // Like HeaderCheckBoxChecked, the value is dropped while AddCheckBoxToHeader is
                // false, although the getter still reports the repository item's state.
                if (_addCheckBoxToHeader)
                {
                    _selectAllCheckEdit.Enabled = value;
                }
            }
        }
        #endregion

        #region AksTreeList events
        public event EventHandler LeftButtonDoubleClickEvent
        {
            add
            {
                _leftButtonDoubleClickEvent += value;
            }
            remove
            {
                _leftButtonDoubleClickEvent -= value;
            }
        }
        
        /// <summary>
        /// Raised after the checked state flips, only for a left click inside the checkbox
        /// rectangle while the checkbox is shown and enabled.
        /// </summary>
        public event EventHandler HeaderCheckEditCheckChanged {
            add {
                _headerCheckEditCheckChanged += value;
            }
            remove {
                _headerCheckEditCheckChanged -= value;
            }
        }
        /// <summary>
        /// Raised for a left click on a column header outside the checkbox, with the column's
        /// absolute index and its current sort order; nothing here sorts the list.
        /// </summary>
        public event AksTreeListSortRequestEventHandler SortRequestedEvent
        {
            add
            {
                _sortRequestedEvent += value;
            }
            remove
            {
                _sortRequestedEvent -= value;
            }
        }

        #endregion

        #region AksTreeList public interface

        /// <summary>
        /// In multi-select mode the selection is reduced to just this node, so focusing also makes
        /// it the only selected node. A null node then only clears the selection and returns -1
        /// without calling the base.
        /// </summary>
        public override int SetFocusedNode(TreeListNode node)
        {
            int retVal = -1;
            if (OptionsSelection.MultiSelect)
            {
                Selection.Clear();
                if (node != null)
                {
                    Selection.Add(node);
                    retVal = base.SetFocusedNode(node);
                }
            }
            else
            {
                retVal = base.SetFocusedNode(node);
            }

            return retVal;
        }

        /// <summary>
        /// Adds one column per key in the dictionary's enumeration order, each Width divided by the
        /// key count wide (e.g. 600 px and 4 keys give 150 px each). Values for the k-th key are
        /// written to column index k counting from 0. A null or empty dictionary changes nothing.
        /// </summary>
        public void PopulateReportData(Dictionary<OutputName, List<string>> inReportData)
        {
            if (inReportData != null)
            {
                int columnPosition = 0;
                if (inReportData.Keys.Count > 0)
                {
                    int newColumnSize = Width / inReportData.Keys.Count;

                    // Node appends inside the loop are bracketed by one unbound load so the list
                    // is not rebuilt per node.
                    BeginUnboundLoad();

                    foreach (OutputName keyName in inReportData.Keys)
                    {
                        CreateNewColumn(keyName, newColumnSize);
                        AddNewColumnData(inReportData[keyName], columnPosition);

                        columnPosition++;
                    }

                    EndUnboundLoad();
                }
            }
        }
        #endregion

        #region AksTreeList methods
        /// <summary>
        /// Appends empty root nodes until there are as many as values, then writes value i into row
        /// i at column inPosition. Example: a first column of 3 values creates 3 rows; a second of
        /// 5 appends 2 rows whose first column stays empty, and rows past a shorter list keep their
        /// old value there.
        /// </summary>
        private void AddNewColumnData(IList<string> inColumn, int inPosition)
        {
            if (inColumn != null)
            {
                while (Nodes.Count < inColumn.Count)
                {
                    AppendNode(null, -1); 
                }

                for(int newValue = 0; newValue < inColumn.Count; newValue++)
                {
                    Nodes[newValue].SetValue(inPosition, inColumn[newValue]);
                }
            }
        }

        private void CreateNewColumn(OutputName inName, int inColumnSize)
        {
            TreeListColumn column = Columns.Add();

            column.ColumnEdit = new RepositoryItemMemoEdit();

            // Caption, FieldName and Name all take the same localized text, so two keys
            // translating to the same text give columns with identical names.
            string localizedCaption = AksToolbox.GetString(HaspSrmStringsMapper.TranslateColumnNames(inName));
            column.Caption = localizedCaption;
            column.FieldName = localizedCaption;
            column.Name = localizedCaption;
            column.OptionsColumn.AllowEdit = false;
            column.OptionsColumn.AllowFocus = false;
            column.OptionsColumn.AllowMove = false;
            column.OptionsColumn.AllowMoveToCustomizationForm = false;
            column.OptionsColumn.AllowSort = true;
            column.OptionsColumn.ReadOnly = true;
            column.OptionsColumn.ShowInCustomizationForm = false;
            column.Visible = true;
            column.Width = inColumnSize;
            column.AppearanceHeader.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
        }
        #endregion

        #region AksTreeList overrides
        /// <summary>
        /// A fresh view info and painter are created on each call; the graphics cache is disposed
        /// after drawing. If the item does not yield a CheckEditViewInfo nothing is drawn.
        /// </summary>
        private static void DrawCheckBox(Graphics g, RepositoryItem edit, Rectangle r, bool @checked) 
        {
            CheckEditViewInfo info = edit.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = edit.CreatePainter() as CheckEditPainter;
            if (info != null)
            {
                info.EditValue = @checked;
                info.Bounds = r;
                info.CalcViewInfo(g);
                ControlGraphicsInfoArgs args = new ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);
                if (painter != null)
                {
                    painter.Draw(args);
                }
                args.Cache.Dispose();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UI Controls Events
        private void AksTreeList_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = CalcHitInfo(new Point(e.X, e.Y));

            bool cellHit;
            if (hitInfo != null  && hitInfo.Node != null)
            {
                cellHit = hitInfo.HitInfoType == HitInfoType.Cell;
                // Computed before any selection change below: a double click counts only with the
                // left button, a second click, a cell hit and exactly one selected node.
                _leftMouseDblClicked = e.Button == MouseButtons.Left
                    && e.Clicks > 1 && cellHit && Selection.Count == 1;

                if (hitInfo.Node.Selected)
                {
                    // Ignore Ctrl key combinations with the mouse

                    if (ModifierKeys != Keys.Control)
                    {
                        // Ignore right clicks
                        if (e.Button == MouseButtons.Left)
                        {
                            // A left click without Ctrl on an already selected node collapses a
                            // multi-selection to that node; subclasses can veto this by overriding
                            // IsCancelSelection.
                            if (IsCancelSelection(cellHit, hitInfo.Column))
                            {
                                // Single select the concerned value so the other components can be updated
                                Selection.Set(hitInfo.Node);
                            }
                        }
                    }
                }
            }
            else
                if (e.Button == System.Windows.Forms.MouseButtons.Left && this.OptionsSelection.MultiSelect)
                    this.Selection.Clear(); 
            
            Point pt = new Point(e.X, e.Y);
            // Header clicks have no node, so in multi-select mode a left click on a header has
            // already cleared the selection in the else branch above before it reaches this test.
            TreeListHitInfo hi = CalcHitInfo(pt);
            if (hi.HitInfoType == HitInfoType.Column && hi.Column != null && e.Button == MouseButtons.Left) 
            {
                // Uses the offsets stored by the last header paint, so the hit area follows the
                // painted checkbox.
                Rectangle r = new Rectangle(_headerCheckEditLeftOffset, _headerCheckEditTopOffset, 12, 12);

                if ((_addCheckBoxToHeader && _selectAllCheckEdit.Enabled) && r.Contains(pt))
                {
                    _headerCheckEditChecked = !_headerCheckEditChecked;
                    if (_headerCheckEditCheckChanged != null)
                    {
                        _headerCheckEditCheckChanged(this, new EventArgs());
                    }
                }
                else
                {
                    if (_sortRequestedEvent != null)
                    {
                        _sortRequestedEvent(sender, new AksTreeListSortRequestEventArgs(hi.Column.AbsoluteIndex, hi.Column.SortOrder));
                    }
                }
                // Repaints so the header shows the toggled checkbox or the new sort state.
                Refresh();
            }
        }

        /// <summary>
        /// Default always returns true, so clicking a selected node always reduces the selection to
        /// it.
        /// </summary>
        protected virtual bool IsCancelSelection(bool mouseInCell, TreeListColumn column)
        {
            return true;
        }

        private void AksTreeList_DoubleClick(object sender, EventArgs e)
        {
            if (_leftMouseDblClicked)
            {
                _leftMouseDblClicked = false;
                if (_leftButtonDoubleClickEvent != null)
                {
                    _leftButtonDoubleClickEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Replaces default drawing for the first visible column header only when
        /// AddCheckBoxToHeader is set; other headers draw normally.
        /// </summary>
        private void AksTreeList_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            if (_addCheckBoxToHeader)
            {
                if (e.Column != null && e.Column.VisibleIndex == 0)
                {
                    // Centres the 12 px box horizontally: a header at Left 0 and 40 px wide gives
                    // 0 + (40 - 12) / 2 = 14. The top is 6 unless ColumnPanelRowHeight is set,
                    // where a 30 px row gives Top + 9.
                    _headerCheckEditLeftOffset = e.Bounds.Left + ((e.Column.Width - 12)/2);
                    _headerCheckEditTopOffset = 6;
                    if (ColumnPanelRowHeight != -1)
                    {
                       _headerCheckEditTopOffset = e.Bounds.Top + ((ColumnPanelRowHeight - 12) / 2);
                    }

                    Rectangle r = new Rectangle(_headerCheckEditLeftOffset, _headerCheckEditTopOffset, 12, 12);
                    ColumnInfo c = (ColumnInfo)e.ObjectArgs;
                    Rectangle oldRect = c.CaptionRect;
                    // A caption starting within 30 px of the left is shifted 15 px right before
                    // drawing.
                    if (oldRect.Left < 30)
                        c.CaptionRect = new Rectangle(new Point(c.CaptionRect.Left + 15, c.CaptionRect.Top), c.CaptionRect.Size); 

                    // The header is drawn first and the checkbox on top; Handled stops the control
                    // from drawing the header again over it.
                    e.Painter.DrawObject(c);

                    DrawCheckBox(e.Graphics, _selectAllCheckEdit, r, _headerCheckEditChecked);
                    e.Handled = true;
                }
            }
        }
        #endregion

        #endregion
    }
}

/*
 * Presents reports as a two-level tree list inside an action bar view. AddReport appends a
 * category root with one child per report type, and tags each node with a ReportsViewNodeTag. The
 * nested painter reads that tag: categories get a bold font, an icon and a LightSteelBlue
 * selection colour, while report rows get a regular font and no icon. The constructor creates both
 * fonts and Dispose releases them. Focus changes and left double-clicks in the tree are re-raised
 * as this view's own events, with the view as sender. GetSelectedReportTag hands callers the tag
 * of the first selected node.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Aladdin.CustomControls;

using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.Nodes;

using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    public class AksReportsView : AksActionBarViewBase
    {
        /// <summary>
        /// These are the backing delegates for the public ReportsListItemAfterFocus and
        /// ListItemDblClick events. The handlers below invoke them only when a subscriber exists.
        /// </summary>
        private event EventHandler _listItemDblClick;
        private event EventHandler _reportsListItemAfterFocusEvent;
        private IContainer components;
        private ToolTipController uxReportsToolTipController;
        private AksTreeList uxReportsTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxReportTypeColumn;
        /// <summary>
        /// Both fonts are created in the constructor from the tree's font and handed to the
        /// painter, which only stores the references. This view disposes them in Dispose.
        /// </summary>
        private Font _reportsCategoryFont;
        private Font _reportsTypeFont;

        #region Component Designer generated code

        /// <summary>
        /// Builds a single-column, read-only tree. Column headers, root lines, the indicator and
        /// the focus frame are hidden, editing and column menus are off, and the one column binds
        /// field "ReportType". AfterFocusNode and LeftButtonDoubleClickEvent are wired here to the
        /// handlers that re-raise this view's events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksReportsView));
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxReportsTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxReportTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxReportsToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
            this.uxActionBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxReportsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            //
            // prilerenHelpActionBar
            //
            resources.ApplyResources(this.aksHelpActionBar, "prilerenHelpActionBar");
            this.aksHelpActionBar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.aksHelpActionBar.Appearance.Options.UseBackColor = true;
            this.uxReportsToolTipController.SetSuperTip(this.aksHelpActionBar, null);
            this.aksHelpActionBar.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.Reports;
            //
            // uxActionBar
            //
            resources.ApplyResources(this.uxActionBar, "uxActionBar");
            this.uxReportsToolTipController.SetSuperTip(this.uxActionBar, null);
            //
            // uxActionBarPanel
            //
            this.uxReportsToolTipController.SetSuperTip(this.uxActionBarPanel, null);
            //
            // uxLeftPanel
            //
            this.uxLeftPanel.Controls.Add(this.uxReportsTreeList);
            this.uxReportsToolTipController.SetSuperTip(this.uxLeftPanel, null);
            //
            // uxPrilerenPagingOptions
            //
            this.uxReportsToolTipController.SetSuperTip(this.uxAksPagingOptions, null);
            //
            // uxReportsTreeList
            //
            resources.ApplyResources(this.uxReportsTreeList, "uxReportsTreeList");
            this.uxReportsTreeList.Appearance.FocusedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxReportsTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxReportsTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxReportsTreeList.Appearance.HideSelectionRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxReportsTreeList.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.uxReportsTreeList.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.uxReportsTreeList.Appearance.SelectedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxReportsTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.uxReportsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxReportsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxReportTypeColumn});
            this.uxReportsTreeList.Name = "uxReportsTreeList";
            this.uxReportsTreeList.OptionsBehavior.AutoSelectAllInEditor = false;
            this.uxReportsTreeList.OptionsBehavior.Editable = false;
            this.uxReportsTreeList.OptionsBehavior.ResizeNodes = false;
            this.uxReportsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxReportsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxReportsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxReportsTreeList.OptionsView.ShowColumns = false;
            this.uxReportsTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxReportsTreeList.OptionsView.ShowIndicator = false;
            this.uxReportsTreeList.OptionsView.ShowRoot = false;
            //
            // repositoryItemCheckEdit1
            //
            resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.uxReportsTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemCheckEdit1});
            this.uxReportsTreeList.ToolTipController = this.uxReportsToolTipController;
            this.uxReportsTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.uxReportsTreeList_AfterFocusNode);
            this.uxReportsTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxReportsTreeList_LeftButtonDoubleClickEvent);
            //
            // uxReportTypeColumn
            //
            this.uxReportTypeColumn.FieldName = "ReportType";
            this.uxReportTypeColumn.Name = "uxReportTypeColumn";
            this.uxReportTypeColumn.OptionsColumn.AllowEdit = false;
            this.uxReportTypeColumn.OptionsColumn.AllowFocus = false;
            this.uxReportTypeColumn.OptionsColumn.AllowMove = false;
            this.uxReportTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxReportTypeColumn.OptionsColumn.AllowSize = false;
            this.uxReportTypeColumn.OptionsColumn.AllowSort = false;
            this.uxReportTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.uxReportTypeColumn, "uxReportTypeColumn");
            //
            // PrilerenReportsView
            //
            resources.ApplyResources(this, "$this");
            this.Name = "PrilerenReportsView";
            this.uxReportsToolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
            this.uxActionBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxReportsTreeList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public AksReportsView()
        {
            // This call must come first: the fonts are derived from uxReportsTreeList.Font, and
            // the painter is attached to its Painter, so the tree has to exist already.
            InitializeComponent();
            ReportsViewTreeListPainter painter = new ReportsViewTreeListPainter();
            _reportsCategoryFont = new Font(uxReportsTreeList.Font, FontStyle.Bold);
            _reportsTypeFont = new Font(uxReportsTreeList.Font, FontStyle.Regular);
            painter.CategoryFont = _reportsCategoryFont;
            painter.TypeFont = _reportsTypeFont;
            // Installs the painter as the tree's default paint helper. It keeps references to the
            // two fonts, so they must stay alive as long as the tree is painted.
            uxReportsTreeList.Painter.DefaultPaintHelper = painter;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised with this view as sender and the tree's NodeEventArgs as arguments after the
        /// tree's focused node changes.
        /// </summary>
        public event EventHandler ReportsListItemAfterFocus
        {
            add { _reportsListItemAfterFocusEvent += value; }
            remove { _reportsListItemAfterFocusEvent -= value; }
        }

        /// <summary>
        /// Raised on a left double-click in the tree, with this view as sender.
        /// </summary>
        public event EventHandler ListItemDblClick
        {
            add { _listItemDblClick += value; }
            remove { _listItemDblClick -= value; }
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Disposes the designer components, then the base control, then the two fonts. The fonts
        /// are set to null, so a second Dispose call skips them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing)
            {
                if (_reportsCategoryFont != null)
                {
                    _reportsCategoryFont.Dispose();
                    _reportsCategoryFont = null;
                }
                if (_reportsTypeFont != null)
                {
                    _reportsTypeFont.Dispose();
                    _reportsTypeFont = null;
                }
            }
        }

        #endregion

        #region IPrilerenTreeListView members

        /// <summary>
        /// Selects the specified report by index.
        /// </summary>
        /// <param name="inItemIndex">The item ordinar index starting from 0.</param>
        public void SetSelectedReportByIndex(int inItemIndex)
        {
            // An index past the end is clamped to the last node: for example, 7 with 3 nodes
            // becomes 2. With 0 nodes the clamp gives -1, which the next check rejects, and a
            // negative index leaves the focus unchanged.
            if (inItemIndex >= uxReportsTreeList.Nodes.Count)
            {
                inItemIndex = uxReportsTreeList.Nodes.Count - 1;
            }
            if (inItemIndex >= 0 && uxReportsTreeList.Nodes.Count > 0)
            {
                // uxReportsTreeList.Nodes holds the category roots appended by AddReport, so the
                // index counts categories rather than report rows.
                TreeListNode node = uxReportsTreeList.Nodes[inItemIndex];
                uxReportsTreeList.SetFocusedNode(node);
            }
        }

        /// <summary>
        /// Clears all reports.
        /// </summary>
        public void ClearAllReports()
        {
            uxReportsTreeList.Nodes.Clear();
        }

        /// <summary>
        /// BeginAddReports and EndAddReports bracket a batch of AddReport calls in an unbound load
        /// and are meant to be called as a pair.
        /// </summary>
        public void BeginAddReports()
        {
            uxReportsTreeList.BeginUnboundLoad();
        }

        public void EndAddReports()
        {
            uxReportsTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Appends one category root at the end of the tree, tagged as a category with a null
        /// payload. It then adds one child per dictionary entry: the key becomes the row text and
        /// the value becomes the payload of the child's tag. An empty dictionary still adds the
        /// category node, with no children.
        /// </summary>
        public void AddReport(string category, Dictionary<string, object> types)
        {
            // create a root category
            TreeListNode categoryNode = uxReportsTreeList.AppendNode((object)null, -1);
            categoryNode.SetValue(0, category);
            categoryNode.Tag = new ReportsViewNodeTag(null, true);
            // create children for the root
            foreach (KeyValuePair<string, object> type in types)
            {
                TreeListNode typeNode = uxReportsTreeList.AppendNode((object)null, categoryNode);
                typeNode.SetValue(0, type.Key);
                typeNode.Tag = new ReportsViewNodeTag(type.Value, false);
            }
            // expand
            categoryNode.ExpandAll();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Passes this view as sender, not the tree, along with the tree's EventArgs. Nothing is
        /// raised when no one has subscribed.
        /// </summary>
        void uxReportsTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
        {
            // fire our own event (as it is safer not to expose the internal listview)
            if (_listItemDblClick != null)
            {
                _listItemDblClick(this, e);
            }
        }

        #endregion

        #region IPrilerenActionBarView members

        /// <summary>
        /// Get handle to the concrete action bar object
        /// </summary>
        /// <returns></returns>
        public object GetActionBarHandle()
        {
            // This handle is what GetActionBarItemByParam expects back as its first argument.
            return uxActionBar;
        }

        /// <summary>
        /// Get concrete ActionBarItem from action bar by its param
        /// </summary>
        /// <param name="inActionBarHandle">
        /// handle to the action bar object
        /// </param>
        /// <param name="inParam">Param identifier</param>
        /// <returns>Concrete action bar item</returns>
        public ActionBarItem GetActionBarItemByParam(object inActionBarHandle, object inParam)
        {
            // Returns null when the handle is null or is not an ActionBar.
            ActionBarItem item = null;
            // convert input object
            ActionBar actionBar = inActionBarHandle as ActionBar;
            if (actionBar != null)
            {
                item = actionBar.GetActionBarItemByParam(inParam);
            }
            return item;
        }

        #endregion

        /// <summary>
        /// Gets the selected report tag.
        /// </summary>
        /// <returns></returns>
        public object GetSelectedReportTag()
        {
            // Reads the first node of the selection, which may be a category or a report row, and
            // returns null when nothing is selected. Callers receive the ReportsViewNodeTag
            // itself, so they must read its Tag property for the payload.
            object tag = null;
            DevExpress.XtraTreeList.TreeListMultiSelection selection = uxReportsTreeList.Selection;
            if (selection != null && selection.Count > 0 && selection[0] != null)
            {
                tag = selection[0].Tag;
            }
            return tag;
        }

        private void uxReportsTreeList_AfterFocusNode(object sender, NodeEventArgs e)
        {
            // call registered event
            if (_reportsListItemAfterFocusEvent != null)
            {
                // Forwards the tree's NodeEventArgs unchanged, with this view as sender.
                _reportsListItemAfterFocusEvent(this, e);
            }
        }

        /// <summary>
        /// A custom implementation of a tree list's painter of nodes
        /// </summary>
        class ReportsViewTreeListPainter : TreeListPaintHelper
        {
            /// <summary>
            /// One icon is shared by all category rows; report rows are drawn without an icon.
            /// </summary>
            private readonly System.Drawing.Image _categoryIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.OneReport);
            private readonly PrilerenTreeListPainterTextByIconNode _reportViewNodePainter = new PrilerenTreeListPainterTextByIconNode();
            /// <summary>
            /// Both fonts are set through write-only properties by the view's constructor. Until
            /// then they are null and are passed to the node painter as null.
            /// </summary>
            private Font _categoryFont;
            private Font _typeFont;

            public Font CategoryFont
            {
                set { _categoryFont = value; }
            }

            public Font TypeFont
            {
                set { _typeFont = value; }
            }

            public override void DrawNodeCell(CustomDrawNodeCellEventArgs e)
            {
                // A node without a ReportsViewNodeTag gets no painting from this helper, because
                // there is no call to base.DrawNodeCell.
                if (e.Node.Tag != null && e.Node.Tag is ReportsViewNodeTag)
                {
                    ReportsViewNodeTag tag = e.Node.Tag as ReportsViewNodeTag;
                    // category?
                    if (tag.IsCategory)
                    {
                        // The single node painter is reconfigured before every Paint call. Each
                        // branch must set all three properties, or the previous node's font, icon
                        // or colour would carry over.
                        _reportViewNodePainter.NodeFont = _categoryFont;
                        _reportViewNodePainter.NodeIcon = _categoryIcon;
                        _reportViewNodePainter.SelectionColor = Color.LightSteelBlue;
                        _reportViewNodePainter.Paint(e);
                    }
                    else // report itself
                    {
                        _reportViewNodePainter.NodeFont = _typeFont;
                        _reportViewNodePainter.NodeIcon = null;
                        _reportViewNodePainter.SelectionColor = Color.Transparent;
                        _reportViewNodePainter.Paint(e);
                    }
                }
            }

        }
    }


    /// <summary>
    /// Class descripbes tag to use with Reports View tree node
    /// </summary>
    public class ReportsViewNodeTag
    {
        /// <summary>
        /// The painter uses IsCategory to choose between category and report styling. For
        /// categories, AddReport leaves the payload null.
        /// </summary>
        private bool _isCategory;
        private object _tag;

        #region Constructors

        /// <summary>
        /// The payload and the category flag are stored as given, and both stay settable afterwards
        /// through the properties.
        /// </summary>
        public ReportsViewNodeTag(object tag, bool isCategory)
        {
            _tag = tag;
            _isCategory = isCategory;
        }

        #endregion

        public bool IsCategory
        {
            get { return _isCategory; }
            set { _isCategory = value; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}

/*
 * Displays one page of customers in a tree list and reports what the user does with it. A caller
 * fills the list by calling BeginAddCustomers, then AddCustomer once per row, then
 * EndAddCustomers. Each row shows a name, a reference and a status, and carries a caller-supplied
 * tag object. The caller reads the selection back as a tag or an index, or sets it by index. Focus
 * changes, double clicks and sort requests from the tree list are re-raised as this view's own
 * events. Paging state lives in the inherited paging control, and ClearAllCustomers resets it.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;
using DevExpress.Utils;
namespace Aladdin.HaspSrm.FactorySrm.Views
{
    // Business studio view for customers.
    public class AksCustomersView : AksActionBarViewBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController uxCustomersToolTipController;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxCustomersTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxRefColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxStatusColumn;
        /// <summary>
        /// Returned by SortColumnIndex.
        /// </summary>
        int _absoluteSortColumnIndex;
        /// <summary>
        /// Backing delegates for the custom event accessors below. Each is null while it has no
        /// subscribers, which is why every raiser checks for null first.
        /// </summary>
        private System.EventHandler _customersListItemAfterFocusEvent;
        private System.EventHandler _listItemDblClickEvent;

        private AksActionBarViewBase.SortRequestEventHandler _sortRequestedEvent;

        #region Constructor & destructor

        public AksCustomersView()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public uint SelectedPage
        {
            get
            {
                // Paging values are not stored here; they are read live from the paging control.
                return uxAksPagingOptions.SelectedPage;
            }
        }

        public uint PageSize
        {
            get
            {
                return uxAksPagingOptions.PageSize;
            }
        }

        public int SortColumnIndex
        {
            get
            {
                return _absoluteSortColumnIndex;
            }
        }

        #endregion

        #region Events

        public event EventHandler ListItemDblClick
        {
            add
            {
                _listItemDblClickEvent += value;
            }
            remove
            {
                _listItemDblClickEvent -= value;
            }
        }

        public event EventHandler CustomersListItemAfterFocus
        {
            add
            {
                _customersListItemAfterFocusEvent += value;
            }
            remove
            {
                _customersListItemAfterFocusEvent -= value;
            }
        }

        public event AksActionBarViewBase.SortRequestEventHandler SortRequested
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

        #endregion // Events

        /// <summary>
        /// The components container owns the tooltip controller created in InitializeComponent, so
        /// disposing the container releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region HaspInfoDelegate Implementation

        public void BeginAddCustomers()
        {
            // Suspends tree list updates until EndAddCustomers is called. Every BeginAddCustomers
            // call should be matched by one EndAddCustomers call.
            uxCustomersTreeList.BeginUnboundLoad();
        }

        public void EndAddCustomers()
        {
            uxCustomersTreeList.EndUnboundLoad();
        }

        public void ClearAllCustomers()
        {
            // clear list
            uxCustomersTreeList.Nodes.Clear();

            // Resets paging to zero objects on page zero, so the pager matches the now empty list.
            uxAksPagingOptions.InitializePaging(0, 0);
        }

        public void InitializePaging(uint inObjectsCount, uint inSelectedPage)
        {
            uxAksPagingOptions.InitializePaging(inObjectsCount, inSelectedPage);
        }

        public void AddCustomer(String inName, String inRef, String inStatus, Object inParam)
        {
            // Create list item.
            TreeListNode vNode = uxCustomersTreeList.AppendNode(null, -1);

            // The indexes 0, 1 and 2 follow the order the columns were added in
            // InitializeComponent: name, reference, status.
            vNode.SetValue(0, inName);
            vNode.SetValue(1, inRef);
            vNode.SetValue(2, inStatus);

            // The tag is stored untouched and later handed back by GetSelectedCustomerTag.
            vNode.Tag = inParam;
        }

        public object GetSelectedCustomerTag()
        {
            Object retVal = null;

            // Check if something is selected.
            DevExpress.XtraTreeList.TreeListMultiSelection vSelItemsColl = uxCustomersTreeList.Selection;

            // Only the first selected node counts. The result is null when nothing is selected or
            // when that node has no tag.
            if (vSelItemsColl != null && vSelItemsColl.Count > 0)
            {
                if (vSelItemsColl[0] != null)
                {
                    TreeListNode vListItem = (TreeListNode)vSelItemsColl[0];

                    retVal = vListItem.Tag;
                }
            }

            return retVal;
        }

        public int GetSelectedCustomerIndex()
        {
            int retVal = -1;

            // Check if something is selected.
            DevExpress.XtraTreeList.TreeListMultiSelection vSelItemsColl = uxCustomersTreeList.Selection;

            if (vSelItemsColl != null && vSelItemsColl.Count > 0)
            {
                // AddCustomer appends every node with a null parent, so this is the row's position
                // among the top-level nodes. The result stays -1 when nothing is selected.
                retVal = uxCustomersTreeList.Nodes.IndexOf(vSelItemsColl[0]);
            }

            return retVal;
        }

        public void SetSelectedCustomerByIndex(int inItemIndex)
        {
            // Clamps an index past the end to the last row. For example, with 5 rows an index of 9
            // becomes 4. With an empty list the index becomes -1, and the next check then skips
            // selection. A negative input also selects nothing.
            if (inItemIndex >= uxCustomersTreeList.Nodes.Count)
            {
                inItemIndex = uxCustomersTreeList.Nodes.Count - 1;
            }

            if (inItemIndex >= 0 && uxCustomersTreeList.Nodes.Count > 0)
            {
                TreeListNode vNode = uxCustomersTreeList.Nodes[inItemIndex];

                // This will trigger unique selection.
                uxCustomersTreeList.SetFocusedNode(vNode);
            }
        }

        // Events

        private void uxCustomersTreeList_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (_customersListItemAfterFocusEvent != null)
            {
                // Passes this view as the sender, not the tree list.
                _customersListItemAfterFocusEvent(this, e);
            }
        }

        #endregion //HaspInfoDelegate Implementation

        #region Overrides

        /// <summary>
        /// Gives the base class the tree list it should work on.
        /// </summary>
        protected override DevExpress.XtraTreeList.TreeList GetItemsList()
        {
            return uxCustomersTreeList;
        }

        public override void Search()
        {
            // _searchChangedEvent belongs to the base class. Search only notifies listeners and
            // does no filtering itself.
            if (_searchChangedEvent != null)
            {
                _searchChangedEvent(this, new EventArgs());
            }
        }

        #endregion


        private void uxCustomersTreeList_SortRequestedEvent(object sender, Aladdin.HaspSrm.FactorySrm.Controls.AksTreeListSortRequestEventArgs e)
        {
            if (_sortRequestedEvent != null)
            {
                // Unlike the other forwarded events, the sender here is passed through unchanged,
                // so it is the tree list.
                _sortRequestedEvent(sender, e);
            }
        }

        private void uxCustomersTreeList_LeftButtonDoubleClickEvent(object sender, System.EventArgs e)
        {
            if (_listItemDblClickEvent != null)
            {
                _listItemDblClickEvent(this, e);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksCustomersView));
            this.uxCustomersTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxRefColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxStatusColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxCustomersToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
            this.uxActionBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomersTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // aksHelpActionBar
            // 
            resources.ApplyResources(this.aksHelpActionBar, "aksHelpActionBar");
            this.aksHelpActionBar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.aksHelpActionBar.Appearance.Options.UseBackColor = true;
            this.uxCustomersToolTipController.SetSuperTip(this.aksHelpActionBar, null);
            this.aksHelpActionBar.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.Customers;
            // 
            // uxActionBar
            // 
            resources.ApplyResources(this.uxActionBar, "uxActionBar");
            this.uxCustomersToolTipController.SetSuperTip(this.uxActionBar, null);
            // 
            // uxActionBarPanel
            // 
            resources.ApplyResources(this.uxActionBarPanel, "uxActionBarPanel");
            this.uxCustomersToolTipController.SetSuperTip(this.uxActionBarPanel, null);
            // 
            // uxLeftPanel
            // 
            this.uxLeftPanel.Controls.Add(this.uxAksPagingOptions);
            this.uxLeftPanel.Controls.Add(this.uxCustomersTreeList);
            this.uxCustomersToolTipController.SetSuperTip(this.uxLeftPanel, null);
            this.uxLeftPanel.Controls.SetChildIndex(this.uxCustomersTreeList, 0);
            this.uxLeftPanel.Controls.SetChildIndex(this.uxAksPagingOptions, 0);
            // 
            // uxAksPagingOptions
            // 
            resources.ApplyResources(this.uxAksPagingOptions, "uxAksPagingOptions");
            this.uxCustomersToolTipController.SetSuperTip(this.uxAksPagingOptions, null);
            // 
            // uxCustomersTreeList
            // 
            resources.ApplyResources(this.uxCustomersTreeList, "uxCustomersTreeList");
            this.uxCustomersTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxCustomersTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxCustomersTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxCustomersTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxNameColumn,
            this.uxRefColumn,
            this.uxStatusColumn});
            this.uxCustomersTreeList.Name = "uxCustomersTreeList";
            this.uxCustomersTreeList.OptionsBehavior.Editable = false;
            this.uxCustomersTreeList.OptionsBehavior.ResizeNodes = false;
            this.uxCustomersTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxCustomersTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxCustomersTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxCustomersTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxCustomersTreeList.OptionsView.ShowRoot = false;
            this.uxCustomersTreeList.ToolTipController = this.uxCustomersToolTipController;
            this.uxCustomersTreeList.SortRequestedEvent += new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeListSortRequestEventHandler(this.uxCustomersTreeList_SortRequestedEvent);
            this.uxCustomersTreeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.uxCustomersTreeList_CompareNodeValues);
            this.uxCustomersTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.uxCustomersTreeList_AfterFocusNode);
            this.uxCustomersTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxCustomersTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxNameColumn
            // 
            resources.ApplyResources(this.uxNameColumn, "uxNameColumn");
            this.uxNameColumn.FieldName = "Name";
            this.uxNameColumn.Name = "uxNameColumn";
            this.uxNameColumn.OptionsColumn.AllowEdit = false;
            this.uxNameColumn.OptionsColumn.AllowFocus = false;
            this.uxNameColumn.OptionsColumn.AllowMove = false;
            this.uxNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxNameColumn.OptionsColumn.ReadOnly = true;
            this.uxNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxRefColumn
            // 
            resources.ApplyResources(this.uxRefColumn, "uxRefColumn");
            this.uxRefColumn.FieldName = "Reference";
            this.uxRefColumn.Name = "uxRefColumn";
            this.uxRefColumn.OptionsColumn.AllowEdit = false;
            this.uxRefColumn.OptionsColumn.AllowFocus = false;
            this.uxRefColumn.OptionsColumn.AllowMove = false;
            this.uxRefColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxRefColumn.OptionsColumn.ReadOnly = true;
            this.uxRefColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxStatusColumn
            // 
            resources.ApplyResources(this.uxStatusColumn, "uxStatusColumn");
            this.uxStatusColumn.FieldName = "Status";
            this.uxStatusColumn.Name = "uxStatusColumn";
            this.uxStatusColumn.OptionsColumn.AllowEdit = false;
            this.uxStatusColumn.OptionsColumn.AllowFocus = false;
            this.uxStatusColumn.OptionsColumn.AllowMove = false;
            this.uxStatusColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxStatusColumn.OptionsColumn.ReadOnly = true;
            this.uxStatusColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // AksCustomersView
            // 
            this.Name = "AksCustomersView";
            this.uxCustomersToolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
            this.uxActionBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomersTreeList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Handles the tree list's value comparison when it sorts rows.
        /// </summary>
        private void uxCustomersTreeList_CompareNodeValues(object sender, DevExpress.XtraTreeList.CompareNodeValuesEventArgs e)
        {
            // Every pair of values is reported as equal, so the tree list's own sort has no values
            // to order rows by.
            e.Result = 0;
        }
    }
}

/*
 * Shows users in a flat, read-only tree list with six text columns, hands out the inherited action
 * bar through an opaque object handle, and re-raises the list's focus-change and double-click as
 * its own events. Callers fill the list by calling BeginAddUsers, then AddUser any number of
 * times, then EndAddUsers. Each row's Tag holds an object supplied by the caller, which
 * GetSelectedUserTag reads back. Selection is read and restored by position among the root nodes.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Aladdin.CustomControls;
using System;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    public class PrilerenUsersView : AksActionBarViewBase
    {
        /// <summary>
        /// Backing delegate for ListItemDblClick, invoked from the tree list's left-button
        /// double-click handler with this view as sender.
        /// </summary>
        private System.EventHandler _listItemDblClick;
        public event System.EventHandler ListItemDblClick
        {
            add { _listItemDblClick += value; }
            remove { _listItemDblClick -= value; }
        }
        /// <summary>
        /// Backing delegate for UserListItemAfterFocus; handlers receive the tree list's
        /// NodeEventArgs typed as plain EventArgs.
        /// </summary>
        private System.EventHandler _userListItemAfterFocusEvent;
        public event System.EventHandler UserListItemAfterFocus
        {
            add { _userListItemAfterFocusEvent += value; }
            remove { _userListItemAfterFocusEvent -= value; }
        }

        public PrilerenUsersView()
        {
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container only when disposing is true, then always lets the base
        /// class dispose its own parts.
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
        private System.ComponentModel.IContainer components;
        #endregion

        private DevExpress.XtraTreeList.Columns.TreeListColumn uxFullNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxLockedColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxRolesColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxUserNameColumn;
        private DevExpress.Utils.ToolTipController uxUsersToolTipController;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxUsersTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxEmailColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxVendorsColumn;

        /// <summary>
        /// Returns the inherited action bar as an object; the action-bar methods below take this
        /// handle back and cast it with as, so any other object makes them do nothing or return
        /// null.
        /// </summary>
        public object GetUsersActionBarHandle()
        {
            return uxActionBar;
        }

        public void ClearActionBarItems(Object inActionBarHandle)
        {
            ActionBar actionBar = inActionBarHandle as ActionBar;
            if (actionBar != null)
            {
                actionBar.Actions.Clear();
            }
        }

        public void AddActionBarItem(Object inActionBarHandle, ActionBarItem inItem)
        {
            ActionBar actionBar = inActionBarHandle as ActionBar;
            if (actionBar != null)
            {
                actionBar.Actions.Add(inItem);
            }
        }

        /// <summary>
        /// Asks the bar to rearrange its actions after items have been cleared or added through the
        /// methods above.
        /// </summary>
        public void UpdateActionBarItems(Object inActionBarHandle)
        {
            ActionBar actionBar = inActionBarHandle as ActionBar;
            if (actionBar != null)
            {
                actionBar.RearrangeAllActions();
            }
        }

        /// <summary>
        /// Returns null when the handle is not an ActionBar; otherwise returns whatever the bar's
        /// own lookup finds for inParam.
        /// </summary>
        public ActionBarItem GetActionBarItemByParam(Object inActionBarHandle, Object inParam)
        {
            ActionBarItem item = null;
            ActionBar actionBar = inActionBarHandle as ActionBar;
            if (actionBar != null)
            {
                item = actionBar.GetActionBarItemByParam(inParam);
            }
            return item;
        }

        public void ClearAllUsers()
        {
            uxUsersTreeList.Nodes.Clear();
        }

        /// <summary>
        /// Pairs with EndAddUsers to bracket a batch of AddUser calls; a missing EndAddUsers leaves
        /// the unbound load unfinished.
        /// </summary>
        public void BeginAddUsers()
        {
            uxUsersTreeList.BeginUnboundLoad();
        }

        /// <summary>
        /// Appends a root node (parent null) and fills cells by index 0 to 5, which follow the
        /// designer's column order: name, full name, locked, roles, vendors, email. Reordering
        /// those columns would put values under the wrong headers. The Tag keeps inParam for
        /// GetSelectedUserTag.
        /// </summary>
        public void AddUser(string inName, string inFullName, string inLocked, string inRoles, string inVendors, string inEmail, Object inParam)
        {
            TreeListNode node = uxUsersTreeList.AppendNode(null, -1);
            if (node != null)
            {
                node.SetValue(0, inName);
                node.SetValue(1, inFullName);
                node.SetValue(2, inLocked);
                node.SetValue(3, inRoles);
                node.SetValue(4, inVendors);
                node.SetValue(5, inEmail);
                node.Tag = inParam;
            }
        }

        public void EndAddUsers()
        {
            uxUsersTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Only the first selected node counts; with no selection the result is null.
        /// </summary>
        public Object GetSelectedUserTag()
        {
            Object tag = null;
            TreeListMultiSelection selection = uxUsersTreeList.Selection;
            if (selection != null && selection.Count > 0)
            {
                TreeListNode node = selection[0];
                if (node != null)
                {
                    tag = node.Tag;
                }
            }
            return tag;
        }

        /// <summary>
        /// Because AddUser only adds root nodes, the index within Nodes is the row position; -1
        /// means nothing is selected.
        /// </summary>
        public int GetSelectedUserIndex()
        {
            int index = -1;
            TreeListMultiSelection selection = uxUsersTreeList.Selection;
            if (selection != null && selection.Count > 0)
            {
                TreeListNode node = selection[0];
                index = uxUsersTreeList.Nodes.IndexOf(node);
            }
            return index;
        }

        /// <summary>
        /// Clamps an index that is too large to the last row, so with 5 rows, 9 becomes 4. A
        /// negative index or an empty list leaves focus unchanged.
        /// </summary>
        public void SetSelectedItemByIndex(int inItemIndex)
        {
            if (inItemIndex >= uxUsersTreeList.Nodes.Count)
            {
                inItemIndex = uxUsersTreeList.Nodes.Count - 1;
            }

            if ((inItemIndex >= 0) && (uxUsersTreeList.Nodes.Count > 0))
            {
                TreeListNode node = uxUsersTreeList.Nodes[inItemIndex];
                uxUsersTreeList.SetFocusedNode(node);
            }
        }

        private void uxUsersTreeList_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (_userListItemAfterFocusEvent != null)
            {
                _userListItemAfterFocusEvent(this, e);
            }
        }

        /// <summary>
        /// Gives the base class this tree list as the list it works with.
        /// </summary>
        protected override TreeList GetItemsList()
        {
            return uxUsersTreeList;
        }

        private void uxUsersTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
        {
            if (_listItemDblClick != null)
            {
                _listItemDblClick(this, e);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenUsersView));
            this.uxUsersTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxUserNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxFullNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLockedColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxRolesColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxVendorsColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxUsersToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.uxEmailColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
            this.uxActionBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUsersTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // aksHelpActionBar
            // 
            resources.ApplyResources(this.aksHelpActionBar, "aksHelpActionBar");
            this.aksHelpActionBar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.aksHelpActionBar.Appearance.Options.UseBackColor = true;
            this.uxUsersToolTipController.SetSuperTip(this.aksHelpActionBar, null);
            this.aksHelpActionBar.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.Users;
            // 
            // uxActionBar
            // 
            resources.ApplyResources(this.uxActionBar, "uxActionBar");
            this.uxUsersToolTipController.SetSuperTip(this.uxActionBar, null);
            // 
            // uxActionBarPanel
            // 
            resources.ApplyResources(this.uxActionBarPanel, "uxActionBarPanel");
            this.uxUsersToolTipController.SetSuperTip(this.uxActionBarPanel, null);
            // 
            // uxLeftPanel
            // 
            this.uxLeftPanel.Controls.Add(this.uxUsersTreeList);
            resources.ApplyResources(this.uxLeftPanel, "uxLeftPanel");
            this.uxUsersToolTipController.SetSuperTip(this.uxLeftPanel, null);
            // 
            // uxAksPagingOptions
            // 
            this.uxUsersToolTipController.SetSuperTip(this.uxAksPagingOptions, null);
            // 
            // uxUsersTreeList
            // 
            resources.ApplyResources(this.uxUsersTreeList, "uxUsersTreeList");
            this.uxUsersTreeList.Appearance.FocusedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxUsersTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.uxUsersTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxUsersTreeList.Appearance.HideSelectionRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxUsersTreeList.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.uxUsersTreeList.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.uxUsersTreeList.Appearance.SelectedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxUsersTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.uxUsersTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxUsersTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxUserNameColumn,
            this.uxFullNameColumn,
            this.uxLockedColumn,
            this.uxRolesColumn,
            this.uxVendorsColumn,
            this.uxEmailColumn});
            this.uxUsersTreeList.Name = "uxUsersTreeList";
            this.uxUsersTreeList.OptionsBehavior.Editable = false;
            this.uxUsersTreeList.OptionsBehavior.ResizeNodes = false;
            this.uxUsersTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxUsersTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxUsersTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxUsersTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxUsersTreeList.OptionsView.ShowRoot = false;
            this.uxUsersTreeList.ToolTipController = this.uxUsersToolTipController;
            this.uxUsersTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.uxUsersTreeList_AfterFocusNode);
            this.uxUsersTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxUsersTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxUserNameColumn
            // 
            resources.ApplyResources(this.uxUserNameColumn, "uxUserNameColumn");
            this.uxUserNameColumn.FieldName = "Name";
            this.uxUserNameColumn.Name = "uxUserNameColumn";
            this.uxUserNameColumn.OptionsColumn.AllowEdit = false;
            this.uxUserNameColumn.OptionsColumn.AllowFocus = false;
            this.uxUserNameColumn.OptionsColumn.AllowMove = false;
            this.uxUserNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxUserNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxFullNameColumn
            // 
            resources.ApplyResources(this.uxFullNameColumn, "uxFullNameColumn");
            this.uxFullNameColumn.FieldName = "Full Name";
            this.uxFullNameColumn.Name = "uxFullNameColumn";
            this.uxFullNameColumn.OptionsColumn.AllowEdit = false;
            this.uxFullNameColumn.OptionsColumn.AllowFocus = false;
            this.uxFullNameColumn.OptionsColumn.AllowMove = false;
            this.uxFullNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxFullNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxLockedColumn
            // 
            resources.ApplyResources(this.uxLockedColumn, "uxLockedColumn");
            this.uxLockedColumn.FieldName = "Locked";
            this.uxLockedColumn.Name = "uxLockedColumn";
            this.uxLockedColumn.OptionsColumn.AllowEdit = false;
            this.uxLockedColumn.OptionsColumn.AllowFocus = false;
            this.uxLockedColumn.OptionsColumn.AllowMove = false;
            this.uxLockedColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxLockedColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxRolesColumn
            // 
            resources.ApplyResources(this.uxRolesColumn, "uxRolesColumn");
            this.uxRolesColumn.FieldName = "Roles";
            this.uxRolesColumn.Name = "uxRolesColumn";
            this.uxRolesColumn.OptionsColumn.AllowEdit = false;
            this.uxRolesColumn.OptionsColumn.AllowFocus = false;
            this.uxRolesColumn.OptionsColumn.AllowMove = false;
            this.uxRolesColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxRolesColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxVendorsColumn
            // 
            resources.ApplyResources(this.uxVendorsColumn, "uxVendorsColumn");
            this.uxVendorsColumn.FieldName = "Vendors";
            this.uxVendorsColumn.Name = "uxVendorsColumn";
            this.uxVendorsColumn.OptionsColumn.AllowEdit = false;
            this.uxVendorsColumn.OptionsColumn.AllowFocus = false;
            this.uxVendorsColumn.OptionsColumn.AllowMove = false;
            this.uxVendorsColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxVendorsColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxEmailColumn
            // 
            resources.ApplyResources(this.uxEmailColumn, "uxEmailColumn");
            this.uxEmailColumn.FieldName = "Email";
            this.uxEmailColumn.Name = "uxEmailColumn";
            // 
            // AksUsersView
            // 
            this.Name = "AksUsersView";
            resources.ApplyResources(this, "$this");
            this.uxUsersToolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
            this.uxActionBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxUsersTreeList)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}

/*
 * Shows a list of report schedules in a DevExpress tree list inside an action bar view, with five
 * columns: ID, report type, schedule, status and last run. Callers fill the list with
 * ClearAllSchedules, then BeginAddSchedules, one AddSchedule per row, and EndAddSchedules. Each
 * row carries a caller-supplied tag, which can be read back by row index or from the current
 * selection. When the list's focused row changes or a row is double-clicked with the left button,
 * the view raises its own events with itself as the sender. The list is read-only and shows only
 * top-level rows, without root lines.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Utilities;

#endregion

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    /// <summary>
    /// Shedules view
    /// </summary>
    public class AksSchedulesView : AksActionBarViewBase
    {
        /// <summary>
        /// List item double click handler
        /// </summary>
        private EventHandler _listItemDblClick;
        private DevExpress.Utils.ToolTipController uxSchedulesToolTipController;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxSchedulesTreeList;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxLastRunColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxReportTypeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxScheduleColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxScheduleID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxStatusColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;
        /// <summary>
        /// Sheduled list item after focus event handler
        /// </summary>
        private EventHandler _schedulesListItemAfterFocusEvent;

        #region constructor/destructor
        /// <summary>
        /// Constructor
        /// </summary>
        public AksSchedulesView()
        {
            InitializeComponent();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Backed by an explicit delegate field. The view raises it from
        /// uxSchedulesTreeList_AfterFocusNode, passing the tree list's NodeEventArgs typed as
        /// EventArgs, so a subscriber can cast the arguments back to reach the node.
        /// </summary>
        public event EventHandler SchedulesListItemAfterFocus
        {
            add { _schedulesListItemAfterFocusEvent += value; }
            remove { _schedulesListItemAfterFocusEvent -= value; }
        }

        /// <summary>
        /// List item double click
        /// </summary>
        public event EventHandler ListItemDblClick
        {
            // Raised from uxSchedulesTreeList_LeftButtonDoubleClickEvent, with this view as the
            // sender rather than the tree list.
            add { _listItemDblClick += value; }
            remove { _listItemDblClick -= value; }
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the tooltip controller, which was constructed with
            // it, so disposing the container also disposes that controller.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are added in the order ID, ReportType, Schedule, Status, Last Run. AddSchedule
        /// writes values by column position 0 to 4, so this order and AddSchedule must stay in
        /// step.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksSchedulesView));
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxSchedulesTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxScheduleID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxReportTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxScheduleColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxStatusColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLastRunColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxSchedulesToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
            this.uxActionBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSchedulesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit8)).BeginInit();
            this.SuspendLayout();
            // 
            // aksHelpActionBar
            // 
            resources.ApplyResources(this.aksHelpActionBar, "aksHelpActionBar");
            this.aksHelpActionBar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.aksHelpActionBar.Appearance.Options.UseBackColor = true;
            this.uxSchedulesToolTipController.SetSuperTip(this.aksHelpActionBar, null);
            this.aksHelpActionBar.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.Schedules;
            // 
            // uxActionBar
            // 
            resources.ApplyResources(this.uxActionBar, "uxActionBar");
            this.uxSchedulesToolTipController.SetSuperTip(this.uxActionBar, null);
            // 
            // uxActionBarPanel
            // 
            this.uxSchedulesToolTipController.SetSuperTip(this.uxActionBarPanel, null);
            // 
            // uxLeftPanel
            // 
            this.uxLeftPanel.Controls.Add(this.uxSchedulesTreeList);
            this.uxSchedulesToolTipController.SetSuperTip(this.uxLeftPanel, null);
            // 
            // uxAksPagingOptions
            // 
            this.uxSchedulesToolTipController.SetSuperTip(this.uxAksPagingOptions, null);
            // 
            // repositoryItemCheckEdit7
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit7, "repositoryItemCheckEdit7");
            this.repositoryItemCheckEdit7.Name = "repositoryItemCheckEdit7";
            // 
            // repositoryItemCheckEdit6
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit6, "repositoryItemCheckEdit6");
            this.repositoryItemCheckEdit6.Name = "repositoryItemCheckEdit6";
            // 
            // repositoryItemCheckEdit5
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit5, "repositoryItemCheckEdit5");
            this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
            // 
            // repositoryItemCheckEdit4
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit4, "repositoryItemCheckEdit4");
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            // 
            // repositoryItemCheckEdit3
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // uxSchedulesTreeList
            // 
            resources.ApplyResources(this.uxSchedulesTreeList, "uxSchedulesTreeList");
            this.uxSchedulesTreeList.Appearance.FocusedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxSchedulesTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxSchedulesTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxSchedulesTreeList.Appearance.HideSelectionRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxSchedulesTreeList.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.uxSchedulesTreeList.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.uxSchedulesTreeList.Appearance.SelectedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxSchedulesTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.uxSchedulesTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxSchedulesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxScheduleID,
            this.uxReportTypeColumn,
            this.uxScheduleColumn,
            this.uxStatusColumn,
            this.uxLastRunColumn});
            this.uxSchedulesTreeList.Name = "uxSchedulesTreeList";
            this.uxSchedulesTreeList.OptionsBehavior.AutoSelectAllInEditor = false;
            this.uxSchedulesTreeList.OptionsBehavior.Editable = false;
            this.uxSchedulesTreeList.OptionsBehavior.ResizeNodes = false;
            this.uxSchedulesTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxSchedulesTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxSchedulesTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxSchedulesTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxSchedulesTreeList.OptionsView.ShowIndicator = false;
            this.uxSchedulesTreeList.OptionsView.ShowRoot = false;
            // 
            // repositoryItemCheckEdit8
            // 
            resources.ApplyResources(repositoryItemCheckEdit8, "repositoryItemCheckEdit8");
            this.uxSchedulesTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemCheckEdit8,
            this.repositoryItemCheckEdit7,
            this.repositoryItemCheckEdit6,
            this.repositoryItemCheckEdit5,
            this.repositoryItemCheckEdit4,
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit1});
            this.uxSchedulesTreeList.ToolTipController = this.uxSchedulesToolTipController;
            this.uxSchedulesTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.uxSchedulesTreeList_AfterFocusNode);
            this.uxSchedulesTreeList.LeftButtonDoubleClickEvent += new EventHandler(this.uxSchedulesTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxScheduleID
            // 
            resources.ApplyResources(this.uxScheduleID, "uxScheduleID");
            this.uxScheduleID.FieldName = "ID";
            this.uxScheduleID.Name = "uxScheduleID";
            this.uxScheduleID.OptionsColumn.AllowEdit = false;
            this.uxScheduleID.OptionsColumn.AllowFocus = false;
            this.uxScheduleID.OptionsColumn.AllowMove = false;
            this.uxScheduleID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxScheduleID.OptionsColumn.FixedWidth = true;
            this.uxScheduleID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxReportTypeColumn
            // 
            resources.ApplyResources(this.uxReportTypeColumn, "uxReportTypeColumn");
            this.uxReportTypeColumn.FieldName = "ReportType";
            this.uxReportTypeColumn.Name = "uxReportTypeColumn";
            this.uxReportTypeColumn.OptionsColumn.AllowEdit = false;
            this.uxReportTypeColumn.OptionsColumn.AllowFocus = false;
            this.uxReportTypeColumn.OptionsColumn.AllowMove = false;
            this.uxReportTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxReportTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxScheduleColumn
            // 
            resources.ApplyResources(this.uxScheduleColumn, "uxScheduleColumn");
            this.uxScheduleColumn.FieldName = "Schedule";
            this.uxScheduleColumn.Name = "uxScheduleColumn";
            this.uxScheduleColumn.OptionsColumn.AllowEdit = false;
            this.uxScheduleColumn.OptionsColumn.AllowFocus = false;
            this.uxScheduleColumn.OptionsColumn.AllowMove = false;
            this.uxScheduleColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxScheduleColumn.OptionsColumn.ShowInCustomizationForm = false;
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
            this.uxStatusColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxLastRunColumn
            // 
            resources.ApplyResources(this.uxLastRunColumn, "uxLastRunColumn");
            this.uxLastRunColumn.FieldName = "Last Run";
            this.uxLastRunColumn.Name = "uxLastRunColumn";
            this.uxLastRunColumn.OptionsColumn.AllowEdit = false;
            this.uxLastRunColumn.OptionsColumn.AllowFocus = false;
            this.uxLastRunColumn.OptionsColumn.AllowMove = false;
            this.uxLastRunColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxLastRunColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AksSchedulesView";
            this.uxSchedulesToolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
            this.uxActionBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSchedulesTreeList)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// An index past the end is clamped to the last row, so 7 with 5 rows focuses row 4. A
        /// negative index, or an empty list, focuses nothing. Focusing goes through the tree list,
        /// so its AfterFocusNode handler below may fire.
        /// </summary>
        public void SetSelectedScheduleByIndex( int inItemIndex )
        {
            if (inItemIndex >= uxSchedulesTreeList.Nodes.Count)
                inItemIndex = uxSchedulesTreeList.Nodes.Count - 1;

            if (inItemIndex >= 0 && uxSchedulesTreeList.Nodes.Count > 0) {
                var data = uxSchedulesTreeList.Nodes[inItemIndex];
                uxSchedulesTreeList.SetFocusedNode(data); 
            }
            
        }

        public void ClearAllSchedules()
        {
            uxSchedulesTreeList.Nodes.Clear();
        }

        public void BeginAddSchedules()
        {
            // Pairs with EndAddSchedules, so a batch of AddSchedule calls is loaded as one unbound
            // update rather than one refresh per row.
            uxSchedulesTreeList.BeginUnboundLoad();
        }

        public void EndAddSchedules()
        {
            uxSchedulesTreeList.EndUnboundLoad();
        }


        public void AddSchedule( int scheduleId, string reportType, string schedule, string scheduleStatus, string lastExecution,
            object tag )
        {
            // The parent id -1 appends the node at the root level, which keeps the list flat.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = uxSchedulesTreeList.AppendNode(null, -1);
            node.SetValue(0, scheduleId);

            node.SetValue(1, reportType);
            node.SetValue(2, schedule);
            node.SetValue(3, scheduleStatus);
            node.SetValue(4, lastExecution);
            // The tag is stored unchanged and later returned by GetSelectedScheduleTag and
            // GetScheduleTagByIndex.
            node.Tag = tag;
        }

        /// <summary>
        /// Return panel
        /// </summary>
        /// <returns></returns>
        public object GetActionBarHandle()
        {
            // Returns the ActionBar typed as object; GetActionBarItemByParam casts it back.
            return uxActionBar;
        }

        /// <summary>
        /// Get panel item by param
        /// </summary>
        /// <param name="inActionBarHandle"></param>
        /// <param name="inParam"></param>
        /// <returns></returns>
        public Aladdin.CustomControls.ActionBarItem GetActionBarItemByParam(object inActionBarHandle, object inParam)
        {
            ActionBarItem lcResult = null;

            // A null handle, or any object that is not an ActionBar, makes the method return null.
            ActionBar lcActionBar = inActionBarHandle as ActionBar;

            if (lcActionBar != null)
            {
                lcResult = lcActionBar.GetActionBarItemByParam(inParam);
            }
            return lcResult;
        }

        /// <summary>
        /// Get selected schedule data 
        /// </summary>
        /// <returns></returns>
        public object GetSelectedScheduleTag()
        {
            object lcResult = null;

            // Only the first selected node counts; an empty or null selection gives null.
            var logSelection = uxSchedulesTreeList.Selection;
            if (logSelection != null && logSelection.Count > 0 && logSelection[0] != null )
            {
                lcResult = logSelection[0].Tag;
            }

            return lcResult;
        }

        public object GetScheduleTagByIndex( int inIndex )
        {
            object lcResult = null;

            // Any index outside 0 to Count-1 returns null instead of throwing.
            if (uxSchedulesTreeList.Nodes != null && inIndex >= 0 && uxSchedulesTreeList.Nodes.Count > inIndex )
            {
                lcResult = uxSchedulesTreeList.Nodes[inIndex].Tag;
            }
            return lcResult;
        }

        /// <summary>
        /// Get schedule count
        /// </summary>
        /// <returns></returns>
        public int GetNodesCount()
        {
            int lcResult = 0;

            // If there is no node collection, the count is reported as 0.
            if (uxSchedulesTreeList.Nodes != null)
            {
                lcResult = uxSchedulesTreeList.Nodes.Count;
            }
            return lcResult;
        }

        #endregion

        
        private void uxSchedulesTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
        {
            // With no subscribers the double-click is ignored.
            if (_listItemDblClick != null)
            {
                _listItemDblClick(this, e);
            }
        }

        /// <summary>
        /// Fires for focus changes made by the user and for those made through
        /// SetSelectedScheduleByIndex.
        /// </summary>
        private void uxSchedulesTreeList_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (_schedulesListItemAfterFocusEvent != null)
            {
                _schedulesListItemAfterFocusEvent(this, e);
            }
        }
    }
}

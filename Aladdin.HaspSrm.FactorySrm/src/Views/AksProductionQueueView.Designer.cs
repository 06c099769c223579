namespace Aladdin.HaspSrm.FactorySrm.Views
{
    partial class PrilerenProductionQueueView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenProductionQueueView));
            this.uxProductionQueueTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxOrderIDColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxCustomerColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxReferenceColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxStatusColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxBatchCodeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxCreatedColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxPriorityColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxProductionQueuetoolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
            this.uxActionBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductionQueueTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // aksHelpActionBar
            // 
            resources.ApplyResources(this.aksHelpActionBar, "aksHelpActionBar");
            this.aksHelpActionBar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.aksHelpActionBar.Appearance.Options.UseBackColor = true;
            this.uxProductionQueuetoolTipController.SetSuperTip(this.aksHelpActionBar, null);
            this.aksHelpActionBar.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.ProduceOrders;
            // 
            // uxActionBar
            // 
            resources.ApplyResources(this.uxActionBar, "uxActionBar");
            this.uxProductionQueuetoolTipController.SetSuperTip(this.uxActionBar, null);
            // 
            // uxActionBarPanel
            // 
            resources.ApplyResources(this.uxActionBarPanel, "uxActionBarPanel");
            this.uxProductionQueuetoolTipController.SetSuperTip(this.uxActionBarPanel, null);
            // 
            // uxLeftPanel
            // 
            this.uxLeftPanel.Controls.Add(this.uxAksPagingOptions);
            this.uxLeftPanel.Controls.Add(this.uxProductionQueueTreeList);
            resources.ApplyResources(this.uxLeftPanel, "uxLeftPanel");
            this.uxProductionQueuetoolTipController.SetSuperTip(this.uxLeftPanel, null);
            this.uxLeftPanel.Controls.SetChildIndex(this.uxProductionQueueTreeList, 0);
            this.uxLeftPanel.Controls.SetChildIndex(this.uxAksPagingOptions, 0);
            // 
            // uxAksPagingOptions
            // 
            resources.ApplyResources(this.uxAksPagingOptions, "uxAksPagingOptions");
            this.uxProductionQueuetoolTipController.SetSuperTip(this.uxAksPagingOptions, null);
            // 
            // uxProductionQueueTreeList
            // 
            resources.ApplyResources(this.uxProductionQueueTreeList, "uxProductionQueueTreeList");
            this.uxProductionQueueTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxProductionQueueTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxProductionQueueTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxProductionQueueTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxTypeColumn,
            this.uxOrderIDColumn,
            this.uxCustomerColumn,
            this.uxReferenceColumn,
            this.uxStatusColumn,
            this.uxBatchCodeColumn,
            this.uxCreatedColumn,
            this.uxPriorityColumn});
            this.uxProductionQueueTreeList.Name = "uxProductionQueueTreeList";
            this.uxProductionQueueTreeList.OptionsBehavior.Editable = false;
            this.uxProductionQueueTreeList.OptionsBehavior.ResizeNodes = false;
            this.uxProductionQueueTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxProductionQueueTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxProductionQueueTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxProductionQueueTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxProductionQueueTreeList.OptionsView.ShowRoot = false;
            this.uxProductionQueueTreeList.ToolTipController = this.uxProductionQueuetoolTipController;
            this.uxProductionQueueTreeList.SortRequestedEvent += new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeListSortRequestEventHandler(this.uxProductionQueueTreeList_SortRequestedEvent);
            this.uxProductionQueueTreeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.uxProductionQueueTreeList_CompareNodeValues);
            this.uxProductionQueueTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.uxProductionQueueTreeList_AfterFocusNode);
            this.uxProductionQueueTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxProductionQueueTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxTypeColumn
            // 
            this.uxTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.uxTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.uxTypeColumn, "uxTypeColumn");
            this.uxTypeColumn.FieldName = "Type";
            this.uxTypeColumn.Name = "uxTypeColumn";
            this.uxTypeColumn.OptionsColumn.AllowEdit = false;
            this.uxTypeColumn.OptionsColumn.AllowFocus = false;
            this.uxTypeColumn.OptionsColumn.AllowMove = false;
            this.uxTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxTypeColumn.OptionsColumn.AllowSize = false;
            this.uxTypeColumn.OptionsColumn.FixedWidth = true;
            this.uxTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxOrderIDColumn
            // 
            resources.ApplyResources(this.uxOrderIDColumn, "uxOrderIDColumn");
            this.uxOrderIDColumn.FieldName = "ID";
            this.uxOrderIDColumn.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.uxOrderIDColumn.Name = "uxOrderIDColumn";
            this.uxOrderIDColumn.OptionsColumn.AllowEdit = false;
            this.uxOrderIDColumn.OptionsColumn.AllowFocus = false;
            this.uxOrderIDColumn.OptionsColumn.AllowMove = false;
            this.uxOrderIDColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxOrderIDColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.uxOrderIDColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // uxCustomerColumn
            // 
            resources.ApplyResources(this.uxCustomerColumn, "uxCustomerColumn");
            this.uxCustomerColumn.FieldName = "Customer Name";
            this.uxCustomerColumn.Name = "uxCustomerColumn";
            this.uxCustomerColumn.OptionsColumn.AllowEdit = false;
            this.uxCustomerColumn.OptionsColumn.AllowFocus = false;
            this.uxCustomerColumn.OptionsColumn.AllowMove = false;
            this.uxCustomerColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxCustomerColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxReferenceColumn
            // 
            resources.ApplyResources(this.uxReferenceColumn, "uxReferenceColumn");
            this.uxReferenceColumn.FieldName = "Reference";
            this.uxReferenceColumn.Name = "uxReferenceColumn";
            this.uxReferenceColumn.OptionsColumn.AllowEdit = false;
            this.uxReferenceColumn.OptionsColumn.AllowFocus = false;
            this.uxReferenceColumn.OptionsColumn.AllowMove = false;
            this.uxReferenceColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxReferenceColumn.OptionsColumn.ShowInCustomizationForm = false;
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
            // uxBatchCodeColumn
            // 
            resources.ApplyResources(this.uxBatchCodeColumn, "uxBatchCodeColumn");
            this.uxBatchCodeColumn.FieldName = "Batch Code";
            this.uxBatchCodeColumn.Name = "uxBatchCodeColumn";
            this.uxBatchCodeColumn.OptionsColumn.AllowEdit = false;
            this.uxBatchCodeColumn.OptionsColumn.AllowFocus = false;
            this.uxBatchCodeColumn.OptionsColumn.AllowMove = false;
            this.uxBatchCodeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxBatchCodeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxCreatedColumn
            // 
            resources.ApplyResources(this.uxCreatedColumn, "uxCreatedColumn");
            this.uxCreatedColumn.FieldName = "Created";
            this.uxCreatedColumn.Name = "uxCreatedColumn";
            this.uxCreatedColumn.OptionsColumn.AllowEdit = false;
            this.uxCreatedColumn.OptionsColumn.AllowFocus = false;
            this.uxCreatedColumn.OptionsColumn.AllowMove = false;
            this.uxCreatedColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxCreatedColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxPriorityColumn
            // 
            resources.ApplyResources(this.uxPriorityColumn, "uxPriorityColumn");
            this.uxPriorityColumn.FieldName = "Priority";
            this.uxPriorityColumn.Name = "uxPriorityColumn";
            this.uxPriorityColumn.OptionsColumn.AllowEdit = false;
            this.uxPriorityColumn.OptionsColumn.AllowFocus = false;
            this.uxPriorityColumn.OptionsColumn.AllowMove = false;
            this.uxPriorityColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxPriorityColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxProductionQueuetoolTipController
            // 
            this.uxProductionQueuetoolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.uxProductionQueuetoolTipController_GetActiveObjectInfo);
            // 
            // AksProductionQueueView
            // 
            this.Name = "AksProductionQueueView";
            resources.ApplyResources(this, "$this");
            this.uxProductionQueuetoolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
            this.uxActionBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxProductionQueueTreeList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxProductionQueueTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxTypeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxOrderIDColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxCustomerColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxReferenceColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxStatusColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxBatchCodeColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxCreatedColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxPriorityColumn;
        private DevExpress.Utils.ToolTipController uxProductionQueuetoolTipController;
    }
}

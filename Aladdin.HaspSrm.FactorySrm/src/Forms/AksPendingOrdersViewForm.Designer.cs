namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    partial class AksPendingOrdersViewForm
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl uxUpperPanel;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraEditors.SimpleButton uxOverwriteButton;
        private DevExpress.XtraEditors.SimpleButton uxCanelButton;
        private Controls.AksHelpButton uxAksHelpButton;
        private DevExpress.XtraEditors.GroupControl uxProductionMessageGroup;
        private System.Windows.Forms.Label uxProductionMessageLable;
        private DevExpress.XtraTreeList.TreeList uxPendingOrdersTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxOrderId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxOrderRefColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxOrderDescriptionColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit uxHyperLinkEdit;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksPendingOrdersViewForm));
            this.uxUpperPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxProductionMessageGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxProductionMessageLable = new System.Windows.Forms.Label();
            this.uxPendingOrdersTreeList = new DevExpress.XtraTreeList.TreeList();
            this.uxOrderId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxOrderRefColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxOrderDescriptionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxOverwriteButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxCanelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxUpperPanel)).BeginInit();
            this.uxUpperPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductionMessageGroup)).BeginInit();
            this.uxProductionMessageGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPendingOrdersTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxUpperPanel
            // 
            this.uxUpperPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxUpperPanel.Controls.Add(this.uxProductionMessageGroup);
            this.uxUpperPanel.Controls.Add(this.uxPendingOrdersTreeList);
            resources.ApplyResources(this.uxUpperPanel, "uxUpperPanel");
            this.uxUpperPanel.Name = "uxUpperPanel";
            // 
            // uxProductionMessageGroup
            // 
            this.uxProductionMessageGroup.Appearance.ForeColor = System.Drawing.Color.Black;
            this.uxProductionMessageGroup.Appearance.Options.UseForeColor = true;
            this.uxProductionMessageGroup.Controls.Add(this.uxProductionMessageLable);
            resources.ApplyResources(this.uxProductionMessageGroup, "uxProductionMessageGroup");
            this.uxProductionMessageGroup.Name = "uxProductionMessageGroup";
            // 
            // uxProductionMessageLable
            // 
            resources.ApplyResources(this.uxProductionMessageLable, "uxProductionMessageLable");
            this.uxProductionMessageLable.Name = "uxProductionMessageLable";
            // 
            // uxPendingOrdersTreeList
            // 
            this.uxPendingOrdersTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.uxPendingOrdersTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxOrderId,
            this.uxOrderRefColumn,
            this.uxOrderDescriptionColumn});
            resources.ApplyResources(this.uxPendingOrdersTreeList, "uxPendingOrdersTreeList");
            this.uxPendingOrdersTreeList.Name = "uxPendingOrdersTreeList";
            this.uxPendingOrdersTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxPendingOrdersTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxPendingOrdersTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxPendingOrdersTreeList.OptionsView.ShowButtons = false;
            this.uxPendingOrdersTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxPendingOrdersTreeList.OptionsView.ShowRoot = false;
            this.uxPendingOrdersTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.uxHyperLinkEdit});
            this.uxPendingOrdersTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxPendingOrdersTreeList_MouseDown);
            this.uxPendingOrdersTreeList.DoubleClick += new System.EventHandler(this.uxPendingOrdersTreeList_DoubleClick);
            // 
            // uxOrderId
            // 
            resources.ApplyResources(this.uxOrderId, "uxOrderId");
            this.uxOrderId.FieldName = "OrderId";
            this.uxOrderId.Name = "uxOrderId";
            this.uxOrderId.OptionsColumn.AllowEdit = false;
            this.uxOrderId.OptionsColumn.AllowFocus = false;
            this.uxOrderId.OptionsColumn.AllowMove = false;
            this.uxOrderId.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // uxOrderRefColumn
            // 
            resources.ApplyResources(this.uxOrderRefColumn, "uxOrderRefColumn");
            this.uxOrderRefColumn.FieldName = "Order Ref";
            this.uxOrderRefColumn.Name = "uxOrderRefColumn";
            this.uxOrderRefColumn.OptionsColumn.AllowEdit = false;
            this.uxOrderRefColumn.OptionsColumn.AllowFocus = false;
            this.uxOrderRefColumn.OptionsColumn.AllowMove = false;
            // 
            // uxOrderDescriptionColumn
            // 
            resources.ApplyResources(this.uxOrderDescriptionColumn, "uxOrderDescriptionColumn");
            this.uxOrderDescriptionColumn.FieldName = "Order Description";
            this.uxOrderDescriptionColumn.Name = "uxOrderDescriptionColumn";
            this.uxOrderDescriptionColumn.OptionsColumn.AllowEdit = false;
            this.uxOrderDescriptionColumn.OptionsColumn.AllowFocus = false;
            this.uxOrderDescriptionColumn.OptionsColumn.AllowMove = false;
            // 
            // uxHyperLinkEdit
            // 
            resources.ApplyResources(this.uxHyperLinkEdit, "uxHyperLinkEdit");
            this.uxHyperLinkEdit.Name = "uxHyperLinkEdit";
            this.uxHyperLinkEdit.Click += new System.EventHandler(this.uxHyperLinkEdit_Click);
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxOverwriteButton);
            this.uxBottomPanel.Controls.Add(this.uxCanelButton);
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxOverwriteButton
            // 
            resources.ApplyResources(this.uxOverwriteButton, "uxOverwriteButton");
            this.uxOverwriteButton.Name = "uxOverwriteButton";
            this.uxOverwriteButton.Click += new System.EventHandler(this.uxOverwriteButton_Click);
            // 
            // uxCanelButton
            // 
            this.uxCanelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCanelButton, "uxCanelButton");
            this.uxCanelButton.Name = "uxCanelButton";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.PendingOrders;
            // 
            // AksPendingOrdersViewForm
            // 
            this.AcceptButton = this.uxOverwriteButton;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.CancelButton = this.uxCanelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxUpperPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksPendingOrdersViewForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxUpperPanel)).EndInit();
            this.uxUpperPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxProductionMessageGroup)).EndInit();
            this.uxProductionMessageGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxPendingOrdersTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}

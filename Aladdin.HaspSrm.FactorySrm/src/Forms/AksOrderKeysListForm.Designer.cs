namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    partial class AksOrderKeysListForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksOrderKeysListForm));
            this.uxOrdersKeysListMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxOrderKeysTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxHaspImageColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.uxKeyIdColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxHaspTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxOrderProductionDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxProductionComment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxButtonsPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxCloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrdersKeysListMainPanel)).BeginInit();
            this.uxOrdersKeysListMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderKeysTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxButtonsPanel)).BeginInit();
            this.uxButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxOrdersKeysListMainPanel
            // 
            this.uxOrdersKeysListMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxOrdersKeysListMainPanel.Controls.Add(this.uxOrderKeysTreeList);
            resources.ApplyResources(this.uxOrdersKeysListMainPanel, "uxOrdersKeysListMainPanel");
            this.uxOrdersKeysListMainPanel.Name = "uxOrdersKeysListMainPanel";
            // 
            // uxOrderKeysTreeList
            // 
            resources.ApplyResources(this.uxOrderKeysTreeList, "uxOrderKeysTreeList");
            this.uxOrderKeysTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxHaspImageColumn,
            this.uxKeyIdColumn,
            this.uxHaspTypeColumn,
            this.uxOrderProductionDate,
            this.uxProductionComment});
            this.uxOrderKeysTreeList.Name = "uxOrderKeysTreeList";
            this.uxOrderKeysTreeList.OptionsView.ShowButtons = false;
            this.uxOrderKeysTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxOrderKeysTreeList.OptionsView.ShowIndicator = false;
            this.uxOrderKeysTreeList.OptionsView.ShowRoot = false;
            this.uxOrderKeysTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            // 
            // uxHaspImageColumn
            // 
            this.uxHaspImageColumn.ColumnEdit = this.repositoryItemPictureEdit1;
            resources.ApplyResources(this.uxHaspImageColumn, "uxHaspImageColumn");
            this.uxHaspImageColumn.Name = "uxHaspImageColumn";
            this.uxHaspImageColumn.OptionsColumn.AllowEdit = false;
            this.uxHaspImageColumn.OptionsColumn.AllowFocus = false;
            this.uxHaspImageColumn.OptionsColumn.AllowMove = false;
            this.uxHaspImageColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxHaspImageColumn.OptionsColumn.AllowSize = false;
            this.uxHaspImageColumn.OptionsColumn.AllowSort = false;
            this.uxHaspImageColumn.OptionsColumn.FixedWidth = true;
            this.uxHaspImageColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // uxKeyIdColumn
            // 
            resources.ApplyResources(this.uxKeyIdColumn, "uxKeyIdColumn");
            this.uxKeyIdColumn.FieldName = "Key ID";
            this.uxKeyIdColumn.Name = "uxKeyIdColumn";
            this.uxKeyIdColumn.OptionsColumn.AllowEdit = false;
            this.uxKeyIdColumn.OptionsColumn.AllowFocus = false;
            this.uxKeyIdColumn.OptionsColumn.AllowMove = false;
            this.uxKeyIdColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxKeyIdColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.uxKeyIdColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // uxHaspTypeColumn
            // 
            resources.ApplyResources(this.uxHaspTypeColumn, "uxHaspTypeColumn");
            this.uxHaspTypeColumn.FieldName = "HASP Type";
            this.uxHaspTypeColumn.Name = "uxHaspTypeColumn";
            this.uxHaspTypeColumn.OptionsColumn.AllowEdit = false;
            this.uxHaspTypeColumn.OptionsColumn.AllowFocus = false;
            this.uxHaspTypeColumn.OptionsColumn.AllowMove = false;
            this.uxHaspTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxHaspTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxOrderProductionDate
            // 
            resources.ApplyResources(this.uxOrderProductionDate, "uxOrderProductionDate");
            this.uxOrderProductionDate.FieldName = "Order Production Data";
            this.uxOrderProductionDate.Name = "uxOrderProductionDate";
            this.uxOrderProductionDate.OptionsColumn.AllowEdit = false;
            this.uxOrderProductionDate.OptionsColumn.AllowFocus = false;
            this.uxOrderProductionDate.OptionsColumn.AllowMove = false;
            this.uxOrderProductionDate.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxOrderProductionDate.OptionsColumn.ShowInCustomizationForm = false;
            this.uxOrderProductionDate.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // uxProductionComment
            // 
            resources.ApplyResources(this.uxProductionComment, "uxProductionComment");
            this.uxProductionComment.FieldName = "Production Comment";
            this.uxProductionComment.Name = "uxProductionComment";
            this.uxProductionComment.OptionsColumn.AllowEdit = false;
            this.uxProductionComment.OptionsColumn.AllowFocus = false;
            this.uxProductionComment.OptionsColumn.AllowMove = false;
            this.uxProductionComment.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductionComment.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxButtonsPanel
            // 
            this.uxButtonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxButtonsPanel.Controls.Add(this.uxCloseButton);
            this.uxButtonsPanel.Controls.Add(this.uxAksHelpButton);
            resources.ApplyResources(this.uxButtonsPanel, "uxButtonsPanel");
            this.uxButtonsPanel.Name = "uxButtonsPanel";
            // 
            // uxCloseButton
            // 
            this.uxCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCloseButton, "uxCloseButton");
            this.uxCloseButton.Name = "uxCloseButton";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.ProduceHLKeys;
            // 
            // AksOrderKeysListForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.CancelButton = this.uxCloseButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uxButtonsPanel);
            this.Controls.Add(this.uxOrdersKeysListMainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksOrderKeysListForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxOrdersKeysListMainPanel)).EndInit();
            this.uxOrdersKeysListMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderKeysTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxButtonsPanel)).EndInit();
            this.uxButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.PanelControl uxOrdersKeysListMainPanel;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxOrderKeysTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxKeyIdColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxOrderProductionDate;
        private DevExpress.XtraEditors.PanelControl uxButtonsPanel;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxAksHelpButton;
        private DevExpress.XtraEditors.SimpleButton uxCloseButton;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxHaspImageColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxHaspTypeColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxProductionComment;
    }
}

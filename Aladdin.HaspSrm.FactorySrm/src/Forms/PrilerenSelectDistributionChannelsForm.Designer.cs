namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    partial class PrilerenSelectDistributionChannelsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenSelectDistributionChannelsForm));
            this.uxSelectDCCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxSelectDistributionChannelCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxAddUserMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxDistributionChannelsTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.SelectDistributionChannelCheckBox = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxDistributionChannelName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxSelectDistributionChannelsLabel = new DevExpress.XtraEditors.LabelControl();
            this.prilerenHelpButton1 = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxSelectButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxSelectDCCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSelectDistributionChannelCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAddUserMainPanel)).BeginInit();
            this.uxAddUserMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDistributionChannelsTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // uxSelectDCCheckEdit
            // 
            resources.ApplyResources(this.uxSelectDCCheckEdit, "uxSelectDCCheckEdit");
            this.uxSelectDCCheckEdit.Name = "uxSelectDCCheckEdit";
            // 
            // uxSelectDistributionChannelCheckEdit
            // 
            resources.ApplyResources(this.uxSelectDistributionChannelCheckEdit, "uxSelectDistributionChannelCheckEdit");
            this.uxSelectDistributionChannelCheckEdit.Name = "uxSelectDistributionChannelCheckEdit";
            // 
            // uxAddUserMainPanel
            // 
            this.uxAddUserMainPanel.Controls.Add(this.uxDistributionChannelsTreeList);
            this.uxAddUserMainPanel.Controls.Add(this.uxSelectDistributionChannelsLabel);
            this.uxAddUserMainPanel.Controls.Add(this.prilerenHelpButton1);
            this.uxAddUserMainPanel.Controls.Add(this.uxCancelButton);
            this.uxAddUserMainPanel.Controls.Add(this.uxSelectButton);
            resources.ApplyResources(this.uxAddUserMainPanel, "uxAddUserMainPanel");
            this.uxAddUserMainPanel.Name = "uxAddUserMainPanel";
            // 
            // uxDistributionChannelsTreeList
            // 
            this.uxDistributionChannelsTreeList.AddCheckBoxToHeader = true;
            resources.ApplyResources(this.uxDistributionChannelsTreeList, "uxDistributionChannelsTreeList");
            this.uxDistributionChannelsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.SelectDistributionChannelCheckBox,
            this.uxDistributionChannelName});
            this.uxDistributionChannelsTreeList.Name = "uxDistributionChannelsTreeList";
            this.uxDistributionChannelsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxDistributionChannelsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxDistributionChannelsTreeList.OptionsView.ShowIndicator = false;
            this.uxDistributionChannelsTreeList.OptionsView.ShowRoot = false;
            this.uxDistributionChannelsTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxDistributionChannelsTreeList_MouseDown);
            this.uxDistributionChannelsTreeList.HeaderCheckEditCheckChanged += new System.EventHandler(this.uxDistributionChannelsTreeList_HeaderCheckEditCheckChanged);
            // 
            // SelectDistributionChannelCheckBox
            // 
            this.SelectDistributionChannelCheckBox.ColumnEdit = this.uxSelectDCCheckEdit;
            this.SelectDistributionChannelCheckBox.Name = "SelectDistributionChannelCheckBox";
            this.SelectDistributionChannelCheckBox.OptionsColumn.AllowEdit = false;
            this.SelectDistributionChannelCheckBox.OptionsColumn.AllowFocus = false;
            this.SelectDistributionChannelCheckBox.OptionsColumn.AllowMove = false;
            this.SelectDistributionChannelCheckBox.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.SelectDistributionChannelCheckBox.OptionsColumn.AllowSize = false;
            this.SelectDistributionChannelCheckBox.OptionsColumn.AllowSort = false;
            this.SelectDistributionChannelCheckBox.OptionsColumn.FixedWidth = true;
            this.SelectDistributionChannelCheckBox.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.SelectDistributionChannelCheckBox, "SelectDistributionChannelCheckBox");
            // 
            // uxDistributionChannelName
            // 
            resources.ApplyResources(this.uxDistributionChannelName, "uxDistributionChannelName");
            this.uxDistributionChannelName.FieldName = "Distribution Channel Name";
            this.uxDistributionChannelName.Name = "uxDistributionChannelName";
            this.uxDistributionChannelName.OptionsColumn.AllowEdit = false;
            this.uxDistributionChannelName.OptionsColumn.AllowFocus = false;
            this.uxDistributionChannelName.OptionsColumn.AllowMove = false;
            this.uxDistributionChannelName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxDistributionChannelName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxSelectDistributionChannelsLabel
            // 
            this.uxSelectDistributionChannelsLabel.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.uxSelectDistributionChannelsLabel.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.uxSelectDistributionChannelsLabel, "uxSelectDistributionChannelsLabel");
            this.uxSelectDistributionChannelsLabel.Name = "uxSelectDistributionChannelsLabel";
            // 
            // prilerenHelpButton1
            // 
            resources.ApplyResources(this.prilerenHelpButton1, "prilerenHelpButton1");
            this.prilerenHelpButton1.Name = "prilerenHelpButton1";
            this.prilerenHelpButton1.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.DcAssociatedInProducts;
            // 
            // uxCancelButton
            // 
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // uxSelectButton
            // 
            resources.ApplyResources(this.uxSelectButton, "uxSelectButton");
            this.uxSelectButton.Name = "uxSelectButton";
            this.uxSelectButton.Click += new System.EventHandler(this.uxSelectButton_Click);
            // 
            // PrilerenSelectDistributionChannelsForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.CancelButton = this.uxCancelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uxAddUserMainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrilerenSelectDistributionChannelsForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxSelectDCCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSelectDistributionChannelCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAddUserMainPanel)).EndInit();
            this.uxAddUserMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDistributionChannelsTreeList)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl uxAddUserMainPanel;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton prilerenHelpButton1;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraEditors.SimpleButton uxSelectButton;
        private DevExpress.XtraEditors.LabelControl uxSelectDistributionChannelsLabel;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit uxSelectDistributionChannelCheckEdit;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxDistributionChannelsTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn SelectDistributionChannelCheckBox;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxDistributionChannelName;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit uxSelectDCCheckEdit;
    }
}

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    partial class PrilerenProvisionalOrderForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenProvisionalOrderForm));
            this.uxUpperPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxOrderItemsGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxBatchCodeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxBatchCodeLabel = new System.Windows.Forms.Label();
            this.uxAksOrderProductsTreeListControl = new Aladdin.HaspSrm.FactorySrm.Controls.AksOrderProductsTreeListControl();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxOrderDetailsGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxCommentTextBox = new DevExpress.XtraEditors.TextEdit();
            this.uxOrderRefTextBox = new DevExpress.XtraEditors.TextEdit();
            this.uxCommentLabel = new System.Windows.Forms.Label();
            this.uxOrderRefLabel = new System.Windows.Forms.Label();
            this.uxMainButtonsPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxCloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxProduceNowButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxUpperPanel)).BeginInit();
            this.uxUpperPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderItemsGroup)).BeginInit();
            this.uxOrderItemsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchCodeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderDetailsGroup)).BeginInit();
            this.uxOrderDetailsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCommentTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderRefTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainButtonsPanel)).BeginInit();
            this.uxMainButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxUpperPanel
            // 
            this.uxUpperPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxUpperPanel.Controls.Add(this.uxOrderItemsGroup);
            resources.ApplyResources(this.uxUpperPanel, "uxUpperPanel");
            this.uxUpperPanel.Name = "uxUpperPanel";
            // 
            // uxOrderItemsGroup
            // 
            resources.ApplyResources(this.uxOrderItemsGroup, "uxOrderItemsGroup");
            this.uxOrderItemsGroup.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxOrderItemsGroup.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxOrderItemsGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxOrderItemsGroup.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxOrderItemsGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxOrderItemsGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxOrderItemsGroup.AppearanceCaption.Options.UseFont = true;
            this.uxOrderItemsGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxOrderItemsGroup.Controls.Add(this.uxBatchCodeComboBox);
            this.uxOrderItemsGroup.Controls.Add(this.uxBatchCodeLabel);
            this.uxOrderItemsGroup.Controls.Add(this.uxAksOrderProductsTreeListControl);
            this.uxOrderItemsGroup.Name = "uxOrderItemsGroup";
            // 
            // uxBatchCodeComboBox
            // 
            resources.ApplyResources(this.uxBatchCodeComboBox, "uxBatchCodeComboBox");
            this.uxBatchCodeComboBox.Name = "uxBatchCodeComboBox";
            this.uxBatchCodeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBatchCodeComboBox.Properties.Appearance.Options.UseFont = true;
            this.uxBatchCodeComboBox.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBatchCodeComboBox.Properties.AppearanceDropDown.Options.UseFont = true;
            this.uxBatchCodeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxBatchCodeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxBatchCodeComboBox.SelectedIndexChanged += new System.EventHandler(this.uxBatchCodeComboBox_SelectedIndexChanged);
            // 
            // uxBatchCodeLabel
            // 
            resources.ApplyResources(this.uxBatchCodeLabel, "uxBatchCodeLabel");
            this.uxBatchCodeLabel.Name = "uxBatchCodeLabel";
            // 
            // uxAksOrderProductsTreeListControl
            // 
            resources.ApplyResources(this.uxAksOrderProductsTreeListControl, "uxAksOrderProductsTreeListControl");
            this.uxAksOrderProductsTreeListControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.uxAksOrderProductsTreeListControl.Appearance.Options.UseFont = true;
            this.uxAksOrderProductsTreeListControl.Name = "uxAksOrderProductsTreeListControl";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxOrderDetailsGroup);
            this.uxBottomPanel.Controls.Add(this.uxMainButtonsPanel);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxOrderDetailsGroup
            // 
            this.uxOrderDetailsGroup.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxOrderDetailsGroup.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxOrderDetailsGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxOrderDetailsGroup.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxOrderDetailsGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxOrderDetailsGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxOrderDetailsGroup.AppearanceCaption.Options.UseFont = true;
            this.uxOrderDetailsGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxOrderDetailsGroup.Controls.Add(this.uxCommentTextBox);
            this.uxOrderDetailsGroup.Controls.Add(this.uxOrderRefTextBox);
            this.uxOrderDetailsGroup.Controls.Add(this.uxCommentLabel);
            this.uxOrderDetailsGroup.Controls.Add(this.uxOrderRefLabel);
            resources.ApplyResources(this.uxOrderDetailsGroup, "uxOrderDetailsGroup");
            this.uxOrderDetailsGroup.Name = "uxOrderDetailsGroup";
            // 
            // uxCommentTextBox
            // 
            resources.ApplyResources(this.uxCommentTextBox, "uxCommentTextBox");
            this.uxCommentTextBox.Name = "uxCommentTextBox";
            this.uxCommentTextBox.Properties.MaxLength = 250;
            // 
            // uxOrderRefTextBox
            // 
            resources.ApplyResources(this.uxOrderRefTextBox, "uxOrderRefTextBox");
            this.uxOrderRefTextBox.Name = "uxOrderRefTextBox";
            this.uxOrderRefTextBox.Properties.MaxLength = 250;
            // 
            // uxCommentLabel
            // 
            resources.ApplyResources(this.uxCommentLabel, "uxCommentLabel");
            this.uxCommentLabel.Name = "uxCommentLabel";
            // 
            // uxOrderRefLabel
            // 
            resources.ApplyResources(this.uxOrderRefLabel, "uxOrderRefLabel");
            this.uxOrderRefLabel.Name = "uxOrderRefLabel";
            // 
            // uxMainButtonsPanel
            // 
            resources.ApplyResources(this.uxMainButtonsPanel, "uxMainButtonsPanel");
            this.uxMainButtonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMainButtonsPanel.Controls.Add(this.uxCloseButton);
            this.uxMainButtonsPanel.Controls.Add(this.uxAksHelpButton);
            this.uxMainButtonsPanel.Controls.Add(this.uxProduceNowButton);
            this.uxMainButtonsPanel.Name = "uxMainButtonsPanel";
            // 
            // uxCloseButton
            // 
            this.uxCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCloseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCloseButton.Image")));
            resources.ApplyResources(this.uxCloseButton, "uxCloseButton");
            this.uxCloseButton.Name = "uxCloseButton";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.BundleProvisional;
            // 
            // uxProduceNowButton
            // 
            this.uxProduceNowButton.Image = ((System.Drawing.Image)(resources.GetObject("uxProduceNowButton.Image")));
            resources.ApplyResources(this.uxProduceNowButton, "uxProduceNowButton");
            this.uxProduceNowButton.Name = "uxProduceNowButton";
            this.uxProduceNowButton.Click += new System.EventHandler(this.uxProduceNowButton_Click);
            // 
            // AksProvisionalOrderForm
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
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxUpperPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksProvisionalOrderForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxUpperPanel)).EndInit();
            this.uxUpperPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderItemsGroup)).EndInit();
            this.uxOrderItemsGroup.ResumeLayout(false);
            this.uxOrderItemsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchCodeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderDetailsGroup)).EndInit();
            this.uxOrderDetailsGroup.ResumeLayout(false);
            this.uxOrderDetailsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCommentTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderRefTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainButtonsPanel)).EndInit();
            this.uxMainButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.PanelControl uxUpperPanel;
        private DevExpress.XtraEditors.GroupControl uxOrderItemsGroup;
        private DevExpress.XtraEditors.ComboBoxEdit uxBatchCodeComboBox;
        private System.Windows.Forms.Label uxBatchCodeLabel;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksOrderProductsTreeListControl uxAksOrderProductsTreeListControl;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraEditors.GroupControl uxOrderDetailsGroup;
        private DevExpress.XtraEditors.TextEdit uxCommentTextBox;
        private DevExpress.XtraEditors.TextEdit uxOrderRefTextBox;
        private System.Windows.Forms.Label uxCommentLabel;
        private System.Windows.Forms.Label uxOrderRefLabel;
        private DevExpress.XtraEditors.PanelControl uxMainButtonsPanel;
        private DevExpress.XtraEditors.SimpleButton uxCloseButton;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxAksHelpButton;
        private DevExpress.XtraEditors.SimpleButton uxProduceNowButton;
    }
}

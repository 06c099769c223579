namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    partial class AksProduceProvisionalOrderForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksProduceProvisionalOrderForm));
            this.uxCloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxGenerateFileButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxFileLocationButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.uxExeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxV2CCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxCommentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxBundleRefTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxCommentLabel = new System.Windows.Forms.Label();
            this.uxBundleRefLabel = new System.Windows.Forms.Label();
            this.uxFileTypeLabel = new System.Windows.Forms.Label();
            this.uxFileLocationLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uxFileLocationButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxExeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxV2CCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCommentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBundleRefTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.ProduceProvisional;
            // 
            // uxGenerateFileButton
            // 
            resources.ApplyResources(this.uxGenerateFileButton, "uxGenerateFileButton");
            this.uxGenerateFileButton.Image = ((System.Drawing.Image)(resources.GetObject("uxGenerateFileButton.Image")));
            this.uxGenerateFileButton.Name = "uxGenerateFileButton";
            this.uxGenerateFileButton.Click += new System.EventHandler(this.uxGenerateFileButton_Click);
            // 
            // uxFileLocationButtonEdit
            // 
            resources.ApplyResources(this.uxFileLocationButtonEdit, "uxFileLocationButtonEdit");
            this.uxFileLocationButtonEdit.Name = "uxFileLocationButtonEdit";
            this.uxFileLocationButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxFileLocationButtonEdit.Properties.ReadOnly = true;
            this.uxFileLocationButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxFileLocationButtonEdit_ButtonClick);
            // 
            // uxExeCheckEdit
            // 
            resources.ApplyResources(this.uxExeCheckEdit, "uxExeCheckEdit");
            this.uxExeCheckEdit.Name = "uxExeCheckEdit";
            this.uxExeCheckEdit.Properties.Caption = resources.GetString("uxExeCheckEdit.Properties.Caption");
            this.uxExeCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.Radio)));
            this.uxExeCheckEdit.Properties.RadioGroupIndex = 1;
            this.uxExeCheckEdit.TabStop = false;
            this.uxExeCheckEdit.CheckedChanged += new System.EventHandler(this.uxExeCheckEdit_CheckedChanged);
            // 
            // uxV2CCheckEdit
            // 
            resources.ApplyResources(this.uxV2CCheckEdit, "uxV2CCheckEdit");
            this.uxV2CCheckEdit.Name = "uxV2CCheckEdit";
            this.uxV2CCheckEdit.Properties.Caption = resources.GetString("uxV2CCheckEdit.Properties.Caption");
            this.uxV2CCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.Radio)));
            this.uxV2CCheckEdit.Properties.RadioGroupIndex = 1;
            this.uxV2CCheckEdit.CheckedChanged += new System.EventHandler(this.uxV2CCheckEdit_CheckedChanged);
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxCloseButton);
            this.uxTopPanel.Controls.Add(this.uxCommentTextEdit);
            this.uxTopPanel.Controls.Add(this.uxAksHelpButton);
            this.uxTopPanel.Controls.Add(this.uxGenerateFileButton);
            this.uxTopPanel.Controls.Add(this.uxBundleRefTextEdit);
            this.uxTopPanel.Controls.Add(this.uxCommentLabel);
            this.uxTopPanel.Controls.Add(this.uxBundleRefLabel);
            this.uxTopPanel.Controls.Add(this.uxExeCheckEdit);
            this.uxTopPanel.Controls.Add(this.uxV2CCheckEdit);
            this.uxTopPanel.Controls.Add(this.uxFileTypeLabel);
            this.uxTopPanel.Controls.Add(this.uxFileLocationLabel);
            this.uxTopPanel.Controls.Add(this.uxFileLocationButtonEdit);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxCommentTextEdit
            // 
            resources.ApplyResources(this.uxCommentTextEdit, "uxCommentTextEdit");
            this.uxCommentTextEdit.Name = "uxCommentTextEdit";
            this.uxCommentTextEdit.Properties.ReadOnly = true;
            // 
            // uxBundleRefTextEdit
            // 
            resources.ApplyResources(this.uxBundleRefTextEdit, "uxBundleRefTextEdit");
            this.uxBundleRefTextEdit.Name = "uxBundleRefTextEdit";
            this.uxBundleRefTextEdit.Properties.ReadOnly = true;
            // 
            // uxCommentLabel
            // 
            resources.ApplyResources(this.uxCommentLabel, "uxCommentLabel");
            this.uxCommentLabel.Name = "uxCommentLabel";
            // 
            // uxBundleRefLabel
            // 
            resources.ApplyResources(this.uxBundleRefLabel, "uxBundleRefLabel");
            this.uxBundleRefLabel.Name = "uxBundleRefLabel";
            // 
            // uxFileTypeLabel
            // 
            resources.ApplyResources(this.uxFileTypeLabel, "uxFileTypeLabel");
            this.uxFileTypeLabel.Name = "uxFileTypeLabel";
            // 
            // uxFileLocationLabel
            // 
            resources.ApplyResources(this.uxFileLocationLabel, "uxFileLocationLabel");
            this.uxFileLocationLabel.Name = "uxFileLocationLabel";
            // 
            // AksProduceProvisionalOrderForm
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
            this.Controls.Add(this.uxTopPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksProduceProvisionalOrderForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxFileLocationButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxExeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxV2CCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxCommentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBundleRefTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton uxCloseButton;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxAksHelpButton;
        private DevExpress.XtraEditors.SimpleButton uxGenerateFileButton;
        private DevExpress.XtraEditors.ButtonEdit uxFileLocationButtonEdit;
        private DevExpress.XtraEditors.CheckEdit uxExeCheckEdit;
        private DevExpress.XtraEditors.CheckEdit uxV2CCheckEdit;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private System.Windows.Forms.Label uxFileTypeLabel;
        private System.Windows.Forms.Label uxFileLocationLabel;
        private DevExpress.XtraEditors.TextEdit uxCommentTextEdit;
        private DevExpress.XtraEditors.TextEdit uxBundleRefTextEdit;
        private System.Windows.Forms.Label uxCommentLabel;
        private System.Windows.Forms.Label uxBundleRefLabel;

        System.EventHandler _browseForDestClickEvent;
        private System.ComponentModel.CancelEventHandler _generateOrderButtonClickEvent;
        System.EventHandler _setV2cFileTypeEvent;
        System.EventHandler _setExeFileTypeEvent;

    }

}

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    partial class PrilerenRteInstallerForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenRteInstallerForm));
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxRteInstallerType = new System.Windows.Forms.Label();
            this.uxOutLocationButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.uxLabelV2CFileLocation = new System.Windows.Forms.Label();
            this.uxFileLocationButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.uxLabelType = new System.Windows.Forms.Label();
            this.uxLabelFileName = new System.Windows.Forms.Label();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.uxCheckEditPkg = new DevExpress.XtraEditors.CheckEdit();
            this.uxMacLabel = new System.Windows.Forms.Label();
            this.uxCheckEditApp = new DevExpress.XtraEditors.CheckEdit();
            this.uxCheckEditDll = new DevExpress.XtraEditors.CheckEdit();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxCloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxPrilerenHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxGenerateFileButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOutLocationButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFileLocationButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCheckEditPkg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCheckEditApp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCheckEditDll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxRteInstallerType);
            this.uxTopPanel.Controls.Add(this.uxOutLocationButtonEdit);
            this.uxTopPanel.Controls.Add(this.uxLabelV2CFileLocation);
            this.uxTopPanel.Controls.Add(this.uxFileLocationButtonEdit);
            this.uxTopPanel.Controls.Add(this.uxLabelType);
            this.uxTopPanel.Controls.Add(this.uxLabelFileName);
            this.uxTopPanel.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxRteInstallerType
            // 
            resources.ApplyResources(this.uxRteInstallerType, "uxRteInstallerType");
            this.uxRteInstallerType.Name = "uxRteInstallerType";
            // 
            // uxOutLocationButtonEdit
            // 
            resources.ApplyResources(this.uxOutLocationButtonEdit, "uxOutLocationButtonEdit");
            this.uxOutLocationButtonEdit.Name = "uxOutLocationButtonEdit";
            this.uxOutLocationButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxOutLocationButtonEdit.Properties.ReadOnly = true;
            this.uxOutLocationButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxOutLocationButtonEdit_ButtonClick);
            // 
            // uxLabelV2CFileLocation
            // 
            resources.ApplyResources(this.uxLabelV2CFileLocation, "uxLabelV2CFileLocation");
            this.uxLabelV2CFileLocation.Name = "uxLabelV2CFileLocation";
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
            // uxLabelType
            // 
            resources.ApplyResources(this.uxLabelType, "uxLabelType");
            this.uxLabelType.Name = "uxLabelType";
            // 
            // uxLabelFileName
            // 
            resources.ApplyResources(this.uxLabelFileName, "uxLabelFileName");
            this.uxLabelFileName.Name = "uxLabelFileName";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.uxCheckEditPkg);
            this.panelControl1.Controls.Add(this.uxMacLabel);
            this.panelControl1.Controls.Add(this.uxCheckEditApp);
            this.panelControl1.Controls.Add(this.uxCheckEditDll);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // uxCheckEditPkg
            // 
            resources.ApplyResources(this.uxCheckEditPkg, "uxCheckEditPkg");
            this.uxCheckEditPkg.Name = "uxCheckEditPkg";
            this.uxCheckEditPkg.Properties.Caption = resources.GetString("uxCheckEditPkg.Properties.Caption");
            this.uxCheckEditPkg.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.uxCheckEditPkg.Properties.RadioGroupIndex = 1;
            this.uxCheckEditPkg.TabStop = false;
            this.uxCheckEditPkg.CheckedChanged += new System.EventHandler(this.uxCheckEditPkg_CheckedChanged);
            // 
            // uxMacLabel
            // 
            resources.ApplyResources(this.uxMacLabel, "uxMacLabel");
            this.uxMacLabel.Name = "uxMacLabel";
            // 
            // uxCheckEditApp
            // 
            resources.ApplyResources(this.uxCheckEditApp, "uxCheckEditApp");
            this.uxCheckEditApp.Name = "uxCheckEditApp";
            this.uxCheckEditApp.Properties.Caption = resources.GetString("uxCheckEditApp.Properties.Caption");
            this.uxCheckEditApp.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.uxCheckEditApp.Properties.RadioGroupIndex = 1;
            this.uxCheckEditApp.CheckedChanged += new System.EventHandler(this.uxCheckEditApp_CheckedChanged);
            // 
            // uxCheckEditDll
            // 
            resources.ApplyResources(this.uxCheckEditDll, "uxCheckEditDll");
            this.uxCheckEditDll.Name = "uxCheckEditDll";
            this.uxCheckEditDll.Properties.Appearance.Options.UseTextOptions = true;
            this.uxCheckEditDll.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxCheckEditDll.Properties.Caption = resources.GetString("uxCheckEditDll.Properties.Caption");
            this.uxCheckEditDll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.uxCheckEditDll.Properties.RadioGroupIndex = 1;
            this.uxCheckEditDll.TabStop = false;
            this.uxCheckEditDll.CheckedChanged += new System.EventHandler(this.uxCheckEditDll_CheckedChanged);
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxCloseButton);
            this.uxBottomPanel.Controls.Add(this.uxPrilerenHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxGenerateFileButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxCloseButton
            // 
            this.uxCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCloseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCloseButton.Image")));
            resources.ApplyResources(this.uxCloseButton, "uxCloseButton");
            this.uxCloseButton.Name = "uxCloseButton";
            // 
            // uxPrilerenHelpButton
            // 
            resources.ApplyResources(this.uxPrilerenHelpButton, "uxPrilerenHelpButton");
            this.uxPrilerenHelpButton.Name = "uxPrilerenHelpButton";
            this.uxPrilerenHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.RteInstaller;
            // 
            // uxGenerateFileButton
            // 
            resources.ApplyResources(this.uxGenerateFileButton, "uxGenerateFileButton");
            this.uxGenerateFileButton.Image = ((System.Drawing.Image)(resources.GetObject("uxGenerateFileButton.Image")));
            this.uxGenerateFileButton.Name = "uxGenerateFileButton";
            this.uxGenerateFileButton.Click += new System.EventHandler(this.uxGenerateFileButton_Click);
            // 
            // PrilerenRteInstallerForm
            // 
            this.AcceptButton = this.uxGenerateFileButton;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(227, 241, 254);
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.uxCloseButton;
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxTopPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrilerenRteInstallerForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            this.uxTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOutLocationButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxFileLocationButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCheckEditPkg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCheckEditApp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCheckEditDll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private System.Windows.Forms.Label uxRteInstallerType;
        private DevExpress.XtraEditors.ButtonEdit uxOutLocationButtonEdit;
        private System.Windows.Forms.Label uxLabelV2CFileLocation;
        private DevExpress.XtraEditors.ButtonEdit uxFileLocationButtonEdit;
        private System.Windows.Forms.Label uxLabelType;
        private System.Windows.Forms.Label uxLabelFileName;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit uxCheckEditPkg;
        private System.Windows.Forms.Label uxMacLabel;
        private DevExpress.XtraEditors.CheckEdit uxCheckEditApp;
        private DevExpress.XtraEditors.CheckEdit uxCheckEditDll;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraEditors.SimpleButton uxCloseButton;
        private DevExpress.XtraEditors.SimpleButton uxGenerateFileButton;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxPrilerenHelpButton;

    }
}

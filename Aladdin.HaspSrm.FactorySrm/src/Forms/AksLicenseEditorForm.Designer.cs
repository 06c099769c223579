using System.Windows.Forms;
namespace Aladdin.HaspSrm.FactorySrm.Forms {
    partial class PrilerenLicenseEditorForm {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenLicenseEditorForm));
            this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxKeysPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxKeysGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.uxValidTypesPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksHaspKeysIndicatorBar = new Aladdin.CustomControls.AksHaspKeysIndicatorBar();
            this.uxAksLicenseAccessibility = new Aladdin.HaspSrm.FactorySrm.Controls.Licensing.AksLicenseAccessibility();
            this.uxAksLicenseConcurrency = new Aladdin.HaspSrm.FactorySrm.Controls.Licensing.AksLicenseConcurrency();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksLicenseTerms = new Aladdin.HaspSrm.FactorySrm.Controls.Licensing.PrilerenLicenseTerms();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxOkButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysPanel)).BeginInit();
            this.uxKeysPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysGroupControl)).BeginInit();
            this.uxKeysGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxValidTypesPanel)).BeginInit();
            this.uxValidTypesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMainPanel.Controls.Add(this.uxKeysPanel);
            this.uxMainPanel.Controls.Add(this.uxAksLicenseAccessibility);
            this.uxMainPanel.Controls.Add(this.uxAksLicenseConcurrency);
            this.uxMainPanel.Controls.Add(this.uxTopPanel);
            this.uxMainPanel.Controls.Add(this.uxBottomPanel);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // uxKeysPanel
            // 
            this.uxKeysPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxKeysPanel.Controls.Add(this.uxKeysGroupControl);
            resources.ApplyResources(this.uxKeysPanel, "uxKeysPanel");
            this.uxKeysPanel.Name = "uxKeysPanel";
            // 
            // uxKeysGroupControl
            // 
            resources.ApplyResources(this.uxKeysGroupControl, "uxKeysGroupControl");
            this.uxKeysGroupControl.Controls.Add(this.uxValidTypesPanel);
            this.uxKeysGroupControl.Name = "uxKeysGroupControl";
            // 
            // uxValidTypesPanel
            // 
            this.uxValidTypesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.uxValidTypesPanel.Controls.Add(this.uxAksHaspKeysIndicatorBar);
            resources.ApplyResources(this.uxValidTypesPanel, "uxValidTypesPanel");
            this.uxValidTypesPanel.Name = "uxValidTypesPanel";
            // 
            // uxAksHaspKeysIndicatorBar
            // 
            resources.ApplyResources(this.uxAksHaspKeysIndicatorBar, "uxAksHaspKeysIndicatorBar");
            this.uxAksHaspKeysIndicatorBar.Name = "uxAksHaspKeysIndicatorBar";
            this.uxAksHaspKeysIndicatorBar.TabStop = false;
            // 
            // uxAksLicenseAccessibility
            // 
            resources.ApplyResources(this.uxAksLicenseAccessibility, "uxAksLicenseAccessibility");
            this.uxAksLicenseAccessibility.Name = "uxAksLicenseAccessibility";
            this.uxAksLicenseAccessibility.NetworkChecked = false;
            this.uxAksLicenseAccessibility.NetworkEnable = false;
            this.uxAksLicenseAccessibility.RemoteDesktopsChecked = false;
            this.uxAksLicenseAccessibility.VirtualMachineChecked = false;
            // 
            // uxAksLicenseConcurrency
            // 
            this.uxAksLicenseConcurrency.ConcurrencyChecked = false;
            this.uxAksLicenseConcurrency.ConcurrencyValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.uxAksLicenseConcurrency.DetachingChecked = false;
            resources.ApplyResources(this.uxAksLicenseConcurrency, "uxAksLicenseConcurrency");
            this.uxAksLicenseConcurrency.Name = "uxAksLicenseConcurrency";
            this.uxAksLicenseConcurrency.SetAddSubstractChecked = true;
            this.uxAksLicenseConcurrency.SetAtOrderTimeChecked = false;
            this.uxAksLicenseConcurrency.SetUnlimitedChecked = false;
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxAksLicenseTerms);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxAksLicenseTerms
            // 
            resources.ApplyResources(this.uxAksLicenseTerms, "uxAksLicenseTerms");
            this.uxAksLicenseTerms.ExecutionsSpecifyAtOrderTime = false;
            this.uxAksLicenseTerms.ExecutionsValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uxAksLicenseTerms.ExpirationDate = new System.DateTime(2009, 6, 15, 13, 55, 11, 696);
            this.uxAksLicenseTerms.ExpirationDateSpecifyAtOrderTime = false;
            this.uxAksLicenseTerms.Name = "uxAksLicenseTerms";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxOkButton);
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxOkButton
            // 
            resources.ApplyResources(this.uxOkButton, "uxOkButton");
            this.uxOkButton.Name = "uxOkButton";
            this.uxOkButton.Click += new System.EventHandler(this.uxOkButton_Click);
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.EditLicense;
            // 
            // uxCancelButton
            // 
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // AksLicenseEditorForm
            // 
            this.AcceptButton = this.uxOkButton;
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
            this.Controls.Add(this.uxMainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksLicenseEditorForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysPanel)).EndInit();
            this.uxKeysPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysGroupControl)).EndInit();
            this.uxKeysGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxValidTypesPanel)).EndInit();
            this.uxValidTypesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraEditors.PanelControl uxMainPanel;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraEditors.SimpleButton uxOkButton;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxAksHelpButton;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private Aladdin.HaspSrm.FactorySrm.Controls.Licensing.PrilerenLicenseTerms uxAksLicenseTerms;
        private DevExpress.XtraEditors.GroupControl uxKeysGroupControl;
        private DevExpress.XtraEditors.PanelControl uxValidTypesPanel;
        private Aladdin.CustomControls.AksHaspKeysIndicatorBar uxAksHaspKeysIndicatorBar;
        private DevExpress.XtraEditors.PanelControl uxKeysPanel;
        private Aladdin.HaspSrm.FactorySrm.Controls.Licensing.AksLicenseConcurrency uxAksLicenseConcurrency;
        private Aladdin.HaspSrm.FactorySrm.Controls.Licensing.AksLicenseAccessibility uxAksLicenseAccessibility;
    }
}

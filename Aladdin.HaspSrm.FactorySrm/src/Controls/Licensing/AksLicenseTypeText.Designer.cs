namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    partial class AksLicenseTypeText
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksLicenseTypeText));
            this.uxTypeLabel = new System.Windows.Forms.Label();
            this.uxLicensingTypeTitle = new System.Windows.Forms.Label();
            this.uxSeperatorPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeperatorPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.Controls.Add(this.uxSeperatorPanel);
            this.uxMainPanel.Controls.Add(this.uxTypeLabel);
            this.uxMainPanel.Controls.Add(this.uxLicensingTypeTitle);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            // 
            // uxTypeLabel
            // 
            resources.ApplyResources(this.uxTypeLabel, "uxTypeLabel");
            this.uxTypeLabel.Name = "uxTypeLabel";
            // 
            // uxLicensingTypeTitle
            // 
            resources.ApplyResources(this.uxLicensingTypeTitle, "uxLicensingTypeTitle");
            this.uxLicensingTypeTitle.Name = "uxLicensingTypeTitle";
            // 
            // uxSeperatorPanel
            // 
            resources.ApplyResources(this.uxSeperatorPanel, "uxSeperatorPanel");
            this.uxSeperatorPanel.Name = "uxSeperatorPanel";
            // 
            // AksLicenseTypeText
            // 
            this.Name = "AksLicenseTypeText";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            this.uxMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeperatorPanel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label uxTypeLabel;
        private System.Windows.Forms.Label uxLicensingTypeTitle;
        private DevExpress.XtraEditors.PanelControl uxSeperatorPanel;


    }
}

using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    partial class AksLicenseTypeCount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksLicenseTypeCount));
            this.uxValueCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxSetAtOrderTimeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxExecutionsLabel = new System.Windows.Forms.Label();
            this.uxValueSpinEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksSpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxValueCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSetAtOrderTimeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxValueSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.Controls.Add(this.uxExecutionsLabel);
            this.uxMainPanel.Controls.Add(this.uxValueCheckEdit);
            this.uxMainPanel.Controls.Add(this.uxSetAtOrderTimeCheckEdit);
            this.uxMainPanel.Controls.Add(this.uxValueSpinEdit);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            // 
            // uxValueCheckEdit
            // 
            resources.ApplyResources(this.uxValueCheckEdit, "uxValueCheckEdit");
            this.uxValueCheckEdit.Name = "uxValueCheckEdit";
            this.uxValueCheckEdit.Properties.Caption = resources.GetString("uxValueCheckEdit.Properties.Caption");
            this.uxValueCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxValueCheckEdit.Properties.RadioGroupIndex = 3;
            this.uxValueCheckEdit.CheckedChanged += new System.EventHandler(this.uxValueCheckEdit_CheckedChanged);
            // 
            // uxSetAtOrderTimeCheckEdit
            // 
            resources.ApplyResources(this.uxSetAtOrderTimeCheckEdit, "uxSetAtOrderTimeCheckEdit");
            this.uxSetAtOrderTimeCheckEdit.Name = "uxSetAtOrderTimeCheckEdit";
            this.uxSetAtOrderTimeCheckEdit.Properties.Caption = resources.GetString("uxSetAtOrderTimeCheckEdit.Properties.Caption");
            this.uxSetAtOrderTimeCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxSetAtOrderTimeCheckEdit.Properties.RadioGroupIndex = 3;
            this.uxSetAtOrderTimeCheckEdit.TabStop = false;
            // 
            // uxExecutionsLabel
            // 
            resources.ApplyResources(this.uxExecutionsLabel, "uxExecutionsLabel");
            this.uxExecutionsLabel.Name = "uxExecutionsLabel";
            // 
            // uxValueSpinEdit
            // 
            resources.ApplyResources(this.uxValueSpinEdit, "uxValueSpinEdit");
            this.uxValueSpinEdit.Name = "uxValueSpinEdit";
            this.uxValueSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxValueSpinEdit.Properties.IsFloatValue = false;
            this.uxValueSpinEdit.Properties.Mask.EditMask = resources.GetString("uxValueSpinEdit.Properties.Mask.EditMask");
            this.uxValueSpinEdit.Properties.MaxValue = new decimal(new int[] {
            3650,
            0,
            0,
            0});
            this.uxValueSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // AksLicenseTypeCount
            // 
            this.Name = "AksLicenseTypeCount";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            this.uxMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxValueCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSetAtOrderTimeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxValueSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit uxValueCheckEdit;
        private DevExpress.XtraEditors.CheckEdit uxSetAtOrderTimeCheckEdit;
        private AksSpinEdit uxValueSpinEdit;
        private System.Windows.Forms.Label uxExecutionsLabel;

    }
}

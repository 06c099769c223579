namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    partial class PrilerenLicenseTypeDate
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenLicenseTypeDate));
            this.uxDateCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxSetAtOrderTimeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxExpirationDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.uxExpirationLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSetAtOrderTimeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxExpirationDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.Controls.Add(this.uxDateCheckEdit);
            this.uxMainPanel.Controls.Add(this.uxSetAtOrderTimeCheckEdit);
            this.uxMainPanel.Controls.Add(this.uxExpirationDateEdit);
            this.uxMainPanel.Controls.Add(this.uxExpirationLabel);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            // 
            // uxDateCheckEdit
            // 
            resources.ApplyResources(this.uxDateCheckEdit, "uxDateCheckEdit");
            this.uxDateCheckEdit.Name = "uxDateCheckEdit";
            this.uxDateCheckEdit.Properties.Caption = resources.GetString("uxDateCheckEdit.Properties.Caption");
            this.uxDateCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxDateCheckEdit.Properties.RadioGroupIndex = 2;
            this.uxDateCheckEdit.CheckedChanged += new System.EventHandler(this.uxDateCheckEdit_CheckedChanged);
            // 
            // uxSetAtOrderTimeCheckEdit
            // 
            resources.ApplyResources(this.uxSetAtOrderTimeCheckEdit, "uxSetAtOrderTimeCheckEdit");
            this.uxSetAtOrderTimeCheckEdit.Name = "uxSetAtOrderTimeCheckEdit";
            this.uxSetAtOrderTimeCheckEdit.Properties.Caption = resources.GetString("uxSetAtOrderTimeCheckEdit.Properties.Caption");
            this.uxSetAtOrderTimeCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxSetAtOrderTimeCheckEdit.Properties.RadioGroupIndex = 2;
            this.uxSetAtOrderTimeCheckEdit.TabStop = false;
            // 
            // uxExpirationDateEdit
            // 
            resources.ApplyResources(this.uxExpirationDateEdit, "uxExpirationDateEdit");
            this.uxExpirationDateEdit.Name = "uxExpirationDateEdit";
            this.uxExpirationDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.uxExpirationDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxExpirationDateEdit.Properties.MaxValue = new System.DateTime(2037, 12, 31, 0, 0, 0, 0);
            this.uxExpirationDateEdit.Properties.MinValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.uxExpirationDateEdit.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            // 
            // uxExpirationLabel
            // 
            resources.ApplyResources(this.uxExpirationLabel, "uxExpirationLabel");
            this.uxExpirationLabel.Name = "uxExpirationLabel";
            // 
            // PrilerenLicenseTypeDate
            // 
            this.Name = "PrilerenLicenseTypeDate";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            this.uxMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDateCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSetAtOrderTimeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxExpirationDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    partial class AksOrderDetailsProductKeysControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksOrderDetailsProductKeysControl));
            this.uxNumberOfProductKeysLabel = new System.Windows.Forms.Label();
            this.uxProductKeyAllowedActivationLabel = new System.Windows.Forms.Label();
            this.uxActivationsLabel = new System.Windows.Forms.Label();
            this.uxNumberOfProductKeysSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.uxProductKeyAllowedSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNumberOfProductKeysSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductKeyAllowedSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxNumberOfProductKeysLabel
            // 
            resources.ApplyResources(this.uxNumberOfProductKeysLabel, "uxNumberOfProductKeysLabel");
            this.uxNumberOfProductKeysLabel.Name = "uxNumberOfProductKeysLabel";
            // 
            // uxProductKeyAllowedActivationLabel
            // 
            resources.ApplyResources(this.uxProductKeyAllowedActivationLabel, "uxProductKeyAllowedActivationLabel");
            this.uxProductKeyAllowedActivationLabel.Name = "uxProductKeyAllowedActivationLabel";
            this.uxProductKeyAllowedActivationLabel.Click += new System.EventHandler(this.label2_Click);
            // 
            // uxActivationsLabel
            // 
            resources.ApplyResources(this.uxActivationsLabel, "uxActivationsLabel");
            this.uxActivationsLabel.Name = "uxActivationsLabel";
            // 
            // uxNumberOfProductKeysSpinEdit
            // 
            resources.ApplyResources(this.uxNumberOfProductKeysSpinEdit, "uxNumberOfProductKeysSpinEdit");
            this.uxNumberOfProductKeysSpinEdit.Name = "uxNumberOfProductKeysSpinEdit";
            this.uxNumberOfProductKeysSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.uxNumberOfProductKeysSpinEdit.Properties.IsFloatValue = false;
            this.uxNumberOfProductKeysSpinEdit.Properties.Mask.EditMask = resources.GetString("uxNumberOfProductKeysSpinEdit.Properties.Mask.EditMask");
            this.uxNumberOfProductKeysSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.uxNumberOfProductKeysSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // uxProductKeyAllowedSpinEdit
            // 
            resources.ApplyResources(this.uxProductKeyAllowedSpinEdit, "uxProductKeyAllowedSpinEdit");
            this.uxProductKeyAllowedSpinEdit.Name = "uxProductKeyAllowedSpinEdit";
            this.uxProductKeyAllowedSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.uxProductKeyAllowedSpinEdit.Properties.IsFloatValue = false;
            this.uxProductKeyAllowedSpinEdit.Properties.Mask.EditMask = resources.GetString("uxProductKeyAllowedSpinEdit.Properties.Mask.EditMask");
            this.uxProductKeyAllowedSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.uxProductKeyAllowedSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // AksOrderDetailsProductKeysControl
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.uxProductKeyAllowedSpinEdit);
            this.Controls.Add(this.uxNumberOfProductKeysSpinEdit);
            this.Controls.Add(this.uxActivationsLabel);
            this.Controls.Add(this.uxProductKeyAllowedActivationLabel);
            this.Controls.Add(this.uxNumberOfProductKeysLabel);
            this.Name = "AksOrderDetailsProductKeysControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.AksOrderDetailsProductKeysControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uxNumberOfProductKeysSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductKeyAllowedSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label uxNumberOfProductKeysLabel;
        private System.Windows.Forms.Label uxActivationsLabel;
        private System.Windows.Forms.Label uxProductKeyAllowedActivationLabel;
        private DevExpress.XtraEditors.SpinEdit uxNumberOfProductKeysSpinEdit;
        private DevExpress.XtraEditors.SpinEdit uxProductKeyAllowedSpinEdit;
    }

}

/*
 * User control with one whole-number spin editor for how many keys an order produces. The value is
 * exposed as text, so callers parse and format it themselves. The editor takes values from 1 to 10000.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public class AksOrderDetailsKeysControl : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label uxNumberOfKeysLabel;
        private DevExpress.XtraEditors.SpinEdit uxNumberOfKeysSpinEdit;

        public AksOrderDetailsKeysControl()
        {
            InitializeComponent();
        }

        public string NumberOfKeys
        {
            get { return uxNumberOfKeysSpinEdit.Text; }
            set { uxNumberOfKeysSpinEdit.Text = value; }
        }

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
            this.uxNumberOfKeysLabel = new System.Windows.Forms.Label();
            this.uxNumberOfKeysSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.uxNumberOfKeysSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxNumberOfKeysLabel
            // 
            this.uxNumberOfKeysLabel.Location = new System.Drawing.Point(8, 11);
            this.uxNumberOfKeysLabel.Name = "uxNumberOfKeysLabel";
            this.uxNumberOfKeysLabel.Size = new System.Drawing.Size(166, 20);
            this.uxNumberOfKeysLabel.TabIndex = 0;
            this.uxNumberOfKeysLabel.Text = "Number of keys";
            // 
            // uxNumberOfKeysSpinEdit
            // 
            this.uxNumberOfKeysSpinEdit.Location = new System.Drawing.Point(180, 8);
            this.uxNumberOfKeysSpinEdit.Name = "uxNumberOfKeysSpinEdit";
            this.uxNumberOfKeysSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.uxNumberOfKeysSpinEdit.Properties.IsFloatValue = false;
            this.uxNumberOfKeysSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.uxNumberOfKeysSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uxNumberOfKeysSpinEdit.Size = new System.Drawing.Size(80, 20);
            this.uxNumberOfKeysSpinEdit.TabIndex = 1;
            // 
            // AksOrderDetailsKeysControl
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.uxNumberOfKeysSpinEdit);
            this.Controls.Add(this.uxNumberOfKeysLabel);
            this.Name = "AksOrderDetailsKeysControl";
            this.Size = new System.Drawing.Size(364, 96);
            ((System.ComponentModel.ISupportInitialize)(this.uxNumberOfKeysSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

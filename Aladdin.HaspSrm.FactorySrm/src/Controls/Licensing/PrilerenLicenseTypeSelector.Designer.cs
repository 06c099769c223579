using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
  partial class PrilerenLicenseTypeSelector
  {
    private System.ComponentModel.IContainer components;
    private Label uxLicensingTypeTitle;
    private ComboBoxEdit uxLicensingTypeComboBox;
    private PanelControl uxSeperatorPanel;

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenLicenseTypeSelector));
      this.uxLicensingTypeTitle = new System.Windows.Forms.Label();
      this.uxLicensingTypeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
      this.uxSeperatorPanel = new DevExpress.XtraEditors.PanelControl();
      ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
      this.uxMainPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxLicensingTypeComboBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxSeperatorPanel)).BeginInit();
      this.SuspendLayout();
      // 
      // uxMainPanel
      // 
      this.uxMainPanel.Controls.Add(this.uxSeperatorPanel);
      this.uxMainPanel.Controls.Add(this.uxLicensingTypeComboBox);
      this.uxMainPanel.Controls.Add(this.uxLicensingTypeTitle);
      resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
      // 
      // uxLicensingTypeTitle
      // 
      resources.ApplyResources(this.uxLicensingTypeTitle, "uxLicensingTypeTitle");
      this.uxLicensingTypeTitle.Name = "uxLicensingTypeTitle";
      // 
      // uxLicensingTypeComboBox
      // 
      resources.ApplyResources(this.uxLicensingTypeComboBox, "uxLicensingTypeComboBox");
      this.uxLicensingTypeComboBox.Name = "uxLicensingTypeComboBox";
      this.uxLicensingTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.uxLicensingTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.uxLicensingTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.uxLicensingTypeComboBox_SelectedIndexChanged);
      // 
      // uxSeperatorPanel
      // 
      resources.ApplyResources(this.uxSeperatorPanel, "uxSeperatorPanel");
      this.uxSeperatorPanel.Name = "uxSeperatorPanel";
      // 
      // PrilerenLicenseTypeSelector
      // 
      this.Name = "PrilerenLicenseTypeSelector";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
      this.uxMainPanel.ResumeLayout(false);
      this.uxMainPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxLicensingTypeComboBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxSeperatorPanel)).EndInit();
      this.ResumeLayout(false);

    }
  }
}

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    partial class AksMemoryControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksMemoryControl));
            this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxMemoryEditorPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxMemoryEditorSelectorComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxMemoryTypeLabel = new System.Windows.Forms.Label();
            this.uxHexadecimalDisplayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxGoToLable = new System.Windows.Forms.Label();
            this.uxGotoAddressButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoryEditorPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoryEditorSelectorComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHexadecimalDisplayCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGotoAddressButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMainPanel.Controls.Add(this.uxTopPanel);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxMemoryEditorPanel);
            this.uxTopPanel.Controls.Add(this.uxMemoryEditorSelectorComboBoxEdit);
            this.uxTopPanel.Controls.Add(this.uxMemoryTypeLabel);
            this.uxTopPanel.Controls.Add(this.uxHexadecimalDisplayCheckEdit);
            this.uxTopPanel.Controls.Add(this.uxGoToLable);
            this.uxTopPanel.Controls.Add(this.uxGotoAddressButtonEdit);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxMemoryEditorPanel
            // 
            resources.ApplyResources(this.uxMemoryEditorPanel, "uxMemoryEditorPanel");
            this.uxMemoryEditorPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMemoryEditorPanel.Name = "uxMemoryEditorPanel";
            // 
            // uxMemoryEditorSelectorComboBoxEdit
            // 
            resources.ApplyResources(this.uxMemoryEditorSelectorComboBoxEdit, "uxMemoryEditorSelectorComboBoxEdit");
            this.uxMemoryEditorSelectorComboBoxEdit.Name = "uxMemoryEditorSelectorComboBoxEdit";
            this.uxMemoryEditorSelectorComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxMemoryEditorSelectorComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.uxMemoryEditorSelectorComboBoxEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxMemoryEditorSelectorComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.uxMemoryEditorSelectorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxMemoryEditorSelectorComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxMemoryEditorSelectorComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.uxMemoryEditorSelectorComboBoxEdit_SelectedIndexChanged);
            // 
            // uxMemoryTypeLabel
            // 
            resources.ApplyResources(this.uxMemoryTypeLabel, "uxMemoryTypeLabel");
            this.uxMemoryTypeLabel.Name = "uxMemoryTypeLabel";
            // 
            // uxHexadecimalDisplayCheckEdit
            // 
            resources.ApplyResources(this.uxHexadecimalDisplayCheckEdit, "uxHexadecimalDisplayCheckEdit");
            this.uxHexadecimalDisplayCheckEdit.Name = "uxHexadecimalDisplayCheckEdit";
            this.uxHexadecimalDisplayCheckEdit.Properties.Caption = resources.GetString("uxHexadecimalDisplayCheckEdit.Properties.Caption");
            this.uxHexadecimalDisplayCheckEdit.CheckedChanged += new System.EventHandler(this.uxHexadecimalDisplayCheckEdit_CheckedChanged);
            // 
            // uxGoToLable
            // 
            resources.ApplyResources(this.uxGoToLable, "uxGoToLable");
            this.uxGoToLable.Name = "uxGoToLable";
            // 
            // uxGotoAddressButtonEdit
            // 
            resources.ApplyResources(this.uxGotoAddressButtonEdit, "uxGotoAddressButtonEdit");
            this.uxGotoAddressButtonEdit.Name = "uxGotoAddressButtonEdit";
            this.uxGotoAddressButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxGotoAddressButtonEdit.Properties.MaxLength = 6;
            this.uxGotoAddressButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxGotoAddressButtonEdit_ButtonClick);
            this.uxGotoAddressButtonEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxGotoAddressButtonEdit_KeyDown);
            // 
            // AksMemoryControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxMainPanel);
            this.Name = "AksMemoryControl";
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            this.uxTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoryEditorPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoryEditorSelectorComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHexadecimalDisplayCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGotoAddressButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl uxMainPanel;
        private System.Windows.Forms.Label uxMemoryTypeLabel;
        private DevExpress.XtraEditors.CheckEdit uxHexadecimalDisplayCheckEdit;
        private DevExpress.XtraEditors.ComboBoxEdit uxMemoryEditorSelectorComboBoxEdit;
        private DevExpress.XtraEditors.ButtonEdit uxGotoAddressButtonEdit;
        private System.Windows.Forms.Label uxGoToLable;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private DevExpress.XtraEditors.PanelControl uxMemoryEditorPanel;
        private AksMemorySegmentsEditorControl uxMemorySegmentsEditor;

    }
}

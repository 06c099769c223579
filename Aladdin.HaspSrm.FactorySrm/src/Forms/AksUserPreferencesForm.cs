/*
 * A preferences dialog that edits four folder paths, a protection type and an import flag, but
 * neither browses nor saves anything itself. Each button press is passed on through one of several
 * public events whose delegates are kept in private fields and invoked only when something has
 * subscribed. Every change to a path text, the protection radio group or the import check box is
 * funnelled through LaunchEnableSaveButton into EnableSaveButton, and a subscriber can answer
 * through SaveButtonEnabled. Callers load the form by setting the path properties,
 * SelectedProtectionType and AllowImport. Setting one of these to a new value also raises
 * EnableSaveButton, because it changes a control.
 */
using System;
using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
  /// <summary>
  /// User preferences form defintion.
  /// </summary>
  public class AksUserPreferencesForm : AksForm
  {
    #region Private consts
    /// <summary>
    /// These three strings are what _protectionType holds after the SelectedProtectionType setter
    /// or a radio handler runs. The switch in the setter compares against them exactly, so case
    /// matters.
    /// </summary>
    private const string BothProtection     = "Both";
    private const string HwProtection       = "HW";
    private const string SwProtection       = "SW";
    #endregion
    #region Private vars

    /// <summary>
    /// Stays empty until SelectedProtectionType is set or a radio box becomes checked, so the
    /// getter can return an empty string on a fresh form.
    /// </summary>
    private string _protectionType = string.Empty;
    #endregion
    #region Designer generated fields

    /// <summary>
    /// Backing delegates for the public events below. Each handler tests its delegate for null
    /// before invoking it, so a click with no subscriber does nothing.
    /// </summary>
    private System.EventHandler _c2VButtonClicked;
    private System.EventHandler _cancelButtonClicked;

    private System.EventHandler _enableSaveButton;
    private System.EventHandler _exportFeaturesButtonClicked;
    private System.EventHandler _restoreUserPreferencesButtonClicked;
    private System.EventHandler _saveButtonClicked;
    private System.EventHandler _v2CButtonClicked;
    private System.EventHandler _vendorCodeButtonClicked;

    private readonly System.ComponentModel.Container components;
    private AksHelpButton uxAksHelpButton;
    private CheckEdit uxAllowImportcheckEdit;
    private CheckEdit uxBothCheckEdit;
    private SimpleButton uxButtonCancel;
    private SimpleButton uxButtonRestoreUserPreferences;
    private SimpleButton uxButtonSave;
    private Label uxC2VFilesLabel;
    private Label uxExportFilesLabel;

    private CheckEdit uxHardwareCheckEdit;
    private GroupControl uxImportedProductsgroupControl;
    private PanelControl uxLowerPanelControl;
    private GroupControl uxProtectionTypegroupControl;
    private Label uxRestoreUserPreferencesLabel;

    private CheckEdit uxSoftwareCheckEdit;
    private DevExpress.XtraTab.XtraTabControl uxTabControlUserPreferences;
    private DevExpress.XtraTab.XtraTabPage uxTabFileLocations;

    private DevExpress.XtraTab.XtraTabPage uxTabGeneral;
    private DevExpress.XtraTab.XtraTabPage uxTabOptions;
    private ButtonEdit uxTextBoxC2V;
    private ButtonEdit uxTextBoxExportFeatures;
    private ButtonEdit uxTextBoxV2C;
    private ButtonEdit uxTextBoxVendorCode;
    private PanelControl uxUpperPanelControl;
    private Label uxV2CFilesLabel;
    private Label uxVendorCodeFilesLabel;
    #endregion
    #region Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksUserPreferencesForm));
      this.uxVendorCodeFilesLabel = new System.Windows.Forms.Label();
      this.uxV2CFilesLabel = new System.Windows.Forms.Label();
      this.uxTabControlUserPreferences = new DevExpress.XtraTab.XtraTabControl();
      this.uxTabGeneral = new DevExpress.XtraTab.XtraTabPage();
      this.uxRestoreUserPreferencesLabel = new System.Windows.Forms.Label();
      this.uxButtonRestoreUserPreferences = new DevExpress.XtraEditors.SimpleButton();
      this.uxTabOptions = new DevExpress.XtraTab.XtraTabPage();
      this.uxImportedProductsgroupControl = new DevExpress.XtraEditors.GroupControl();
      this.uxAllowImportcheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.uxProtectionTypegroupControl = new DevExpress.XtraEditors.GroupControl();
      this.uxHardwareCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.uxBothCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.uxSoftwareCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.uxTabFileLocations = new DevExpress.XtraTab.XtraTabPage();
      this.uxTextBoxExportFeatures = new DevExpress.XtraEditors.ButtonEdit();
      this.uxTextBoxVendorCode = new DevExpress.XtraEditors.ButtonEdit();
      this.uxTextBoxV2C = new DevExpress.XtraEditors.ButtonEdit();
      this.uxExportFilesLabel = new System.Windows.Forms.Label();
      this.uxTextBoxC2V = new DevExpress.XtraEditors.ButtonEdit();
      this.uxC2VFilesLabel = new System.Windows.Forms.Label();
      this.uxUpperPanelControl = new DevExpress.XtraEditors.PanelControl();
      this.uxLowerPanelControl = new DevExpress.XtraEditors.PanelControl();
      this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
      this.uxButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.uxButtonSave = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.uxTabControlUserPreferences)).BeginInit();
      this.uxTabControlUserPreferences.SuspendLayout();
      this.uxTabGeneral.SuspendLayout();
      this.uxTabOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxImportedProductsgroupControl)).BeginInit();
      this.uxImportedProductsgroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxAllowImportcheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxProtectionTypegroupControl)).BeginInit();
      this.uxProtectionTypegroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxHardwareCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxBothCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxSoftwareCheckEdit.Properties)).BeginInit();
      this.uxTabFileLocations.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxExportFeatures.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxVendorCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxV2C.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxC2V.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxUpperPanelControl)).BeginInit();
      this.uxUpperPanelControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxLowerPanelControl)).BeginInit();
      this.uxLowerPanelControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // uxVendorCodeFilesLabel
      // 
      resources.ApplyResources(this.uxVendorCodeFilesLabel, "uxVendorCodeFilesLabel");
      this.uxVendorCodeFilesLabel.Name = "uxVendorCodeFilesLabel";
      // 
      // uxV2CFilesLabel
      // 
      resources.ApplyResources(this.uxV2CFilesLabel, "uxV2CFilesLabel");
      this.uxV2CFilesLabel.Name = "uxV2CFilesLabel";
      // 
      // uxTabControlUserPreferences
      // 
      resources.ApplyResources(this.uxTabControlUserPreferences, "uxTabControlUserPreferences");
      this.uxTabControlUserPreferences.Name = "uxTabControlUserPreferences";
      this.uxTabControlUserPreferences.SelectedTabPage = this.uxTabGeneral;
      this.uxTabControlUserPreferences.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.uxTabGeneral,
            this.uxTabOptions,
            this.uxTabFileLocations});
      // 
      // uxTabGeneral
      // 
      this.uxTabGeneral.Controls.Add(this.uxRestoreUserPreferencesLabel);
      this.uxTabGeneral.Controls.Add(this.uxButtonRestoreUserPreferences);
      this.uxTabGeneral.Name = "uxTabGeneral";
      resources.ApplyResources(this.uxTabGeneral, "uxTabGeneral");
      // 
      // uxRestoreUserPreferencesLabel
      // 
      resources.ApplyResources(this.uxRestoreUserPreferencesLabel, "uxRestoreUserPreferencesLabel");
      this.uxRestoreUserPreferencesLabel.Name = "uxRestoreUserPreferencesLabel";
      // 
      // uxButtonRestoreUserPreferences
      // 
      resources.ApplyResources(this.uxButtonRestoreUserPreferences, "uxButtonRestoreUserPreferences");
      this.uxButtonRestoreUserPreferences.Name = "uxButtonRestoreUserPreferences";
      this.uxButtonRestoreUserPreferences.Click += new System.EventHandler(this.uxButtonRestoreUserPreferences_Click);
      // 
      // uxTabOptions
      // 
      this.uxTabOptions.Controls.Add(this.uxImportedProductsgroupControl);
      this.uxTabOptions.Controls.Add(this.uxProtectionTypegroupControl);
      this.uxTabOptions.Name = "uxTabOptions";
      resources.ApplyResources(this.uxTabOptions, "uxTabOptions");
      // 
      // uxImportedProductsgroupControl
      // 
      this.uxImportedProductsgroupControl.Controls.Add(this.uxAllowImportcheckEdit);
      resources.ApplyResources(this.uxImportedProductsgroupControl, "uxImportedProductsgroupControl");
      this.uxImportedProductsgroupControl.Name = "uxImportedProductsgroupControl";
      // 
      // uxAllowImportcheckEdit
      // 
      resources.ApplyResources(this.uxAllowImportcheckEdit, "uxAllowImportcheckEdit");
      this.uxAllowImportcheckEdit.Name = "uxAllowImportcheckEdit";
      this.uxAllowImportcheckEdit.Properties.Caption = resources.GetString("uxAllowImportcheckEdit.Properties.Caption");
      this.uxAllowImportcheckEdit.CheckedChanged += new System.EventHandler(this.uxAllowImportcheckEdit_CheckedChanged);
      // 
      // uxProtectionTypegroupControl
      // 
      this.uxProtectionTypegroupControl.Controls.Add(this.uxHardwareCheckEdit);
      this.uxProtectionTypegroupControl.Controls.Add(this.uxBothCheckEdit);
      this.uxProtectionTypegroupControl.Controls.Add(this.uxSoftwareCheckEdit);
      resources.ApplyResources(this.uxProtectionTypegroupControl, "uxProtectionTypegroupControl");
      this.uxProtectionTypegroupControl.Name = "uxProtectionTypegroupControl";
      // 
      // uxHardwareCheckEdit
      // 
      resources.ApplyResources(this.uxHardwareCheckEdit, "uxHardwareCheckEdit");
      this.uxHardwareCheckEdit.Name = "uxHardwareCheckEdit";
      this.uxHardwareCheckEdit.Properties.Caption = resources.GetString("uxHardwareCheckEdit.Properties.Caption");
      this.uxHardwareCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((((((((DevExpress.XtraEditors.Controls.CheckStyles.Style1 | DevExpress.XtraEditors.Controls.CheckStyles.Style2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style3) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style4) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style5) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style6) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio3)));
      this.uxHardwareCheckEdit.Properties.RadioGroupIndex = 1;
      this.uxHardwareCheckEdit.TabStop = false;
      this.uxHardwareCheckEdit.CheckedChanged += new System.EventHandler(this.uxHW_CheckedChanged);
      // 
      // uxBothCheckEdit
      // 
      resources.ApplyResources(this.uxBothCheckEdit, "uxBothCheckEdit");
      this.uxBothCheckEdit.Name = "uxBothCheckEdit";
      this.uxBothCheckEdit.Properties.Caption = resources.GetString("uxBothCheckEdit.Properties.Caption");
      this.uxBothCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((((((((DevExpress.XtraEditors.Controls.CheckStyles.Style1 | DevExpress.XtraEditors.Controls.CheckStyles.Style2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style3) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style4) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style5) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style6) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio3)));
      this.uxBothCheckEdit.Properties.RadioGroupIndex = 1;
      this.uxBothCheckEdit.TabStop = false;
      this.uxBothCheckEdit.CheckedChanged += new System.EventHandler(this.uxBoth_CheckedChanged);
      // 
      // uxSoftwareCheckEdit
      // 
      resources.ApplyResources(this.uxSoftwareCheckEdit, "uxSoftwareCheckEdit");
      this.uxSoftwareCheckEdit.CausesValidation = false;
      this.uxSoftwareCheckEdit.Name = "uxSoftwareCheckEdit";
      this.uxSoftwareCheckEdit.Properties.Caption = resources.GetString("uxSoftwareCheckEdit.Properties.Caption");
      this.uxSoftwareCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((((((((DevExpress.XtraEditors.Controls.CheckStyles.Style1 | DevExpress.XtraEditors.Controls.CheckStyles.Style2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style3) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style4) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style5) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style6) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio3)));
      this.uxSoftwareCheckEdit.Properties.RadioGroupIndex = 1;
      this.uxSoftwareCheckEdit.TabStop = false;
      this.uxSoftwareCheckEdit.CheckedChanged += new System.EventHandler(this.uxSW_CheckedChanged);
      // 
      // uxTabFileLocations
      // 
      this.uxTabFileLocations.Controls.Add(this.uxTextBoxExportFeatures);
      this.uxTabFileLocations.Controls.Add(this.uxTextBoxVendorCode);
      this.uxTabFileLocations.Controls.Add(this.uxTextBoxV2C);
      this.uxTabFileLocations.Controls.Add(this.uxExportFilesLabel);
      this.uxTabFileLocations.Controls.Add(this.uxVendorCodeFilesLabel);
      this.uxTabFileLocations.Controls.Add(this.uxV2CFilesLabel);
      this.uxTabFileLocations.Controls.Add(this.uxTextBoxC2V);
      this.uxTabFileLocations.Controls.Add(this.uxC2VFilesLabel);
      this.uxTabFileLocations.Name = "uxTabFileLocations";
      resources.ApplyResources(this.uxTabFileLocations, "uxTabFileLocations");
      // 
      // uxTextBoxExportFeatures
      // 
      resources.ApplyResources(this.uxTextBoxExportFeatures, "uxTextBoxExportFeatures");
      this.uxTextBoxExportFeatures.Name = "uxTextBoxExportFeatures";
      this.uxTextBoxExportFeatures.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.uxTextBoxExportFeatures.Properties.Appearance.Options.UseBackColor = true;
      this.uxTextBoxExportFeatures.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.uxTextBoxExportFeatures.Properties.ReadOnly = true;
      this.uxTextBoxExportFeatures.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxTextBoxExportFeatures_ButtonClick);
      this.uxTextBoxExportFeatures.TextChanged += new System.EventHandler(this.uxTextBoxExportFeatures_TextChanged);
      // 
      // uxTextBoxVendorCode
      // 
      resources.ApplyResources(this.uxTextBoxVendorCode, "uxTextBoxVendorCode");
      this.uxTextBoxVendorCode.Name = "uxTextBoxVendorCode";
      this.uxTextBoxVendorCode.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.uxTextBoxVendorCode.Properties.Appearance.Options.UseBackColor = true;
      this.uxTextBoxVendorCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.uxTextBoxVendorCode.Properties.ReadOnly = true;
      this.uxTextBoxVendorCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxTextBoxVendorCode_ButtonClick);
      this.uxTextBoxVendorCode.TextChanged += new System.EventHandler(this.uxTextBoxVendorCode_TextChanged);
      // 
      // uxTextBoxV2C
      // 
      resources.ApplyResources(this.uxTextBoxV2C, "uxTextBoxV2C");
      this.uxTextBoxV2C.Name = "uxTextBoxV2C";
      this.uxTextBoxV2C.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.uxTextBoxV2C.Properties.Appearance.Options.UseBackColor = true;
      this.uxTextBoxV2C.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.uxTextBoxV2C.Properties.ReadOnly = true;
      this.uxTextBoxV2C.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxTextBoxV2C_ButtonClick);
      this.uxTextBoxV2C.TextChanged += new System.EventHandler(this.uxTextBoxV2C_TextChanged);
      // 
      // uxExportFilesLabel
      // 
      resources.ApplyResources(this.uxExportFilesLabel, "uxExportFilesLabel");
      this.uxExportFilesLabel.Name = "uxExportFilesLabel";
      // 
      // uxTextBoxC2V
      // 
      resources.ApplyResources(this.uxTextBoxC2V, "uxTextBoxC2V");
      this.uxTextBoxC2V.Name = "uxTextBoxC2V";
      this.uxTextBoxC2V.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.uxTextBoxC2V.Properties.Appearance.Options.UseBackColor = true;
      this.uxTextBoxC2V.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.uxTextBoxC2V.Properties.ReadOnly = true;
      this.uxTextBoxC2V.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxTextBoxC2V_ButtonClick);
      this.uxTextBoxC2V.TextChanged += new System.EventHandler(this.uxTextBoxC2V_TextChanged);
      // 
      // uxC2VFilesLabel
      // 
      resources.ApplyResources(this.uxC2VFilesLabel, "uxC2VFilesLabel");
      this.uxC2VFilesLabel.Name = "uxC2VFilesLabel";
      // 
      // uxUpperPanelControl
      // 
      this.uxUpperPanelControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.uxUpperPanelControl.Appearance.Options.UseBackColor = true;
      this.uxUpperPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxUpperPanelControl.Controls.Add(this.uxTabControlUserPreferences);
      resources.ApplyResources(this.uxUpperPanelControl, "uxUpperPanelControl");
      this.uxUpperPanelControl.Name = "uxUpperPanelControl";
      // 
      // uxLowerPanelControl
      // 
      this.uxLowerPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxLowerPanelControl.Controls.Add(this.uxAksHelpButton);
      this.uxLowerPanelControl.Controls.Add(this.uxButtonCancel);
      this.uxLowerPanelControl.Controls.Add(this.uxButtonSave);
      resources.ApplyResources(this.uxLowerPanelControl, "uxLowerPanelControl");
      this.uxLowerPanelControl.LookAndFeel.SkinName = "FactorySrm Money Twins";
      this.uxLowerPanelControl.Name = "uxLowerPanelControl";
      // 
      // uxAksHelpButton
      // 
      resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
      this.uxAksHelpButton.Name = "uxAksHelpButton";
      this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.UserPreferences;
      // 
      // uxButtonCancel
      // 
      this.uxButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.uxButtonCancel, "uxButtonCancel");
      this.uxButtonCancel.Name = "uxButtonCancel";
      this.uxButtonCancel.Click += new System.EventHandler(this.uxButtonCancel_Click);
      // 
      // uxButtonSave
      // 
      resources.ApplyResources(this.uxButtonSave, "uxButtonSave");
      this.uxButtonSave.Name = "uxButtonSave";
      this.uxButtonSave.Click += new System.EventHandler(this.uxButtonSave_Click);
      // 
      // AksUserPreferencesForm
      // 
      this.AcceptButton = this.uxButtonSave;
      this.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.Appearance.BackColor2 = System.Drawing.Color.White;
      this.Appearance.BorderColor = System.Drawing.Color.Black;
      this.Appearance.ForeColor = System.Drawing.Color.Black;
      this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseBorderColor = true;
      this.Appearance.Options.UseForeColor = true;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.uxButtonCancel;
      this.Controls.Add(this.uxLowerPanelControl);
      this.Controls.Add(this.uxUpperPanelControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.LookAndFeel.SkinName = "FactorySrm Money Twins";
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AksUserPreferencesForm";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      ((System.ComponentModel.ISupportInitialize)(this.uxTabControlUserPreferences)).EndInit();
      this.uxTabControlUserPreferences.ResumeLayout(false);
      this.uxTabGeneral.ResumeLayout(false);
      this.uxTabGeneral.PerformLayout();
      this.uxTabOptions.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxImportedProductsgroupControl)).EndInit();
      this.uxImportedProductsgroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxAllowImportcheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxProtectionTypegroupControl)).EndInit();
      this.uxProtectionTypegroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxHardwareCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxBothCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxSoftwareCheckEdit.Properties)).EndInit();
      this.uxTabFileLocations.ResumeLayout(false);
      this.uxTabFileLocations.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxExportFeatures.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxVendorCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxV2C.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxC2V.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxUpperPanelControl)).EndInit();
      this.uxUpperPanelControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxLowerPanelControl)).EndInit();
      this.uxLowerPanelControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    #region Public Properties

    /// <summary>
    /// Set value that determines if SAVE button is enanled/disabled
    /// </summary>
    public bool SaveButtonEnabled
    {
      // Write-only. The form never changes the Save button's state on its own; it only raises
      // EnableSaveButton and leaves the decision to the subscriber.
      set { this.uxButtonSave.Enabled = value; }
    }

    /// <summary>
    /// Get or set the value of the path for the location of the C2V file.
    /// </summary>
    public string C2VPath
    {
      get { return (this.uxTextBoxC2V.Text); }
      set
      {
        // A null value leaves the current text as it is, while an empty string clears it. The box
        // is read-only, so this setter is the only way its text changes, and a new value fires
        // TextChanged and then EnableSaveButton.
        if (value != null)
        {
          this.uxTextBoxC2V.Text = value;
        }
      }
    }

    /// <summary>
    /// Get or set the value of the path for the location of the V2C file.
    /// </summary>
    public string V2CPath
    {
      get { return (this.uxTextBoxV2C.Text); }
      set
      {
        // Same null rule as C2VPath; the V2C box is also read-only, so this setter is its only
        // source of text.
        if (value != null)
        {
          this.uxTextBoxV2C.Text = value;
        }
      }
    }

    /// <summary>
    /// Get or set the value of the path for the location of the Vendor Code file.
    /// </summary>
    public string VendorCodePath
    {
      get { return (this.uxTextBoxVendorCode.Text); }
      set
      {
        // Same null rule; a changed value raises EnableSaveButton through
        // uxTextBoxVendorCode_TextChanged.
        if (value != null)
        {
          this.uxTextBoxVendorCode.Text = value;
        }
      }
    }

    /// <summary>
    /// Get or set the value of the location for the export features.
    /// </summary>
    public string ExportFeaturesPath
    {
      get { return (this.uxTextBoxExportFeatures.Text); }
      set
      {
        // Same null rule; a changed value raises EnableSaveButton through
        // uxTextBoxExportFeatures_TextChanged.
        if (value != null)
        {
          this.uxTextBoxExportFeatures.Text = value;
        }
      }
    }

    /// <summary>
    /// Get or set  the value of the user's last known set-up
    /// for protection type.
    /// </summary>
    public string SelectedProtectionType
    {
      get
      {
        // Returns the stored field rather than reading the check boxes. The setter and the three
        // CheckedChanged handlers keep the two in step.
        return (this._protectionType);
      }
      set
      {
        // The value is stored before the switch. If the matching box is already checked, setting
        // Checked again fires no CheckedChanged, and this assignment is the only one that takes
        // effect. Example: the form shows SW and the caller sets "SW" again, so no event fires and
        // the field still ends up "SW".
        this._protectionType = value;

        switch (value)
        {
          case AksUserPreferencesForm.HwProtection:
            this.uxHardwareCheckEdit.Checked = true;
            break;
          case AksUserPreferencesForm.SwProtection:
            this.uxSoftwareCheckEdit.Checked = true;
            break;
          case AksUserPreferencesForm.BothProtection:
            this.uxBothCheckEdit.Checked = true;
            break;
          default:
            this.uxHardwareCheckEdit.Checked = true;
            this._protectionType = AksUserPreferencesForm.HwProtection;
            break;
        }
      }
    }

    /// <summary>
    /// Get or set value that determines if saved template settings
    /// are to be applied upon import - WIZARD only
    /// </summary>
    public bool AllowImport
    {
      get
      {
        return (this.uxAllowImportcheckEdit.Checked);
      }
      set
      {
        // Assigning a value that differs from the current state fires CheckedChanged, which raises
        // EnableSaveButton.
        this.uxAllowImportcheckEdit.Checked = value;
      }
    }
    #endregion
    #region Public Events

    /// <summary>
    /// Used to notify main form that SAVE butten needs to be 
    /// enabled and that current user ettings have modified
    /// from original load.
    /// </summary>
    public event System.EventHandler EnableSaveButton
    {
      // The add and remove accessors only combine and remove delegates on the private field, in
      // the same way for every event below.
      add
      {
        this._enableSaveButton += value;
      }
      remove
      {
        this._enableSaveButton -= value;
      }
    }

    /// <summary>
    /// Used to notify main form that edit button has been
    /// pressed and to process.
    /// </summary>
    public event System.EventHandler V2CButtonClicked
    {
      add
      {
        this._v2CButtonClicked += value;
      }
      remove
      {
        this._v2CButtonClicked -= value;
      }
    }

    /// <summary>
    /// Used to notify main form that edit button has been
    /// pressed and to process.
    /// </summary>
    public event System.EventHandler C2VButtonClicked
    {
      add
      {
        this._c2VButtonClicked += value;
      }
      remove
      {
        this._c2VButtonClicked -= value;
      }
    }

    /// <summary>
    /// Used to notify main form that edit button has been
    /// pressed and to process.
    /// </summary>
    public event System.EventHandler VendorCodeButtonClicked
    {
      add
      {
        this._vendorCodeButtonClicked += value;
      }
      remove
      {
        this._vendorCodeButtonClicked -= value;
      }
    }

    /// <summary>
    /// Used to notify main form that edit button has been
    /// pressed and to process.
    /// </summary>
    public event System.EventHandler ExportFeaturesButtonClicked
    {
      add
      {
        this._exportFeaturesButtonClicked += value;
      }
      remove
      {
        this._exportFeaturesButtonClicked -= value;
      }
    }

    /// <summary>
    /// Used to notify main form that SAVE button bas been
    /// pressed and to process.
    /// </summary>
    public event System.EventHandler SaveButtonClicked
    {
      add
      {
        this._saveButtonClicked += value;
      }
      remove
      {
        this._saveButtonClicked -= value;
      }
    }

    /// <summary>
    /// Used to notify main form that CANCEL button was chosen
    /// and to process.
    /// </summary>
    public event System.EventHandler CancelButtonClicked
    {
      add
      {
        this._cancelButtonClicked += value;
      }
      remove
      {
        this._cancelButtonClicked -= value;
      }
    }

    /// <summary>
    /// Used to notify main form to restore user's preferences
    /// to original settings.
    /// </summary>
    public event System.EventHandler RestoreUserPreferencesButtonClicked
    {
      add
      {
        this._restoreUserPreferencesButtonClicked += value;
      }
      remove
      {
        _restoreUserPreferencesButtonClicked -= value;
      }
    }
    #endregion
    #region Construction & Destruction

    /// <summary>
    /// Default class constructor.
    /// </summary>
    public AksUserPreferencesForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only on an explicit Dispose, not during finalisation. Child
      // controls are released by the base call that follows.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }
    #endregion
    #region Event Handlers

    /// <summary>
    /// Notify main form that CANCEL button was pressed.
    /// </summary>
    private void uxButtonCancel_Click(object sender, System.EventArgs e)
    {
      //
      // Alert main form user pressed CANCEL button
      if (this._cancelButtonClicked != null)
      {
        // The button also has DialogResult.Cancel and is the form's CancelButton, so Escape or
        // this click closes a modal dialog in addition to raising this event.
        this._cancelButtonClicked(this, e);
      }
    }

    /// <summary>
    /// Notify main form that SAVE button was pressed.
    /// </summary>
    private void uxButtonSave_Click(object sender, System.EventArgs e)
    {
      //
      // Alert main form user pressed SAVE button
      if (this._saveButtonClicked != null)
      {
        // The Save button has no DialogResult, so the click by itself does not close the form.
        // Closing it, if wanted, is up to the subscriber.
        this._saveButtonClicked(this, e);
      }
    }

    /// <summary>
    /// Gateway to send notification to main form that SAVE
    /// button needs to be enable/disabled
    /// </summary>
    private void LaunchEnableSaveButton(System.EventArgs e)
    {
      // Every text, radio and import change ends here. The event gives no detail of what changed,
      // only the original EventArgs.
      if (this._enableSaveButton != null)
      {
        this._enableSaveButton(this, e);
      }
    }

    /// <summary>
    /// Notification to main form to restore original settings.
    /// </summary>
    private void uxButtonRestoreUserPreferences_Click(object sender, System.EventArgs e)
    {
      if (this._restoreUserPreferencesButtonClicked != null)
      {
        this._restoreUserPreferencesButtonClicked(this, e);
      }
    }

    /// <summary>
    /// Text box containing C2V path changed, so notify main form to
    /// enable SAVE button.
    /// </summary>
    private void uxTextBoxC2V_TextChanged(object sender, System.EventArgs e)
    {
      // Because the box is read-only, this fires only when C2VPath assigns a new value, for
      // example after a C2VButtonClicked subscriber writes back a chosen folder.
      this.LaunchEnableSaveButton(e);
    }

    /// <summary>
    /// Text box containing V2C path changed, so notify main form to
    /// enable SAVE button.
    /// </summary>
    private void uxTextBoxV2C_TextChanged(object sender, System.EventArgs e)
    {
      this.LaunchEnableSaveButton(e);
    }

    /// <summary>
    /// Text box containing Vendor Code path changed, so notify main form to
    /// enable SAVE button.
    /// </summary>
    private void uxTextBoxVendorCode_TextChanged(object sender, System.EventArgs e)
    {
      this.LaunchEnableSaveButton(e);
    }
    
    /// <summary>
    /// Edit button for C2V location path file name. Notify main form to show
    /// folder browser dialog window.
    /// </summary>
    private void uxTextBoxC2V_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (this._c2VButtonClicked != null)
      {
        // The ButtonPressedEventArgs is passed on typed as EventArgs. A subscriber can cast it
        // back to read which editor button was pressed; each box has a single button.
        this._c2VButtonClicked(this, e);
      }
    }

    /// <summary>
    /// Edit button for V2C location path file name. Notify main form to show
    /// folder browser dialog window.
    /// </summary>
    private void uxTextBoxV2C_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (this._v2CButtonClicked != null)
      {
        // Only raises the event; the path is updated when the subscriber sets V2CPath.
        this._v2CButtonClicked(this, e);
      }
    }

    /// <summary>
    /// Edit button for Vendor Code location path. Notify main form to show
    /// folder browser dialog window.
    /// </summary>
    private void uxTextBoxVendorCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (this._vendorCodeButtonClicked != null)
      {
        // Only raises the event; the path is updated when the subscriber sets VendorCodePath.
        this._vendorCodeButtonClicked(this, e);
      }
    }

    /// <summary>
    /// Text box containing Export Features location path has changed
    /// so enable SAVE button
    /// </summary>
    private void uxTextBoxExportFeatures_TextChanged(object sender, System.EventArgs e)
    {
      this.LaunchEnableSaveButton(e);
    }

    /// <summary>
    /// Edit button for export featrues location path. Notify main form to show
    /// folder browser dialog window.
    /// </summary>
    private void uxTextBoxExportFeatures_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (this._exportFeaturesButtonClicked != null)
      {
        // Only raises the event; the path is updated when the subscriber sets ExportFeaturesPath.
        this._exportFeaturesButtonClicked(this, e);
      }
    }

    /// <summary>
    /// Processes User's recent selection of protection type.
    /// </summary>
    private void uxHW_CheckedChanged(object sender, System.EventArgs e)
    {
      // Within radio group 1, CheckedChanged fires for the box being unchecked as well as the one
      // being checked. This test stops the unchecked box from overwriting the type. Example:
      // moving from HW to SW runs this handler with Checked false, so nothing is stored, and
      // uxSW_CheckedChanged stores "SW". EnableSaveButton is raised from both handlers.
      if (this.uxHardwareCheckEdit.Checked)
      {
        this._protectionType = AksUserPreferencesForm.HwProtection;
      }

      this.AllProtectionTypeChanged(e);
    }

    /// <summary>
    /// Processes User's recent selection of protection type.
    /// </summary>
    private void uxSW_CheckedChanged(object sender, System.EventArgs e)
    {
      // Stores "SW" only when this box became checked; the unchecking side of a switch still
      // reaches AllProtectionTypeChanged.
      if (this.uxSoftwareCheckEdit.Checked)
      {
        this._protectionType = AksUserPreferencesForm.SwProtection;
      }

      this.AllProtectionTypeChanged(e);
    }

    /// <summary>
    /// Processes User's recent selection of protection type.
    /// </summary>
    private void uxBoth_CheckedChanged(object sender, System.EventArgs e)
    {
      if (this.uxBothCheckEdit.Checked)
      {
        // Stores "Both" only when this box became checked, with the same pairing of events as the
        // other two handlers.
        this._protectionType = AksUserPreferencesForm.BothProtection;
      }

      this.AllProtectionTypeChanged(e);
    }

    /// <summary>
    /// All protection types notify main form that
    /// user has changed selection value
    /// </summary>
    private void AllProtectionTypeChanged(System.EventArgs e)
    {
      // The shared end point of the three radio handlers, so a single switch of protection type
      // usually raises EnableSaveButton twice.
      this.LaunchEnableSaveButton(e);
    }

    /// <summary>
    /// Import allowed check box has changed, so notify main
    /// form to enable SAVE button.
    /// </summary>
    private void uxAllowImportcheckEdit_CheckedChanged(object sender, System.EventArgs e)
    {
      // The event is raised whether the box is checked or cleared, including when the AllowImport
      // setter changes it.
      this.LaunchEnableSaveButton(e);
    }
    #endregion
    #region Public Members

    /// <summary>
    /// Moves the focus to the file locations tab page.
    /// </summary>
    public void DisperseFocus()
    {
      // Calls Focus on the page control itself. It does not change SelectedTabPage, which
      // InitializeComponent sets to the General tab.
      this.uxTabFileLocations.Focus();
    }
    #endregion
  }
}

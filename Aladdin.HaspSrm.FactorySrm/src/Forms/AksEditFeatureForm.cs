/*
 * Backs a dialog for creating or editing a feature, with its name, description and testing flag
 * plus a collapsible advanced section for the feature number and license type. The host sets
 * values through the properties and switches modes through the public methods; each method stores
 * a flag and then calls UpdateAllControls, which recomputes the enabled and read-only state of the
 * controls from those flags, the checkbox states and the name validator. User actions on OK, the
 * vacant button and the two advanced checkboxes are passed on through the form's own events. The
 * advanced section is shown or hidden by changing the form height by the panel height that is
 * recorded on the first Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
  /// <summary>
  /// Subscribers to OkButtonClick decide whether the dialog closes, and the mode flags below must
  /// be set by the host before showing to get the intended editability.
  /// </summary>
  public class PrilerenEditFeatureForm : Aladdin.HaspSrm.FactorySrm.Forms.AksForm
  {
    //*** MEMBERS ***//
    //***************//

    bool firstTimeFormLoad_ = false;

    /// <summary>
    /// Backing delegates for the public events; each handler below invokes its delegate only when
    /// someone has subscribed.
    /// </summary>
    private CancelEventHandler button_ok_click_event_handler_;
    private EventHandler vacant_button_click_event_;
    private EventHandler license_type_check_changed_event_;
    private EventHandler specify_feature_number_check_changed_event_;

    /// <summary>
    /// Created in the constructor with UpdateAllControls as its callback, so changes in the name's
    /// validity refresh the OK button.
    /// </summary>
    AksXtraTextEditCustomValidator featureNameValidator_;

    /// <summary>
    /// Stays 0 until the first Load records the panel's real height; ToggleAdvancedDialogSection
    /// adds or subtracts it from the form height.
    /// </summary>
    int advancedSectionPanelHeight_;

    /// <summary>
    /// Defaults to false; ORed with edit mode, so the name stays editable when either flag is set.
    /// </summary>
    bool _updateNameEnabled;

    private System.Windows.Forms.Label uxFeatureNameLabel;
    private System.Windows.Forms.Label uxFeatureDescriptionLabel;
    private DevExpress.XtraEditors.SimpleButton uxOkButton;
    private DevExpress.XtraEditors.SimpleButton uxCancelButton;
    private DevExpress.XtraEditors.PanelControl uxTopPanel;
    private DevExpress.XtraEditors.PanelControl uxBottomPanel;
    private DevExpress.XtraEditors.TextEdit uxFeatureNameTextBox;
    private DevExpress.XtraEditors.MemoEdit uxFeatureDescriptionTextBox;
    private DevExpress.XtraEditors.CheckEdit uxTestingCheckBox;
    private DevExpress.XtraEditors.PanelControl uxAdvancedSectionPanel;
    private DevExpress.XtraEditors.SimpleButton uxFeatureNumberVacantButton;
    private DevExpress.XtraEditors.CheckEdit uxSpecifyFeatureNumberCheckEdit;
    private DevExpress.XtraEditors.CheckEdit uxLicenseTypeCheckEdit;
    private DevExpress.XtraEditors.CheckEdit uxAdvancedCheckEdit;
    private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxAksHelpButton;
    private DevExpress.XtraEditors.SpinEdit uxFeatureNumberSpinEdit;
    private DevExpress.XtraEditors.LabelControl uxIncoporatedlabelControl;
    private System.Windows.Forms.PictureBox uxIncoporatedpicture;
    private DevExpress.XtraEditors.GroupControl uxaadvancedGroupControl;
    private System.ComponentModel.IContainer components = null;

    //*** EVENTS ***//
    //**************//
    public event CancelEventHandler OkButtonClick
    {
      add { button_ok_click_event_handler_ += value; }
      remove { button_ok_click_event_handler_ -= value; }
    }

    public event EventHandler VacantButtonClick
    {
      add { vacant_button_click_event_ += value; }
      remove { vacant_button_click_event_ -= value; }
    }

    public event EventHandler LicenseTypeCheckChanged
    {
      add { license_type_check_changed_event_ += value; }
      remove { license_type_check_changed_event_ -= value; }
    }

    public event EventHandler SpecifyFeatureNumberCheckChanged
    {
      add { specify_feature_number_check_changed_event_ += value; }
      remove { specify_feature_number_check_changed_event_ -= value; }
    }

    //*** PROPERTIES ***//
    //******************//
    public string FeatureName
    {
      get { return this.uxFeatureNameTextBox.Text; }
      set 
      {
        this.uxFeatureNameTextBox.Text = value;

        // Only an exact empty string selects the new-feature help topic; a null value falls to the
        // else branch and selects the properties topic.
        if (value == string.Empty)
        {
            uxAksHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.NewFeature;
        }
        else
        {
            uxAksHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.FeatureProperties; 
        }
      }
    }

    public string FeatureNumber
    {
      // The number travels as text; the spin edit itself limits values to 1 through 65471 and five
      // characters.
      get { return this.uxFeatureNumberSpinEdit.Text; }
      set { this.uxFeatureNumberSpinEdit.Text = value; }
    }

    public string FeatureDescription
    {
      get { return this.uxFeatureDescriptionTextBox.Text; }
      set { this.uxFeatureDescriptionTextBox.Text = value; }
    }

    public string FeatureDescriptionToolTip
    {
        get { return this.uxFeatureDescriptionTextBox.ToolTip; }
        set { this.uxFeatureDescriptionTextBox.ToolTip = value; }
    }

    public bool ForTestingPurposes
    {
      get { return this.uxTestingCheckBox.Checked; }
      set { this.uxTestingCheckBox.Checked = value; }
    }

    //True if the checkbox is selected, false otherwise
    public bool HASPLicenseType
    {
      get { return uxLicenseTypeCheckEdit.Checked; }
      set
      {
        uxLicenseTypeCheckEdit.Checked = value;
        // If the value changes, CheckedChanged also raises LicenseTypeCheckChanged.
        // UpdateAllControls can then undo the value: in edit mode with classic mode off and the
        // license checkbox enabled, setting true ends with the box cleared.
        UpdateAllControls();
      }
    }

    public bool SpecifyFeatureNumberChecked
    {
      get { return uxSpecifyFeatureNumberCheckEdit.Checked; }
      set 
      {
        // No direct refresh here; a real change fires CheckedChanged, whose handler raises the
        // event and calls UpdateAllControls.
        uxSpecifyFeatureNumberCheckEdit.Checked = value;
      }
    }

    public string IncoporatedText
    {
        set 
        {
            // Any exception from setting the label text is swallowed.
            try
            {
                this.uxIncoporatedlabelControl.Text = value;
            }
            catch { }
        }
    }

    bool _classicModeEnabled = true;
    bool _licenseTypeCheckboxEnabled = true;
    bool _editModeActivate = true;

    /// <summary>
    /// Same upper bound as the spin edit's MaxValue; the KeyUp handler clamps typed values to it.
    /// </summary>
    private const decimal MAX_FEATURE_ID_VAL = 65471;
    //*** CONSTRUCTORS ***//
    //********************//
    public PrilerenEditFeatureForm()
    {
      InitializeComponent();

      ValidationUpdatedDelegate updateDelegate = new ValidationUpdatedDelegate(UpdateAllControls);
      featureNameValidator_ = new AksXtraTextEditCustomValidator(this, this.uxFeatureNameTextBox, updateDelegate);
      featureNameValidator_.Required = true;

      this.uxIncoporatedpicture.Image = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.IncorporatedInProduct);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenEditFeatureForm));
      this.uxFeatureNameLabel = new System.Windows.Forms.Label();
      this.uxFeatureDescriptionLabel = new System.Windows.Forms.Label();
      this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxIncoporatedpicture = new System.Windows.Forms.PictureBox();
      this.uxIncoporatedlabelControl = new DevExpress.XtraEditors.LabelControl();
      this.uxAdvancedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.uxFeatureDescriptionTextBox = new DevExpress.XtraEditors.MemoEdit();
      this.uxFeatureNameTextBox = new DevExpress.XtraEditors.TextEdit();
      this.uxTestingCheckBox = new DevExpress.XtraEditors.CheckEdit();
      this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
      this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
      this.uxOkButton = new DevExpress.XtraEditors.SimpleButton();
      this.uxAdvancedSectionPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxaadvancedGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.uxFeatureNumberSpinEdit = new DevExpress.XtraEditors.SpinEdit();
      this.uxLicenseTypeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.uxFeatureNumberVacantButton = new DevExpress.XtraEditors.SimpleButton();
      this.uxSpecifyFeatureNumberCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
      this.uxTopPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxIncoporatedpicture)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxAdvancedCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxFeatureDescriptionTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxFeatureNameTextBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTestingCheckBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
      this.uxBottomPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxAdvancedSectionPanel)).BeginInit();
      this.uxAdvancedSectionPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxaadvancedGroupControl)).BeginInit();
      this.uxaadvancedGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxFeatureNumberSpinEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLicenseTypeCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxSpecifyFeatureNumberCheckEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // uxFeatureNameLabel
      // 
      resources.ApplyResources(this.uxFeatureNameLabel, "uxFeatureNameLabel");
      this.uxFeatureNameLabel.BackColor = System.Drawing.Color.Transparent;
      this.uxFeatureNameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.uxFeatureNameLabel.Name = "uxFeatureNameLabel";
      // 
      // uxFeatureDescriptionLabel
      // 
      resources.ApplyResources(this.uxFeatureDescriptionLabel, "uxFeatureDescriptionLabel");
      this.uxFeatureDescriptionLabel.BackColor = System.Drawing.Color.Transparent;
      this.uxFeatureDescriptionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.uxFeatureDescriptionLabel.Name = "uxFeatureDescriptionLabel";
      // 
      // uxTopPanel
      // 
      this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxTopPanel.Controls.Add(this.uxIncoporatedpicture);
      this.uxTopPanel.Controls.Add(this.uxIncoporatedlabelControl);
      this.uxTopPanel.Controls.Add(this.uxAdvancedCheckEdit);
      this.uxTopPanel.Controls.Add(this.uxFeatureDescriptionTextBox);
      this.uxTopPanel.Controls.Add(this.uxFeatureNameTextBox);
      this.uxTopPanel.Controls.Add(this.uxFeatureDescriptionLabel);
      this.uxTopPanel.Controls.Add(this.uxFeatureNameLabel);
      resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
      this.uxTopPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.uxTopPanel.Name = "uxTopPanel";
      // 
      // uxIncoporatedpicture
      // 
      resources.ApplyResources(this.uxIncoporatedpicture, "uxIncoporatedpicture");
      this.uxIncoporatedpicture.Name = "uxIncoporatedpicture";
      this.uxIncoporatedpicture.TabStop = false;
      // 
      // uxIncoporatedlabelControl
      // 
      this.uxIncoporatedlabelControl.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
      this.uxIncoporatedlabelControl.Appearance.Options.UseForeColor = true;
      resources.ApplyResources(this.uxIncoporatedlabelControl, "uxIncoporatedlabelControl");
      this.uxIncoporatedlabelControl.Name = "uxIncoporatedlabelControl";
      // 
      // uxAdvancedCheckEdit
      // 
      this.uxAdvancedCheckEdit.Cursor = System.Windows.Forms.Cursors.Hand;
      resources.ApplyResources(this.uxAdvancedCheckEdit, "uxAdvancedCheckEdit");
      this.uxAdvancedCheckEdit.Name = "uxAdvancedCheckEdit";
      this.uxAdvancedCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
      this.uxAdvancedCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.uxAdvancedCheckEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
      this.uxAdvancedCheckEdit.Properties.Caption = resources.GetString("uxAdvancedCheckEdit.Properties.Caption");
      this.uxAdvancedCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
      this.uxAdvancedCheckEdit.Properties.FullFocusRect = true;
      this.uxAdvancedCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.uxAdvancedCheckEdit.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("uxAdvancedCheckEdit.Properties.PictureChecked")));
      this.uxAdvancedCheckEdit.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("uxAdvancedCheckEdit.Properties.PictureUnchecked")));
      this.uxAdvancedCheckEdit.TabStop = false;
      this.uxAdvancedCheckEdit.CheckedChanged += new System.EventHandler(this.uxAdvancedCheckEdit_CheckedChanged);
      // 
      // uxFeatureDescriptionTextBox
      // 
      resources.ApplyResources(this.uxFeatureDescriptionTextBox, "uxFeatureDescriptionTextBox");
      this.uxFeatureDescriptionTextBox.Name = "uxFeatureDescriptionTextBox";
      this.uxFeatureDescriptionTextBox.Properties.MaxLength = 1024;
      // 
      // uxFeatureNameTextBox
      // 
      resources.ApplyResources(this.uxFeatureNameTextBox, "uxFeatureNameTextBox");
      this.uxFeatureNameTextBox.Name = "uxFeatureNameTextBox";
      this.uxFeatureNameTextBox.Properties.MaxLength = 50;
      this.uxFeatureNameTextBox.EditValueChanged += new System.EventHandler(this.uxFeatureNameTextBox_EditValueChanged);
      // 
      // uxTestingCheckBox
      // 
      resources.ApplyResources(this.uxTestingCheckBox, "uxTestingCheckBox");
      this.uxTestingCheckBox.Name = "uxTestingCheckBox";
      this.uxTestingCheckBox.Properties.Caption = resources.GetString("uxTestingCheckBox.Properties.Caption");
      // 
      // uxBottomPanel
      // 
      this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxBottomPanel.CausesValidation = false;
      this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
      this.uxBottomPanel.Controls.Add(this.uxCancelButton);
      this.uxBottomPanel.Controls.Add(this.uxOkButton);
      resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
      this.uxBottomPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.uxBottomPanel.Name = "uxBottomPanel";
      // 
      // uxAksHelpButton
      // 
      this.uxAksHelpButton.CausesValidation = false;
      resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
      this.uxAksHelpButton.Name = "uxAksHelpButton";
      // 
      // uxCancelButton
      // 
      this.uxCancelButton.CausesValidation = false;
      this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
      this.uxCancelButton.Name = "uxCancelButton";
      // 
      // uxOkButton
      // 
      resources.ApplyResources(this.uxOkButton, "uxOkButton");
      this.uxOkButton.Name = "uxOkButton";
      this.uxOkButton.Click += new System.EventHandler(this.uxOkButton_Click);
      // 
      // uxAdvancedSectionPanel
      // 
      this.uxAdvancedSectionPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxAdvancedSectionPanel.Controls.Add(this.uxaadvancedGroupControl);
      resources.ApplyResources(this.uxAdvancedSectionPanel, "uxAdvancedSectionPanel");
      this.uxAdvancedSectionPanel.Name = "uxAdvancedSectionPanel";
      // 
      // uxaadvancedGroupControl
      // 
      this.uxaadvancedGroupControl.Controls.Add(this.uxFeatureNumberSpinEdit);
      this.uxaadvancedGroupControl.Controls.Add(this.uxLicenseTypeCheckEdit);
      this.uxaadvancedGroupControl.Controls.Add(this.uxFeatureNumberVacantButton);
      this.uxaadvancedGroupControl.Controls.Add(this.uxSpecifyFeatureNumberCheckEdit);
      this.uxaadvancedGroupControl.Controls.Add(this.uxTestingCheckBox);
      resources.ApplyResources(this.uxaadvancedGroupControl, "uxaadvancedGroupControl");
      this.uxaadvancedGroupControl.Name = "uxaadvancedGroupControl";
      // 
      // uxFeatureNumberSpinEdit
      // 
      resources.ApplyResources(this.uxFeatureNumberSpinEdit, "uxFeatureNumberSpinEdit");
      this.uxFeatureNumberSpinEdit.Name = "uxFeatureNumberSpinEdit";
      this.uxFeatureNumberSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
      this.uxFeatureNumberSpinEdit.Properties.IsFloatValue = false;
      this.uxFeatureNumberSpinEdit.Properties.Mask.EditMask = resources.GetString("uxFeatureNumberSpinEdit.Properties.Mask.EditMask");
      this.uxFeatureNumberSpinEdit.Properties.MaxLength = 5;
      this.uxFeatureNumberSpinEdit.Properties.MaxValue = new decimal(new int[] {
            65471,
            0,
            0,
            0});
      this.uxFeatureNumberSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.uxFeatureNumberSpinEdit.Properties.NullText = resources.GetString("uxFeatureNumberSpinEdit.Properties.NullText");
      this.uxFeatureNumberSpinEdit.Properties.ValidateOnEnterKey = true;
      this.uxFeatureNumberSpinEdit.EditValueChanged += new System.EventHandler(this.uxFeatureNumberSpinEdit_EditValueChanged);
      this.uxFeatureNumberSpinEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uxFeatureNumberSpinEdit_KeyUp);
      // 
      // uxLicenseTypeCheckEdit
      // 
      resources.ApplyResources(this.uxLicenseTypeCheckEdit, "uxLicenseTypeCheckEdit");
      this.uxLicenseTypeCheckEdit.Name = "uxLicenseTypeCheckEdit";
      this.uxLicenseTypeCheckEdit.Properties.Caption = resources.GetString("uxLicenseTypeCheckEdit.Properties.Caption");
      this.uxLicenseTypeCheckEdit.CheckedChanged += new System.EventHandler(this.uxLicenseTypeCheckEdit_CheckedChanged);
      // 
      // uxFeatureNumberVacantButton
      // 
      resources.ApplyResources(this.uxFeatureNumberVacantButton, "uxFeatureNumberVacantButton");
      this.uxFeatureNumberVacantButton.Name = "uxFeatureNumberVacantButton";
      this.uxFeatureNumberVacantButton.Click += new System.EventHandler(this.uxFeatureNumberVacantButton_Click);
      // 
      // uxSpecifyFeatureNumberCheckEdit
      // 
      resources.ApplyResources(this.uxSpecifyFeatureNumberCheckEdit, "uxSpecifyFeatureNumberCheckEdit");
      this.uxSpecifyFeatureNumberCheckEdit.Name = "uxSpecifyFeatureNumberCheckEdit";
      this.uxSpecifyFeatureNumberCheckEdit.Properties.Caption = resources.GetString("uxSpecifyFeatureNumberCheckEdit.Properties.Caption");
      this.uxSpecifyFeatureNumberCheckEdit.CheckedChanged += new System.EventHandler(this.uxSpecifyFeatureNumberCheckEdit_CheckedChanged);
      // 
      // AksEditFeatureForm
      // 
      this.AcceptButton = this.uxOkButton;
      this.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.Appearance.BorderColor = System.Drawing.Color.Black;
      this.Appearance.ForeColor = System.Drawing.Color.Black;
      this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseBorderColor = true;
      this.Appearance.Options.UseForeColor = true;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.uxCancelButton;
      this.Controls.Add(this.uxAdvancedSectionPanel);
      this.Controls.Add(this.uxBottomPanel);
      this.Controls.Add(this.uxTopPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AksEditFeatureForm";
      this.Load += new System.EventHandler(this.AksEditFeatureForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
      this.uxTopPanel.ResumeLayout(false);
      this.uxTopPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxIncoporatedpicture)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxAdvancedCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxFeatureDescriptionTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxFeatureNameTextBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxTestingCheckBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
      this.uxBottomPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxAdvancedSectionPanel)).EndInit();
      this.uxAdvancedSectionPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxaadvancedGroupControl)).EndInit();
      this.uxaadvancedGroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxFeatureNumberSpinEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLicenseTypeCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxSpecifyFeatureNumberCheckEdit.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    //*** METHODS ***/
    //***************//

    //Put the Feature Name & Number into edit mode
    public void EditModeActivate(bool inActivate)
    {
      // False makes the name, testing, license and number controls read-only or disabled and shows
      // the incorporated label and picture.
      _editModeActivate = inActivate;
      UpdateAllControls();
    }



    //Make the Name TextBox read-only in
    // delete feature mode
    public void UpdateNameEnabled(bool inEnabled)
    {
      _updateNameEnabled = inEnabled;
      UpdateAllControls();
    }

    //Show or Hide the advanced section of the dialog
    public void ShowAdvancedDialogSection(bool inShow)
    {
      // When the value differs, setting Checked fires CheckedChanged, which toggles the section.
      // When it already matches, no event fires, so the toggle is called directly; with Checked
      // false this subtracts the panel height and hides the panel.
      if (inShow != this.uxAdvancedCheckEdit.Checked)
      {
        this.uxAdvancedCheckEdit.Checked = inShow;
      }
      else
      {
        ToggleAdvancedDialogSection();
      }
    }

    //Enables or disables the feature #ID spin edit while in advanced mode
    public void EnableSpecifyFeatureNumber(bool inEnable)
    {
      // A real change goes through the CheckedChanged handler, which raises
      // SpecifyFeatureNumberCheckChanged and refreshes. Otherwise only the refresh runs.
      if (inEnable != this.uxSpecifyFeatureNumberCheckEdit.Checked)
      {
        this.uxSpecifyFeatureNumberCheckEdit.Checked = inEnable;
      }
      else
      {
        UpdateAllControls();
      }
    }

    public void EnableLicensingType(bool inEnable)
    {
      _licenseTypeCheckboxEnabled = inEnable;
      UpdateAllControls();
    }

    public void EnableClassicMode(bool inEnable)
    {
        _classicModeEnabled = inEnable;
        UpdateAllControls();
    }

    //*** PROTECTED/PRIVATE METHODS ***//
    //**********************************//

    private void OnFirstTimeFormLoad()
    {
      //mark down the original height so we can toggle the form as needed
      advancedSectionPanelHeight_ = this.uxAdvancedSectionPanel.Height;

      //hide the advanced section and disable the checkboxes for now.
      this.ShowAdvancedDialogSection(false);
      // The height must already be recorded at this point, because hiding the section subtracts
      // it. Unchecking then leaves the spin edit read-only and the vacant button disabled.
      this.EnableSpecifyFeatureNumber(false);
    }

    //Update the feature ID information and other controls
    //  based on changes the user makes in the advanced section
    //  We can call this function implicitly when the user makes a change, or
    //  explicitly when we want to update the form windows
    private void UpdateAllControls()
    {
      // Every starting value is derived from the edit-mode flag. The blocks below narrow these
      // values, and the results are written to the controls together at the end.
      bool enableLicenseTypesCheckBox = _editModeActivate;
      bool licenseTypeChecked = uxLicenseTypeCheckEdit.Checked;
      bool enableSpecifyFeatureNumberCheckBox = _editModeActivate;
      bool enableOk = true;
      bool enableNameTextBox = _editModeActivate || _updateNameEnabled;
      bool enableDescriptionTextBox = true;
      bool enableTestingCheckBox = _editModeActivate;

      // The advanced checkbox keeps its current enabled state; nothing in this method changes it.
      bool enableAdvancedCheckBox = this.uxAdvancedCheckEdit.Enabled;
      bool enableFeatureNumberVacantButton = this.uxFeatureNumberVacantButton.Enabled;

      bool enableFeatureNumberSpinEdit = this.uxFeatureNumberSpinEdit.Enabled;
      bool specifyFeatureNumberChecked = this.uxSpecifyFeatureNumberCheckEdit.Checked;

      // Shown by default and hidden again below in edit mode, so the incorporated notice appears
      // only when the form is not editable.
      uxIncoporatedlabelControl.Show();
      uxIncoporatedpicture.Show();

      // Both require the specify box to be checked and edit mode to be on; either one alone leaves
      // the spin edit read-only.
      enableFeatureNumberVacantButton = specifyFeatureNumberChecked && _editModeActivate;
      enableFeatureNumberSpinEdit = specifyFeatureNumberChecked && _editModeActivate;

      if (_editModeActivate)
      {
          uxIncoporatedlabelControl.Hide();
          uxIncoporatedpicture.Hide();


          // Guards calls that happen before the constructor assigns the validator; in that case OK
          // stays enabled and the license checkbox follows edit mode alone.
          if (featureNameValidator_ != null)
          {
              enableOk = featureNameValidator_.Valid;

              //Revert to feature-ID mode if license type was selected 
              enableLicenseTypesCheckBox = _classicModeEnabled && _licenseTypeCheckboxEnabled;

              // Example: classic mode false and license checkbox enabled true give
              // enableLicenseTypesCheckBox false and force the box unchecked. Classic mode true
              // and the license checkbox enabled true leave the box enabled with its current
              // value.
              if ((_classicModeEnabled == false) && (_licenseTypeCheckboxEnabled == true))
              {
                  licenseTypeChecked = false;
              }
          }
      }

      uxOkButton.Enabled = enableOk;
      uxFeatureNameTextBox.Properties.ReadOnly = !enableNameTextBox;
      uxFeatureDescriptionTextBox.Properties.ReadOnly = !enableDescriptionTextBox;
      uxTestingCheckBox.Enabled = enableTestingCheckBox;
      uxSpecifyFeatureNumberCheckEdit.Enabled = enableSpecifyFeatureNumberCheckBox;
      uxLicenseTypeCheckEdit.Enabled = enableLicenseTypesCheckBox;
      // Writing a changed value raises CheckedChanged, which fires LicenseTypeCheckChanged to
      // subscribers from inside this refresh.
      uxLicenseTypeCheckEdit.Checked = licenseTypeChecked;
      uxAdvancedCheckEdit.Enabled = enableAdvancedCheckBox;
      uxFeatureNumberVacantButton.Enabled = enableFeatureNumberVacantButton;
      uxFeatureNumberSpinEdit.Properties.ReadOnly = !enableFeatureNumberSpinEdit;
      uxFeatureNumberVacantButton.Enabled = enableFeatureNumberVacantButton;


    }

    private void ToggleAdvancedDialogSection()
    {
      if (this.uxAdvancedCheckEdit.Checked)
      {
        //enable and show the advanced section
        this.uxAdvancedSectionPanel.Visible = true;
        // Focus moves into the revealed panel.
        this.Height += advancedSectionPanelHeight_;
        this.uxAdvancedSectionPanel.Select();
      }
      else
      {
        //disable and hide the advanced section
        this.Height -= advancedSectionPanelHeight_;
        // The height shrinks before the panel is hidden, and focus then moves back to the main
        // section.
        this.uxAdvancedSectionPanel.Visible = false;


        //move focus to a control within the main section
        this.uxFeatureNameLabel.Select();
      }
    }

    /// <summary>
    /// Also reached through the Enter key, since this button is the AcceptButton. With no
    /// subscribers nothing happens and the dialog stays open. A subscriber sets Cancel to keep the
    /// dialog open, for example when the data it checks is invalid.
    /// </summary>
    private void uxOkButton_Click(object sender, EventArgs e)
    {
      // call the "OkButtonClick" event.
      if (button_ok_click_event_handler_ != null)
      {
        CancelEventArgs cancelArgs = new CancelEventArgs();
        cancelArgs.Cancel = false;

        button_ok_click_event_handler_(this, cancelArgs);
        if (!cancelArgs.Cancel)
        {
          this.DialogResult = DialogResult.OK;
        }
      }
    }

    private void AksEditFeatureForm_Load(object sender, System.EventArgs e)
    {
      // The flag makes the setup run once per form instance, even if Load fires again.
      if (!firstTimeFormLoad_)
      {
        firstTimeFormLoad_ = true;
        OnFirstTimeFormLoad();
      }

      this.uxFeatureNameTextBox.Select();
    }

    private void uxAdvancedCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      ToggleAdvancedDialogSection();
    }

    private void uxSpecifyFeatureNumberCheckEdit_CheckedChanged(object sender, EventArgs e)
    {

      if (specify_feature_number_check_changed_event_ != null)
      {
        specify_feature_number_check_changed_event_(this, e);
      }

      UpdateAllControls();
    }

    private void uxLicenseTypeCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      if (license_type_check_changed_event_ != null)
      {
        license_type_check_changed_event_(this, e);
      }
    }

    private void uxFeatureNumberVacantButton_Click(object sender, EventArgs e)
    {
      if (vacant_button_click_event_ != null)
      {
        vacant_button_click_event_(this, e);
      }
    }

    private void uxFeatureNumberSpinEdit_EditValueChanged(object sender, EventArgs e)
    {
      UpdateAllControls();
    }

    private void uxFeatureNumberSpinEdit_KeyUp(object sender, KeyEventArgs e)
    {
      // Clamps what the user typed into the 1 to 65471 range after each key, for example 70000
      // becomes 65471 and 0 becomes 1.
      if (uxFeatureNumberSpinEdit.Value > MAX_FEATURE_ID_VAL)
      {
          uxFeatureNumberSpinEdit.Value = MAX_FEATURE_ID_VAL;
      }
      else if(uxFeatureNumberSpinEdit.Value < 1)
      {
          uxFeatureNumberSpinEdit.Value = 1;
      }
    }

    private void uxFeatureNameTextBox_EditValueChanged(object sender, EventArgs e)
    {

    }
  }
}

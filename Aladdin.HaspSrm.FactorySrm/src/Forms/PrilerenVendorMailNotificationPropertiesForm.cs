/*
 * A dialog for mail notification settings: a recipient list control plus three whole-number alert
 * thresholds (activations, days, seats), with its buttons exposed as events for the owning code.
 * Recipient methods forward to the embedded list control, and those that change the list then call
 * UpdateAllControls so the add and remove buttons match the current recipient count and the
 * owner's enable flag. The owner subscribes to the events, fills the list (optionally between
 * BeginAddMailRecipients and EndAddMailRecipients), sets the thresholds and shows the form. Save
 * raises a cancelable event and sets DialogResult to OK only when no handler cancels it.
 */
using System;
using System.Drawing; 
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
	/// <summary>
	/// The form keeps no recipient or threshold data of its own; those live in the child controls,
	/// and the form stores only the event delegates and the add-button flag.
	/// </summary>
	public class AksVendorMailNotificationPropertiesForm : AksForm
	{
        #region Events

        /// <summary>
        /// Save button clicked event - vendor should implement this event and modify it as necessary.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler SaveButtonClick
        {
            add
            {
                _saveButtonClickEvent += value;
            }
            remove
            {
                _saveButtonClickEvent -= value;
            }
        }

        /// <summary>
        /// Raised when the list control's add-recipient button is clicked; the list control's
        /// sender and arguments are passed on unchanged.
        /// </summary>
        public event System.EventHandler AddRecipientButtonClick
        {
            add
            {
                _addRecipientButtonClickEvent += value;
            }
            remove
            {
                _addRecipientButtonClickEvent -= value;
            }
        }

        /// <summary>
        /// Relays the list control's AddMailButtonClick with its original sender and arguments.
        /// </summary>
        public event System.EventHandler AddMailButtonClick
        {
            add
            {
                _addMailButtonClick += value;
            }
            remove
            {
                _addMailButtonClick -= value;
            }
        }

        /// <summary>
        /// Relays the list control's remove button click; the owner decides what to remove, for
        /// example by calling RemoveSelectedRecipientMailAddress.
        /// </summary>
        public event System.EventHandler RemoveRecipientButtonClick
        {
            add
            {
                _removeRecipientButtonClickEvent += value;
            }
            remove
            {
                _removeRecipientButtonClickEvent -= value;
            }
        }

        /// <summary>
        /// Raised from uxTestButton_Click with that handler's sender and arguments.
        /// </summary>
        public event System.EventHandler TestButtonClick
        {
            add
            {
                _testButtonClickEvent += value;
            }
            remove
            {
                _testButtonClickEvent -= value;
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// The refresh afterwards re-reads the count, so the remove button is turned off once the
        /// list holds no recipients.
        /// </summary>
        public void ClearAllMailRecipients()
        {
            uxMailingListSelection.ClearAllMailRecipients();
            UpdateAllControls();
        }

        /// <summary>
        /// Only forwards to the list control; unlike AddMailRecipient it does not refresh the
        /// buttons.
        /// </summary>
        public void BeginAddMailRecipients()
        {
            uxMailingListSelection.BeginAddMailRecipients();
        }

        public void EndAddMailRecipients()
        {     
            uxMailingListSelection.EndAddMailRecipients();
        }

        /// <summary>
        /// Each add refreshes the buttons, so adding the first recipient to an empty list turns the
        /// remove button on.
        /// </summary>
        public void AddMailRecipient(string inUserName, string inMailAddress, object inTag)
        {
            uxMailingListSelection.AddMailRecipient(inUserName, inMailAddress, inTag);
            UpdateAllControls(); 
        }

        /// <summary>
        /// Index range checking, if any, is left to the list control.
        /// </summary>
        public string GetRecipientMailAddressByIndex(int inIndex)
        {
            string returnValue = uxMailingListSelection.GetRecipientMailAddressByIndex(inIndex);
            return returnValue; 
        }

        public string GetRecipientNameByIndex(int inIndex)
        {
            string returnValue = uxMailingListSelection.GetRecipientNameByIndex(inIndex);
            return returnValue;
        }

        public string GetSelectedRecipientMailAddress()
        {
            string returnValue = uxMailingListSelection.GetSelectedRecipientMailAddress();
            return returnValue;
        }

        public string GetSelectedRecipientName()
        {
            return uxMailingListSelection.GetSelectedRecipientName(); 
        }

        public object GetSelectedRecipientTag()
        {
            return uxMailingListSelection.GetSelectedRecipientTag(); 
        }

        /// <summary>
        /// After removal the buttons are refreshed; removing the last recipient disables the remove
        /// button.
        /// </summary>
        public void RemoveSelectedRecipientMailAddress()
        {
            uxMailingListSelection.RemoveSelectedRecipientMailAddress();
            UpdateAllControls();
        }

        public int GetRecipientMailAdressesCount()
        {
            return uxMailingListSelection.GetRecipientMailAdressesCount(); 
        }

        /// <summary>
        /// Set to true to enable the "add user" button. Sets to false to disable the "add user" button. 
        /// </summary>
        public void EnableAddUsers(bool inEnabled)
        {
            // The flag is stored rather than applied directly, because every later refresh
            // re-reads it; setting the control alone would be overwritten by the next
            // UpdateAllControls.
            _enableAddUsersButton = inEnabled;
            UpdateAllControls(); 
        }

        /// <summary>
        /// Recomputes both list buttons: add follows _enableAddUsersButton only, and remove is on
        /// only when at least one recipient exists. Example: flag false with 3 recipients gives add
        /// off and remove on; flag true with 0 recipients gives add on and remove off.
        /// </summary>
        private void UpdateAllControls()
        {
            bool addRecipientsButtonEnabled = _enableAddUsersButton;
            bool removeRecepeintsButtonEnabled = true; 
            
            //  If there are no recipients there is nothing to remove
            int recipientsCount = uxMailingListSelection.GetRecipientMailAdressesCount();
            // A count of 0 means there is nothing to remove.
            if(recipientsCount < 1)
            {
                removeRecepeintsButtonEnabled = false;
            }
            
            uxMailingListSelection.EnableAddRecipientsButton = addRecipientsButtonEnabled;
            uxMailingListSelection.EnableRemoveRecipientsButton = removeRecepeintsButtonEnabled; 
        }
        #endregion
        #region Event handlers

        private void uxTestButton_Click(object sender, System.EventArgs e)
        {
            if(_testButtonClickEvent != null)
            {
                _testButtonClickEvent(sender, e); 
            }
        }

        /// <summary>
        /// These editor handlers only rerun the button refresh, which depends solely on the add
        /// flag and the recipient count.
        /// </summary>
        private void uxUseSmtpAuthenticationCheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateAllControls(); 
        }
        
        private void uxSmtpGatewayTextEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            UpdateAllControls();
        }

        private void uxUsernameTextEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            UpdateAllControls();             
        }

        private void uxPasswordTextEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            UpdateAllControls(); 
        }

        private void uxFromTextEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            UpdateAllControls();
        }
    
        /// <summary>
        /// With no subscriber nothing happens and the form stays open. Subscribers receive this
        /// form as sender, and Cancel starts false, so a handler must set it to true to keep the
        /// dialog open.
        /// </summary>
        private void uxButtonSave_Click(object sender, System.EventArgs e)
        {
            if(_saveButtonClickEvent != null)
            {
                System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs(false); 
                _saveButtonClickEvent(this, args);
                if(!args.Cancel)
                {
                    // On a form shown modally, setting DialogResult closes it and ShowDialog
                    // returns OK.
                    DialogResult = DialogResult.OK; 
                }
            }
        }
        /// <summary>
        /// The flag becomes true on the first Load and stays true on any later one.
        /// </summary>
        private void PrilerenVendorMailNotificationPropertiesForm_Load(object sender, System.EventArgs e)
        {
            if(!_firstTimeFormLoad)
            {
                _firstTimeFormLoad = true; 
            }     
        }

        /// <summary>
        /// Null check keeps a click with no subscriber from throwing.
        /// </summary>
        private void uxMailingListSelection_AddRecipientButtonClick(object sender, System.EventArgs e)
        {
            if(_addRecipientButtonClickEvent != null)
            {
                _addRecipientButtonClickEvent(sender, e);
            }
        }

        private void uxMailingListSelection_RemoveRecipientButtonClick(object sender, System.EventArgs e)
        {
            if(_removeRecipientButtonClickEvent != null)
            {
                _removeRecipientButtonClickEvent(sender, e);   
            }       
        }

        private void uxMailingListSelection_AddMailButtonClick(object sender, System.EventArgs e)
        {
            if (_addMailButtonClick != null)
            {
                _addMailButtonClick(sender, e);   
            }     
        }
        #endregion
        #region Properties
        /// <summary>
        /// Reads and writes the spin editor directly; the designer sets IsFloatValue to false and
        /// MaxValue to 999999 for it.
        /// </summary>
        public decimal ActivationsAlert
        {
            get
            {
                return uxActivationsAlertSpinEdit.Value; 
            }
            set
            {
                uxActivationsAlertSpinEdit.Value = value; 
            }
        }

        /// <summary>
        /// Backed by uxDaysAlertSpinEdit, which the designer limits to whole numbers with MaxValue
        /// 3650.
        /// </summary>
        public decimal DaysAlert
        {
            get
            {
                return uxDaysAlertSpinEdit.Value;
            }
            set
            {
                uxDaysAlertSpinEdit.Value = value; 
            }
        }

        /// <summary>
        /// Backed by uxSeatsAlertSpinEdit, with MaxValue 999999 and whole numbers only.
        /// </summary>
        public decimal SeatsAlert
        {
            get
            {
                return uxSeatsAlertSpinEdit.Value; 
            }
            set
            {
                uxSeatsAlertSpinEdit.Value = value; 
            }
        }
        #endregion

        #region Data members

        /// <summary>
        /// Backing delegates for the custom event accessors; each stays null until a handler
        /// subscribes, which is why every raising handler checks for null first.
        /// </summary>
        private System.EventHandler _addRecipientButtonClickEvent = null;

        private bool _firstTimeFormLoad = false;

        private System.EventHandler _removeRecipientButtonClickEvent = null; 
        private System.ComponentModel.CancelEventHandler _saveButtonClickEvent = null; 
        private System.EventHandler _testButtonClickEvent = null;

        private System.EventHandler _addMailButtonClick = null; 

        /// <summary>
        /// Starts true, so the add button is enabled until the owner calls EnableAddUsers(false).
        /// </summary>
        private bool _enableAddUsersButton = true; 
        #endregion
      #region from Designer
    /// <summary>
    /// Container for designer components; released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.PanelControl uxTopPanel;
    private DevExpress.XtraEditors.PanelControl uxBottomPanel;
    private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxPrilerenHelpButton;
    private DevExpress.XtraEditors.SimpleButton uxButtonCancel;
    private DevExpress.XtraEditors.SimpleButton uxButtonSave;
    private System.Windows.Forms.Label uxListOfRecipientsLabel;
    private DevExpress.XtraEditors.PanelControl uxAdvancedSectionPanel;
    private System.Windows.Forms.Label uxNotifyDaysLabel;
    private System.Windows.Forms.Label uxNotifyActivationsLabel;
    private Aladdin.HaspSrm.FactorySrm.Controls.AksSpinEdit uxDaysAlertSpinEdit;
    private Aladdin.HaspSrm.FactorySrm.Controls.AksSpinEdit uxActivationsAlertSpinEdit;
    private DevExpress.XtraEditors.GroupControl uxAdvancedGroupControl;
    private DevExpress.XtraEditors.GroupControl uxMailPropertiesGroupControl;
    private System.Windows.Forms.Label uxDaysAlertLabel;
    private System.Windows.Forms.Label uxActivationsAlertLabel;
    private System.Windows.Forms.Label uxSeatsAlertLabel;
    private System.Windows.Forms.Label uxNotifySeatsLabel;
    private Aladdin.HaspSrm.FactorySrm.Controls.AksSpinEdit uxSeatsAlertSpinEdit;
    private Aladdin.HaspSrm.FactorySrm.Controls.General.PrilerenMailingListSelectionControl uxMailingListSelection;

		/// <summary>
		/// UpdateAllControls runs after InitializeComponent so the designer's
		/// EnableRemoveRecipientsButton = true is replaced by the count-based value.
		/// </summary>
		public AksVendorMailNotificationPropertiesForm()
		{
			InitializeComponent();
            UpdateAllControls(); 
		}

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Components are released only on an explicit Dispose, not from the finalizer path, where
      // disposing is false.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksVendorMailNotificationPropertiesForm));
      this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxMailPropertiesGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.uxMailingListSelection = new Aladdin.HaspSrm.FactorySrm.Controls.General.PrilerenMailingListSelectionControl();
      this.uxListOfRecipientsLabel = new System.Windows.Forms.Label();
      this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxPrilerenHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
      this.uxButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.uxButtonSave = new DevExpress.XtraEditors.SimpleButton();
      this.uxAdvancedSectionPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxAdvancedGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.uxSeatsAlertLabel = new System.Windows.Forms.Label();
      this.uxNotifySeatsLabel = new System.Windows.Forms.Label();
      this.uxSeatsAlertSpinEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksSpinEdit();
      this.uxDaysAlertLabel = new System.Windows.Forms.Label();
      this.uxActivationsAlertLabel = new System.Windows.Forms.Label();
      this.uxDaysAlertSpinEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksSpinEdit();
      this.uxNotifyDaysLabel = new System.Windows.Forms.Label();
      this.uxActivationsAlertSpinEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksSpinEdit();
      this.uxNotifyActivationsLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
      this.uxTopPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxMailPropertiesGroupControl)).BeginInit();
      this.uxMailPropertiesGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
      this.uxBottomPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxAdvancedSectionPanel)).BeginInit();
      this.uxAdvancedSectionPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxAdvancedGroupControl)).BeginInit();
      this.uxAdvancedGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxSeatsAlertSpinEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxDaysAlertSpinEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxActivationsAlertSpinEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // uxTopPanel
      // 
      this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxTopPanel.Controls.Add(this.uxMailPropertiesGroupControl);
      resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
      this.uxTopPanel.Name = "uxTopPanel";
      // 
      // uxMailPropertiesGroupControl
      // 
      resources.ApplyResources(this.uxMailPropertiesGroupControl, "uxMailPropertiesGroupControl");
      this.uxMailPropertiesGroupControl.Controls.Add(this.uxMailingListSelection);
      this.uxMailPropertiesGroupControl.Controls.Add(this.uxListOfRecipientsLabel);
      this.uxMailPropertiesGroupControl.Name = "uxMailPropertiesGroupControl";
      // 
      // uxMailingListSelection
      // 
      resources.ApplyResources(this.uxMailingListSelection, "uxMailingListSelection");
      this.uxMailingListSelection.EnableAddRecipientsButton = true;
      this.uxMailingListSelection.EnableRemoveRecipientsButton = true;
      this.uxMailingListSelection.MinimumSize = new System.Drawing.Size(300, 104);
      this.uxMailingListSelection.Name = "uxMailingListSelection";
      this.uxMailingListSelection.AddRecipientButtonClick += new System.EventHandler(this.uxMailingListSelection_AddRecipientButtonClick);
      this.uxMailingListSelection.AddMailButtonClick += new System.EventHandler(this.uxMailingListSelection_AddMailButtonClick);
      this.uxMailingListSelection.RemoveRecipientButtonClick += new System.EventHandler(this.uxMailingListSelection_RemoveRecipientButtonClick);
      // 
      // uxListOfRecipientsLabel
      // 
      resources.ApplyResources(this.uxListOfRecipientsLabel, "uxListOfRecipientsLabel");
      this.uxListOfRecipientsLabel.Name = "uxListOfRecipientsLabel";
      // 
      // uxBottomPanel
      // 
      this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxBottomPanel.Controls.Add(this.uxPrilerenHelpButton);
      this.uxBottomPanel.Controls.Add(this.uxButtonCancel);
      this.uxBottomPanel.Controls.Add(this.uxButtonSave);
      resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
      this.uxBottomPanel.Name = "uxBottomPanel";
      // 
      // uxPrilerenHelpButton
      // 
      resources.ApplyResources(this.uxPrilerenHelpButton, "uxPrilerenHelpButton");
      this.uxPrilerenHelpButton.Name = "uxPrilerenHelpButton";
      this.uxPrilerenHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.MailNotificationProperties;
      // 
      // uxButtonCancel
      // 
      this.uxButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.uxButtonCancel, "uxButtonCancel");
      this.uxButtonCancel.Name = "uxButtonCancel";
      // 
      // uxButtonSave
      // 
      resources.ApplyResources(this.uxButtonSave, "uxButtonSave");
      this.uxButtonSave.Name = "uxButtonSave";
      this.uxButtonSave.Click += new System.EventHandler(this.uxButtonSave_Click);
      // 
      // uxAdvancedSectionPanel
      // 
      this.uxAdvancedSectionPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxAdvancedSectionPanel.Controls.Add(this.uxAdvancedGroupControl);
      resources.ApplyResources(this.uxAdvancedSectionPanel, "uxAdvancedSectionPanel");
      this.uxAdvancedSectionPanel.Name = "uxAdvancedSectionPanel";
      // 
      // uxAdvancedGroupControl
      // 
      this.uxAdvancedGroupControl.Controls.Add(this.uxSeatsAlertLabel);
      this.uxAdvancedGroupControl.Controls.Add(this.uxNotifySeatsLabel);
      this.uxAdvancedGroupControl.Controls.Add(this.uxSeatsAlertSpinEdit);
      this.uxAdvancedGroupControl.Controls.Add(this.uxDaysAlertLabel);
      this.uxAdvancedGroupControl.Controls.Add(this.uxActivationsAlertLabel);
      this.uxAdvancedGroupControl.Controls.Add(this.uxDaysAlertSpinEdit);
      this.uxAdvancedGroupControl.Controls.Add(this.uxNotifyDaysLabel);
      this.uxAdvancedGroupControl.Controls.Add(this.uxActivationsAlertSpinEdit);
      this.uxAdvancedGroupControl.Controls.Add(this.uxNotifyActivationsLabel);
      resources.ApplyResources(this.uxAdvancedGroupControl, "uxAdvancedGroupControl");
      this.uxAdvancedGroupControl.Name = "uxAdvancedGroupControl";
      // 
      // uxSeatsAlertLabel
      // 
      resources.ApplyResources(this.uxSeatsAlertLabel, "uxSeatsAlertLabel");
      this.uxSeatsAlertLabel.Name = "uxSeatsAlertLabel";
      // 
      // uxNotifySeatsLabel
      // 
      resources.ApplyResources(this.uxNotifySeatsLabel, "uxNotifySeatsLabel");
      this.uxNotifySeatsLabel.Name = "uxNotifySeatsLabel";
      // 
      // uxSeatsAlertSpinEdit
      // 
      resources.ApplyResources(this.uxSeatsAlertSpinEdit, "uxSeatsAlertSpinEdit");
      this.uxSeatsAlertSpinEdit.Name = "uxSeatsAlertSpinEdit";
      this.uxSeatsAlertSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton()});
      this.uxSeatsAlertSpinEdit.Properties.IsFloatValue = false;
      this.uxSeatsAlertSpinEdit.Properties.Mask.EditMask = resources.GetString("uxSeatsAlertSpinEdit.Properties.Mask.EditMask");
      this.uxSeatsAlertSpinEdit.Properties.MaxValue = new decimal(new int[] {
                    999999,
                    0,
                    0,
                    0});
      // 
      // uxDaysAlertLabel
      // 
      resources.ApplyResources(this.uxDaysAlertLabel, "uxDaysAlertLabel");
      this.uxDaysAlertLabel.Name = "uxDaysAlertLabel";
      // 
      // uxActivationsAlertLabel
      // 
      resources.ApplyResources(this.uxActivationsAlertLabel, "uxActivationsAlertLabel");
      this.uxActivationsAlertLabel.Name = "uxActivationsAlertLabel";
      // 
      // uxDaysAlertSpinEdit
      // 
      resources.ApplyResources(this.uxDaysAlertSpinEdit, "uxDaysAlertSpinEdit");
      this.uxDaysAlertSpinEdit.Name = "uxDaysAlertSpinEdit";
      this.uxDaysAlertSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton()});
      this.uxDaysAlertSpinEdit.Properties.IsFloatValue = false;
      this.uxDaysAlertSpinEdit.Properties.Mask.EditMask = resources.GetString("uxDaysAlertSpinEdit.Properties.Mask.EditMask");
      this.uxDaysAlertSpinEdit.Properties.MaxValue = new decimal(new int[] {
                    3650,
                    0,
                    0,
                    0});
      // 
      // uxNotifyDaysLabel
      // 
      resources.ApplyResources(this.uxNotifyDaysLabel, "uxNotifyDaysLabel");
      this.uxNotifyDaysLabel.Name = "uxNotifyDaysLabel";
      // 
      // uxActivationsAlertSpinEdit
      // 
      resources.ApplyResources(this.uxActivationsAlertSpinEdit, "uxActivationsAlertSpinEdit");
      this.uxActivationsAlertSpinEdit.Name = "uxActivationsAlertSpinEdit";
      this.uxActivationsAlertSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton()});
      this.uxActivationsAlertSpinEdit.Properties.IsFloatValue = false;
      this.uxActivationsAlertSpinEdit.Properties.Mask.EditMask = resources.GetString("uxActivationsAlertSpinEdit.Properties.Mask.EditMask");
      this.uxActivationsAlertSpinEdit.Properties.MaxValue = new decimal(new int[] {
                    999999,
                    0,
                    0,
                    0});
      // 
      // uxNotifyActivationsLabel
      // 
      resources.ApplyResources(this.uxNotifyActivationsLabel, "uxNotifyActivationsLabel");
      this.uxNotifyActivationsLabel.Name = "uxNotifyActivationsLabel";
      // 
      // PrilerenVendorMailNotificationPropertiesForm
      // 
      this.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.Appearance.BackColor2 = System.Drawing.Color.White;
      this.Appearance.BorderColor = System.Drawing.Color.Black;
      this.Appearance.ForeColor = System.Drawing.Color.Black;
      this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseBorderColor = true;
      this.Appearance.Options.UseForeColor = true;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.uxBottomPanel);
      this.Controls.Add(this.uxAdvancedSectionPanel);
      this.Controls.Add(this.uxTopPanel);
      MaximizeBox = false;
      MinimizeBox = false;
      this.Name = "PrilerenVendorMailNotificationPropertiesForm";
      this.Load += new System.EventHandler(this.PrilerenVendorMailNotificationPropertiesForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
      this.uxTopPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxMailPropertiesGroupControl)).EndInit();
      this.uxMailPropertiesGroupControl.ResumeLayout(false);
      this.uxMailPropertiesGroupControl.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
      this.uxBottomPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxAdvancedSectionPanel)).EndInit();
      this.uxAdvancedSectionPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxAdvancedGroupControl)).EndInit();
      this.uxAdvancedGroupControl.ResumeLayout(false);
      this.uxAdvancedGroupControl.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxSeatsAlertSpinEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxDaysAlertSpinEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxActivationsAlertSpinEdit.Properties)).EndInit();
      this.ResumeLayout(false);

    }
#endregion
        #endregion

  }
}

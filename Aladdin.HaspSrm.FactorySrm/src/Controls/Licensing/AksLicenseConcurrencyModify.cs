using System;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;


namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    /// <summary>
    /// A control that allows user to edit License Concurrency settings.
    /// We can edit the concurrancy options by selecting either radio button or spin edit value
    /// </summary>
    public class AksLicenseConcurrencyModify : AksLicenseBase
    {
        private decimal DEFAULT_MIN_SEATS = 1;

        #region Private Members
        private AksSpinEdit uxConcurrencyUsersSpinEdit;
        private DevExpress.XtraEditors.CheckEdit uxConcurrencyUsersRadioEdit;
        private DevExpress.XtraEditors.CheckEdit uxConcurrencyUsersUnlimitedRadioEdit;
        private DevExpress.XtraEditors.CheckEdit uxConcurrencySpecifyAtOrderTimeRadioEdit;
        private System.EventHandler _concurrencyChangedEvent;
        private DevExpress.XtraEditors.PanelControl uxSeperatorPanel;
        private System.Windows.Forms.Label uxUsersLabel;

        private int _lableWidth;

        private decimal _minConcurrencyValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AksLicenseConcurrencyModify() : base()
        {
            this.InitializeComponent();

            // set text width
            _lableWidth = (uxConcurrencyUsersRadioEdit.Width);

            // keep the minimum used in update mode
            _minConcurrencyValue = this.uxConcurrencyUsersSpinEdit.Properties.MinValue;

            LicenseSetMode(true);
        }

        #endregion

        #region Private Methods

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksLicenseConcurrencyModify));
            this.uxConcurrencyUsersRadioEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxUsersLabel = new System.Windows.Forms.Label();
            this.uxConcurrencyUsersUnlimitedRadioEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxConcurrencySpecifyAtOrderTimeRadioEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxConcurrencyUsersSpinEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksSpinEdit();
            this.uxSeperatorPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencyUsersRadioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencyUsersUnlimitedRadioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencySpecifyAtOrderTimeRadioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencyUsersSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeperatorPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.Controls.Add(this.uxSeperatorPanel);
            this.uxMainPanel.Controls.Add(this.uxConcurrencyUsersUnlimitedRadioEdit);
            this.uxMainPanel.Controls.Add(this.uxConcurrencySpecifyAtOrderTimeRadioEdit);
            this.uxMainPanel.Controls.Add(this.uxConcurrencyUsersSpinEdit);
            this.uxMainPanel.Controls.Add(this.uxConcurrencyUsersRadioEdit);
            this.uxMainPanel.Controls.Add(this.uxUsersLabel);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            // 
            // uxConcurrencyUsersRadioEdit
            // 
            resources.ApplyResources(this.uxConcurrencyUsersRadioEdit, "uxConcurrencyUsersRadioEdit");
            this.uxConcurrencyUsersRadioEdit.Name = "uxConcurrencyUsersRadioEdit";
            this.uxConcurrencyUsersRadioEdit.Properties.Caption = resources.GetString("uxConcurrencyUsersRadioEdit.Properties.Caption");
            this.uxConcurrencyUsersRadioEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxConcurrencyUsersRadioEdit.Properties.RadioGroupIndex = 1;
            this.uxConcurrencyUsersRadioEdit.CheckedChanged += new System.EventHandler(this.uxConcurrencyUsersRadioEdit_CheckedChanged);
            // 
            // uxUsersLabel
            // 
            resources.ApplyResources(this.uxUsersLabel, "uxUsersLabel");
            this.uxUsersLabel.Name = "uxUsersLabel";
            // 
            // uxConcurrencyUsersUnlimitedRadioEdit
            // 
            resources.ApplyResources(this.uxConcurrencyUsersUnlimitedRadioEdit, "uxConcurrencyUsersUnlimitedRadioEdit");
            this.uxConcurrencyUsersUnlimitedRadioEdit.Name = "uxConcurrencyUsersUnlimitedRadioEdit";
            this.uxConcurrencyUsersUnlimitedRadioEdit.Properties.Caption = resources.GetString("uxConcurrencyUsersUnlimitedRadioEdit.Properties.Caption");
            this.uxConcurrencyUsersUnlimitedRadioEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxConcurrencyUsersUnlimitedRadioEdit.Properties.RadioGroupIndex = 1;
            this.uxConcurrencyUsersUnlimitedRadioEdit.TabStop = false;
            this.uxConcurrencyUsersUnlimitedRadioEdit.CheckedChanged += new System.EventHandler(this.uxConcurrencyUsersUnlimitedRadioEdit_CheckedChanged);
            // 
            // uxConcurrencySpecifyAtOrderTimeRadioEdit
            // 
            resources.ApplyResources(this.uxConcurrencySpecifyAtOrderTimeRadioEdit, "uxConcurrencySpecifyAtOrderTimeRadioEdit");
            this.uxConcurrencySpecifyAtOrderTimeRadioEdit.Name = "uxConcurrencySpecifyAtOrderTimeRadioEdit";
            this.uxConcurrencySpecifyAtOrderTimeRadioEdit.Properties.Caption = resources.GetString("uxConcurrencySpecifyAtOrderTimeRadioEdit.Properties.Caption");
            this.uxConcurrencySpecifyAtOrderTimeRadioEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxConcurrencySpecifyAtOrderTimeRadioEdit.Properties.RadioGroupIndex = 1;
            this.uxConcurrencySpecifyAtOrderTimeRadioEdit.TabStop = false;
            this.uxConcurrencySpecifyAtOrderTimeRadioEdit.CheckedChanged += new System.EventHandler(this.uxConcurrencySpecifyAtOrderTimeRadioEdit_CheckedChanged);
            // 
            // uxConcurrencyUsersSpinEdit
            // 
            resources.ApplyResources(this.uxConcurrencyUsersSpinEdit, "uxConcurrencyUsersSpinEdit");
            this.uxConcurrencyUsersSpinEdit.Name = "uxConcurrencyUsersSpinEdit";
            this.uxConcurrencyUsersSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxConcurrencyUsersSpinEdit.Properties.IsFloatValue = false;
            this.uxConcurrencyUsersSpinEdit.Properties.Mask.EditMask = resources.GetString("uxConcurrencyUsersSpinEdit.Properties.Mask.EditMask");
            this.uxConcurrencyUsersSpinEdit.Properties.MaxValue = new decimal(new int[] {
            4080,
            0,
            0,
            0});
            this.uxConcurrencyUsersSpinEdit.Properties.MinValue = new decimal(new int[] {
            4080,
            0,
            0,
            -2147483648});
            this.uxConcurrencyUsersSpinEdit.EditValueChanged += new System.EventHandler(this.uxConcurrencyUsersSpinEdit_EditValueChanged);
            // 
            // uxSeperatorPanel
            // 
            resources.ApplyResources(this.uxSeperatorPanel, "uxSeperatorPanel");
            this.uxSeperatorPanel.Name = "uxSeperatorPanel";
            // 
            // AksLicenseConcurrencyModify
            // 
            this.Name = "AksLicenseConcurrencyModify";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            this.uxMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencyUsersRadioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencyUsersUnlimitedRadioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencySpecifyAtOrderTimeRadioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxConcurrencyUsersSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSeperatorPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Synchronizes all control's properies and modes.
        /// </summary>
        private void UpdateAllControls()
        {
            decimal minValue = _minConcurrencyValue;
            uxConcurrencyUsersSpinEdit.Properties.MinValue = (_setMode || _isOrderFullFreeMode) ? DEFAULT_MIN_SEATS : minValue;
            uxConcurrencySpecifyAtOrderTimeRadioEdit.Visible = (!_orderMode && !_isOrderFullFreeMode);
        }

        /// <summary>
        /// When any property of a local object changes, this method handles events to let the user (license) know.
        /// </summary>
        private void FireConcurrencyChangedEvent(object sender, System.EventArgs e)
        {
            uxConcurrencyUsersSpinEdit.Enabled = uxConcurrencyUsersRadioEdit.Checked;
            if (_concurrencyChangedEvent != null)
            {
                _concurrencyChangedEvent(sender, e);
            }
        }

        #region Private Event Handlers

        private void uxConcurrencyUsersSpinEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            FireConcurrencyChangedEvent(sender, e);
        }

        private void uxConcurrencyUsersRadioEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            FireConcurrencyChangedEvent(sender, e);
        }

        private void uxConcurrencyUsersUnlimitedRadioEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            FireConcurrencyChangedEvent(sender, e);
        }

        private void uxConcurrencySpecifyAtOrderTimeRadioEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            FireConcurrencyChangedEvent(sender, e);
        }

        #endregion

        #endregion

        #region Public Methods
        /// <summary>
        /// This method overrides base method for the control.
        /// We need to set hide or show "Specify at order time".from application
        /// </summary>
        /// <param name="inOrderMode">Determines if the control is in order mode (true) or normal mode (false)</param>
        public override void SetOrderMode(bool inOrderMode)
        {
            base.SetOrderMode(inOrderMode);
            UpdateAllControls();
            return;
        }

        /// <summary>
        /// This method overrides base method for the control.
        /// Hides "Specify at order time" while the full amount of owned licenses is ordered.
        /// </summary>
        /// <param name="inOrderFullFreeMode">Determines if the full amount of already owned licenses is ordered.</param>
        public override void SetOrderFullFreeMode(bool inOrderFullFreeMode)
        {
            base.SetOrderFullFreeMode(inOrderFullFreeMode);
            UpdateAllControls();
            return;
        }

        /// <summary>
        /// This method overrides base method for the control.
        /// Sets the visibility of controls in Set mode or Update mode.
        /// </summary>
        /// <param name="inSetMode">Determines if the control is in set license mode (true) or in update license mode (false)</param>
        public override void LicenseSetMode(bool inSetMode)
        {
            base.LicenseSetMode(inSetMode);
            int newX;

            if (inSetMode)
            {
                this.DEFAULT_MIN_SEATS = 1;
                uxConcurrencyUsersRadioEdit.Text = string.Empty;
                uxConcurrencyUsersRadioEdit.Width = uxConcurrencyUsersRadioEdit.Height;
                newX = (uxConcurrencyUsersRadioEdit.Location.X + uxConcurrencyUsersRadioEdit.Height);
            }
            else
            {
                this.DEFAULT_MIN_SEATS = 0;
                uxConcurrencyUsersRadioEdit.Width = _lableWidth;
                uxConcurrencyUsersRadioEdit.Text = AksToolbox.GetString(HaspSrmStringID.LICENSE_Add_Subtract);
                newX = (uxConcurrencyUsersRadioEdit.Location.X + uxConcurrencyUsersRadioEdit.Width);
            }

            // move the edit and label
            uxConcurrencyUsersSpinEdit.Location = new Point(newX, uxConcurrencyUsersSpinEdit.Location.Y);
            uxUsersLabel.Location = new Point(newX + uxConcurrencyUsersSpinEdit.Width, uxUsersLabel.Location.Y);

            UpdateAllControls();

            return;
        }

        /// <summary>
        /// Conceals/displays the control containing all other controls.
        /// </summary>
        /// <param name="inEnabled">Determines if the control allows user to interact with its containing elements (true) or not (false that would make all elements grayed out).</param>
        public void EnableConcurrency(bool inEnabled)
        {
            this.uxMainPanel.Enabled = inEnabled;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Delegate that determines how this control's events will be handled. Events are called when Concurrency value or selected option is changed.
        /// </summary>
        public event System.EventHandler ConcurrencyChanged
        {
            add
            {
                _concurrencyChangedEvent += value;
            }
            remove
            {
                _concurrencyChangedEvent -= value;
            }

        }

        /// <summary>
        /// Determines the concurrency value for this control. 
        /// </summary>
        public decimal ConcurrencyValue
        {
            get { return this.uxConcurrencyUsersSpinEdit.Value; }
            set 
            { 
                this.uxConcurrencyUsersSpinEdit.Value = value;
            }
        }

        /// <summary>
        ///  Determines the maximum concurrency's value for this control. 
        /// </summary> 
        public decimal MaximumConcurrencyValue
        {
            set { uxConcurrencyUsersSpinEdit.Properties.MaxValue = value; }
        }

        /// <summary>
        /// Determines the minimum concurrency's value for this control. 
        /// </summary>
        public decimal MinimunConcurrencyValue
        {
            set
            {
                _minConcurrencyValue = value;
                uxConcurrencyUsersSpinEdit.Properties.MinValue = value;
            }
        }

        /// <summary>
        /// Determines whether or not to set concurrency at order time (checked value)
        /// </summary>
        public bool SetAtOrderTimeChecked
        {
            get { return uxConcurrencySpecifyAtOrderTimeRadioEdit.Checked; }
            set { uxConcurrencySpecifyAtOrderTimeRadioEdit.Checked = value; }
        }

        /// <summary>
        /// Determines whether or not to set Unlimited concurrency (checked value)
        /// </summary>
        public bool SetUnlimitedChecked
        {
            get { return uxConcurrencyUsersUnlimitedRadioEdit.Checked; }
            set { uxConcurrencyUsersUnlimitedRadioEdit.Checked = value; }
        }

        /// <summary>
        /// Determines whether or not to set Add/Subtract concurrency (checked value)
        /// </summary>
        public bool SetAddSubstractChecked
        {
            get { return uxConcurrencyUsersRadioEdit.Checked; }
            set { uxConcurrencyUsersRadioEdit.Checked = value; }
        }

        #endregion

    }
}

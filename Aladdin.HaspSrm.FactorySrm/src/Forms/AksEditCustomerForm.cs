/*
 * A dialog for entering or viewing one customer's details, with each public property reading or
 * writing its text box directly. A required-field validator on the name box calls
 * UpdateAllControls back, which enables OK only while the name is valid. Clicking OK raises the
 * cancelable OkButtonClick event and closes the dialog only if no subscriber objects.
 * PrepareEditability switches between edit mode (OK and Cancel) and read-only mode (Close), then
 * recenters the visible bottom buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using DevExpress.XtraEditors;

using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
	public class AksEditCustomerForm : AksForm
	{
		private readonly AksXtraTextEditCustomValidator _validatorCustomerName;
		/// <summary>
		/// Backing delegate for OkButtonClick. While it is null, clicking OK does nothing, and
		/// because uxOkButton has no DialogResult of its own, the dialog stays open.
		/// </summary>
		private CancelEventHandler _okButtonClickEvent;
		private IContainer components;
		private Label uxAddresLabel;
		private DevExpress.XtraEditors.TextEdit uxAddressTextEdit;
		private AksHelpButton uxAksHelpButton;
		private PanelControl uxBottomPanel;
		private DevExpress.XtraEditors.SimpleButton uxCancelButton;
		private Label uxContactPersonLabel;
		private DevExpress.XtraEditors.TextEdit uxContactPersonTextEdit;
		private Label uxCustomerNameLabel;
		private DevExpress.XtraEditors.TextEdit uxCustomerNameTextEdit;
		private Label uxCustomerRefLabel;
		private DevExpress.XtraEditors.TextEdit uxCustomerRefTextEdit;
		private Label uxEmailLabel;
		private DevExpress.XtraEditors.TextEdit uxEmailTextEdit;
		private Label uxFaxLabel;
		private DevExpress.XtraEditors.TextEdit uxFaxTextEdit;
		private DevExpress.XtraEditors.SimpleButton uxOkButton;
		private Label uxTelephoneLabel;
		private DevExpress.XtraEditors.TextEdit uxTelephoneTextEdit;
		private PanelControl uxTopPanel;
		private Label uxZipCodeLabel;
		private DevExpress.XtraEditors.SimpleButton uxCloseButton;
		private DevExpress.XtraEditors.TextEdit uxZipCodeTextEdit;

        public AksEditCustomerForm()
        {
            // Must run first: the validator below takes uxCustomerNameTextEdit, which is null
            // until InitializeComponent creates it.
            this.InitializeComponent();
            ValidationUpdatedDelegate updateDelegate = this.UpdateAllControls;
            _validatorCustomerName = new AksXtraTextEditCustomValidator(this, this.uxCustomerNameTextEdit, updateDelegate);
            _validatorCustomerName.Required = true;
        }

        public string CustomerRef {
			get {
				return this.uxCustomerRefTextEdit.Text;
			}
			set {
				uxCustomerRefTextEdit.Text = value;
			}
		}

        public string CustomerName
        {
            get
            {
                return this.uxCustomerNameTextEdit.Text;
            }
            set
            {
                this.uxCustomerNameTextEdit.Text = value;

                // An empty name means a new customer, so help opens the NewCustomer topic. Any
                // other value, including null, keeps the CustomerProperties topic the designer
                // also sets.
                if (value == string.Empty)
                {
                    this.uxAksHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.NewCustomer;
                }
                else
                {
                    this.uxAksHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.CustomerProperties;
                }
            }
        }

        public string CustomerAddress {
			get {
				return this.uxAddressTextEdit.Text;
			}
			set {
				this.uxAddressTextEdit.Text = value;
			}
		}
		
		public string CustomerZipCode {
			get {
				return this.uxZipCodeTextEdit.Text;
			}
			set {
                this.uxZipCodeTextEdit.Text = value;
			}
		}

		public string ContactPersonName {
			get {
				return this.uxContactPersonTextEdit.Text;
			}
			set {
				this.uxContactPersonTextEdit.Text = value;
			}
		}

		public string CustomerTelephone {
			get {
				return this.uxTelephoneTextEdit.Text;
			}
			set {
				this.uxTelephoneTextEdit.Text = value;
			}
		}
		
		public string CustomerFax {
			get {
				return this.uxFaxTextEdit.Text;
			}
			set {
				this.uxFaxTextEdit.Text = value;
			}
		}

		public string CustomerEmail {
			get {
				return this.uxEmailTextEdit.Text;
			}
			set {
				this.uxEmailTextEdit.Text = value;
			}
		}

		/// <summary>
		/// Explicit accessors keep handlers in _okButtonClickEvent so uxOkButton_Click can invoke
		/// them with a shared CancelEventArgs.
		/// </summary>
		public event CancelEventHandler OkButtonClick
		{
			add {
                _okButtonClickEvent += value;
			}
			remove {
                _okButtonClickEvent -= value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if ((disposing && (this.components != null))) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void uxOkButton_Click(object sender, EventArgs e)
		{
			if (_okButtonClickEvent != null) {
				CancelEventArgs cancelEventArgs = new CancelEventArgs(false);
				_okButtonClickEvent(this, cancelEventArgs);
                // A handler can veto closing either by setting Cancel or by setting the form's
                // DialogResult to Cancel. Assigning OK is what closes a modal form.
                if (cancelEventArgs.Cancel == false && this.DialogResult != DialogResult.Cancel)
                {
                    this.DialogResult = DialogResult.OK;
                }
			}
		}

		private void UpdateAllControls()
		{
             // Runs through the validator callback, so the OK button state follows the name
             // field's validity.
             this.uxOkButton.Enabled = this._validatorCustomerName.Valid;
		}

        private void AksEditCustomerFor_Load(object sender, EventArgs e)
        {
            // Puts the caret in the required name field when the form opens.
            this.uxCustomerNameTextEdit.Select();
        }

        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksEditCustomerForm));
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxFaxTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxFaxLabel = new System.Windows.Forms.Label();
            this.uxEmailTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxTelephoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxContactPersonTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxZipCodeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxAddressTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxCustomerNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxCustomerRefTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxEmailLabel = new System.Windows.Forms.Label();
            this.uxTelephoneLabel = new System.Windows.Forms.Label();
            this.uxContactPersonLabel = new System.Windows.Forms.Label();
            this.uxZipCodeLabel = new System.Windows.Forms.Label();
            this.uxAddresLabel = new System.Windows.Forms.Label();
            this.uxCustomerNameLabel = new System.Windows.Forms.Label();
            this.uxCustomerRefLabel = new System.Windows.Forms.Label();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxOkButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxCloseButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFaxTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEmailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTelephoneTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxContactPersonTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxZipCodeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAddressTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerRefTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxFaxTextEdit);
            this.uxTopPanel.Controls.Add(this.uxFaxLabel);
            this.uxTopPanel.Controls.Add(this.uxEmailTextEdit);
            this.uxTopPanel.Controls.Add(this.uxTelephoneTextEdit);
            this.uxTopPanel.Controls.Add(this.uxContactPersonTextEdit);
            this.uxTopPanel.Controls.Add(this.uxZipCodeTextEdit);
            this.uxTopPanel.Controls.Add(this.uxAddressTextEdit);
            this.uxTopPanel.Controls.Add(this.uxCustomerNameTextEdit);
            this.uxTopPanel.Controls.Add(this.uxCustomerRefTextEdit);
            this.uxTopPanel.Controls.Add(this.uxEmailLabel);
            this.uxTopPanel.Controls.Add(this.uxTelephoneLabel);
            this.uxTopPanel.Controls.Add(this.uxContactPersonLabel);
            this.uxTopPanel.Controls.Add(this.uxZipCodeLabel);
            this.uxTopPanel.Controls.Add(this.uxAddresLabel);
            this.uxTopPanel.Controls.Add(this.uxCustomerNameLabel);
            this.uxTopPanel.Controls.Add(this.uxCustomerRefLabel);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxFaxTextEdit
            // 
            resources.ApplyResources(this.uxFaxTextEdit, "uxFaxTextEdit");
            this.uxFaxTextEdit.Name = "uxFaxTextEdit";
            this.uxFaxTextEdit.Properties.MaxLength = 125;
            // 
            // uxFaxLabel
            // 
            resources.ApplyResources(this.uxFaxLabel, "uxFaxLabel");
            this.uxFaxLabel.Name = "uxFaxLabel";
            // 
            // uxEmailTextEdit
            // 
            resources.ApplyResources(this.uxEmailTextEdit, "uxEmailTextEdit");
            this.uxEmailTextEdit.Name = "uxEmailTextEdit";
            this.uxEmailTextEdit.Properties.MaxLength = 125;
            // 
            // uxTelephoneTextEdit
            // 
            resources.ApplyResources(this.uxTelephoneTextEdit, "uxTelephoneTextEdit");
            this.uxTelephoneTextEdit.Name = "uxTelephoneTextEdit";
            this.uxTelephoneTextEdit.Properties.MaxLength = 125;
            // 
            // uxContactPersonTextEdit
            // 
            resources.ApplyResources(this.uxContactPersonTextEdit, "uxContactPersonTextEdit");
            this.uxContactPersonTextEdit.Name = "uxContactPersonTextEdit";
            this.uxContactPersonTextEdit.Properties.MaxLength = 50;
            // 
            // uxZipCodeTextEdit
            // 
            resources.ApplyResources(this.uxZipCodeTextEdit, "uxZipCodeTextEdit");
            this.uxZipCodeTextEdit.Name = "uxZipCodeTextEdit";
            this.uxZipCodeTextEdit.Properties.MaxLength = 20;
            // 
            // uxAddressTextEdit
            // 
            resources.ApplyResources(this.uxAddressTextEdit, "uxAddressTextEdit");
            this.uxAddressTextEdit.Name = "uxAddressTextEdit";
            this.uxAddressTextEdit.Properties.MaxLength = 150;
            // 
            // uxCustomerNameTextEdit
            // 
            resources.ApplyResources(this.uxCustomerNameTextEdit, "uxCustomerNameTextEdit");
            this.uxCustomerNameTextEdit.Name = "uxCustomerNameTextEdit";
            this.uxCustomerNameTextEdit.Properties.MaxLength = 150;
            // 
            // uxCustomerRefTextEdit
            // 
            resources.ApplyResources(this.uxCustomerRefTextEdit, "uxCustomerRefTextEdit");
            this.uxCustomerRefTextEdit.Name = "uxCustomerRefTextEdit";
            this.uxCustomerRefTextEdit.Properties.MaxLength = 250;
            // 
            // uxEmailLabel
            // 
            resources.ApplyResources(this.uxEmailLabel, "uxEmailLabel");
            this.uxEmailLabel.Name = "uxEmailLabel";
            // 
            // uxTelephoneLabel
            // 
            resources.ApplyResources(this.uxTelephoneLabel, "uxTelephoneLabel");
            this.uxTelephoneLabel.Name = "uxTelephoneLabel";
            // 
            // uxContactPersonLabel
            // 
            resources.ApplyResources(this.uxContactPersonLabel, "uxContactPersonLabel");
            this.uxContactPersonLabel.Name = "uxContactPersonLabel";
            // 
            // uxZipCodeLabel
            // 
            resources.ApplyResources(this.uxZipCodeLabel, "uxZipCodeLabel");
            this.uxZipCodeLabel.Name = "uxZipCodeLabel";
            // 
            // uxAddresLabel
            // 
            resources.ApplyResources(this.uxAddresLabel, "uxAddresLabel");
            this.uxAddresLabel.Name = "uxAddresLabel";
            // 
            // uxCustomerNameLabel
            // 
            resources.ApplyResources(this.uxCustomerNameLabel, "uxCustomerNameLabel");
            this.uxCustomerNameLabel.ForeColor = System.Drawing.Color.Black;
            this.uxCustomerNameLabel.Name = "uxCustomerNameLabel";
            // 
            // uxCustomerRefLabel
            // 
            resources.ApplyResources(this.uxCustomerRefLabel, "uxCustomerRefLabel");
            this.uxCustomerRefLabel.Name = "uxCustomerRefLabel";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.CausesValidation = false;
            this.uxBottomPanel.Controls.Add(this.uxOkButton);
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Controls.Add(this.uxCloseButton);
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.CustomerProperties;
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
            // uxCloseButton
            // 
            this.uxCloseButton.CausesValidation = false;
            this.uxCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCloseButton, "uxCloseButton");
            this.uxCloseButton.Name = "uxCloseButton";
            // 
            // AksEditCustomerForm
            // 
            this.AcceptButton = this.uxOkButton;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.uxCancelButton;
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxTopPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksEditCustomerForm";
            this.Load += new System.EventHandler(this.AksEditCustomerFor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            this.uxTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFaxTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxEmailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTelephoneTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxContactPersonTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxZipCodeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxAddressTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerRefTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Changes the control state of this Form depend on the editable flag
        /// </summary>
        /// <param name="editable"></param>
        public void PrepareEditability(bool editable)
        {
            // Disabling the whole top panel makes every text box read-only in one step.
            this.uxTopPanel.Enabled = editable;
            this.uxOkButton.Visible = editable;
            this.uxCancelButton.Visible = editable;
            this.uxCloseButton.Visible = !editable;

            // re-align bottom buttons
            this.AlignButtons(editable);
        }

        /// <summary>
        /// Centres the visible bottom buttons with a 10-pixel gap, left to right in the panel's
        /// Controls order. For example, a 400-wide panel with three 75-wide buttons gives a span of
        /// 225 + 2*10 = 245 and a start of (400 - 245) / 2 = 77. The buttons then land at 77, 162
        /// and 247; integer division drops any odd pixel.
        /// </summary>
        private void AlignButtons(bool editable)
        {
            int buttonCount = 0;
            int totalButtonWidth = 0;

            // Count the visible buttons and compute their total width
            foreach (Control button in this.uxBottomPanel.Controls)
            {
                // Uses the same name test as the placing loop below, so the measured width matches
                // the buttons actually moved.
                if (GetButtonVisibility(editable, button))
                {
                    buttonCount++;
                    totalButtonWidth += button.Width;
                }
            }

            // locate the left hand side position
            int tmpLeft = (this.uxBottomPanel.Width - (totalButtonWidth + (buttonCount - 1) * 10)) / 2;

            foreach (Control button in this.uxBottomPanel.Controls)
            {
                if (GetButtonVisibility(editable, button))
                {
                    // align the button
                    button.Location = new Point(tmpLeft, button.Location.Y);

                    // iterate to next button position
                    tmpLeft += (button.Width + 10);
                }
            }
        }

        /// <summary>
        /// Decides by control Name rather than the Visible property, so it must agree with
        /// PrepareEditability. Renaming a button in the designer drops it from alignment. The help
        /// button counts in both modes.
        /// </summary>
        private static bool GetButtonVisibility(bool editable, Control button)
        {
            // Determine the buttons visibilities
            if (editable)
            {
                if (button.Name == "uxOkButton" || button.Name == "uxCancelButton" || button.Name == "uxAksHelpButton")
                {
                    return true;
                }
            }
            else
            {
                if (button.Name == "uxCloseButton" || button.Name == "uxAksHelpButton")
                {
                    return true;
                }
            }

            return false;
        }

    }
}

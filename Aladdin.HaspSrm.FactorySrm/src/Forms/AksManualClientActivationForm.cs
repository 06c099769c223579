/*
 * Drives a manual activation dialog for a product key, forwarding every user action to the host as
 * an event instead of doing lookups or file work itself. Typing a key enables the Details button,
 * and the host answers GetDetailsClick by calling SetProductKeyDetails, which unlocks the middle
 * panel and fills in status, activation counts and the ids stored in button Tags. Three required
 * validators report to UpdateAllControls, which gates the Generate File button. The host pushes
 * chosen paths in through the write-only properties and reads results back through
 * ProductActivationKey and the Get methods. Editing the key again locks the middle panel until
 * details are reloaded.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Aladdin.HaspSrm.FactorySrm.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

#endregion

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// This form shows options and status of a product key (PK), 
    /// visually enables/disables the PK and provides manual 
    /// activation for a client (agent).
    /// </summary>
    public class AksManualClientActivationForm : AksForm
    {
        #region Fields

        /// <summary>
        /// Each validator watches one editor, is marked Required and receives UpdateAllControls as
        /// its update callback, so the three together decide whether generation is allowed.
        /// </summary>
        private readonly Utilities.AksXtraTextEditCustomValidator _activationKeyValidator;
        private readonly Utilities.AksXtraTextEditCustomValidator _c2VFilenameValidator;
        private readonly Utilities.AksXtraTextEditCustomValidator _outputDirectoryValidator;
        /// <summary>
        /// Composite format string where argument 0 is activations left and argument 1 is the
        /// maximum; for example, a template of "{0} of {1}" with 3 left of 10 shows "3 of 10".
        /// </summary>
        private readonly string _activationsTemplate;
        private readonly IContainer components = null;

        // Events
        private EventHandler _increaseEvent;
        /// <summary>
        /// Backing fields for the public events; each stays null until a handler subscribes, which
        /// is why every click handler checks for null before raising.
        /// </summary>
        private EventHandler _c2VFilenameButtonClickEvent;
        private CancelEventHandler _generateFileButtonClickEvent;
        private EventHandler _getDetailsEvent;
        private EventHandler _outputDirectoryButtonClickEvent;
        private EventHandler _setAbilityEvent;
        private EventHandler _viewCustomerEvent;
        private EventHandler _viewOrderEvent;

        // Controls
        private Label uxActivationKeyLabel;
        private TextEdit uxActivationKeyTextEdit;
        private AksHelpButton uxAksHelpButton;
        private PanelControl uxBottomPanel;
        private SimpleButton uxButtonIncrease;
        private SimpleButton uxButtonDetails;
        private SimpleButton uxButtonSetAbility;
        private SimpleButton uxButtonViewCustomer;
        private SimpleButton uxButtonViewOrder;
        private ButtonEdit uxC2VFileLocationButtonEdit;
        private Label uxC2VFileLocationLabel;
        private SimpleButton uxCloseButton;
        private PanelControl uxDetailsPanel;
        private SimpleButton uxGenerateFileButton;
        private GroupControl uxGroupManualActivation;
        private GroupControl uxGroupPKStatus;
        private PanelControl uxMiddlePanel;
        private ButtonEdit uxOutputDirectoryButtonEdit;
        private Label uxOutputDirectoryLabel;
        private PictureEdit uxPictureEditDisabled;
        private PictureEdit uxPictureEditEnabled;
        private Label uxStatusLabel;
        private Label uxStatusValueLabel;
        private PanelControl uxTopPanel;
        private Label uxLabelActivations;

        #endregion

        #region Constructors

        /// <summary>
        /// Caller supplies the activations template, which is kept and reused by
        /// SetProductKeyDetails.
        /// </summary>
        public AksManualClientActivationForm(string activationTemplate)
        {
            // Must run first, because the validators below take the editors this call creates.
            InitializeComponent();

            Utilities.ValidationUpdatedDelegate controlValidationUpdatedDelegate =
                UpdateAllControls;

            // Validators
            _activationKeyValidator = new Utilities.AksXtraTextEditCustomValidator(
                this, uxActivationKeyTextEdit,
                controlValidationUpdatedDelegate) {Required = true};
            _c2VFilenameValidator =
                new Utilities.AksXtraTextEditCustomValidator(
                    this, uxC2VFileLocationButtonEdit,
                    controlValidationUpdatedDelegate) {Required = true};
            _outputDirectoryValidator =
                new Utilities.AksXtraTextEditCustomValidator(
                    this, uxOutputDirectoryButtonEdit,
                    controlValidationUpdatedDelegate) {Required = true};

            // Disable uxMiddlePanel by default
            uxMiddlePanel.Enabled = false;

            // Disable Details button
            uxButtonDetails.Enabled = false;

            _activationsTemplate = activationTemplate;
            // Shows zero counts until details are loaded; a null template makes string.Format
            // throw ArgumentNullException here.
            uxLabelActivations.Text = string.Format(_activationsTemplate, 0, 0);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes the key editor directly; the designer caps typed input at 25
        /// characters.
        /// </summary>
        public string ProductActivationKey
        {
            get { return uxActivationKeyTextEdit.Text; }
            set { uxActivationKeyTextEdit.Text = value; }
        }
        /// <summary>
        /// Write-only because the path editors are read-only; the host sets the path, typically
        /// from its C2VFilenameButtonClick handler.
        /// </summary>
        public string C2VFilename
        {
            set { uxC2VFileLocationButtonEdit.Text = value; }
        }
        public string OutputV2CFilename
        {
            set { uxOutputDirectoryButtonEdit.Text = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Subscribers may set Cancel to keep the dialog open; otherwise the form sets DialogResult
        /// to OK.
        /// </summary>
        public event CancelEventHandler GenerateFileButtonClick
        {
            add { _generateFileButtonClickEvent += value; }
            remove { _generateFileButtonClickEvent -= value; }
        }
        public event EventHandler C2VFilenameButtonClick
        {
            add { _c2VFilenameButtonClickEvent += value; }
            remove { _c2VFilenameButtonClickEvent -= value; }
        }
        public event EventHandler OutputDirectoryButtonClick
        {
            add { _outputDirectoryButtonClickEvent += value; }
            remove { _outputDirectoryButtonClickEvent -= value; }
        }
        public event EventHandler GetDetailsClick
        {
            add { _getDetailsEvent += value; }
            remove { _getDetailsEvent -= value; }
        }
        public event EventHandler ViewCustomerClick
        {
            add { _viewCustomerEvent += value; }
            remove { _viewCustomerEvent -= value; }
        }
        public event EventHandler ViewOrderClick
        {
            add { _viewOrderEvent += value; }
            remove { _viewOrderEvent -= value; }
        }
        public event EventHandler SetAbilityClick
        {
            add { _setAbilityEvent += value; }
            remove { _setAbilityEvent -= value; }
        }
        public event EventHandler IncreaseClick
        {
            add { _increaseEvent += value; }
            remove { _increaseEvent -= value; }
        }

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enables Generate File only when the key, the C2V path and the output path all pass
        /// validation; one failing field keeps it disabled.
        /// </summary>
        private void UpdateAllControls()
        {
            bool activationKeyValid = _activationKeyValidator.Valid;
            bool c2VFilenameValid = _c2VFilenameValidator.Valid;
            bool outputDirectoryValid = _outputDirectoryValidator.Valid;

            bool allValid = activationKeyValid &&
                            c2VFilenameValid &&
                            outputDirectoryValid;

            uxGenerateFileButton.Enabled = allValid;
        }

        /// <summary>
        /// Re-raises with the form as sender, passing the editor's ButtonPressedEventArgs as plain
        /// EventArgs.
        /// </summary>
        private void uxC2VFileLocationButtonEdit_ButtonClick(object sender,
            ButtonPressedEventArgs e)
        {
            if (_c2VFilenameButtonClickEvent != null)
            {
                _c2VFilenameButtonClickEvent(this, e);
            }
        }

        private void uxOutputDirectoryButtonEdit_ButtonClick(object sender,
            ButtonPressedEventArgs e)
        {
            if (_outputDirectoryButtonClickEvent != null)
            {
                _outputDirectoryButtonClickEvent(this, e);
            }
        }

        /// <summary>
        /// With no subscribers the click does nothing and the dialog stays open.
        /// </summary>
        private void uxGenerateFileButton_Click(object sender, EventArgs e)
        {
            if (_generateFileButtonClickEvent != null)
            {
                // Cancel starts false, so the dialog closes unless some handler sets it to true,
                // for example after a failed file write.
                CancelEventArgs ccea = new CancelEventArgs(false);
                _generateFileButtonClickEvent(this, ccea);
                if (!ccea.Cancel)
                {
                    // Setting DialogResult on a modally shown form closes it.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void uxButtonDetails_Click(object sender, EventArgs e)
        {
            if (_getDetailsEvent != null)
            {
                _getDetailsEvent(this, e);
            }
        }

        /// <summary>
        /// Called by the host after it loads key details; until then the middle panel stays
        /// disabled.
        /// </summary>
        public void SetProductKeyDetails(bool enabled, string enabledStr,
            string buttonSetAbilityStr, int customerId, int orderId, int maxActivations, int activationsLeft)
        {
            // Enable uxMiddlePanel
            uxMiddlePanel.Enabled = true;

            // Manual activation needs an enabled key with activations remaining, so an enabled key
            // with 0 left still disables this group.
            uxGroupManualActivation.Enabled = enabled && activationsLeft > 0;

            uxStatusValueLabel.Text = enabledStr;
            uxPictureEditEnabled.Visible = enabled;
            uxPictureEditDisabled.Visible = !enabled;

            uxLabelActivations.Text = string.Format(_activationsTemplate, activationsLeft, maxActivations);

            // Only positive ids are stored; for 0 or less the button is just disabled and its Tag
            // keeps any earlier value, which GetCustomerId would still return.
            if (customerId > 0)
            {
                uxButtonViewCustomer.Enabled = true;
                uxButtonViewCustomer.Tag = customerId;
            }
            else
            {
                uxButtonViewCustomer.Enabled = false;
            }

            if (orderId > 0)
            {
                uxButtonViewOrder.Enabled = true;
                uxButtonViewOrder.Tag = orderId;
            }
            else
            {
                uxButtonViewOrder.Enabled = false;
            }

            uxButtonSetAbility.Text = buttonSetAbilityStr;
            // Stores the current enabled state for GetAbility so a SetAbilityClick handler knows
            // which way to toggle.
            uxButtonSetAbility.Tag = enabled;
        }

        private void uxButtonViewCustomer_Click(object sender, EventArgs e)
        {
            if (_viewCustomerEvent != null)
            {
                _viewCustomerEvent(this, e);
            }
        }

        private void uxButtonViewOrder_Click(object sender, EventArgs e)
        {
            if (_viewOrderEvent != null)
            {
                _viewOrderEvent(this, e);
            }
        }

        /// <summary>
        /// Wired to uxButtonSetAbility, so it raises SetAbilityClick.
        /// </summary>
        private void uxButtonDisable_Click(object sender, EventArgs e)
        {
            if (_setAbilityEvent != null)
            {
                _setAbilityEvent(this, e);
            }
        }

        private void uxButtonIncrease_Click(object sender, EventArgs e)
        {
            if (_increaseEvent != null)
            {
                _increaseEvent(this, e);
            }
        }

        /// <summary>
        /// Details can be requested only for a non-empty key, and the middle panel is locked so
        /// details shown for an earlier key cannot be acted on.
        /// </summary>
        private void uxActivationKeyTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Disable Details button and uxMiddlePanel when user is changing the product activation key
            uxButtonDetails.Enabled = !string.IsNullOrEmpty(uxActivationKeyTextEdit.Text);
            uxMiddlePanel.Enabled = false;
        }

        /// <summary>
        /// Returns the order id stored by SetProductKeyDetails, or -1 when no integer Tag has been
        /// set.
        /// </summary>
        public int GetOrderId()
        {
            if (uxButtonViewOrder.Tag != null && uxButtonViewOrder.Tag is int)
            {
                return (int)uxButtonViewOrder.Tag;
            }

            return -1;
        }

        /// <summary>
        /// Same scheme as GetOrderId, using the customer button's Tag.
        /// </summary>
        public int GetCustomerId()
        {
            if (uxButtonViewCustomer.Tag != null && uxButtonViewCustomer.Tag is int)
            {
                return (int)uxButtonViewCustomer.Tag;
            }

            return -1;
        }

        /// <summary>
        /// Returns null before SetProductKeyDetails has stored the enabled state.
        /// </summary>
        public bool? GetAbility()
        {
            if (uxButtonSetAbility.Tag != null && uxButtonSetAbility.Tag is bool)
            {
                return (bool)uxButtonSetAbility.Tag;
            }

            return null;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Builds the control tree, applies localized resources and wires every control event to
        /// its handler here. The path editors are read-only with a 256-character limit, and the
        /// Close button returns Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AksManualClientActivationForm));
            uxTopPanel = new PanelControl();
            uxButtonDetails = new SimpleButton();
            uxActivationKeyTextEdit = new TextEdit();
            uxActivationKeyLabel = new Label();
            uxOutputDirectoryLabel = new Label();
            uxOutputDirectoryButtonEdit = new ButtonEdit();
            uxC2VFileLocationLabel = new Label();
            uxC2VFileLocationButtonEdit = new ButtonEdit();
            uxBottomPanel = new PanelControl();
            uxCloseButton = new SimpleButton();
            uxAksHelpButton = new AksHelpButton();
            uxGenerateFileButton = new SimpleButton();
            uxMiddlePanel = new PanelControl();
            uxGroupPKStatus = new GroupControl();
            uxButtonViewOrder = new SimpleButton();
            uxButtonViewCustomer = new SimpleButton();
            uxDetailsPanel = new PanelControl();
            uxPictureEditEnabled = new PictureEdit();
            uxPictureEditDisabled = new PictureEdit();
            uxButtonIncrease = new SimpleButton();
            uxButtonSetAbility = new SimpleButton();
            uxStatusValueLabel = new Label();
            uxLabelActivations = new Label();
            uxStatusLabel = new Label();
            uxGroupManualActivation = new GroupControl();
            ((ISupportInitialize)uxTopPanel).BeginInit();
            uxTopPanel.SuspendLayout();
            ((ISupportInitialize)uxActivationKeyTextEdit.Properties).BeginInit();
            ((ISupportInitialize)uxOutputDirectoryButtonEdit.Properties).BeginInit();
            ((ISupportInitialize)uxC2VFileLocationButtonEdit.Properties).BeginInit();
            ((ISupportInitialize)uxBottomPanel).BeginInit();
            uxBottomPanel.SuspendLayout();
            ((ISupportInitialize)uxMiddlePanel).BeginInit();
            uxMiddlePanel.SuspendLayout();
            ((ISupportInitialize)uxGroupPKStatus).BeginInit();
            uxGroupPKStatus.SuspendLayout();
            ((ISupportInitialize)uxDetailsPanel).BeginInit();
            uxDetailsPanel.SuspendLayout();
            ((ISupportInitialize)uxPictureEditEnabled.Properties).BeginInit();
            ((ISupportInitialize)uxPictureEditDisabled.Properties).BeginInit();
            ((ISupportInitialize)uxGroupManualActivation).BeginInit();
            uxGroupManualActivation.SuspendLayout();
            SuspendLayout();
            // 
            // uxTopPanel
            // 
            resources.ApplyResources(uxTopPanel, "uxTopPanel");
            uxTopPanel.BorderStyle = BorderStyles.NoBorder;
            uxTopPanel.Controls.Add(uxButtonDetails);
            uxTopPanel.Controls.Add(uxActivationKeyTextEdit);
            uxTopPanel.Controls.Add(uxActivationKeyLabel);
            uxTopPanel.Name = "uxTopPanel";
            // 
            // uxButtonDetails
            // 
            resources.ApplyResources(uxButtonDetails, "uxButtonDetails");
            uxButtonDetails.Image = (Image)resources.GetObject("uxButtonDetails.Image");
            uxButtonDetails.Name = "uxButtonDetails";
            uxButtonDetails.Click += uxButtonDetails_Click;
            // 
            // uxActivationKeyTextEdit
            // 
            resources.ApplyResources(uxActivationKeyTextEdit, "uxActivationKeyTextEdit");
            uxActivationKeyTextEdit.Name = "uxActivationKeyTextEdit";
            uxActivationKeyTextEdit.Properties.MaxLength = 25;
            uxActivationKeyTextEdit.EditValueChanged += uxActivationKeyTextEdit_EditValueChanged;
            // 
            // uxActivationKeyLabel
            // 
            resources.ApplyResources(uxActivationKeyLabel, "uxActivationKeyLabel");
            uxActivationKeyLabel.Name = "uxActivationKeyLabel";
            // 
            // uxOutputDirectoryLabel
            // 
            resources.ApplyResources(uxOutputDirectoryLabel, "uxOutputDirectoryLabel");
            uxOutputDirectoryLabel.Name = "uxOutputDirectoryLabel";
            // 
            // uxOutputDirectoryButtonEdit
            // 
            resources.ApplyResources(uxOutputDirectoryButtonEdit, "uxOutputDirectoryButtonEdit");
            uxOutputDirectoryButtonEdit.Name = "uxOutputDirectoryButtonEdit";
            uxOutputDirectoryButtonEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            uxOutputDirectoryButtonEdit.Properties.MaxLength = 256;
            uxOutputDirectoryButtonEdit.Properties.ReadOnly = true;
            uxOutputDirectoryButtonEdit.ButtonClick += uxOutputDirectoryButtonEdit_ButtonClick;
            // 
            // uxC2VFileLocationLabel
            // 
            resources.ApplyResources(uxC2VFileLocationLabel, "uxC2VFileLocationLabel");
            uxC2VFileLocationLabel.Name = "uxC2VFileLocationLabel";
            // 
            // uxC2VFileLocationButtonEdit
            // 
            resources.ApplyResources(uxC2VFileLocationButtonEdit, "uxC2VFileLocationButtonEdit");
            uxC2VFileLocationButtonEdit.Name = "uxC2VFileLocationButtonEdit";
            uxC2VFileLocationButtonEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            uxC2VFileLocationButtonEdit.Properties.MaxLength = 256;
            uxC2VFileLocationButtonEdit.Properties.ReadOnly = true;
            uxC2VFileLocationButtonEdit.ButtonClick += uxC2VFileLocationButtonEdit_ButtonClick;
            // 
            // uxBottomPanel
            // 
            uxBottomPanel.BorderStyle = BorderStyles.NoBorder;
            uxBottomPanel.Controls.Add(uxCloseButton);
            uxBottomPanel.Controls.Add(uxAksHelpButton);
            resources.ApplyResources(uxBottomPanel, "uxBottomPanel");
            uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxCloseButton
            // 
            uxCloseButton.DialogResult = DialogResult.Cancel;
            uxCloseButton.Image = (Image)resources.GetObject("uxCloseButton.Image");
            resources.ApplyResources(uxCloseButton, "uxCloseButton");
            uxCloseButton.Name = "uxCloseButton";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(uxAksHelpButton, "uxAksHelpButton");
            uxAksHelpButton.Name = "uxAksHelpButton";
            uxAksHelpButton.TopicID = Utilities.AksHelpTopicIDMapper.HelpTopicID.ActivateProduct;
            // 
            // uxGenerateFileButton
            // 
            resources.ApplyResources(uxGenerateFileButton, "uxGenerateFileButton");
            uxGenerateFileButton.Image = (Image)resources.GetObject("uxGenerateFileButton.Image");
            uxGenerateFileButton.Name = "uxGenerateFileButton";
            uxGenerateFileButton.Click += uxGenerateFileButton_Click;
            // 
            // uxMiddlePanel
            // 
            uxMiddlePanel.Controls.Add(uxGroupPKStatus);
            uxMiddlePanel.Controls.Add(uxGroupManualActivation);
            resources.ApplyResources(uxMiddlePanel, "uxMiddlePanel");
            uxMiddlePanel.Name = "uxMiddlePanel";
            // 
            // uxGroupPKStatus
            // 
            uxGroupPKStatus.Controls.Add(uxButtonViewOrder);
            uxGroupPKStatus.Controls.Add(uxButtonViewCustomer);
            uxGroupPKStatus.Controls.Add(uxDetailsPanel);
            resources.ApplyResources(uxGroupPKStatus, "uxGroupPKStatus");
            uxGroupPKStatus.Name = "uxGroupPKStatus";
            // 
            // uxButtonViewOrder
            // 
            uxButtonViewOrder.Image = (Image)resources.GetObject("uxButtonViewOrder.Image");
            resources.ApplyResources(uxButtonViewOrder, "uxButtonViewOrder");
            uxButtonViewOrder.Name = "uxButtonViewOrder";
            uxButtonViewOrder.Click += uxButtonViewOrder_Click;
            // 
            // uxButtonViewCustomer
            // 
            uxButtonViewCustomer.Image = (Image)resources.GetObject("uxButtonViewCustomer.Image");
            resources.ApplyResources(uxButtonViewCustomer, "uxButtonViewCustomer");
            uxButtonViewCustomer.Name = "uxButtonViewCustomer";
            uxButtonViewCustomer.Click += uxButtonViewCustomer_Click;
            // 
            // uxDetailsPanel
            // 
            uxDetailsPanel.BorderStyle = BorderStyles.Simple;
            uxDetailsPanel.Controls.Add(uxPictureEditEnabled);
            uxDetailsPanel.Controls.Add(uxPictureEditDisabled);
            uxDetailsPanel.Controls.Add(uxButtonIncrease);
            uxDetailsPanel.Controls.Add(uxButtonSetAbility);
            uxDetailsPanel.Controls.Add(uxStatusValueLabel);
            uxDetailsPanel.Controls.Add(uxLabelActivations);
            uxDetailsPanel.Controls.Add(uxStatusLabel);
            resources.ApplyResources(uxDetailsPanel, "uxDetailsPanel");
            uxDetailsPanel.Name = "uxDetailsPanel";
            // 
            // uxPictureEditEnabled
            // 
            resources.ApplyResources(uxPictureEditEnabled, "uxPictureEditEnabled");
            uxPictureEditEnabled.Name = "uxPictureEditEnabled";
            uxPictureEditEnabled.Properties.AllowFocused = false;
            uxPictureEditEnabled.Properties.Appearance.BackColor = Color.Transparent;
            uxPictureEditEnabled.Properties.Appearance.Options.UseBackColor = true;
            uxPictureEditEnabled.Properties.BorderStyle = BorderStyles.NoBorder;
            uxPictureEditEnabled.Properties.ReadOnly = true;
            // 
            // uxPictureEditDisabled
            // 
            resources.ApplyResources(uxPictureEditDisabled, "uxPictureEditDisabled");
            uxPictureEditDisabled.Name = "uxPictureEditDisabled";
            uxPictureEditDisabled.Properties.AllowFocused = false;
            uxPictureEditDisabled.Properties.Appearance.BackColor = Color.Transparent;
            uxPictureEditDisabled.Properties.Appearance.Options.UseBackColor = true;
            uxPictureEditDisabled.Properties.BorderStyle = BorderStyles.NoBorder;
            uxPictureEditDisabled.Properties.ReadOnly = true;
            // 
            // uxButtonIncrease
            // 
            resources.ApplyResources(uxButtonIncrease, "uxButtonIncrease");
            uxButtonIncrease.Name = "uxButtonIncrease";
            uxButtonIncrease.Click += uxButtonIncrease_Click;
            // 
            // uxButtonSetAbility
            // 
            resources.ApplyResources(uxButtonSetAbility, "uxButtonSetAbility");
            uxButtonSetAbility.Name = "uxButtonSetAbility";
            uxButtonSetAbility.Click += uxButtonDisable_Click;
            // 
            // uxStatusValueLabel
            // 
            resources.ApplyResources(uxStatusValueLabel, "uxStatusValueLabel");
            uxStatusValueLabel.Name = "uxStatusValueLabel";
            // 
            // uxLabelActivations
            // 
            uxLabelActivations.AccessibleRole = AccessibleRole.None;
            resources.ApplyResources(uxLabelActivations, "uxLabelActivations");
            uxLabelActivations.Name = "uxLabelActivations";
            // 
            // uxStatusLabel
            // 
            uxStatusLabel.AccessibleRole = AccessibleRole.None;
            resources.ApplyResources(uxStatusLabel, "uxStatusLabel");
            uxStatusLabel.Name = "uxStatusLabel";
            // 
            // uxGroupManualActivation
            // 
            resources.ApplyResources(uxGroupManualActivation, "uxGroupManualActivation");
            uxGroupManualActivation.Controls.Add(uxGenerateFileButton);
            uxGroupManualActivation.Controls.Add(uxOutputDirectoryLabel);
            uxGroupManualActivation.Controls.Add(uxC2VFileLocationButtonEdit);
            uxGroupManualActivation.Controls.Add(uxOutputDirectoryButtonEdit);
            uxGroupManualActivation.Controls.Add(uxC2VFileLocationLabel);
            uxGroupManualActivation.Name = "uxGroupManualActivation";
            // 
            // AksManualClientActivationForm
            // 
            Appearance.BackColor = SystemColors.Control;
            Appearance.BackColor2 = Color.White;
            Appearance.BorderColor = Color.Black;
            Appearance.ForeColor = Color.Black;
            Appearance.GradientMode = LinearGradientMode.ForwardDiagonal;
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseBorderColor = true;
            Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            Controls.Add(uxMiddlePanel);
            Controls.Add(uxBottomPanel);
            Controls.Add(uxTopPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AksManualClientActivationForm";
            ((ISupportInitialize)uxTopPanel).EndInit();
            uxTopPanel.ResumeLayout(false);
            uxTopPanel.PerformLayout();
            ((ISupportInitialize)uxActivationKeyTextEdit.Properties).EndInit();
            ((ISupportInitialize)uxOutputDirectoryButtonEdit.Properties).EndInit();
            ((ISupportInitialize)uxC2VFileLocationButtonEdit.Properties).EndInit();
            ((ISupportInitialize)uxBottomPanel).EndInit();
            uxBottomPanel.ResumeLayout(false);
            ((ISupportInitialize)uxMiddlePanel).EndInit();
            uxMiddlePanel.ResumeLayout(false);
            ((ISupportInitialize)uxGroupPKStatus).EndInit();
            uxGroupPKStatus.ResumeLayout(false);
            ((ISupportInitialize)uxDetailsPanel).EndInit();
            uxDetailsPanel.ResumeLayout(false);
            uxDetailsPanel.PerformLayout();
            ((ISupportInitialize)uxPictureEditEnabled.Properties).EndInit();
            ((ISupportInitialize)uxPictureEditDisabled.Properties).EndInit();
            ((ISupportInitialize)uxGroupManualActivation).EndInit();
            uxGroupManualActivation.ResumeLayout(false);
            uxGroupManualActivation.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

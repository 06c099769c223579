/*
 * A modal dialog for editing one product: its name, scope name, scope ID, reference, description,
 * protection type, clone protection and distribution-channel indicator, with a features editor and
 * a memory segment editor on two tabs. The form keeps no product data of its own. Callers fill and
 * read the controls through pass-through methods, and they receive the child controls' events
 * through custom event accessors, mostly re-raised with the form as sender. Mode methods
 * (provisional, base, cancel, modification, duplication, spectator) set private flags and panel
 * visibility. UpdateAllControls then turns those flags and the two text validators' results into
 * enabled and read-only states in a single pass. OK closes the dialog with DialogResult.OK only
 * when a ProductOkButtonClick handler exists and leaves Cancel unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public class AksEditProductForm : AksForm
    {
        #region Declarations

        private const bool DESCRIPTION_TEXTBOX_ENABLED = true;

        private const bool PRODUCT_NAME_TEXTBOX_ENABLED = true;
        private const bool PRODUCT_REF_TEXTBOX_ENABLED = true;

        /// <summary>
        /// Validates uxScopeTextEdit. It is required only while base product mode is set, and its
        /// Valid result gates the OK button together with the product name validator.
        /// </summary>
        private readonly AksXtraTextEditCustomValidator _baseProductNameValidator;

        private readonly IContainer _components;

        /// <summary>
        /// Validates uxProductNameTextBox. It is required from construction on and in every mode
        /// except base product mode, where SetBaseProductMode releases it.
        /// </summary>
        private readonly AksXtraTextEditCustomValidator _productNameValidator;

        /// <summary>
        /// Points at UpdateAllControls and is handed to both validators as their update callback.
        /// It must be assigned before the validators are built, because they receive it in their
        /// constructors.
        /// </summary>
        private readonly ValidationUpdatedDelegate _validationUpdateDelegate;

        /// <summary>
        /// Text put on the product name box's tooltip by SetCancelProductMode. Setting it later has
        /// no effect until that mode is entered again.
        /// </summary>
        private string _cancelationTooltip = string.Empty;

        /// <summary>
        /// Backing delegates for the custom event accessors below. Each one stays null until
        /// someone subscribes, so every raiser checks for null before invoking.
        /// </summary>
        private EventHandler _distributionChannelClickedEvent;

        /// <summary>
        /// Gates the clone protection checkbox twice: it is part of the checkbox's enabled state,
        /// and it is ANDed into CloneProtectionSelected. It starts false, so the checkbox stays
        /// disabled and unchecked until EnableCloneProtection is set.
        /// </summary>
        private bool _enableCloneProtection;

        private EventHandler _featureEditorAddButtonClickEvent;

        private EventHandler _featureEditorCancelFeatureClicked;

        private PrilerenFeaturesEditorControl.CheckMultipleEditingEvent _featureEditorCheckMultipleEditingEvent;

        /// <summary>
        /// Requested enabled state of the features editor. It is stored here rather than applied
        /// directly, so every UpdateAllControls pass reapplies it.
        /// </summary>
        private bool _featureEditorControlEnabled = true;

        private EventHandler _featureEditorEditLicenseButtonClickEvent;

        private EventHandler _featureEditorLeaveFeatureClicked;

        private EventHandler _featureEditorNewLicenseButtonClickEvent;

        private EventHandler _featureEditorRemoveButtonClickEvent;

        private EventHandler _hexadecimalCheckEditValueChangedEvent;

        /// <summary>
        /// Provisional product flag. It is set by ProvisionalProduct or SetProvisionalProductMode,
        /// and only the ProvisionalProduct setter clears it. While it is true, each update pass
        /// disables clone protection and puts the features editor back into provisional mode.
        /// </summary>
        private bool _initialProduct;

        /// <summary>
        /// Base product mode flag. It decides which validator is required, whether the scope name
        /// box and the scope ID popup are editable, and which box takes focus on Load.
        /// </summary>
        private bool _isBase;
        /// <summary>
        /// When true, each update pass enables the scope ID popup whatever the other modes
        /// computed.
        /// </summary>
        private bool _isDuplication;

        /// <summary>
        /// Requested enabled state of the memory tab page. UpdateAllControls applies it to
        /// PageEnabled.
        /// </summary>
        private bool _memoryTabPageEnabled = true;

        /// <summary>
        /// Text put on the product name box's tooltip by SetModificationProductMode.
        /// </summary>
        private string _modificationTooltip = string.Empty;

        private CancelEventHandler _productOkButtonClickEvent;

        /// <summary>
        /// Requested enabled state of the protection combo box. Spectator mode overrides it to
        /// false during the pass without changing this field.
        /// </summary>
        private bool _protectionComboboxEnabled = true;

        private EventHandler _protectionTypeSelectedIndexChangedEvent;

        private EventHandler _scopeIdAvailableEvent;
        private EventHandler _scopeIdChangedEvent;

        private EventHandler _segmentEditorCreateSegmentButtonClickEvent;

        private EventHandler _segmentEditorDeleteSegmentButtonClickEvent;

        private EventHandler _segmentEditorEditSegmentButtonClickEvent;

        private EventHandler _segmentEditorGotoAddressButtonclickEvent;

        private EventHandler _segmentEditorListItemDblClickEvent;

        private EventHandler _segmentEditorLoadClicked;

        private EventHandler _segmentEditorSaveClicked;

        private EventHandler _segmentEditorUndoClicked;

        /// <summary>
        /// View-only mode. It locks the protection type, clone protection, scope name and scope ID,
        /// and it is also pushed into both child editors.
        /// </summary>
        private bool _spectatorModeActive;

        /// <summary>
        /// Variant of spectator mode that leaves the product name box editable. In base mode it
        /// also unlocks the scope name box. ActivateAutoMode sets it without running an update
        /// pass.
        /// </summary>
        private bool _spectatorModeAuto;
        /// <summary>
        /// Hidden in the constructor and not otherwise used by the form's logic.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit uxAdvancedCheckEdit;

        /// <summary>
        /// Its TopicID is switched by each mode method and reset to ProductProperties when a mode
        /// is left.
        /// </summary>
        private AksHelpButton uxPrilerenHelpButton;

        private DevExpress.XtraEditors.GroupControl uxAttributesGroup;
        /// <summary>
        /// Its Text holds the numeric scope ID. ProductScopeID parses it, and KeyUp clamps it.
        /// </summary>
        private AksBaseProductPopupControl uxBaseProductPopupControl;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;

        private DevExpress.XtraEditors.SimpleButton uxCancelButton;

        private DevExpress.XtraEditors.PanelControl uxCenterPanel;

        private DevExpress.XtraEditors.CheckEdit uxCloneProtectionCheckEdit;

        private DevExpress.XtraEditors.PanelControl uxCloneProtectionPanelControl;

        private DevExpress.XtraEditors.PanelControl uxDCPanelControl;

        private DevExpress.XtraEditors.SimpleButton uxDCSimpleButton;

        private Label uxDescriptionLabel;

        private DevExpress.XtraEditors.PanelControl uxDescriptionPanelControl;

        private DevExpress.XtraEditors.MemoEdit uxDescriptionTextBox;

        private PrilerenFeaturesEditorControl uxFeaturesEditorControl;

        private DevExpress.XtraEditors.GroupControl uxFeaturesGroup;

        private DevExpress.XtraEditors.PanelControl uxFeaturesPanel;

        private DevExpress.XtraTab.XtraTabControl uxFeaturesTabControl;

        private DevExpress.XtraEditors.GroupControl uxGeneralGroup;

        private DevExpress.XtraEditors.PanelControl uxGeneralPanel;

        private DevExpress.XtraEditors.PanelControl uxLockingTypePanelControl;

        private AksMemoryControl uxMemoryControl;

        private DevExpress.XtraEditors.PanelControl uxMemoryEditorPanel;

        private DevExpress.XtraTab.XtraTabPage uxMemoryTabPage;

        private DevExpress.XtraEditors.PanelControl uxMiscPanel;

        private DevExpress.XtraEditors.PanelControl uxNamePanelControl;

        private DevExpress.XtraEditors.SimpleButton uxOkButton;

        /// <summary>
        /// Shown only when the update pass enables the scope ID popup. The duplication override
        /// enables the popup but does not change this button's visibility.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton uxProductIdAvailableButton;

        private Label uxProductNameLabel;

        private DevExpress.XtraEditors.PanelControl uxProductNamePanel;

        private DevExpress.XtraEditors.TextEdit uxProductNameTextBox;

        private Label uxProductRefLabel;

        private DevExpress.XtraEditors.TextEdit uxProductRefTextbox;

        private DevExpress.XtraEditors.ComboBoxEdit uxProtectionComboBox;

        private Label uxProtectionLabel;

        private Label uxScopeIDLabel;

        private Label uxScopeLabel;

        /// <summary>
        /// Starts read-only from the designer. Each update pass then sets it read-only unless the
        /// form is in base mode, or in automatic spectator mode together with base mode.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit uxScopeTextEdit;

        private DevExpress.XtraTab.XtraTabPage uxSelectFeaturesTabPage;

        private Label uxStateLabel;

        private Label uxStateValueLabel;

        private DevExpress.XtraEditors.PanelControl uxStatusPanelControl;
        /// <summary>
        /// Three picture edits of which SetDistributionChannels and DisableDistributionChannels
        /// keep exactly one visible: checked, unchecked or disabled.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit uxDCPictureEditChecked;
        private DevExpress.XtraEditors.PictureEdit uxDCPictureEditUnchecked;
        private DevExpress.XtraEditors.PictureEdit uxDCPictureEditDisabled;
        private DevExpress.XtraEditors.LabelControl uxDCLabel;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;

        #endregion Declarations

        #region Events

        /// <summary>
        /// Handlers receive a CancelEventArgs and can set Cancel to keep the dialog open. With no
        /// subscriber, clicking OK does nothing.
        /// </summary>
        public event CancelEventHandler ProductOkButtonClick
        {
            add { _productOkButtonClickEvent += value; }
            remove { _productOkButtonClickEvent -= value; }
        }

        /// <summary>
        /// This event and the other feature editor events re-raise the features editor's events
        /// with the form as sender and the original event args.
        /// </summary>
        public event EventHandler FeatureEditorAddButtonClick
        {
            add { _featureEditorAddButtonClickEvent += value; }
            remove { _featureEditorAddButtonClickEvent -= value; }
        }

        public event EventHandler FeatureEditorRemoveButtonClick
        {
            add { _featureEditorRemoveButtonClickEvent += value; }
            remove { _featureEditorRemoveButtonClickEvent -= value; }
        }

        public event EventHandler FeatureEditorEditLicenseButtonClick
        {
            add { _featureEditorEditLicenseButtonClickEvent += value; }
            remove { _featureEditorEditLicenseButtonClickEvent -= value; }
        }

        /// <summary>
        /// Forwarded with only the editor's CheckMultipleEditingEventArgs, so handlers can inspect
        /// the same args object the editor passed.
        /// </summary>
        public event PrilerenFeaturesEditorControl.CheckMultipleEditingEvent FeatureEditorCheckMultipleEditingAction
        {
            add { _featureEditorCheckMultipleEditingEvent += value; }
            remove { _featureEditorCheckMultipleEditingEvent -= value; }
        }

        public event EventHandler FeatureEditorNewLicenseButtonClick
        {
            add { _featureEditorNewLicenseButtonClickEvent += value; }
            remove { _featureEditorNewLicenseButtonClickEvent -= value; }
        }

        public event EventHandler FeatureEditorLeaveFeatureClicked
        {
            add { _featureEditorLeaveFeatureClicked += value; }
            remove { _featureEditorLeaveFeatureClicked -= value; }
        }

        public event EventHandler FeatureEditorCancelFeatureClicked
        {
            add { _featureEditorCancelFeatureClicked += value; }
            remove { _featureEditorCancelFeatureClicked -= value; }
        }

        /// <summary>
        /// This event and the other segment editor events re-raise the memory control's events with
        /// the form as sender.
        /// </summary>
        public event EventHandler SegmentEditorCreateSegmentButtonClick
        {
            add { _segmentEditorCreateSegmentButtonClickEvent += value; }
            remove { _segmentEditorCreateSegmentButtonClickEvent -= value; }
        }

        public event EventHandler SegmentEditorEditSegmentButtonClick
        {
            add { _segmentEditorEditSegmentButtonClickEvent += value; }
            remove { _segmentEditorEditSegmentButtonClickEvent -= value; }
        }

        public event EventHandler SegmentEditorDeleteSegmentButtonClick
        {
            add { _segmentEditorDeleteSegmentButtonClickEvent += value; }
            remove { _segmentEditorDeleteSegmentButtonClickEvent -= value; }
        }

        public event EventHandler SegmentEditorGotoMemoryAddressButtonClick
        {
            add { _segmentEditorGotoAddressButtonclickEvent += value; }
            remove { _segmentEditorGotoAddressButtonclickEvent -= value; }
        }

        public event EventHandler SegmentEditorListItemDoubleClick
        {
            add { _segmentEditorListItemDblClickEvent += value; }
            remove { _segmentEditorListItemDblClickEvent -= value; }
        }

        /// <summary>
        /// Raised after the memory control's hex check value changes. A null args object throws
        /// before any handler runs.
        /// </summary>
        public event EventHandler HexadecimalCheckEditValueChangedEvent
        {
            add { _hexadecimalCheckEditValueChangedEvent += value; }
            remove { _hexadecimalCheckEditValueChangedEvent -= value; }
        }

        /// <summary>
        /// Raised by the button next to the scope ID popup, which is visible only when that popup
        /// is enabled.
        /// </summary>
        public event EventHandler ScopeIdAvailableEvent
        {
            add { _scopeIdAvailableEvent += value; }
            remove { _scopeIdAvailableEvent -= value; }
        }

        /// <summary>
        /// Raised on every EditValueChanged of the scope ID popup, with the popup itself as sender
        /// rather than the form.
        /// </summary>
        public event EventHandler ScopeIdChanged
        {
            add { _scopeIdChangedEvent += value; }
            remove { _scopeIdChangedEvent -= value; }
        }

        public event EventHandler ProtectionTypeSelectedIndexChanged
        {
            add { _protectionTypeSelectedIndexChangedEvent += value; }
            remove { _protectionTypeSelectedIndexChangedEvent -= value; }
        }

        public event EventHandler ProductSegmentEditorUndoClicked
        {
            add { _segmentEditorUndoClicked += value; }
            remove { _segmentEditorUndoClicked -= value; }
        }

        /// <summary>
        /// Raised with the distribution-channel button as sender, not the form.
        /// </summary>
        public event EventHandler DistributionChannelClicked
        {
            add { _distributionChannelClickedEvent += value; }
            remove { _distributionChannelClickedEvent -= value; }
        }

        public event EventHandler ProductSegmentEditorSaveClicked
        {
            add { _segmentEditorSaveClicked += value; }
            remove { _segmentEditorSaveClicked -= value; }
        }

        public event EventHandler ProductSegmentEditorLoadClicked
        {
            add { _segmentEditorLoadClicked += value; }
            remove { _segmentEditorLoadClicked -= value; }
        }

        #endregion Events

        #region Properties

        public string ProductName
        {
            get { return uxProductNameTextBox.Text; }
            set { uxProductNameTextBox.Text = value; }
        }

        public string ProductDescription
        {
            get { return uxDescriptionTextBox.Text; }
            set { uxDescriptionTextBox.Text = value; }
        }

        public string ProductDescriptionToolTip
        {
            get { return uxDescriptionTextBox.ToolTip; }
            set { uxDescriptionTextBox.ToolTip = value; }
        }

        /// <summary>
        /// Write-only flag that runs no update pass. It takes effect on the next UpdateAllControls
        /// call, such as the one in EnableFeaturesEditor or ActivateSpectatorMode.
        /// </summary>
        public bool ProvisionalProduct
        {
            set { _initialProduct = value; }
        }

        public string ProductScopeName

        {
            get { return uxScopeTextEdit.Text; }
            set { uxScopeTextEdit.Text = value; }
        }

        /// <summary>
        /// Integer scope ID exposed as decimal. The getter uses int.TryParse on the popup text, so
        /// empty, non-numeric or out-of-int-range text yields 0; for example "12a" reads as 0 and
        /// "42" as 42. The setter writes the value's ToString output.
        /// </summary>
        public decimal ProductScopeID
        {
            get
            {
                int theProductScopeID;
                int.TryParse(uxBaseProductPopupControl.Text, out theProductScopeID);
                return theProductScopeID;
            }
            set
            {
                uxBaseProductPopupControl.Text = value.ToString();
            }
        }

        public string ProductReference
        {
            get { return uxProductRefTextbox.Text; }
            set { uxProductRefTextbox.Text = value; }
        }

        /// <summary>
        /// The setter ANDs with _enableCloneProtection, so EnableCloneProtection must be set first.
        /// Setting true while it is false leaves the box unchecked. The getter reads the checkbox
        /// directly.
        /// </summary>
        public bool CloneProtectionSelected
        {
            get { return uxCloneProtectionCheckEdit.Checked; }
            set { uxCloneProtectionCheckEdit.Checked = value && _enableCloneProtection; }
        }

        /// <summary>
        /// Stores the gate only. The checkbox's enabled state changes on the next update pass.
        /// </summary>
        public bool EnableCloneProtection
        {
            set { _enableCloneProtection = value; }
        }

        /// <summary>
        /// This setter and the other text and state setters below forward to a child control only
        /// when that control exists.
        /// </summary>
        public bool AllowUndo
        {
            set
            {
                if (uxMemoryControl != null)
                {
                    uxMemoryControl.AllowUndo = value;
                }
            }
        }

        public bool AllowSave
        {
            set
            {
                if (uxMemoryControl != null)
                {
                    uxMemoryControl.AllowSave = value;
                }
            }
        }

        /// <summary>
        /// The Modify, Define and View button texts, hints and descriptions are passed straight to
        /// the features editor, which owns those buttons.
        /// </summary>
        public string ModifyButtonText
        {
            set
            {
                if (uxFeaturesEditorControl != null)
                {
                    uxFeaturesEditorControl.ModifyButtonText = value;
                }
            }
        }

        public string ModifyButtonHint
        {
            set
            {
                if (uxFeaturesEditorControl != null)
                {
                    uxFeaturesEditorControl.ModifyButtonHint = value;
                }
            }
        }

        public string ModifyButtonDescription
        {
            set
            {
                if (uxFeaturesEditorControl != null)
                {
                    uxFeaturesEditorControl.ModifyButtonDescription = value;
                }
            }
        }

        public string DefineButtonText
        {
            set
            {
                if (uxFeaturesEditorControl != null)
                {
                    uxFeaturesEditorControl.DefineButtonText = value;
                }
            }
        }

        public string DefineButtonHint
        {
            set
            {
                if (uxFeaturesEditorControl != null)
                {
                    uxFeaturesEditorControl.DefineButtonHint = value;
                }
            }
        }

        public string DefineButtonDescription
        {
            set
            {
                if (uxFeaturesEditorControl != null)
                {
                    uxFeaturesEditorControl.DefineButtonDescription = value;
                }
            }
        }

        public string ViewButtonText
        {
            set
            {
                if (uxFeaturesEditorControl != null)
                {
                    uxFeaturesEditorControl.ViewButtonText = value;
                }
            }
        }

        public string ViewButtonHint
        {
            set
            {
                if (uxFeaturesEditorControl != null)
                {
                    uxFeaturesEditorControl.ViewButtonHint = value;
                }
            }
        }

        public string ViewButtonDescription
        {
            set
            {
                if (uxFeaturesEditorControl != null)
                {
                    uxFeaturesEditorControl.ViewButtonDescription = value;
                }
            }
        }

        /// <summary>
        /// Yes and No captions are forwarded to the memory control for its own prompts.
        /// </summary>
        public string YesText
        {
            set
            {
                if (uxMemoryControl != null)
                {
                    uxMemoryControl.YesText = value;
                }
            }
        }

        public string NoText
        {
            set
            {
                if (uxMemoryControl != null)
                {
                    uxMemoryControl.NoText = value;
                }
            }
        }

        public string ModificationTooltip
        {
            set { _modificationTooltip = value; }
        }

        public string CancelationTooltip
        {
            set { _cancelationTooltip = value; }
        }

        /// <summary>
        /// Unlike the stored mode tooltips, this one is applied to the checkbox at once.
        /// </summary>
        public string CloneProtectionTooltip
        {
            set { uxCloneProtectionCheckEdit.ToolTip = value; }
        }

        public bool IsDuplication
        {
            get { return _isDuplication; }
            set { _isDuplication = value; }
        }

        #endregion

        /// <summary>
        /// Builds the controls, wires both validators and every child control event to the form's
        /// forwarders, and then runs one update pass. After that pass, in the default non-base,
        /// non-spectator state, the scope name box is read-only, the scope ID popup is disabled,
        /// its availability button is hidden and clone protection is disabled.
        /// </summary>
        public AksEditProductForm()
        {
            // Must run first, because the validators and the subscriptions below dereference the
            // designer-created controls.
            InitializeComponent();

            _validationUpdateDelegate = UpdateAllControls;

            _productNameValidator =
                new AksXtraTextEditCustomValidator(this, uxProductNameTextBox, _validationUpdateDelegate);
            _baseProductNameValidator =
                new AksXtraTextEditCustomValidator(this, uxScopeTextEdit, _validationUpdateDelegate);

            // Outside base mode a product name is mandatory. SetBaseProductMode moves this
            // requirement to the scope name validator.
            _productNameValidator.Required = true;

            uxFeaturesEditorControl.AddButtonClick += uxFeaturesEditorControl_AddButtonClick;
            uxFeaturesEditorControl.RemoveButtonClick += uxFeaturesEditorControl_RemoveButtonClick;
            uxFeaturesEditorControl.EditLicenseButtonClick += uxFeaturesEditorControl_EditLicenseButtonClick;
            uxFeaturesEditorControl.CheckMultipleEditingAction += uxFeaturesEditorControl_CheckMultipleEditingAction;
            uxFeaturesEditorControl.NewLicenseButtonClick += uxFeaturesEditorControl_NewLicenseButtonClick;
            uxFeaturesEditorControl.LeaveFeatureClicked += uxFeaturesEditorControl_LeaveFeatureClicked;
            uxFeaturesEditorControl.CancelFeatureClicked += uxFeaturesEditorControl_CancelFeatureClicked;

            uxMemoryControl.HexCheckEditValueChangedEvent += uxMemoryControl_HexCheckEditValueChangedEvent;
            uxMemoryControl.SegmentEditorDeleteSegmentButtonClick += uxMemoryControl_SegmentEditorDeleteSegmentButtonClick;
            uxMemoryControl.SegmentEditorCreateSegmentButtonClick += uxMemoryControl_SegmentEditorCreateSegmentButtonClick;
            uxMemoryControl.SegmentEditorEditSegmentButtonClick += uxMemoryControl_SegmentEditorEditSegmentButtonClick;
            uxMemoryControl.SegmentEditorGotoMemoryAddressButtonClick +=
                uxMemoryControl_SegmentEditorGotoMemoryAddressButtonClick;
            uxMemoryControl.SegmentEditorListItemDoubleClick += uxMemoryControl_SegmentEditorListItemDoubleClick;
            uxMemoryControl.SegmentEditorUndoClicked += uxMemoryControl_SegmentEditorUndoClicked;
            uxMemoryControl.SegmentEditorSaveClicked += uxMemoryControl_SegmentEditorSaveClicked;
            uxMemoryControl.SegmentEditorLoadClicked += uxMemoryControl_SegmentEditorLoadClicked;

            // Applies the initial flag state, so OK starts enabled or disabled according to the
            // validators.
            UpdateAllControls();

            uxAdvancedCheckEdit.Visible = false;
            // Starts with an empty base product list until InitBaseProductsList supplies one.
            uxBaseProductPopupControl.ClearBaseProductsList();
        }

        /// <summary>
        /// Disposes the component container when managed disposal is requested, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null)
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Recomputes every mode-dependent control state from the flags and the validators' Valid
        /// results, in this order: defaults from the flags, then spectator overrides, then the
        /// automatic spectator and base exception, then assignment, then the duplication override.
        /// Every Enable or Activate method and every scope name edit calls this, so a state set
        /// directly on a control can be overwritten by the next pass.
        /// </summary>
        private void UpdateAllControls()
        {
            bool productNameTextBoxEnaled = true;
            // OK needs both validators valid. In a given mode the validator that is not required
            // presumably accepts empty text, which lets it pass.
            bool okButtonEnabled = _productNameValidator.Valid && _baseProductNameValidator.Valid;
            bool featureEditorControlEnabled = _featureEditorControlEnabled;
            bool memoryTabPageEnabled = _memoryTabPageEnabled;
            bool initialProduct = _initialProduct;
            bool protectionTypeComboboxEnabled = _protectionComboboxEnabled;
            // Clone protection is editable only for non-provisional products whose gate is open.
            bool cloneProtectionCheckEditEnabled = !_initialProduct && _enableCloneProtection;
            // Base mode makes the scope name editable. The second local, despite its name, carries
            // the scope ID popup's enabled state and the availability button's visibility.
            bool productNameTextBoxReadOnly = !_isBase;
            bool baseProductTextEditScopeTextBoxReadOnly = _isBase;

            // The memory control is told the spectator state before the overrides below are
            // computed.
            uxMemoryControl.ActivateSpectatorMode(_spectatorModeActive);
            if (_spectatorModeActive)
            {
                // Manual spectator mode locks the product name and moves focus to the description
                // box, which stays editable.
                if (!_spectatorModeAuto)
                {
                    productNameTextBoxEnaled = false;
                    uxDescriptionTextBox.Select();
                }
                protectionTypeComboboxEnabled = false;
                cloneProtectionCheckEditEnabled = false;
                // In spectator mode the scope ID popup is disabled and the scope name is
                // read-only, whatever base mode says.
                baseProductTextEditScopeTextBoxReadOnly = false;
                productNameTextBoxReadOnly = true;
            }

            // Automatic spectator in base mode reopens the scope name box, but the popup stays
            // disabled. Trace: spectator on, automatic on, base on gives an editable scope name, a
            // disabled popup and a hidden availability button.
            if (_spectatorModeAuto && _isBase)
            {
                productNameTextBoxReadOnly = false;
            }
            uxMemoryControl.ActivateSpectatorMode(_spectatorModeActive);
            uxFeaturesEditorControl.ActivateSpectatorMode(_spectatorModeActive);

            // The product name box is read-only only in manual spectator mode. Description and
            // reference stay editable in every mode.
            uxProductNameTextBox.Properties.ReadOnly = !productNameTextBoxEnaled;
            uxOkButton.Enabled = okButtonEnabled;
            uxFeaturesEditorControl.Enabled = featureEditorControlEnabled;
            uxMemoryTabPage.PageEnabled = memoryTabPageEnabled;
            uxProtectionComboBox.Enabled = protectionTypeComboboxEnabled;
            uxDescriptionTextBox.Properties.ReadOnly = false;
            uxProductRefTextbox.Properties.ReadOnly = false;
            uxCloneProtectionCheckEdit.Enabled = cloneProtectionCheckEditEnabled;
            uxScopeTextEdit.Properties.ReadOnly = productNameTextBoxReadOnly;
            uxBaseProductPopupControl.Enabled = baseProductTextEditScopeTextBoxReadOnly;
            // Duplication overrides the popup's enabled state after the computed value is
            // assigned, so the popup is editable even in spectator or non-base mode.
            if (_isDuplication)
            {
                uxBaseProductPopupControl.Enabled = true;
            }
            uxProductIdAvailableButton.Visible = baseProductTextEditScopeTextBoxReadOnly;
            // Provisional mode is reasserted on every pass before the features editor refreshes
            // its own buttons, which undoes any provisional reset made directly on the editor.
            uxFeaturesEditorControl.SetProvisionalMode(initialProduct);

            uxFeaturesEditorControl.UpdateAllControls();
        }

        #region Attributes Group

        /// <summary>
        /// Shows or hides the locking type, clone protection and distribution-channel panels
        /// together. The status panel in the same group always stays visible.
        /// </summary>
        private void SubstituteAttributesGroup(bool visible)
        {
            uxLockingTypePanelControl.Visible = visible;
            uxCloneProtectionPanelControl.Visible = visible;
            uxDCPanelControl.Visible = visible;
        }

        #endregion Attributes Group

        #region Protection Type

        /// <summary>
        /// Empties the list and clears the displayed text, so no stale selection remains.
        /// </summary>
        public void ClearAllProtectionTypes()
        {
            uxProtectionComboBox.Properties.Items.Clear();
            uxProtectionComboBox.Text = string.Empty;
        }

        /// <summary>
        /// Pair with EndAddProtectionTypes around a batch of AddProtectionType calls, so the combo
        /// box updates once at the end instead of once per item.
        /// </summary>
        public void BeginAddProtectionType()
        {
            uxProtectionComboBox.Properties.BeginUpdate();
        }

        /// <summary>
        /// Lookups later match the first argument against the item's Text and the second against
        /// its Tag, so both should be unique within the list.
        /// </summary>
        public void AddProtectionType(string inType, object inParam)
        {
            var newItem = new AksGenericListboxItem(inType, inParam);
            uxProtectionComboBox.Properties.Items.Add(newItem);
        }

        public void EndAddProtectionTypes()
        {
            uxProtectionComboBox.Properties.EndUpdate();
        }

        /// <summary>
        /// Selects the first item whose Text equals inType by exact, case-sensitive comparison.
        /// Entries that are not generic list items are skipped, and with no match the current
        /// selection stays.
        /// </summary>
        public void SelectProtectionType(string inType)
        {
            AksGenericListboxItem item;
            foreach (object obj in uxProtectionComboBox.Properties.Items)
            {
                item = (obj as AksGenericListboxItem);
                if (item != null)
                {
                    if (item.Text == inType)
                    {
                        uxProtectionComboBox.SelectedItem = obj;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Unboxes both the item's Tag and inParam as int. Both must be boxed ints, since any other
        /// type throws InvalidCastException and null throws NullReferenceException. The first
        /// matching item wins.
        /// </summary>
        public void SelectProtectionTypeByParam(object inParam)
        {
            AksGenericListboxItem item;
            foreach (object obj in uxProtectionComboBox.Properties.Items)
            {
                item = (obj as AksGenericListboxItem);
                if (item != null)
                {
                    if ((int) item.Tag == (int) inParam)
                    {
                        uxProtectionComboBox.SelectedItem = obj;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clamps the index into range before selecting. With 3 items, -2 selects 0 and 7 selects
        /// 2. An empty list changes nothing.
        /// </summary>
        public void SelectProtectionTypeByIndex(int inIndex)
        {
            if (uxProtectionComboBox.Properties.Items.Count > 0)
            {
                if (inIndex < 0)
                {
                    inIndex = 0;
                }
                if (inIndex >= uxProtectionComboBox.Properties.Items.Count)
                {
                    inIndex = uxProtectionComboBox.Properties.Items.Count - 1;
                }
                uxProtectionComboBox.SelectedIndex = inIndex;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected or when the selected entry is not a generic list
        /// item, so callers must check before casting.
        /// </summary>
        public object GetSelectedProtectionTypeParam()
        {
            object tag = null;
            AksGenericListboxItem selectedItem = uxProtectionComboBox.SelectedItem as AksGenericListboxItem;
            if (selectedItem != null)
            {
                tag = selectedItem.Tag;
            }
            return tag;
        }

        #endregion Protection Type

        #region Features Editor

        /// <summary>
        /// The features editor methods below pass straight to uxFeaturesEditorControl. Wrap
        /// AddFeature calls in Begin and End to batch list updates.
        /// </summary>
        public void FeatureEditorClearAllFeatures()
        {
            uxFeaturesEditorControl.ClearAllFeatures();
        }

        public void FeatureEditorBeginAddFeatures()
        {
            uxFeaturesEditorControl.BeginAddFeatures();
        }

        public void FeatureEditorEndAddFeatures()
        {
            uxFeaturesEditorControl.EndAddFeatures();
        }

        /// <summary>
        /// Arguments are forwarded in the same order. The features editor alone decides what they
        /// mean.
        /// </summary>
        public void FeatureEditorAddFeature
            (string inName, string inNumber, bool inIsExcludable, string inTerm, object inParam, bool inInProduct,
             bool  inFeatureEnabled, bool inSelected)
        {
            uxFeaturesEditorControl.AddFeature(inName, inNumber, inIsExcludable, inTerm, inParam, inInProduct, inFeatureEnabled,
                                               inSelected);
        }

        public object FeatureEditorGetSelectedFeatureItemTag(bool inFeatureInProduct)
        {
            return uxFeaturesEditorControl.GetSelectedFeatureItemTag(inFeatureInProduct);
        }

        public List<FeatureListItemInfo> FeatureEditorGetSelectedFeatureItemTagList(bool inFeatureInProduct)
        {
            return uxFeaturesEditorControl.GetSelectedFeatureItemInfoList(inFeatureInProduct);
        }

        public List<FeatureListItemInfo> FeatureEditorGetAllFeatureItemTagList()
        {
            return uxFeaturesEditorControl.GetAllFeatureItemInfoList();
        }

        public int FeatureEditorGetSelectedFeatureItemIndex(bool inFeatureInProduct)
        {
            return uxFeaturesEditorControl.GetSelectedFeatureIndex(inFeatureInProduct);
        }

        public void FeatureEditorSetSelectedFeatureItemByIndex(int inItemIndex, bool inFeatureInProduct)
        {
            uxFeaturesEditorControl.SetSelectedItemByIndex(inItemIndex, inFeatureInProduct);
        }

        /// <summary>
        /// Stores the flag and reruns the pass, so the setting survives later passes. Setting
        /// Enabled on the editor directly would be reset by the next UpdateAllControls.
        /// </summary>
        public void EnableFeaturesEditor(bool inEnable)
        {
            _featureEditorControlEnabled = inEnable;
            UpdateAllControls();
        }

        /// <summary>
        /// Refreshes only the features editor's own button states, without recomputing the form's
        /// mode states.
        /// </summary>
        public void UpdateFeaturesEditorButtonStates()
        {
            uxFeaturesEditorControl.UpdateAllControls();
        }
        #endregion Features Editor

        #region Memory Selector

        /// <summary>
        /// The memory selector methods below delegate to uxMemoryControl. Handles returned through
        /// MemorySelectorAddItem are the keys for selecting items and reading their tags.
        /// </summary>
        public void MemorySelectorClearAllItems()
        {
            uxMemoryControl.MemorySelectorClearAllItems();
        }

        /// <summary>
        /// The memory control fills outItemHandle. Keep it to pass later to
        /// MemorySelectorSelectItem or MemorySelectorGetItemTag.
        /// </summary>
        public void MemorySelectorAddItem(out object outItemHandle, string inItemText, int inItemType, object inItemTag, bool isProvisional)
        {
            uxMemoryControl.MemorySelectorAddItem(out outItemHandle, inItemText, inItemType, inItemTag, isProvisional);
        }

        public void MemorySelectorSelectItem(object inItemHandle)
        {
            uxMemoryControl.MemorySelectorSelectItem(inItemHandle);
        }

        public void MemorySelectorSelectItemByIndex(int inItemIndex)
        {
            uxMemoryControl.MemorySelectorSelectItemByIndex(inItemIndex);
        }

        public int MemorySelectorGetSelectedItemIndex()
        {
            return uxMemoryControl.MemorySelectorGetSelectedItemIndex();
        }

        public object MemorySelectorGetSelectedItemHandle()
        {
            return uxMemoryControl.MemorySelectorGetSelectedItemHandle();
        }

        public object MemorySelectorGetSelectedItemTag()
        {
            return uxMemoryControl.MemorySelectorGetSelectedItemTag();
        }

        public object MemorySelectorGetSelectedItem()
        {
            return uxMemoryControl.MemorySelectorGetSelectedItem();
        }

        public object MemorySelectorGetItemTag(object inItemHandle)
        {
            return uxMemoryControl.MemorySelectorGetItemTag(inItemHandle);
        }

        public int MemorySelectorGetItemsCount()
        {
            return uxMemoryControl.MemorySelectorGetItemsCount();
        }

        public object MemorySelectorGetItemTagByIndex(int inItemIndex)
        {
            return uxMemoryControl.MemorySelectorGetItemTagByIndex(inItemIndex);
        }

        public object MemorySelectorGetItemByIndex(int inItemIndex)
        {
            return uxMemoryControl.MemorySelectorGetItemByIndex(inItemIndex);
        }

        public void MemorySelectorEnableItemByIndex(int inItemIndex, bool inEnable)
        {
            uxMemoryControl.MemorySelectorEnableItemByIndex(inItemIndex, inEnable);
        }

        #endregion Memory Selector

        #region Segment Editor

        /// <summary>
        /// The segment editor and hex editor methods below delegate to uxMemoryControl. Segment
        /// additions should be wrapped in the matching Begin and End calls.
        /// </summary>
        public void SegmentEditorDeleteAllSegments()
        {
            uxMemoryControl.SegmentEditorDeleteAllSegments();
        }

        public void SegmentEditorBeginAddSegments()
        {
            uxMemoryControl.SegmentEditorBeginAddSegments();
        }

        public void SegmentEditorEndAddSegments()
        {
            uxMemoryControl.SegmentEditorEndAddSegments();
        }

        /// <summary>
        /// Arguments go through unchanged. The range, length, free-memory flag and data string are
        /// interpreted by the memory control.
        /// </summary>
        public void SegmentEditorAddSegment
            (string inID, Color inColor, string inSegmentName, string inSegmentDescription, int inFrom, int inTo
             , int inLength, bool inIsFreeMemory, string inSegmentData, object inParam)
        {
            uxMemoryControl.SegmentEditorAddSegment(inID, inColor, inSegmentName, inSegmentDescription, inFrom, inTo, inLength,
                                                    inIsFreeMemory, inSegmentData, inParam);
        }

        public object SegmentEditorGetSelectedSegmentItemTag()
        {
            return uxMemoryControl.SegmentEditorGetSelectedSegmentItemTag();
        }

        public int SegmentEditorGetSelectedSegmentItemIndex()
        {
            return uxMemoryControl.SegmentEditorGetSelectedSegmentItemIndex();
        }

        public void SegmentEditorSetSelectedSegmentItemByIndex(int inIndex)
        {
            uxMemoryControl.SegmentEditorSetSelectedSegmentItemByIndex(inIndex);
        }

        public void SegmentEditorActivateMemoryFullMode(bool inActive)
        {
            uxMemoryControl.SegmentEditorActivateMemoryFullMode(inActive);
        }

        public string SegmentHexEditorGetMemoryContent(int inOffset, int inLength)
        {
            return uxMemoryControl.SegmentHexEditorGetMemoryContent(inOffset, inLength);
        }

        public void SegmentHexEditorBeginAddSegments()
        {
            uxMemoryControl.SegmentHexEditorBeginAddSegments();
        }

        public void SegmentHexEditorEndAddSegments()
        {
            uxMemoryControl.SegmentHexEditorEndAddSegments();
        }

        public void SegmentHexEditorSetAddressSpaceLength(int inLength)
        {
            uxMemoryControl.SegmentHexEditorSetAddressSpaceLength(inLength);
        }

        public void SegmentHexEditorGotoAddress(int inAddress)
        {
            uxMemoryControl.SegmentHexEditorGotoAddress(inAddress);
        }

        public string SegmentEditorGetGotoAddress()
        {
            return uxMemoryControl.SegmentEditorGetGotoAddress();
        }

        /// <summary>
        /// Both ref values are passed in and filled in by the memory control with the current hex
        /// selection's start and length.
        /// </summary>
        public void HexEditorGetMemorySelectionBlock(ref int refStartAddress, ref int refBlockLength)
        {
            uxMemoryControl.HexEditorGetMemorySelectionBlock(ref refStartAddress, ref refBlockLength);
        }

        public void GotoAddressButtonFocus()
        {
            uxMemoryControl.GotoAddressButtonFocus();
        }

        public void ActivateHexEditorHexMode(bool inActive)
        {
            uxMemoryControl.ActivateHexEditorHexMode(inActive);
        }

        public bool GetHexEditorHexModeActive()
        {
            return uxMemoryControl.GetHexEditorHexModeActive();
        }

        #endregion Segment Editor

        #region Modes

        #region State Animation

        /// <summary>
        /// Shows the state text in the attributes group's status panel, which stays visible in
        /// every mode.
        /// </summary>
        public void SetProductState(string inProductState)
        {
            uxStateValueLabel.Text = inProductState;
        }

        /// <summary>
        /// Overrides the DarkBlue colour set by the designer. Nothing in this form restores it.
        /// </summary>
        public void SetProductStateTextColor(Color inColor)
        {
            uxStateValueLabel.ForeColor = inColor;
        }

        #endregion State Animation

        #region ???

        public void SelectFeaturesSelectionPage()
        {
            uxFeaturesTabControl.SelectedTabPage = uxSelectFeaturesTabPage;
        }

        public void SelectMemorySegmentsPage()
        {
            uxFeaturesTabControl.SelectedTabPage = uxMemoryTabPage;
        }

        /// <summary>
        /// Stored as a flag and applied through the update pass, like the features editor's enabled
        /// state.
        /// </summary>
        public void EnableMemoryEditorPage(bool inEnable)
        {
            _memoryTabPageEnabled = inEnable;
            UpdateAllControls();
        }

        /// <summary>
        /// Reads the page's actual state, which reflects the last update pass rather than the
        /// requested flag.
        /// </summary>
        public bool IsMemoryEditorPageEnabled()
        {
            return uxMemoryTabPage.PageEnabled;
        }

        /// <summary>
        /// Spectator mode still forces the combo box disabled during the pass, whatever is
        /// requested here.
        /// </summary>
        public void EnableProtectionTypeComboBox(bool inEnabled)
        {
            _protectionComboboxEnabled = inEnabled;
            UpdateAllControls();
        }

        #endregion ???

        #region Normal

        /// <summary>
        /// Restores the default help topic and turns off the features editor's cancellation,
        /// modification and provisional modes. It runs no update pass and leaves the form's own
        /// flags and the product name tooltip as they are.
        /// </summary>
        public void ResetProductModes()
        {
            uxPrilerenHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.ProductProperties;
            uxFeaturesEditorControl.SetCancelationMode(false);
            uxFeaturesEditorControl.SetModificationMode(false);
            uxFeaturesEditorControl.SetProvisionalMode(false);
        }

        #endregion Normal

        #region Provisional Product

        /// <summary>
        /// Leaves base mode first, which runs a pass with the old flags, then sets the provisional
        /// flags, hides the attributes panels and runs a second pass. The checkbox is unchecked
        /// directly because the pass only disables it and does not clear its value.
        /// </summary>
        public void SetProvisionalProductMode()
        {
            uxCloneProtectionCheckEdit.Checked = false;
            UnSetFormForBaseProduct();
            uxPrilerenHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.ProvisionalProductProperties;

            _initialProduct = true;
            // Only the stored request changes here, so a later EnableProtectionTypeComboBox(true)
            // re-enables the combo box.
            _protectionComboboxEnabled = false;

            SubstituteAttributesGroup(false);
            uxFeaturesEditorControl.SetProvisionalMode(true);
            UpdateAllControls();
        }

        #endregion Provisional Product

        #region Base Product

        /// <summary>
        /// Swaps which validator is required, hides the product name panel, shows the attributes
        /// panels and reapplies states. The scope name becomes the mandatory field and the scope ID
        /// popup becomes editable.
        /// </summary>
        public void SetBaseProductMode()
        {
            _productNameValidator.Required = false;
            _baseProductNameValidator.Required = true;
            _isBase = true;
            SubstituteGeneralGroup(false);
            SubstituteAttributesGroup(true);
           
            UpdateAllControls();
        }

        /// <summary>
        /// Resizes the description panel to fill what the other general panels leave. Example:
        /// general 200, name 30, product name 30, misc 60 gives 110 when the product name panel is
        /// hidden and 80 when it is shown. It recomputes from current heights, so repeated calls
        /// give the same result.
        /// </summary>
        private void SubstituteGeneralGroup(bool show)
        {
            uxProductNamePanel.Visible = show;
            var maxheight = uxGeneralPanel.Height - uxNamePanelControl.Height - uxMiscPanel.Height;
            if (show)
            {
                maxheight = uxGeneralPanel.Height - uxNamePanelControl.Height - uxProductNamePanel.Height -
                                   uxMiscPanel.Height;
            }
            uxDescriptionPanelControl.Height = maxheight;
        }

        /// <summary>
        /// Reverses SetBaseProductMode's validator swap and product name panel change, then
        /// reapplies states. The attributes panels keep their current visibility.
        /// </summary>
        public void UnSetFormForBaseProduct()
        {
            _productNameValidator.Required = true;
            _baseProductNameValidator.Required = false;
            _isBase = false;
            SubstituteGeneralGroup(true);
            UpdateAllControls();
        }

        #endregion Base Product

        #region Product Cancelation

        /// <summary>
        /// Shows the attributes panels and leaves base mode, which runs a pass. It then switches
        /// the help topic and the features editor into cancellation mode and applies the stored
        /// cancellation tooltip. It does not turn off modification mode.
        /// </summary>
        public void SetCancelProductMode()
        {
            SubstituteAttributesGroup(true);
            UnSetFormForBaseProduct();
            uxPrilerenHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.ProductCancellation;
            uxFeaturesEditorControl.SetCancelationMode(true);
            uxProductNameTextBox.ToolTip = _cancelationTooltip;
        }

        /// <summary>
        /// Restores the default help topic and clears the tooltip. Panel visibility and validator
        /// requirements stay as they were.
        /// </summary>
        public void UnSetCancelProductMode()
        {
            uxPrilerenHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.ProductProperties;
            uxFeaturesEditorControl.SetCancelationMode(false);
            uxProductNameTextBox.ToolTip = string.Empty;
        }

        #endregion Product Cancelation

        #region Product Modification

        /// <summary>
        /// Mirrors SetCancelProductMode, but uses modification mode, its help topic and the stored
        /// modification tooltip.
        /// </summary>
        public void SetModificationProductMode()
        {
            SubstituteAttributesGroup(true);
            UnSetFormForBaseProduct();
            uxPrilerenHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.ModificationProduct;
            uxFeaturesEditorControl.SetModificationMode(true);
            uxProductNameTextBox.ToolTip = _modificationTooltip;
        }

        /// <summary>
        /// Mirrors UnSetCancelProductMode for modification mode.
        /// </summary>
        public void UnSetModificationProductMode()
        {
            uxPrilerenHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.ProductProperties;
            uxFeaturesEditorControl.SetModificationMode(false);
            uxProductNameTextBox.ToolTip = string.Empty;
        }

        #endregion Product Modification

        #region Product Duplication

        /// <summary>
        /// Changes only the help topic. The popup override for duplication comes from the
        /// IsDuplication property and the next update pass.
        /// </summary>
        public void SetDuplicateProductMode()
        {
            uxPrilerenHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.DuplicateProduct;
        }

        public void UnSetDuplicateProductMode()
        {
            uxPrilerenHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.ProductProperties;
        }

        #endregion Product Duplication

        #region Spectator Mode

        /// <summary>
        /// Stores the flag and reruns the pass, which locks the controls and pushes the mode into
        /// both child editors.
        /// </summary>
        public void ActivateSpectatorMode(bool inActive)
        {
            _spectatorModeActive = inActive;
            UpdateAllControls();
        }

        /// <summary>
        /// Runs no pass, so call it before ActivateSpectatorMode for the pass to see it.
        /// </summary>
        public void ActivateAutoMode(bool inActive)
        {
            _spectatorModeAuto = inActive;
        }

        #endregion Spectator Mode

        #region Base Products List

        /// <summary>
        /// The popup control owns the list. ClearBaseProductsList empties it again.
        /// </summary>
        public void InitBaseProductsList(List<BaseProductInfo> inBaseProductsList)
        {
            uxBaseProductPopupControl.InitBaseProductsList(inBaseProductsList);
        }

        public void ClearBaseProductsList()
        {
            uxBaseProductPopupControl.ClearBaseProductsList();
        }

        #endregion Base Products List

        #region EventHandlers

        /// <summary>
        /// Raises ProductOkButtonClick with a fresh CancelEventArgs. Setting DialogResult to OK
        /// closes a modal dialog. If any handler sets Cancel, or no handler exists, the form stays
        /// open.
        /// </summary>
        private void uxOkButton_Click(object sender, EventArgs e)
        {
            if (_productOkButtonClickEvent != null)
            {
                var cancelEventArgs = new CancelEventArgs();
                _productOkButtonClickEvent(this, cancelEventArgs);

                if (!cancelEventArgs.Cancel)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Re-raises the editor's event with the form as sender, so subscribers never need to reach
        /// the child control. The same pattern repeats for every forwarder below.
        /// </summary>
        private void uxFeaturesEditorControl_AddButtonClick(object sender, EventArgs e)
        {
            if (_featureEditorAddButtonClickEvent != null)
            {
                _featureEditorAddButtonClickEvent(this, e);
            }
        }

        private void uxFeaturesEditorControl_RemoveButtonClick(object sender, EventArgs e)
        {
            if (_featureEditorRemoveButtonClickEvent != null)
            {
                _featureEditorRemoveButtonClickEvent(this, e);
            }
        }

        private void uxFeaturesEditorControl_EditLicenseButtonClick(object sender, EventArgs e)
        {
            if (_featureEditorEditLicenseButtonClickEvent != null)
            {
                _featureEditorEditLicenseButtonClickEvent(this, e);
            }
        }

        /// <summary>
        /// Follows the editor's own delegate shape, which carries no sender.
        /// </summary>
        private void uxFeaturesEditorControl_CheckMultipleEditingAction(CheckMultipleEditingEventArgs e)
        {
            if (_featureEditorCheckMultipleEditingEvent != null)
            {
                _featureEditorCheckMultipleEditingEvent(e);
            }
        }

        private void uxFeaturesEditorControl_NewLicenseButtonClick(object sender, EventArgs e)
        {
            if (_featureEditorNewLicenseButtonClickEvent != null)
            {
                _featureEditorNewLicenseButtonClickEvent(this, e);
            }
        }

        private void uxFeaturesEditorControl_LeaveFeatureClicked(object sender, EventArgs e)
        {
            if (_featureEditorLeaveFeatureClicked != null)
            {
                _featureEditorLeaveFeatureClicked(this, e);
            }
        }

        private void uxFeaturesEditorControl_CancelFeatureClicked(object sender, EventArgs e)
        {
            if (_featureEditorCancelFeatureClicked != null)
            {
                _featureEditorCancelFeatureClicked(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorCreateSegmentButtonClick(object sender, EventArgs e)
        {
            if (_segmentEditorCreateSegmentButtonClickEvent != null)
            {
                _segmentEditorCreateSegmentButtonClickEvent(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorEditSegmentButtonClick(object sender, EventArgs e)
        {
            if (_segmentEditorEditSegmentButtonClickEvent != null)
            {
                _segmentEditorEditSegmentButtonClickEvent(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorDeleteSegmentButtonClick(object sender, EventArgs e)
        {
            if (_segmentEditorDeleteSegmentButtonClickEvent != null)
            {
                _segmentEditorDeleteSegmentButtonClickEvent(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorGotoMemoryAddressButtonClick(object sender, EventArgs e)
        {
            if (_segmentEditorGotoAddressButtonclickEvent != null)
            {
                _segmentEditorGotoAddressButtonclickEvent(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorListItemDoubleClick(object sender, EventArgs e)
        {
            if (_segmentEditorListItemDblClickEvent != null)
            {
                _segmentEditorListItemDblClickEvent(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorUndoClicked(object sender, EventArgs e)
        {
            if (_segmentEditorUndoClicked != null)
            {
                _segmentEditorUndoClicked(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorSaveClicked(object sender, EventArgs e)
        {
            if (_segmentEditorSaveClicked != null)
            {
                _segmentEditorSaveClicked(this, e);
            }
        }

        private void uxMemoryControl_SegmentEditorLoadClicked(object sender, EventArgs e)
        {
            if (_segmentEditorLoadClicked != null)
            {
                _segmentEditorLoadClicked(this, e);
            }
        }

        /// <summary>
        /// Focuses the field that is mandatory in the current mode: the scope name box in base
        /// mode, otherwise the product name box.
        /// </summary>
        private void PrilerenEditProductForm_Load(object sender, EventArgs e)
        {
            if (_isBase)
            {
                uxScopeTextEdit.Select();
            }
            else
            {
                uxProductNameTextBox.Select();
            }
        }

        private void uxMemoryControl_HexCheckEditValueChangedEvent(object sender, EventArgs e)
        {
            // A null args object is rejected before subscribers see it.
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            if (_hexadecimalCheckEditValueChangedEvent != null)
            {
                _hexadecimalCheckEditValueChangedEvent(this, e);
            }
        }

        private void uxProtectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_protectionTypeSelectedIndexChangedEvent != null)
            {
                _protectionTypeSelectedIndexChangedEvent(this, e);
            }
        }

        /// <summary>
        /// Reruns the whole pass after each scope name edit, so the OK button's enabled state
        /// follows the validators as the user types.
        /// </summary>
        private void uxScopeTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateAllControls();
        }

        private void uxProductIdAvailableButton_Click(object sender, EventArgs e)
        {
            if (_scopeIdAvailableEvent != null)
            {
                _scopeIdAvailableEvent(this, e);
            }
        }

        #endregion EventHandlers

        /// <summary>
        /// Clamps the typed scope ID after each key release. "70000" becomes 65471, and "0", "-5",
        /// empty or non-numeric text all read as a value below 1 and are rewritten to "0".
        /// </summary>
        private void uxBaseProductPopupControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (ProductScopeID > MAX_PRODUCT_SCOPE_ID_VAL)
            {
                ProductScopeID = MAX_PRODUCT_SCOPE_ID_VAL;
            }
            else if (ProductScopeID < 1)
            {
                ProductScopeID = 0;
            }
        }

        private void uxBaseProductPopupControl_EditValueChanged(object sender, EventArgs e)
        {
            // Forwarded with the popup as sender, unlike most forwarders here.
            if (_scopeIdChangedEvent != null)
            {
                _scopeIdChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// The features editor decides excludability for the tag it was given in AddFeature.
        /// </summary>
        public bool GetIsExcludable(object itemParam)
        {
            return uxFeaturesEditorControl.GetIsExcludable(itemParam);
        }

        #endregion Modes

        /// <summary>
        /// Raise DistributionChannelEvent
        /// </summary>
        private void uxDCSimpleButton_Click(object sender, EventArgs e)
        {
            // Forwards with the button as sender. While DisableDistributionChannels or
            // SetDistributionChannelsAbility(true) is in effect, the button is disabled and cannot
            // raise this.
            if (_distributionChannelClickedEvent != null)
            {
                _distributionChannelClickedEvent(sender, e);
            }
        }

        /// <summary>
        /// Placing image based on if Distribution Channel is exist
        /// </summary>
        public void SetDistributionChannels(bool isDistributionChannelExist)
        {
            // Shows the checked or the unchecked picture, hides the disabled one and restores the
            // label colour. It does not re-enable the button, so pair it with
            // SetDistributionChannelsAbility(false) after DisableDistributionChannels.
            uxDCPictureEditChecked.Visible = isDistributionChannelExist;
            uxDCPictureEditUnchecked.Visible = !isDistributionChannelExist;
            uxDCPictureEditDisabled.Visible = false;
            uxDCLabel.Appearance.ForeColor = Color.Black;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the control tree: a top panel with the general and attributes groups, a center
        /// panel holding the two-tab features group, and a bottom panel with OK, Cancel, help and
        /// the advanced check. Most geometry and text come from resources. Handlers for the OK
        /// click, scope edits, scope ID popup keys and value changes, protection selection,
        /// availability and distribution buttons, and Load are attached here, while the constructor
        /// attaches only the child editors' events. Cancel carries DialogResult.Cancel and skips
        /// validation, so it closes without checks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksEditProductForm));
            this.uxNamePanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxScopeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxScopeLabel = new System.Windows.Forms.Label();
            this.uxProductNamePanel = new DevExpress.XtraEditors.PanelControl();
            this.uxProductNameLabel = new System.Windows.Forms.Label();
            this.uxProductNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.uxMiscPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxBaseProductPopupControl = new Aladdin.HaspSrm.FactorySrm.Controls.AksBaseProductPopupControl();
            this.uxScopeIDLabel = new System.Windows.Forms.Label();
            this.uxProductIdAvailableButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxProductRefLabel = new System.Windows.Forms.Label();
            this.uxProductRefTextbox = new DevExpress.XtraEditors.TextEdit();
            this.uxDescriptionPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxDescriptionTextBox = new DevExpress.XtraEditors.MemoEdit();
            this.uxDescriptionLabel = new System.Windows.Forms.Label();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAttributesGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxDCPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxDCLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxDCPictureEditDisabled = new DevExpress.XtraEditors.PictureEdit();
            this.uxDCPictureEditUnchecked = new DevExpress.XtraEditors.PictureEdit();
            this.uxDCPictureEditChecked = new DevExpress.XtraEditors.PictureEdit();
            this.uxDCSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxCloneProtectionPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxCloneProtectionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxLockingTypePanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxProtectionLabel = new System.Windows.Forms.Label();
            this.uxProtectionComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxStatusPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxStateLabel = new System.Windows.Forms.Label();
            this.uxStateValueLabel = new System.Windows.Forms.Label();
            this.uxGeneralGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxGeneralPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxCenterPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxFeaturesGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxFeaturesTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.uxSelectFeaturesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.uxFeaturesPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxFeaturesEditorControl = new Aladdin.HaspSrm.FactorySrm.Controls.PrilerenFeaturesEditorControl();
            this.uxMemoryTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.uxMemoryEditorPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxMemoryControl = new Aladdin.HaspSrm.FactorySrm.Controls.AksMemoryControl();
            this.uxOkButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAdvancedCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxPrilerenHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxNamePanelControl)).BeginInit();
            this.uxNamePanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxScopeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductNamePanel)).BeginInit();
            this.uxProductNamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMiscPanel)).BeginInit();
            this.uxMiscPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBaseProductPopupControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductRefTextbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescriptionPanelControl)).BeginInit();
            this.uxDescriptionPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescriptionTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAttributesGroup)).BeginInit();
            this.uxAttributesGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPanelControl)).BeginInit();
            this.uxDCPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditUnchecked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditChecked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCloneProtectionPanelControl)).BeginInit();
            this.uxCloneProtectionPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCloneProtectionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLockingTypePanelControl)).BeginInit();
            this.uxLockingTypePanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProtectionComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStatusPanelControl)).BeginInit();
            this.uxStatusPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGeneralGroup)).BeginInit();
            this.uxGeneralGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGeneralPanel)).BeginInit();
            this.uxGeneralPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCenterPanel)).BeginInit();
            this.uxCenterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesGroup)).BeginInit();
            this.uxFeaturesGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesTabControl)).BeginInit();
            this.uxFeaturesTabControl.SuspendLayout();
            this.uxSelectFeaturesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesPanel)).BeginInit();
            this.uxFeaturesPanel.SuspendLayout();
            this.uxMemoryTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoryEditorPanel)).BeginInit();
            this.uxMemoryEditorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxAdvancedCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxNamePanelControl
            // 
            this.uxNamePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxNamePanelControl.Controls.Add(this.uxScopeTextEdit);
            this.uxNamePanelControl.Controls.Add(this.uxScopeLabel);
            resources.ApplyResources(this.uxNamePanelControl, "uxNamePanelControl");
            this.uxNamePanelControl.Name = "uxNamePanelControl";
            // 
            // uxScopeTextEdit
            // 
            resources.ApplyResources(this.uxScopeTextEdit, "uxScopeTextEdit");
            this.uxScopeTextEdit.Name = "uxScopeTextEdit";
            this.uxScopeTextEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.uxScopeTextEdit.Properties.Appearance.ForeColor = SystemColors.Desktop;
            this.uxScopeTextEdit.Properties.Appearance.Options.UseFont = true;
            this.uxScopeTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.uxScopeTextEdit.Properties.MaxLength = 50;
            this.uxScopeTextEdit.Properties.ReadOnly = true;
            this.uxScopeTextEdit.TabStop = false;
            this.uxScopeTextEdit.EditValueChanged += new EventHandler(this.uxScopeTextEdit_EditValueChanged);
            // 
            // uxScopeLabel
            // 
            resources.ApplyResources(this.uxScopeLabel, "uxScopeLabel");
            this.uxScopeLabel.Name = "uxScopeLabel";
            // 
            // uxProductNamePanel
            // 
            this.uxProductNamePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxProductNamePanel.Controls.Add(this.uxProductNameLabel);
            this.uxProductNamePanel.Controls.Add(this.uxProductNameTextBox);
            resources.ApplyResources(this.uxProductNamePanel, "uxProductNamePanel");
            this.uxProductNamePanel.Name = "uxProductNamePanel";
            // 
            // uxProductNameLabel
            // 
            resources.ApplyResources(this.uxProductNameLabel, "uxProductNameLabel");
            this.uxProductNameLabel.ForeColor = SystemColors.ControlText;
            this.uxProductNameLabel.Name = "uxProductNameLabel";
            // 
            // uxProductNameTextBox
            // 
            resources.ApplyResources(this.uxProductNameTextBox, "uxProductNameTextBox");
            this.uxProductNameTextBox.Name = "uxProductNameTextBox";
            this.uxProductNameTextBox.Properties.MaxLength = 50;
            // 
            // uxMiscPanel
            // 
            this.uxMiscPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMiscPanel.Controls.Add(this.uxBaseProductPopupControl);
            this.uxMiscPanel.Controls.Add(this.uxScopeIDLabel);
            this.uxMiscPanel.Controls.Add(this.uxProductIdAvailableButton);
            this.uxMiscPanel.Controls.Add(this.uxProductRefLabel);
            this.uxMiscPanel.Controls.Add(this.uxProductRefTextbox);
            resources.ApplyResources(this.uxMiscPanel, "uxMiscPanel");
            this.uxMiscPanel.Name = "uxMiscPanel";
            // 
            // uxBaseProductPopupControl
            // 
            resources.ApplyResources(this.uxBaseProductPopupControl, "uxBaseProductPopupControl");
            this.uxBaseProductPopupControl.Name = "uxBaseProductPopupControl";
            this.uxBaseProductPopupControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxBaseProductPopupControl.Properties.Name = "Properties";
            this.uxBaseProductPopupControl.Properties.PopupSizeable = false;
            this.uxBaseProductPopupControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxBaseProductPopupControl.EditValueChanged += new System.EventHandler(this.uxBaseProductPopupControl_EditValueChanged);
            this.uxBaseProductPopupControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uxBaseProductPopupControl_KeyUp);
            // 
            // uxScopeIDLabel
            // 
            resources.ApplyResources(this.uxScopeIDLabel, "uxScopeIDLabel");
            this.uxScopeIDLabel.Name = "uxScopeIDLabel";
            // 
            // uxProductIdAvailableButton
            // 
            resources.ApplyResources(this.uxProductIdAvailableButton, "uxProductIdAvailableButton");
            this.uxProductIdAvailableButton.Name = "uxProductIdAvailableButton";
            this.uxProductIdAvailableButton.Click += new EventHandler(this.uxProductIdAvailableButton_Click);
            // 
            // uxProductRefLabel
            // 
            resources.ApplyResources(this.uxProductRefLabel, "uxProductRefLabel");
            this.uxProductRefLabel.Name = "uxProductRefLabel";
            // 
            // uxProductRefTextbox
            // 
            resources.ApplyResources(this.uxProductRefTextbox, "uxProductRefTextbox");
            this.uxProductRefTextbox.Name = "uxProductRefTextbox";
            this.uxProductRefTextbox.Properties.Appearance.ForeColor = SystemColors.ControlText;
            this.uxProductRefTextbox.Properties.Appearance.Options.UseForeColor = true;
            this.uxProductRefTextbox.Properties.MaxLength = 250;
            // 
            // uxDescriptionPanelControl
            // 
            this.uxDescriptionPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxDescriptionPanelControl.Controls.Add(this.uxDescriptionTextBox);
            this.uxDescriptionPanelControl.Controls.Add(this.uxDescriptionLabel);
            resources.ApplyResources(this.uxDescriptionPanelControl, "uxDescriptionPanelControl");
            this.uxDescriptionPanelControl.Name = "uxDescriptionPanelControl";
            // 
            // uxDescriptionTextBox
            // 
            resources.ApplyResources(this.uxDescriptionTextBox, "uxDescriptionTextBox");
            this.uxDescriptionTextBox.Name = "uxDescriptionTextBox";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.uxDescriptionTextBox.Properties)).MaxLength = 250;
            // 
            // uxDescriptionLabel
            // 
            resources.ApplyResources(this.uxDescriptionLabel, "uxDescriptionLabel");
            this.uxDescriptionLabel.ForeColor = SystemColors.ControlText;
            this.uxDescriptionLabel.Name = "uxDescriptionLabel";
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxAttributesGroup);
            this.uxTopPanel.Controls.Add(this.uxGeneralGroup);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxAttributesGroup
            // 
            this.uxAttributesGroup.Appearance.BackColor = Color.Transparent;
            this.uxAttributesGroup.Appearance.Options.UseBackColor = true;
            this.uxAttributesGroup.AppearanceCaption.BackColor = SystemColors.Control;
            this.uxAttributesGroup.AppearanceCaption.BackColor2 = SystemColors.ControlLightLight;
            this.uxAttributesGroup.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.uxAttributesGroup.AppearanceCaption.ForeColor = SystemColors.ControlText;
            this.uxAttributesGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxAttributesGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxAttributesGroup.AppearanceCaption.Options.UseFont = true;
            this.uxAttributesGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxAttributesGroup.Controls.Add(this.uxDCPanelControl);
            this.uxAttributesGroup.Controls.Add(this.uxCloneProtectionPanelControl);
            this.uxAttributesGroup.Controls.Add(this.uxLockingTypePanelControl);
            this.uxAttributesGroup.Controls.Add(this.uxStatusPanelControl);
            resources.ApplyResources(this.uxAttributesGroup, "uxAttributesGroup");
            this.uxAttributesGroup.Name = "uxAttributesGroup";
            // 
            // uxDCPanelControl
            // 
            this.uxDCPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxDCPanelControl.Controls.Add(this.uxDCLabel);
            this.uxDCPanelControl.Controls.Add(this.uxDCPictureEditDisabled);
            this.uxDCPanelControl.Controls.Add(this.uxDCPictureEditUnchecked);
            this.uxDCPanelControl.Controls.Add(this.uxDCPictureEditChecked);
            this.uxDCPanelControl.Controls.Add(this.uxDCSimpleButton);
            resources.ApplyResources(this.uxDCPanelControl, "uxDCPanelControl");
            this.uxDCPanelControl.Name = "uxDCPanelControl";
            // 
            // uxDCLabel
            // 
            resources.ApplyResources(this.uxDCLabel, "uxDCLabel");
            this.uxDCLabel.Name = "uxDCLabel";
            // 
            // uxDCPictureEditDisabled
            // 
            resources.ApplyResources(this.uxDCPictureEditDisabled, "uxDCPictureEditDisabled");
            this.uxDCPictureEditDisabled.Name = "uxDCPictureEditDisabled";
            this.uxDCPictureEditDisabled.Properties.AllowFocused = false;
            this.uxDCPictureEditDisabled.Properties.Appearance.BackColor = Color.Transparent;
            this.uxDCPictureEditDisabled.Properties.Appearance.Options.UseBackColor = true;
            this.uxDCPictureEditDisabled.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxDCPictureEditDisabled.Properties.ReadOnly = true;
            // 
            // uxDCPictureEditUnchecked
            // 
            resources.ApplyResources(this.uxDCPictureEditUnchecked, "uxDCPictureEditUnchecked");
            this.uxDCPictureEditUnchecked.Name = "uxDCPictureEditUnchecked";
            this.uxDCPictureEditUnchecked.Properties.AllowFocused = false;
            this.uxDCPictureEditUnchecked.Properties.Appearance.BackColor = Color.Transparent;
            this.uxDCPictureEditUnchecked.Properties.Appearance.Options.UseBackColor = true;
            this.uxDCPictureEditUnchecked.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxDCPictureEditUnchecked.Properties.ReadOnly = true;
            // 
            // uxDCPictureEditChecked
            // 
            resources.ApplyResources(this.uxDCPictureEditChecked, "uxDCPictureEditChecked");
            this.uxDCPictureEditChecked.Name = "uxDCPictureEditChecked";
            this.uxDCPictureEditChecked.Properties.AllowFocused = false;
            this.uxDCPictureEditChecked.Properties.Appearance.BackColor = Color.Transparent;
            this.uxDCPictureEditChecked.Properties.Appearance.Options.UseBackColor = true;
            this.uxDCPictureEditChecked.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxDCPictureEditChecked.Properties.ReadOnly = true;
            // 
            // uxDCSimpleButton
            // 
            this.uxDCSimpleButton.Appearance.Options.UseTextOptions = true;
            this.uxDCSimpleButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxDCSimpleButton.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.uxDCSimpleButton, "uxDCSimpleButton");
            this.uxDCSimpleButton.Name = "uxDCSimpleButton";
            this.uxDCSimpleButton.Click += new EventHandler(this.uxDCSimpleButton_Click);
            // 
            // uxCloneProtectionPanelControl
            // 
            this.uxCloneProtectionPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxCloneProtectionPanelControl.Controls.Add(this.uxCloneProtectionCheckEdit);
            resources.ApplyResources(this.uxCloneProtectionPanelControl, "uxCloneProtectionPanelControl");
            this.uxCloneProtectionPanelControl.Name = "uxCloneProtectionPanelControl";
            // 
            // uxCloneProtectionCheckEdit
            // 
            resources.ApplyResources(this.uxCloneProtectionCheckEdit, "uxCloneProtectionCheckEdit");
            this.uxCloneProtectionCheckEdit.Name = "uxCloneProtectionCheckEdit";
            this.uxCloneProtectionCheckEdit.Properties.Caption = resources.GetString("uxCloneProtectionCheckEdit.Properties.Caption");
            this.uxCloneProtectionCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            // 
            // uxLockingTypePanelControl
            // 
            this.uxLockingTypePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxLockingTypePanelControl.Controls.Add(this.uxProtectionLabel);
            this.uxLockingTypePanelControl.Controls.Add(this.uxProtectionComboBox);
            resources.ApplyResources(this.uxLockingTypePanelControl, "uxLockingTypePanelControl");
            this.uxLockingTypePanelControl.Name = "uxLockingTypePanelControl";
            // 
            // uxProtectionLabel
            // 
            resources.ApplyResources(this.uxProtectionLabel, "uxProtectionLabel");
            this.uxProtectionLabel.Name = "uxProtectionLabel";
            // 
            // uxProtectionComboBox
            // 
            resources.ApplyResources(this.uxProtectionComboBox, "uxProtectionComboBox");
            this.uxProtectionComboBox.Name = "uxProtectionComboBox";
            this.uxProtectionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxProtectionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.uxProtectionComboBox.SelectedIndexChanged += new EventHandler(this.uxProtectionComboBox_SelectedIndexChanged);
            // 
            // uxStatusPanelControl
            // 
            this.uxStatusPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxStatusPanelControl.Controls.Add(this.uxStateLabel);
            this.uxStatusPanelControl.Controls.Add(this.uxStateValueLabel);
            resources.ApplyResources(this.uxStatusPanelControl, "uxStatusPanelControl");
            this.uxStatusPanelControl.Name = "uxStatusPanelControl";
            // 
            // uxStateLabel
            // 
            resources.ApplyResources(this.uxStateLabel, "uxStateLabel");
            this.uxStateLabel.ForeColor = SystemColors.ControlText;
            this.uxStateLabel.Name = "uxStateLabel";
            // 
            // uxStateValueLabel
            // 
            resources.ApplyResources(this.uxStateValueLabel, "uxStateValueLabel");
            this.uxStateValueLabel.ForeColor = Color.DarkBlue;
            this.uxStateValueLabel.Name = "uxStateValueLabel";
            // 
            // uxGeneralGroup
            // 
            this.uxGeneralGroup.Appearance.BackColor = Color.Transparent;
            this.uxGeneralGroup.Appearance.Options.UseBackColor = true;
            this.uxGeneralGroup.AppearanceCaption.BackColor = SystemColors.Control;
            this.uxGeneralGroup.AppearanceCaption.BackColor2 = SystemColors.ControlLightLight;
            this.uxGeneralGroup.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.uxGeneralGroup.AppearanceCaption.ForeColor = SystemColors.ControlText;
            this.uxGeneralGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxGeneralGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxGeneralGroup.AppearanceCaption.Options.UseFont = true;
            this.uxGeneralGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxGeneralGroup.Controls.Add(this.uxGeneralPanel);
            resources.ApplyResources(this.uxGeneralGroup, "uxGeneralGroup");
            this.uxGeneralGroup.Name = "uxGeneralGroup";
            // 
            // uxGeneralPanel
            // 
            this.uxGeneralPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxGeneralPanel.Controls.Add(this.uxDescriptionPanelControl);
            this.uxGeneralPanel.Controls.Add(this.uxMiscPanel);
            this.uxGeneralPanel.Controls.Add(this.uxProductNamePanel);
            this.uxGeneralPanel.Controls.Add(this.uxNamePanelControl);
            resources.ApplyResources(this.uxGeneralPanel, "uxGeneralPanel");
            this.uxGeneralPanel.Name = "uxGeneralPanel";
            // 
            // uxCenterPanel
            // 
            this.uxCenterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxCenterPanel.Controls.Add(this.uxFeaturesGroup);
            resources.ApplyResources(this.uxCenterPanel, "uxCenterPanel");
            this.uxCenterPanel.Name = "uxCenterPanel";
            // 
            // uxFeaturesGroup
            // 
            this.uxFeaturesGroup.Appearance.BackColor = Color.Transparent;
            this.uxFeaturesGroup.Appearance.Options.UseBackColor = true;
            this.uxFeaturesGroup.AppearanceCaption.BackColor = SystemColors.Control;
            this.uxFeaturesGroup.AppearanceCaption.BackColor2 = SystemColors.ControlLightLight;
            this.uxFeaturesGroup.AppearanceCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.uxFeaturesGroup.AppearanceCaption.ForeColor = SystemColors.ControlText;
            this.uxFeaturesGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxFeaturesGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxFeaturesGroup.AppearanceCaption.Options.UseFont = true;
            this.uxFeaturesGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxFeaturesGroup.Controls.Add(this.uxFeaturesTabControl);
            resources.ApplyResources(this.uxFeaturesGroup, "uxFeaturesGroup");
            this.uxFeaturesGroup.Name = "uxFeaturesGroup";
            // 
            // uxFeaturesTabControl
            // 
            resources.ApplyResources(this.uxFeaturesTabControl, "uxFeaturesTabControl");
            this.uxFeaturesTabControl.Name = "uxFeaturesTabControl";
            this.uxFeaturesTabControl.SelectedTabPage = this.uxSelectFeaturesTabPage;
            this.uxFeaturesTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.uxSelectFeaturesTabPage,
            this.uxMemoryTabPage});
            // 
            // uxSelectFeaturesTabPage
            // 
            this.uxSelectFeaturesTabPage.Controls.Add(this.uxFeaturesPanel);
            this.uxSelectFeaturesTabPage.Name = "uxSelectFeaturesTabPage";
            resources.ApplyResources(this.uxSelectFeaturesTabPage, "uxSelectFeaturesTabPage");
            // 
            // uxFeaturesPanel
            // 
            this.uxFeaturesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxFeaturesPanel.Controls.Add(this.uxFeaturesEditorControl);
            resources.ApplyResources(this.uxFeaturesPanel, "uxFeaturesPanel");
            this.uxFeaturesPanel.Name = "uxFeaturesPanel";
            // 
            // uxFeaturesEditorControl
            // 
            resources.ApplyResources(this.uxFeaturesEditorControl, "uxFeaturesEditorControl");
            this.uxFeaturesEditorControl.BackColor = SystemColors.Control;
            this.uxFeaturesEditorControl.Name = "uxFeaturesEditorControl";
            // 
            // uxMemoryTabPage
            // 
            this.uxMemoryTabPage.Controls.Add(this.uxMemoryEditorPanel);
            this.uxMemoryTabPage.Name = "uxMemoryTabPage";
            resources.ApplyResources(this.uxMemoryTabPage, "uxMemoryTabPage");
            // 
            // uxMemoryEditorPanel
            // 
            this.uxMemoryEditorPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMemoryEditorPanel.Controls.Add(this.uxMemoryControl);
            resources.ApplyResources(this.uxMemoryEditorPanel, "uxMemoryEditorPanel");
            this.uxMemoryEditorPanel.Name = "uxMemoryEditorPanel";
            // 
            // uxMemoryControl
            // 
            resources.ApplyResources(this.uxMemoryControl, "uxMemoryControl");
            this.uxMemoryControl.MemoryType = AksMemoryControl.MemoryViewType.Product;
            this.uxMemoryControl.Name = "uxMemoryControl";
            // 
            // uxOkButton
            // 
            resources.ApplyResources(this.uxOkButton, "uxOkButton");
            this.uxOkButton.Name = "uxOkButton";
            this.uxOkButton.Click += new EventHandler(this.uxOkButton_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.CausesValidation = false;
            this.uxCancelButton.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.CausesValidation = false;
            this.uxBottomPanel.Controls.Add(this.uxAdvancedCheckEdit);
            this.uxBottomPanel.Controls.Add(this.uxPrilerenHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Controls.Add(this.uxOkButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxAdvancedCheckEdit
            // 
            this.uxAdvancedCheckEdit.Cursor = Cursors.Hand;
            resources.ApplyResources(this.uxAdvancedCheckEdit, "uxAdvancedCheckEdit");
            this.uxAdvancedCheckEdit.Name = "uxAdvancedCheckEdit";
            this.uxAdvancedCheckEdit.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Underline);
            this.uxAdvancedCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.uxAdvancedCheckEdit.Properties.Caption = resources.GetString("uxAdvancedCheckEdit.Properties.Caption");
            this.uxAdvancedCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            this.uxAdvancedCheckEdit.Properties.FullFocusRect = true;
            this.uxAdvancedCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.uxAdvancedCheckEdit.Properties.PictureChecked = ((Image)(resources.GetObject("uxAdvancedCheckEdit.Properties.PictureChecked")));
            this.uxAdvancedCheckEdit.Properties.PictureUnchecked = ((Image)(resources.GetObject("uxAdvancedCheckEdit.Properties.PictureUnchecked")));
            this.uxAdvancedCheckEdit.TabStop = false;
            // 
            // uxPrilerenHelpButton
            // 
            this.uxPrilerenHelpButton.CausesValidation = false;
            resources.ApplyResources(this.uxPrilerenHelpButton, "uxPrilerenHelpButton");
            this.uxPrilerenHelpButton.Name = "uxPrilerenHelpButton";
            this.uxPrilerenHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.ProductProperties;
            // 
            // PrilerenEditProductForm
            // 
            this.Appearance.BackColor = SystemColors.Control;
            this.Appearance.BackColor2 = Color.FromArgb(((byte)(192)), ((byte)(255)), ((byte)(255)));
            this.Appearance.BorderColor = Color.Black;
            this.Appearance.ForeColor = Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxCenterPanel);
            this.Controls.Add(this.uxTopPanel);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrilerenEditProductForm";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Load += new EventHandler(this.PrilerenEditProductForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uxNamePanelControl)).EndInit();
            this.uxNamePanelControl.ResumeLayout(false);
            this.uxNamePanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxScopeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductNamePanel)).EndInit();
            this.uxProductNamePanel.ResumeLayout(false);
            this.uxProductNamePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMiscPanel)).EndInit();
            this.uxMiscPanel.ResumeLayout(false);
            this.uxMiscPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBaseProductPopupControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductRefTextbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescriptionPanelControl)).EndInit();
            this.uxDescriptionPanelControl.ResumeLayout(false);
            this.uxDescriptionPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescriptionTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAttributesGroup)).EndInit();
            this.uxAttributesGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPanelControl)).EndInit();
            this.uxDCPanelControl.ResumeLayout(false);
            this.uxDCPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditUnchecked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditChecked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCloneProtectionPanelControl)).EndInit();
            this.uxCloneProtectionPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxCloneProtectionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLockingTypePanelControl)).EndInit();
            this.uxLockingTypePanelControl.ResumeLayout(false);
            this.uxLockingTypePanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProtectionComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStatusPanelControl)).EndInit();
            this.uxStatusPanelControl.ResumeLayout(false);
            this.uxStatusPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGeneralGroup)).EndInit();
            this.uxGeneralGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxGeneralPanel)).EndInit();
            this.uxGeneralPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxCenterPanel)).EndInit();
            this.uxCenterPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesGroup)).EndInit();
            this.uxFeaturesGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesTabControl)).EndInit();
            this.uxFeaturesTabControl.ResumeLayout(false);
            this.uxSelectFeaturesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFeaturesPanel)).EndInit();
            this.uxFeaturesPanel.ResumeLayout(false);
            this.uxMemoryTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxMemoryEditorPanel)).EndInit();
            this.uxMemoryEditorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxAdvancedCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A true argument disables the distribution-channel button. The pictures and label are
        /// left unchanged.
        /// </summary>
        public void SetDistributionChannelsAbility(bool disable)
        {
            uxDCSimpleButton.Enabled = !disable;
        }

        /// <summary>
        /// Disables the button, shows only the disabled picture and greys the label.
        /// SetDistributionChannels reverses the pictures and label but not the button.
        /// </summary>
        public void DisableDistributionChannels()
        {
            uxDCSimpleButton.Enabled = false;
            uxDCPictureEditDisabled.Visible = true;
            uxDCPictureEditChecked.Visible = false;
            uxDCPictureEditUnchecked.Visible = false;
            uxDCLabel.Appearance.ForeColor = SystemColors.InactiveCaptionText;
        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Upper bound applied by the scope ID KeyUp clamp. It is decimal so that it compares and
        /// assigns directly with ProductScopeID.
        /// </summary>
        private const decimal MAX_PRODUCT_SCOPE_ID_VAL = 65471;
    }
}

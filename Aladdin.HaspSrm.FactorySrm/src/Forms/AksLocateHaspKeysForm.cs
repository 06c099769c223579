/*
 * Drives a dialog for finding HASP keys by one of four criteria (customer ID, C2V file, product
 * key or HASP ID) and for building a second list of keys to update. The form runs no search
 * itself. The search, browse, clear, details, locate, add, remove and cancel clicks are re-raised
 * as public events with the form as sender, and the subscriber fills the two TreeLists through the
 * Begin/Add/End methods and reads selections back as the opaque param kept in each node's tag.
 * UpdateAllControls is the one place that recomputes enabled states and the highlight colour, and
 * validators, radio changes, list loads, focus changes and the count setters all call it. The
 * checked radio is mirrored in _selectedSearchCriteria, which the SearchCriteriaBy properties
 * expose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Painter;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
	/// <summary>
	/// Inherits from AksForm; the dialog's OK and Cancel buttons carry DialogResult values, so it
	/// is meant to be shown modally and read afterwards through the properties below.
	/// </summary>
	public class AksLocateHaspKeysForm : AksForm
	{
        #region Public Interface

        /// <summary>
        /// Reads and writes the customer ID editor's text directly, so a value set here is shown at
        /// once and checked by the customer ID validator like typed input.
        /// </summary>
        public string CustomerID
        {
            set
            {
                uxCustomerIDTextEdit.Text = value;
            }
            get
            {
                return uxCustomerIDTextEdit.Text;
            }
        }

        public string C2VFile
        {
            set
            {
                uxC2VTextEdit.Text = value;
            }
            get
            {
                return uxC2VTextEdit.Text;
            }
        }

        public string ProductKey
        {
            set
            {
                uxProductKeyTextEdit.Text = value;
            }
            get
            {
                return uxProductKeyTextEdit.Text;
            }
        }

        public string HaspID
        {
            set
            {
                uxHaspIDTextEdit.Text = value;
            }
            get
            {
                return uxHaspIDTextEdit.Text;
            }
        }

        /// <summary>
        /// Shown in a label and compared as text with KeysUpdateRequested; the setter refreshes
        /// controls so the orange highlight follows every change.
        /// </summary>
        public string KeysUpdateTotal
        {
            set
            {
                uxKeysUpdateTotalValueLabel.Text = value;
                UpdateAllControls();
            }
            get
            {
                return uxKeysUpdateTotalValueLabel.Text;
            }
        }

        /// <summary>
        /// Stored in _requestedKeysUpdate only; it is separate from the KeysUpdateRequested label,
        /// and setting one does not change the other or refresh any control.
        /// </summary>
        public int NumKeysUpdateRequested
        {
            set
            {
                _requestedKeysUpdate = value;
            }
            get
            {
                return _requestedKeysUpdate;
            }
        }

        /// <summary>
        /// The setter refreshes controls because UpdateAllControls compares this label's text with
        /// the total label, e.g. total "2" and requested "3" turn the locate button panel orange.
        /// </summary>
        public string KeysUpdateRequested
        {
            set
            {
                uxKeysUpdateRequestedValueLabel.Text = value;
                UpdateAllControls();
            }
            get
            {
                return uxKeysUpdateRequestedValueLabel.Text;
            }
        }

        /// <summary>
        /// These four properties test _selectedSearchCriteria, which changes only when a radio
        /// becomes checked; its default of 0 means CustomerID before any radio event fires.
        /// </summary>
        public bool SearchCriteriaByCustomerID
        {
            get { return (_selectedSearchCriteria == SearchCriteria.CustomerID); }
        }

        public bool SearchCriteriaByC2VFile
        {
            get { return (_selectedSearchCriteria == SearchCriteria.C2VFile); }
        }

        public bool SearchCriteriaByProductKeys
        {
            get { return (_selectedSearchCriteria == SearchCriteria.ProductKeys); }
        }

        public bool SearchCriteriaByHaspID
        {
            get { return (_selectedSearchCriteria == SearchCriteria.HaspID); }
        }

        /// <summary>
        /// Counts the root nodes of the keys-update list; AddKeyUpdate appends every node at root
        /// level, so this equals the number of added updates.
        /// </summary>
        public int LocatedKeysUpdates
        {
            get { return uxKeysUpdateTreeList.Nodes.Count; }
        }

        #endregion

        #region Public Methods

		/// <summary>
		/// Order matters here: InitializeComponent must create the editors before the validators
		/// attach to them, and the validators must exist before ResetAllControls, because
		/// UpdateAllControls reads their Valid flags.
		/// </summary>
		public AksLocateHaspKeysForm()
		{
		    // Required for Windows Form Designer support
			this.InitializeComponent();

            // Create custom validator objects.
            ValidationUpdatedDelegate validationUpdatedDelegate = UpdateAllControls;
            // Each validator receives UpdateAllControls as its callback, so a change in an
            // editor's validity re-evaluates whether the locate button can be pressed.
            _customerIDValidator = new AksXtraTextEditValidator(this, uxCustomerIDTextEdit, validationUpdatedDelegate);
            _customerIDValidator.Required = true;
            _c2vFileValidator = new AksXtraTextEditValidator(this, uxC2VTextEdit, validationUpdatedDelegate);
            _c2vFileValidator.Required = true;
            _productKeyValidator = new AksXtraTextEditValidator(this, uxProductKeyTextEdit,
                                                                validationUpdatedDelegate);
            _productKeyValidator.Required = true;
            _haspIDValidator = new AksXtraTextEditValidator(this, uxHaspIDTextEdit, validationUpdatedDelegate);
            _haspIDValidator.Required = true;

            // Initialize images for the lists.
            _haspKeyTreeListPaintHelper.ProKeyImage =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypePro);
            // One paint helper instance serves both TreeLists, so the key-type images set here
            // apply to the locate list and the update list alike.
            _haspKeyTreeListPaintHelper.MaxKeyIamge =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeMax);
            _haspKeyTreeListPaintHelper.TimeKeyImage =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeTime);
            _haspKeyTreeListPaintHelper.NetKeyImage =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeNet);
            _haspKeyTreeListPaintHelper.NetTimeKeyImage =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeNetTime);
            _haspKeyTreeListPaintHelper.SlKeyImage =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeSL);
            _haspKeyTreeListPaintHelper.DriveKeyImage =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeDrive);

            // Set as default paint helper for TreeList.
            uxLocateTreeList.Painter.DefaultPaintHelper = _haspKeyTreeListPaintHelper;
            uxKeysUpdateTreeList.Painter.DefaultPaintHelper = _haspKeyTreeListPaintHelper;

            // Setup form controls.
            ResetAllControls();
		}

		/// <summary>
		/// Disposes the designer's component container when disposing is true, then lets the base
		/// form release the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Checking the customer ID radio unchecks the other radios in RadioGroupIndex 1 and, if it
        /// was not already checked, fires its CheckedChanged handler, which sets the criteria to
        /// CustomerID. The four search fields are cleared, but neither TreeList is touched.
        /// </summary>
        public void ResetAllControls()
        {
            uxCustomerIDCheckEdit.Checked = true;
            uxCustomerIDTextEdit.Text = String.Empty;
            uxC2VTextEdit.Text = String.Empty;
            uxProductKeyTextEdit.Text = String.Empty;
            uxHaspIDTextEdit.Text = String.Empty;
            uxCustomerIDTextEdit.Select();
            UpdateAllControls();
        }

        /// <summary>
        /// Empties the located-keys list and refreshes, which disables the add and clear buttons
        /// that depend on the list having nodes.
        /// </summary>
        public void ClearAllLocateKeysList()
        {
            uxLocateTreeList.Nodes.Clear();
            UpdateAllControls();
        }

        /// <summary>
        /// Must be paired with EndAddLocateKeys around AddLocateKey calls; AddLocateKey does not
        /// refresh controls, so button states reflect the new list only after the End call.
        /// </summary>
        public void BeginAddLocateKeys()
        {
            uxLocateTreeList.BeginUnboundLoad();
        }

        /// <summary>
        /// Appends a root node (parent ID -1) and returns it typed as object, or null when
        /// AppendNode yields no node; callers keep it only as an opaque handle.
        /// </summary>
        public object AddLocateKey(string inHaspID, string inKeyTypeString,
                                   int inKeyType, bool inIsEnabled,
                                   object inParam)
        {
            TreeListNode newLocateKeyNode = uxLocateTreeList.AppendNode(null, -1);
            if (newLocateKeyNode != null)
            {
                // Column 0 is the type image column from the designer and gets no value here;
                // index 1 holds the key ID and index 2 the type text.
                const int HASP_ID_COLUMN = 0x01;
                const int HASP_TYPE_COLUMN = 0x02;
                newLocateKeyNode.SetValue(HASP_ID_COLUMN, inHaspID);
                newLocateKeyNode.SetValue(HASP_TYPE_COLUMN, inKeyTypeString);
                // The tag keeps the key type, the enabled flag and the caller's param;
                // GetSelectedLocateKeyParam and the add-button check later read them back from
                // this tag.
                newLocateKeyNode.Tag = new AksHaspKeyTreeListNodeTag(inHaspID, inKeyType, inIsEnabled,
                                                                     inParam);
            }
            return newLocateKeyNode;
        }

        /// <summary>
        /// Ends the batch load begun by BeginAddLocateKeys, then refreshes so the add, clear and
        /// details buttons see the new node count.
        /// </summary>
        public void EndAddLocateKeys()
        {
            uxLocateTreeList.EndUnboundLoad();
            UpdateAllControls();
        }

        /// <summary>
        /// Looks only at the first selected node; returns null when nothing is selected or its tag
        /// is missing or not an AksHaspKeyTreeListNodeTag.
        /// </summary>
        public object GetSelectedLocateKeyParam()
        {
            object selectedLocateKeyParam = null;
            TreeListMultiSelection locateSelection = uxLocateTreeList.Selection;
            if ((locateSelection != null) &&
                (locateSelection.Count > 0))
            {
                object nodeTag = locateSelection[0].Tag;
                if (nodeTag != null)
                {
                    AksHaspKeyTreeListNodeTag treeListNodeTag = nodeTag as AksHaspKeyTreeListNodeTag;
                    if (treeListNodeTag != null)
                    {
                        selectedLocateKeyParam = treeListNodeTag.Param;
                    }
                }
            }
            return selectedLocateKeyParam;
        }

        /// <summary>
        /// Clears the update list and refreshes, which disables the remove button because the list
        /// is now empty.
        /// </summary>
        public void ClearAllKeysUpdateList()
        {
            uxKeysUpdateTreeList.Nodes.Clear();
            UpdateAllControls();
        }

        /// <summary>
        /// Pair with EndAddKeysUpdate around AddKeyUpdate calls; the refresh happens only at the
        /// End call.
        /// </summary>
        public void BeginAddKeysUpdate()
        {
            uxKeysUpdateTreeList.BeginUnboundLoad();
        }

        /// <summary>
        /// Same layout as AddLocateKey, but the tag's enabled flag is always true because this list
        /// has no disabled entries.
        /// </summary>
        public object AddKeyUpdate(string inHaspID, string inKeyTypeString, int inKeyType, object inParam)
        {
            TreeListNode keyUpdateNode = uxKeysUpdateTreeList.AppendNode(null, -1);
            if (keyUpdateNode != null)
            {
                const int HASP_ID_COLUMN = 0x01;
                const int HASP_TYPE_COLUMN = 0x02;
                keyUpdateNode.SetValue(HASP_ID_COLUMN, inHaspID);
                keyUpdateNode.SetValue(HASP_TYPE_COLUMN, inKeyTypeString);
                keyUpdateNode.Tag = new AksHaspKeyTreeListNodeTag(inHaspID, inKeyType, true, inParam);
            }
            return keyUpdateNode;
        }

        /// <summary>
        /// Reads the first selected node's tag; the as cast yields null for a null or foreign tag,
        /// so the result is null in those cases and when nothing is selected.
        /// </summary>
        public object GetSelectedKeyUpdateParam()
        {
            object selectedKeyUpdateParam = null;
            TreeListMultiSelection keyUpdateSelection = uxKeysUpdateTreeList.Selection;
            if ((keyUpdateSelection != null) && (keyUpdateSelection.Count > 0))
            {
                AksHaspKeyTreeListNodeTag treeListNodeTag = keyUpdateSelection[0].Tag as AksHaspKeyTreeListNodeTag;
                if (treeListNodeTag != null)
                {
                    selectedKeyUpdateParam = treeListNodeTag.Param;
                }
            }
            return selectedKeyUpdateParam;
        }

        /// <summary>
        /// Ends the batch load and refreshes so the remove button matches the new node count.
        /// </summary>
        public void EndAddKeysUpdate()
        {
            uxKeysUpdateTreeList.EndUnboundLoad();
            UpdateAllControls();
        }

        #endregion

        #region Private Constants

        /// <summary>
        /// The explicit values 0 to 3 make CustomerID the default of an unassigned field.
        /// </summary>
        private enum SearchCriteria
        {
            CustomerID = 0,
            C2VFile = 1,
            ProductKeys = 2,
            HaspID = 3
        }

        #endregion

        #region Private Variables

        // Currently selected locate criteria.
        private SearchCriteria _selectedSearchCriteria;

        // Click events.
        private EventHandler _CancelButtonClickEventHandler;
        /// <summary>
        /// Backing delegates for the custom event accessors at the end of the class; the click
        /// handlers invoke them only when at least one subscriber exists.
        /// </summary>
        private EventHandler _searchCustomerIDButtonClickEventHandler;
        private EventHandler _browseC2VFileButtonClickEventHandler;
        private EventHandler _clearSearchCriteriaButtonClickEventHandler;
        private EventHandler _keyDetailsButtonClickEventHandler;
        private EventHandler _locateSearchCriteriaButtonClickEventHandler;
        private EventHandler _addKeyUpdateButtonClickEventHandler;
        private EventHandler _removeKeyUpdateButtonClickEventHandler;

        // Custom TreeList paint helper.
        private readonly AksHaspKeyTreeListPaintHelper _haspKeyTreeListPaintHelper = new AksHaspKeyTreeListPaintHelper();

        // Custom textbox validators.
        private readonly AksXtraTextEditValidator _c2vFileValidator;
        /// <summary>
        /// Each validator is bound to one search editor and marked Required in the constructor;
        /// UpdateAllControls consults only the one for the checked radio.
        /// </summary>
        private readonly AksXtraTextEditValidator _customerIDValidator;
        private readonly AksXtraTextEditValidator _haspIDValidator;
        private readonly AksXtraTextEditValidator _productKeyValidator;

        // Requested keys.
        private int _requestedKeysUpdate;

        // Form controls.
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Control fields created and laid out by InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonKeyDetails;
        private DevExpress.XtraEditors.SimpleButton uxAddToListButton;
        private AksHelpButton uxAksHelpButton;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraEditors.CheckEdit uxC2VCheckEdit;
        private DevExpress.XtraEditors.SimpleButton uxC2VFileBrowseButton;
        private DevExpress.XtraEditors.TextEdit uxC2VTextEdit;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraEditors.SimpleButton uxClearButton;
        private DevExpress.XtraEditors.PanelControl uxCriteriaPanel;
        private DevExpress.XtraEditors.CheckEdit uxCustomerIDCheckEdit;
        private DevExpress.XtraEditors.SimpleButton uxCustomerIDSearchButton;
        private AksNumericTextBox uxCustomerIDTextEdit;
        private DevExpress.XtraEditors.CheckEdit uxHaspIDCheckEdit;
        private AksNumericTextBox uxHaspIDTextEdit;
        private TreeListColumn uxHaspKeyIdColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit uxHaspPictureEditItem;
        private TreeListColumn uxHaspTypeColumn;
        private TreeListColumn uxHaspTypeImageColumn;
        private System.Windows.Forms.Label uxKeysUpdateRequestedLabel;
        private System.Windows.Forms.Label uxKeysUpdateRequestedValueLabel;
        private System.Windows.Forms.Label uxKeysUpdateTotalLabel;
        private System.Windows.Forms.Label uxKeysUpdateTotalValueLabel;
        private TreeList uxKeysUpdateTreeList;
        private DevExpress.XtraEditors.SimpleButton uxLocateButton;
        private DevExpress.XtraEditors.PanelControl uxLocateButtonPanel;
        private DevExpress.XtraEditors.GroupControl uxLocateGroup;
        private TreeListColumn uxLocateHaspKeyIdColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit uxLocateHaspPictureEditItem;
        private TreeListColumn uxLocateHaspTypeColumn;
        private TreeListColumn uxLocateHaspTypeImageColumn;
        private TreeList uxLocateTreeList;
        private DevExpress.XtraEditors.SimpleButton uxOkButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit uxPendingC2VrepositoryItemCheckEdit;
        private DevExpress.XtraEditors.CheckEdit uxProductKeyCheckEdit;
        private AksNumericTextBox uxProductKeyTextEdit;
        private DevExpress.XtraEditors.SimpleButton uxRemoveKeyUpdateButton;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private DevExpress.XtraEditors.GroupControl uxUpdateGroup;

        #endregion

        #region Private Methods

        /// <summary>
        /// Same selection walk as GetSelectedLocateKeyParam, but returns the whole tag so the
        /// enabled flag can be read; null when nothing usable is selected.
        /// </summary>
        private AksHaspKeyTreeListNodeTag GetSelectedLocateKeyItemInfo()
        {
            AksHaspKeyTreeListNodeTag selectedLocateKeyItemInfo = null;
            TreeListMultiSelection locateSelection = uxLocateTreeList.Selection;
            if ((locateSelection != null) &&
                (locateSelection.Count > 0))
            {
                object nodeTag = locateSelection[0].Tag;
                if (nodeTag != null)
                {
                    selectedLocateKeyItemInfo = nodeTag as AksHaspKeyTreeListNodeTag;
                }
            }
            return selectedLocateKeyItemInfo;
        }

        /// <summary>
        /// Recomputes every enabled state from current control values and so can be called any
        /// number of times. Each search editor and its button follow their radio, and the locate
        /// button is enabled only when the checked radio's validator reports Valid, staying
        /// disabled if no radio is checked.
        /// </summary>
        private void UpdateAllControls()
        {
            uxCustomerIDTextEdit.Enabled = uxCustomerIDCheckEdit.Checked;
            uxCustomerIDSearchButton.Enabled = uxCustomerIDCheckEdit.Checked;
            uxC2VTextEdit.Enabled = uxC2VCheckEdit.Checked;
            uxC2VFileBrowseButton.Enabled = uxC2VCheckEdit.Checked;
            uxProductKeyTextEdit.Enabled = uxProductKeyCheckEdit.Checked;
            uxHaspIDTextEdit.Enabled = uxHaspIDCheckEdit.Checked;
            uxLocateButton.Enabled = false;
            if (uxCustomerIDCheckEdit.Checked)
            {
                uxLocateButton.Enabled = _customerIDValidator.Valid;
            }
            else if (uxC2VCheckEdit.Checked)
            {
                uxLocateButton.Enabled = _c2vFileValidator.Valid;
            }
            else if (uxProductKeyCheckEdit.Checked)
            {
                uxLocateButton.Enabled = _productKeyValidator.Valid;
            }
            else if (uxHaspIDCheckEdit.Checked)
            {
                uxLocateButton.Enabled = _haspIDValidator.Valid;
            }
            // True when any search field has text or the locate list has nodes; it alone decides
            // whether the clear button is enabled.
            bool lockLocateCriteria = (GetAllLocateTextboxesEmpty() || uxLocateTreeList.Nodes.Count > 0);
            bool selectedKeyEnabled = GetSelectedLocateHaspKeyItemEnabled();
            // Adding needs a non-empty locate list and a selected node whose tag is enabled, e.g.
            // a node added with inIsEnabled false keeps the add button disabled while selected.
            uxAddToListButton.Enabled = (uxLocateTreeList.Nodes.Count > 0) && selectedKeyEnabled;
            uxClearButton.Enabled = lockLocateCriteria;
            uxRemoveKeyUpdateButton.Enabled = uxKeysUpdateTreeList.Nodes.Count > 0;
            // A plain string comparison of the two label texts, not a numeric one, so any textual
            // difference such as "2" against "3" gives the orange panel.
            if (uxKeysUpdateTotalValueLabel.Text.CompareTo(uxKeysUpdateRequestedValueLabel.Text) != 0)
            {
                uxLocateButtonPanel.BackColor = Color.Orange;
            }
            else
            {
                uxLocateButtonPanel.BackColor = Color.Empty;
            }
            // The designer turns TabStop off for three of the radios; this puts all four back into
            // the tab order on every refresh.
            uxCustomerIDCheckEdit.TabStop = true;
            uxProductKeyCheckEdit.TabStop = true;
            uxC2VCheckEdit.TabStop = true;
            uxHaspIDCheckEdit.TabStop = true;
            // The details button depends only on the locate list's selection, which is why the
            // focused-node handler refreshes.
            simpleButtonKeyDetails.Enabled = (uxLocateTreeList.Selection.Count > 0);
        }

        /// <summary>
        /// Returns true when at least one of the four search fields contains text, and false only
        /// when all four are empty.
        /// </summary>
        private bool GetAllLocateTextboxesEmpty()
        {
            bool allLocateTextboxEmpty = uxCustomerIDTextEdit.Text.Length > 0 ||
                                         uxC2VTextEdit.Text.Length > 0 ||
                                         uxProductKeyTextEdit.Text.Length > 0 ||
                                         uxHaspIDTextEdit.Text.Length > 0;
            return allLocateTextboxEmpty;
        }

        /// <summary>
        /// False when nothing is selected, otherwise the Enabled flag stored in the selected node's
        /// tag.
        /// </summary>
        private bool GetSelectedLocateHaspKeyItemEnabled()
        {
            bool enabled = false;
            AksHaspKeyTreeListNodeTag selectedLocateHaspKeyItem = GetSelectedLocateKeyItemInfo();
            if (selectedLocateHaspKeyItem != null)
            {
                enabled = selectedLocateHaspKeyItem.Enabled;
            }
            return enabled;
        }

        /// <summary>
        /// Like every forwarding handler below, it re-raises the click with the form as sender
        /// rather than the button, and does nothing when there is no subscriber.
        /// </summary>
        private void uxCustomerIDSearchButton_Click(object sender, EventArgs e)
        {
            if (_searchCustomerIDButtonClickEventHandler != null)
            {
                _searchCustomerIDButtonClickEventHandler(this, e);
            }
        }

        private void uxC2VFileBrowseButton_Click(object sender, EventArgs e)
        {
            if (_browseC2VFileButtonClickEventHandler != null)
            {
                _browseC2VFileButtonClickEventHandler(this, e);
            }
        }

        private void uxClearButton_Click(object sender, EventArgs e)
        {
            if (_clearSearchCriteriaButtonClickEventHandler != null)
            {
                _clearSearchCriteriaButtonClickEventHandler(this, e);
            }
        }

        private void simpleButtonKeyDetails_Click(object sender, EventArgs e)
        {
            if (_keyDetailsButtonClickEventHandler != null)
            {
                _keyDetailsButtonClickEventHandler(this, e);
            }
        }

        private void uxLocateButton_Click(object sender, EventArgs e)
        {
            if (_locateSearchCriteriaButtonClickEventHandler != null)
            {
                _locateSearchCriteriaButtonClickEventHandler(this, e);
            }
        }

        private void uxAddToListButton_Click(object sender, EventArgs e)
        {
            if (_addKeyUpdateButtonClickEventHandler != null)
            {
                _addKeyUpdateButtonClickEventHandler(this, e);
            }
        }

        private void uxRemoveKeyUpdateButton_Click(object sender, EventArgs e)
        {
            if (_removeKeyUpdateButtonClickEventHandler != null)
            {
                _removeKeyUpdateButtonClickEventHandler(this, e);
            }
        }

        /// <summary>
        /// CheckedChanged fires for both the radio being checked and the one being unchecked; only
        /// the checked one sets the criteria. Select runs after UpdateAllControls because the
        /// editor is disabled until that refresh enables it.
        /// </summary>
        private void uxCustomerIDCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (uxCustomerIDCheckEdit.Checked)
            {
                _selectedSearchCriteria = SearchCriteria.CustomerID;
            }
            UpdateAllControls();
            if (uxCustomerIDCheckEdit.Checked)
            {
                uxCustomerIDTextEdit.Select();
            }
        }

        private void uxC2VCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (uxC2VCheckEdit.Checked)
            {
                _selectedSearchCriteria = SearchCriteria.C2VFile;
            }
            UpdateAllControls();
            if (uxC2VCheckEdit.Checked)
            {
                uxC2VTextEdit.Select();
            }
        }

        private void uxProductKeyCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (uxProductKeyCheckEdit.Checked)
            {
                _selectedSearchCriteria = SearchCriteria.ProductKeys;
            }
            UpdateAllControls();
            if (uxProductKeyCheckEdit.Checked)
            {
                uxProductKeyTextEdit.Select();
            }
        }

        private void uxHaspIDCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (uxHaspIDCheckEdit.Checked)
            {
                _selectedSearchCriteria = SearchCriteria.HaspID;
            }
            UpdateAllControls();
            if (uxHaspIDCheckEdit.Checked)
            {
                uxHaspIDTextEdit.Select();
            }
        }

        /// <summary>
        /// Selection changes affect the add and details buttons, so the controls are recomputed on
        /// every focus change.
        /// </summary>
        private void uxLocateTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateAllControls();
        }

        /// <summary>
        /// The cancel button also has DialogResult.Cancel, so a modal form closes after this
        /// notification whether or not anyone subscribes.
        /// </summary>
        private void uxCancelButton_Click(object sender, EventArgs e)
        {
            if (_CancelButtonClickEventHandler != null)
            {
                _CancelButtonClickEventHandler(this, e);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout: texts, positions and images come from the form's resources,
        /// and the event wiring here connects the private handlers above to their controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksLocateHaspKeysForm));
            this.uxPendingC2VrepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxUpdateGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxKeysUpdateRequestedValueLabel = new System.Windows.Forms.Label();
            this.uxKeysUpdateRequestedLabel = new System.Windows.Forms.Label();
            this.uxKeysUpdateTotalValueLabel = new System.Windows.Forms.Label();
            this.uxKeysUpdateTotalLabel = new System.Windows.Forms.Label();
            this.uxRemoveKeyUpdateButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxKeysUpdateTreeList = new DevExpress.XtraTreeList.TreeList();
            this.uxHaspTypeImageColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxHaspKeyIdColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxHaspTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxHaspPictureEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.uxAddToListButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxLocateGroup = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonKeyDetails = new DevExpress.XtraEditors.SimpleButton();
            this.uxCriteriaPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxLocateTreeList = new DevExpress.XtraTreeList.TreeList();
            this.uxLocateHaspTypeImageColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLocateHaspKeyIdColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLocateHaspTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLocateHaspPictureEditItem = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.uxC2VFileBrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxCustomerIDSearchButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxHaspIDTextEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksNumericTextBox();
            this.uxHaspIDCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxProductKeyTextEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksNumericTextBox();
            this.uxProductKeyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxC2VTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxCustomerIDTextEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksNumericTextBox();
            this.uxC2VCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxCustomerIDCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxLocateButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxLocateButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxClearButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxOkButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxPendingC2VrepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUpdateGroup)).BeginInit();
            this.uxUpdateGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysUpdateTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHaspPictureEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLocateGroup)).BeginInit();
            this.uxLocateGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCriteriaPanel)).BeginInit();
            this.uxCriteriaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLocateTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLocateHaspPictureEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHaspIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHaspIDCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductKeyTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductKeyCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxC2VTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxC2VCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerIDCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLocateButtonPanel)).BeginInit();
            this.uxLocateButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxPendingC2VrepositoryItemCheckEdit
            // 
            this.uxPendingC2VrepositoryItemCheckEdit.AllowFocused = false;
            resources.ApplyResources(this.uxPendingC2VrepositoryItemCheckEdit, "uxPendingC2VrepositoryItemCheckEdit");
            this.uxPendingC2VrepositoryItemCheckEdit.Name = "uxPendingC2VrepositoryItemCheckEdit";
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxUpdateGroup);
            this.uxTopPanel.Controls.Add(this.uxAddToListButton);
            this.uxTopPanel.Controls.Add(this.uxLocateGroup);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxUpdateGroup
            // 
            this.uxUpdateGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxUpdateGroup.AppearanceCaption.Options.UseFont = true;
            this.uxUpdateGroup.Controls.Add(this.uxKeysUpdateRequestedValueLabel);
            this.uxUpdateGroup.Controls.Add(this.uxKeysUpdateRequestedLabel);
            this.uxUpdateGroup.Controls.Add(this.uxKeysUpdateTotalValueLabel);
            this.uxUpdateGroup.Controls.Add(this.uxKeysUpdateTotalLabel);
            this.uxUpdateGroup.Controls.Add(this.uxRemoveKeyUpdateButton);
            this.uxUpdateGroup.Controls.Add(this.uxKeysUpdateTreeList);
            resources.ApplyResources(this.uxUpdateGroup, "uxUpdateGroup");
            this.uxUpdateGroup.Name = "uxUpdateGroup";
            // 
            // uxKeysUpdateRequestedValueLabel
            // 
            this.uxKeysUpdateRequestedValueLabel.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.uxKeysUpdateRequestedValueLabel, "uxKeysUpdateRequestedValueLabel");
            this.uxKeysUpdateRequestedValueLabel.Name = "uxKeysUpdateRequestedValueLabel";
            // 
            // uxKeysUpdateRequestedLabel
            // 
            resources.ApplyResources(this.uxKeysUpdateRequestedLabel, "uxKeysUpdateRequestedLabel");
            this.uxKeysUpdateRequestedLabel.Name = "uxKeysUpdateRequestedLabel";
            // 
            // uxKeysUpdateTotalValueLabel
            // 
            this.uxKeysUpdateTotalValueLabel.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.uxKeysUpdateTotalValueLabel, "uxKeysUpdateTotalValueLabel");
            this.uxKeysUpdateTotalValueLabel.Name = "uxKeysUpdateTotalValueLabel";
            // 
            // uxKeysUpdateTotalLabel
            // 
            resources.ApplyResources(this.uxKeysUpdateTotalLabel, "uxKeysUpdateTotalLabel");
            this.uxKeysUpdateTotalLabel.Name = "uxKeysUpdateTotalLabel";
            // 
            // uxRemoveKeyUpdateButton
            // 
            this.uxRemoveKeyUpdateButton.Image = ((System.Drawing.Image)(resources.GetObject("uxRemoveKeyUpdateButton.Image")));
            resources.ApplyResources(this.uxRemoveKeyUpdateButton, "uxRemoveKeyUpdateButton");
            this.uxRemoveKeyUpdateButton.Name = "uxRemoveKeyUpdateButton";
            this.uxRemoveKeyUpdateButton.Click += new System.EventHandler(this.uxRemoveKeyUpdateButton_Click);
            // 
            // uxKeysUpdateTreeList
            // 
            this.uxKeysUpdateTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxHaspTypeImageColumn,
            this.uxHaspKeyIdColumn,
            this.uxHaspTypeColumn});
            resources.ApplyResources(this.uxKeysUpdateTreeList, "uxKeysUpdateTreeList");
            this.uxKeysUpdateTreeList.Name = "uxKeysUpdateTreeList";
            this.uxKeysUpdateTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxKeysUpdateTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxKeysUpdateTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxKeysUpdateTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxKeysUpdateTreeList.OptionsView.ShowIndicator = false;
            this.uxKeysUpdateTreeList.OptionsView.ShowRoot = false;
            this.uxKeysUpdateTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.uxPendingC2VrepositoryItemCheckEdit,
            this.uxHaspPictureEditItem});
            // 
            // uxHaspTypeImageColumn
            // 
            this.uxHaspTypeImageColumn.FieldName = "Type Image";
            this.uxHaspTypeImageColumn.Name = "uxHaspTypeImageColumn";
            this.uxHaspTypeImageColumn.OptionsColumn.AllowEdit = false;
            this.uxHaspTypeImageColumn.OptionsColumn.AllowFocus = false;
            this.uxHaspTypeImageColumn.OptionsColumn.AllowMove = false;
            this.uxHaspTypeImageColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxHaspTypeImageColumn.OptionsColumn.AllowSize = false;
            this.uxHaspTypeImageColumn.OptionsColumn.AllowSort = false;
            this.uxHaspTypeImageColumn.OptionsColumn.FixedWidth = true;
            this.uxHaspTypeImageColumn.OptionsColumn.ReadOnly = true;
            this.uxHaspTypeImageColumn.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.uxHaspTypeImageColumn, "uxHaspTypeImageColumn");
            // 
            // uxHaspKeyIdColumn
            // 
            resources.ApplyResources(this.uxHaspKeyIdColumn, "uxHaspKeyIdColumn");
            this.uxHaspKeyIdColumn.FieldName = "HASP Key ID";
            this.uxHaspKeyIdColumn.Name = "uxHaspKeyIdColumn";
            this.uxHaspKeyIdColumn.OptionsColumn.AllowEdit = false;
            this.uxHaspKeyIdColumn.OptionsColumn.AllowFocus = false;
            this.uxHaspKeyIdColumn.OptionsColumn.AllowMove = false;
            this.uxHaspKeyIdColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxHaspKeyIdColumn.OptionsColumn.ReadOnly = true;
            this.uxHaspKeyIdColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxHaspTypeColumn
            // 
            resources.ApplyResources(this.uxHaspTypeColumn, "uxHaspTypeColumn");
            this.uxHaspTypeColumn.FieldName = "HASP Type";
            this.uxHaspTypeColumn.Name = "uxHaspTypeColumn";
            this.uxHaspTypeColumn.OptionsColumn.AllowEdit = false;
            this.uxHaspTypeColumn.OptionsColumn.AllowFocus = false;
            this.uxHaspTypeColumn.OptionsColumn.AllowMove = false;
            this.uxHaspTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxHaspTypeColumn.OptionsColumn.ReadOnly = true;
            this.uxHaspTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxHaspPictureEditItem
            // 
            this.uxHaspPictureEditItem.Name = "uxHaspPictureEditItem";
            // 
            // uxAddToListButton
            // 
            this.uxAddToListButton.Image = ((System.Drawing.Image)(resources.GetObject("uxAddToListButton.Image")));
            resources.ApplyResources(this.uxAddToListButton, "uxAddToListButton");
            this.uxAddToListButton.Name = "uxAddToListButton";
            this.uxAddToListButton.Click += new System.EventHandler(this.uxAddToListButton_Click);
            // 
            // uxLocateGroup
            // 
            this.uxLocateGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxLocateGroup.AppearanceCaption.Options.UseFont = true;
            this.uxLocateGroup.Controls.Add(this.simpleButtonKeyDetails);
            this.uxLocateGroup.Controls.Add(this.uxCriteriaPanel);
            this.uxLocateGroup.Controls.Add(this.uxLocateButtonPanel);
            this.uxLocateGroup.Controls.Add(this.uxClearButton);
            resources.ApplyResources(this.uxLocateGroup, "uxLocateGroup");
            this.uxLocateGroup.Name = "uxLocateGroup";
            // 
            // simpleButtonKeyDetails
            // 
            resources.ApplyResources(this.simpleButtonKeyDetails, "simpleButtonKeyDetails");
            this.simpleButtonKeyDetails.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonKeyDetails.Image")));
            this.simpleButtonKeyDetails.Name = "simpleButtonKeyDetails";
            this.simpleButtonKeyDetails.Click += new System.EventHandler(this.simpleButtonKeyDetails_Click);
            // 
            // uxCriteriaPanel
            // 
            this.uxCriteriaPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxCriteriaPanel.Controls.Add(this.uxLocateTreeList);
            this.uxCriteriaPanel.Controls.Add(this.uxC2VFileBrowseButton);
            this.uxCriteriaPanel.Controls.Add(this.uxCustomerIDSearchButton);
            this.uxCriteriaPanel.Controls.Add(this.uxHaspIDTextEdit);
            this.uxCriteriaPanel.Controls.Add(this.uxHaspIDCheckEdit);
            this.uxCriteriaPanel.Controls.Add(this.uxProductKeyTextEdit);
            this.uxCriteriaPanel.Controls.Add(this.uxProductKeyCheckEdit);
            this.uxCriteriaPanel.Controls.Add(this.uxC2VTextEdit);
            this.uxCriteriaPanel.Controls.Add(this.uxCustomerIDTextEdit);
            this.uxCriteriaPanel.Controls.Add(this.uxC2VCheckEdit);
            this.uxCriteriaPanel.Controls.Add(this.uxCustomerIDCheckEdit);
            resources.ApplyResources(this.uxCriteriaPanel, "uxCriteriaPanel");
            this.uxCriteriaPanel.Name = "uxCriteriaPanel";
            // 
            // uxLocateTreeList
            // 
            this.uxLocateTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxLocateHaspTypeImageColumn,
            this.uxLocateHaspKeyIdColumn,
            this.uxLocateHaspTypeColumn});
            resources.ApplyResources(this.uxLocateTreeList, "uxLocateTreeList");
            this.uxLocateTreeList.Name = "uxLocateTreeList";
            this.uxLocateTreeList.OptionsView.ShowIndicator = false;
            this.uxLocateTreeList.OptionsView.ShowRoot = false;
            this.uxLocateTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.uxLocateHaspPictureEditItem});
            this.uxLocateTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.uxLocateTreeList_FocusedNodeChanged);
            // 
            // uxLocateHaspTypeImageColumn
            // 
            this.uxLocateHaspTypeImageColumn.FieldName = "Type";
            this.uxLocateHaspTypeImageColumn.Name = "uxLocateHaspTypeImageColumn";
            this.uxLocateHaspTypeImageColumn.OptionsColumn.AllowEdit = false;
            this.uxLocateHaspTypeImageColumn.OptionsColumn.AllowFocus = false;
            this.uxLocateHaspTypeImageColumn.OptionsColumn.AllowMove = false;
            this.uxLocateHaspTypeImageColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxLocateHaspTypeImageColumn.OptionsColumn.AllowSize = false;
            this.uxLocateHaspTypeImageColumn.OptionsColumn.AllowSort = false;
            this.uxLocateHaspTypeImageColumn.OptionsColumn.FixedWidth = true;
            this.uxLocateHaspTypeImageColumn.OptionsColumn.ReadOnly = true;
            this.uxLocateHaspTypeImageColumn.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.uxLocateHaspTypeImageColumn, "uxLocateHaspTypeImageColumn");
            // 
            // uxLocateHaspKeyIdColumn
            // 
            resources.ApplyResources(this.uxLocateHaspKeyIdColumn, "uxLocateHaspKeyIdColumn");
            this.uxLocateHaspKeyIdColumn.FieldName = "HASP Key ID";
            this.uxLocateHaspKeyIdColumn.Name = "uxLocateHaspKeyIdColumn";
            this.uxLocateHaspKeyIdColumn.OptionsColumn.AllowEdit = false;
            this.uxLocateHaspKeyIdColumn.OptionsColumn.AllowFocus = false;
            this.uxLocateHaspKeyIdColumn.OptionsColumn.AllowMove = false;
            this.uxLocateHaspKeyIdColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxLocateHaspKeyIdColumn.OptionsColumn.ReadOnly = true;
            this.uxLocateHaspKeyIdColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxLocateHaspTypeColumn
            // 
            resources.ApplyResources(this.uxLocateHaspTypeColumn, "uxLocateHaspTypeColumn");
            this.uxLocateHaspTypeColumn.FieldName = "HASP Type";
            this.uxLocateHaspTypeColumn.Name = "uxLocateHaspTypeColumn";
            this.uxLocateHaspTypeColumn.OptionsColumn.AllowEdit = false;
            this.uxLocateHaspTypeColumn.OptionsColumn.AllowFocus = false;
            this.uxLocateHaspTypeColumn.OptionsColumn.AllowMove = false;
            this.uxLocateHaspTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxLocateHaspTypeColumn.OptionsColumn.ReadOnly = true;
            this.uxLocateHaspTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxLocateHaspPictureEditItem
            // 
            this.uxLocateHaspPictureEditItem.Name = "uxLocateHaspPictureEditItem";
            // 
            // uxC2VFileBrowseButton
            // 
            resources.ApplyResources(this.uxC2VFileBrowseButton, "uxC2VFileBrowseButton");
            this.uxC2VFileBrowseButton.Name = "uxC2VFileBrowseButton";
            this.uxC2VFileBrowseButton.Click += new System.EventHandler(this.uxC2VFileBrowseButton_Click);
            // 
            // uxCustomerIDSearchButton
            // 
            resources.ApplyResources(this.uxCustomerIDSearchButton, "uxCustomerIDSearchButton");
            this.uxCustomerIDSearchButton.Name = "uxCustomerIDSearchButton";
            this.uxCustomerIDSearchButton.Click += new System.EventHandler(this.uxCustomerIDSearchButton_Click);
            // 
            // uxHaspIDTextEdit
            // 
            resources.ApplyResources(this.uxHaspIDTextEdit, "uxHaspIDTextEdit");
            this.uxHaspIDTextEdit.Name = "uxHaspIDTextEdit";
            // 
            // uxHaspIDCheckEdit
            // 
            resources.ApplyResources(this.uxHaspIDCheckEdit, "uxHaspIDCheckEdit");
            this.uxHaspIDCheckEdit.Name = "uxHaspIDCheckEdit";
            this.uxHaspIDCheckEdit.Properties.Caption = resources.GetString("uxHaspIDCheckEdit.Properties.Caption");
            this.uxHaspIDCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxHaspIDCheckEdit.Properties.RadioGroupIndex = 1;
            this.uxHaspIDCheckEdit.TabStop = false;
            this.uxHaspIDCheckEdit.CheckedChanged += new System.EventHandler(this.uxHaspIDCheckEdit_CheckedChanged);
            // 
            // uxProductKeyTextEdit
            // 
            resources.ApplyResources(this.uxProductKeyTextEdit, "uxProductKeyTextEdit");
            this.uxProductKeyTextEdit.Name = "uxProductKeyTextEdit";
            // 
            // uxProductKeyCheckEdit
            // 
            resources.ApplyResources(this.uxProductKeyCheckEdit, "uxProductKeyCheckEdit");
            this.uxProductKeyCheckEdit.Name = "uxProductKeyCheckEdit";
            this.uxProductKeyCheckEdit.Properties.Caption = resources.GetString("uxProductKeyCheckEdit.Properties.Caption");
            this.uxProductKeyCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxProductKeyCheckEdit.Properties.RadioGroupIndex = 1;
            this.uxProductKeyCheckEdit.TabStop = false;
            this.uxProductKeyCheckEdit.CheckedChanged += new System.EventHandler(this.uxProductKeyCheckEdit_CheckedChanged);
            // 
            // uxC2VTextEdit
            // 
            resources.ApplyResources(this.uxC2VTextEdit, "uxC2VTextEdit");
            this.uxC2VTextEdit.Name = "uxC2VTextEdit";
            // 
            // uxCustomerIDTextEdit
            // 
            resources.ApplyResources(this.uxCustomerIDTextEdit, "uxCustomerIDTextEdit");
            this.uxCustomerIDTextEdit.Name = "uxCustomerIDTextEdit";
            // 
            // uxC2VCheckEdit
            // 
            resources.ApplyResources(this.uxC2VCheckEdit, "uxC2VCheckEdit");
            this.uxC2VCheckEdit.Name = "uxC2VCheckEdit";
            this.uxC2VCheckEdit.Properties.Caption = resources.GetString("uxC2VCheckEdit.Properties.Caption");
            this.uxC2VCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxC2VCheckEdit.Properties.RadioGroupIndex = 1;
            this.uxC2VCheckEdit.TabStop = false;
            this.uxC2VCheckEdit.CheckedChanged += new System.EventHandler(this.uxC2VCheckEdit_CheckedChanged);
            // 
            // uxCustomerIDCheckEdit
            // 
            resources.ApplyResources(this.uxCustomerIDCheckEdit, "uxCustomerIDCheckEdit");
            this.uxCustomerIDCheckEdit.Name = "uxCustomerIDCheckEdit";
            this.uxCustomerIDCheckEdit.Properties.Caption = resources.GetString("uxCustomerIDCheckEdit.Properties.Caption");
            this.uxCustomerIDCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxCustomerIDCheckEdit.Properties.RadioGroupIndex = 1;
            this.uxCustomerIDCheckEdit.CheckedChanged += new System.EventHandler(this.uxCustomerIDCheckEdit_CheckedChanged);
            // 
            // uxLocateButtonPanel
            // 
            this.uxLocateButtonPanel.Appearance.BackColor = System.Drawing.Color.Orange;
            this.uxLocateButtonPanel.Appearance.Options.UseBackColor = true;
            this.uxLocateButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxLocateButtonPanel.Controls.Add(this.uxLocateButton);
            resources.ApplyResources(this.uxLocateButtonPanel, "uxLocateButtonPanel");
            this.uxLocateButtonPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxLocateButtonPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxLocateButtonPanel.Name = "uxLocateButtonPanel";
            // 
            // uxLocateButton
            // 
            this.uxLocateButton.Image = ((System.Drawing.Image)(resources.GetObject("uxLocateButton.Image")));
            resources.ApplyResources(this.uxLocateButton, "uxLocateButton");
            this.uxLocateButton.Name = "uxLocateButton";
            this.uxLocateButton.Click += new System.EventHandler(this.uxLocateButton_Click);
            // 
            // uxClearButton
            // 
            this.uxClearButton.Image = ((System.Drawing.Image)(resources.GetObject("uxClearButton.Image")));
            resources.ApplyResources(this.uxClearButton, "uxClearButton");
            this.uxClearButton.Name = "uxClearButton";
            this.uxClearButton.Click += new System.EventHandler(this.uxClearButton_Click);
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Controls.Add(this.uxOkButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.LocateHaspKeys;
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Click += new System.EventHandler(this.uxCancelButton_Click);
            // 
            // uxOkButton
            // 
            this.uxOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.uxOkButton, "uxOkButton");
            this.uxOkButton.Name = "uxOkButton";
            // 
            // AksLocateHaspKeysForm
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
            this.Name = "AksLocateHaspKeysForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxPendingC2VrepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxUpdateGroup)).EndInit();
            this.uxUpdateGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysUpdateTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHaspPictureEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLocateGroup)).EndInit();
            this.uxLocateGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxCriteriaPanel)).EndInit();
            this.uxCriteriaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLocateTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLocateHaspPictureEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHaspIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHaspIDCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductKeyTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductKeyCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxC2VTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxC2VCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerIDCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxLocateButtonPanel)).EndInit();
            this.uxLocateButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Custom accessors store subscribers in the private delegate fields, which the private
        /// click handlers invoke with this form as sender.
        /// </summary>
        public event EventHandler CancelButtonClick
        {
            add { _CancelButtonClickEventHandler += value; }
            remove { _CancelButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Raised by the customer ID search button, which is enabled only while the customer ID
        /// radio is checked.
        /// </summary>
        public event EventHandler SearchCustomerIDButtonClick
        {
            add { _searchCustomerIDButtonClickEventHandler += value; }
            remove { _searchCustomerIDButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Raised by the C2V browse button, which is enabled only while the C2V radio is checked.
        /// </summary>
        public event EventHandler BrowseC2VFileButtonClick
        {
            add { _browseC2VFileButtonClickEventHandler += value; }
            remove { _browseC2VFileButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Raised by the clear button, enabled only when a search field has text or the locate list
        /// has nodes.
        /// </summary>
        public event EventHandler ClearSearchCriteriaButtonClick
        {
            add { _clearSearchCriteriaButtonClickEventHandler += value; }
            remove { _clearSearchCriteriaButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Raised by the details button, enabled only while the locate list has a selection.
        /// </summary>
        public event EventHandler KeyDetailsButtonClick
        {
            add { _keyDetailsButtonClickEventHandler += value; }
            remove { _keyDetailsButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Raised by the locate button, enabled only when the checked criterion's validator reports
        /// Valid.
        /// </summary>
        public event EventHandler LocateSearchCriteriaButtonClick
        {
            add { _locateSearchCriteriaButtonClickEventHandler += value; }
            remove { _locateSearchCriteriaButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Raised by the add button, enabled only when the locate list's selected node is marked
        /// enabled.
        /// </summary>
        public event EventHandler AddKeyUpdateButtonClick
        {
            add { _addKeyUpdateButtonClickEventHandler += value; }
            remove { _addKeyUpdateButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Raised by the remove button, enabled only while the update list has nodes.
        /// </summary>
        public event EventHandler RemoveKeyUpdateButtonClick
        {
            add { _removeKeyUpdateButtonClickEventHandler += value; }
            remove { _removeKeyUpdateButtonClickEventHandler -= value; }
        }

		#endregion
    }
}

/*
 * Drives a production-order dialog: customer lookup, a tree of ordered products and features, a
 * choice of order type (keys, product keys or HASP update) with a matching detail panel, order
 * reference, comment, priority, batch code, and the place, produce and save buttons. Most public
 * methods only forward to child controls. The form re-raises child-control and button events as
 * its own events, with itself as the sender, through private delegate fields that callers
 * subscribe to. Enable-state setters store a flag and call UpdateAllControls, which recomputes
 * every dependent button and group from all flags at once. The three action buttons raise a
 * cancellable event and close the dialog with OK unless a handler cancels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// AksProductionOrder Form for viewing and editing a Production Order
    /// </summary>
    public class AksProductionOrderForm : AksForm, IAksOrderProductsContainer
    {
        #region Consts

        /// <summary>
        /// Column names assigned to each lookup's SearchFieald by InitLookupControls;
        /// CustomerLookupEdit_ValueChanged copies them into CustomerEventArgs.SearchField, so a
        /// CustomerChange handler can tell which column the typed text should match.
        /// </summary>
        private const string FieldNameCustomerID = "CustomerID";
        private const string FieldNameCustomerName = "Name";
        private const string FieldNameCustomerRef = "ExternalData";

        #endregion

        #region "Constructor"
        /// <summary>
        /// Constructor
        /// </summary>
        public AksProductionOrderForm()
            : base()
        {
            // The three detail controls are readonly, so they can only be created here. They must
            // exist before SelectKeysOrderType runs below, because it and the radio handlers place
            // one of them into uxOrderDetailsPanel.
            _orderDetailsKeysControl = new AksOrderDetailsKeysControl();
            _orderDetailsProductKeysControl = new AksOrderDetailsProductKeysControl();
            _orderDetailsHaspUpdateControl = new PrilerenOrderDetailsHaspUpdateControl();
            InitializeComponent();

            // uxOrderDetailsPanel hosts whichever detail control the selected order type puts in
            // it.
            uxOrderDetailsPanel.BorderStyle = BorderStyles.NoBorder;

            #region Event handling registration
            
            // Child-control events go to private handlers that re-raise them through this form's
            // own events, so subscribers see the form rather than the inner control as the sender.
            uxAksOrderProductsTreeListControl.ProductAddButtonClick += new EventHandler(uxAksOrderProductsTreeListControl_ProductAddButtonClick);
            uxAksOrderProductsTreeListControl.ProductRemoveButtonClick += new EventHandler(uxAksOrderProductsTreeListControl_ProductRemoveButtonClick);
            uxAksOrderProductsTreeListControl.EditMemoryButtonClick += new EventHandler(uxAksOrderProductsTreeListControl_EditMemoryButtonClick);
            uxAksOrderProductsTreeListControl.SpectatorModeChanged += new AksOrderProductsTreeListControl.SpectatorModeChangedEventHandler(uxAksOrderProductsTreeListControl_SpectatorModeChanged);
            uxAksOrderProductsTreeListControl.FeatureFreeParamsButtonClick += new EventHandler(uxAksOrderProductsTreeListControl_FeatureFreeParamsButtonClick);
            uxAksOrderProductsTreeListControl.CheckMultipleEditingFeatureFreeParams += new AksOrderProductsTreeListControl.CheckMultipleEditingFeatureFreeParamsEvent(checkMultipleEditingFeatureFreeParams);
            uxAksOrderProductsTreeListControl.ExcludeFeature += new AksOrderProductsTreeListControl.ExcludeFeatureEvent(excludeFeature);
            _orderDetailsHaspUpdateControl.LocateHaspsButtonClick += new EventHandler(_orderDetailsHaspUpdateControl_LocateHaspsButtonClick);
            _orderDetailsHaspUpdateControl.NumberOfHaspsUpdateChanged += new EventHandler(_orderDetailsHaspUpdateControl_NumberOfHaspsUpdateChanged);
            
            #endregion

            // Order matters. Keys becomes the starting order type and its detail control is docked
            // into the empty panel. The lookups then get their search columns. UpdateAllControls
            // applies the flag defaults, which field initializers have already set to true before
            // this body runs. Finally the designer images are replaced with the runtime icons.
            SelectKeysOrderType();
            InitLookupControls();
            UpdateAllControls();
            InitButtonsIcons();
        }

        
        #endregion

        #region Help topic

        /// <summary>
        /// Passes through to the help button; the designer gives it ProductionOrderProperties as
        /// the starting topic.
        /// </summary>
        public AksHelpTopicIDMapper.HelpTopicID HelpTopicID
        {
            get
            {
                return uxAksHelpButton.TopicID;
            }
            set
            {
                uxAksHelpButton.TopicID = value;
            }
        }

        #endregion

        #region IAksOrderProductsContainer implemetation

        /// <summary>
        /// The IAksOrderProductsContainer members below mostly forward directly to
        /// uxAksOrderProductsTreeListControl. Only a few also store a flag or call
        /// UpdateAllControls.
        /// </summary>
        public void ClearAllOrderProducts()
        {
            uxAksOrderProductsTreeListControl.ClearAllOrderProducts();
        }
        public void BeginAddOrderProducts()
        {
            uxAksOrderProductsTreeListControl.BeginAddOrderProducts();
        }
        public void EndAddOrderProducts()
        {
            uxAksOrderProductsTreeListControl.EndAddOrderProducts();
        }
        public void RefreshOrderProductsList()
        {
            uxAksOrderProductsTreeListControl.RefreshOrderProductsList();
        }
        /// <summary>
        /// Returns the tree list control's handle for the new product unchanged; callers pass that
        /// object back as inOwner to AddFeatureToProduct.
        /// </summary>
        public object  AddOrderProduct(string inName, string inScopeName, string inLicense, bool inIsProvisional, object inParam)
        {
            return uxAksOrderProductsTreeListControl.AddOrderProduct(inName, inScopeName, inLicense, inIsProvisional, inParam);
        }
        public object AddFeatureToProduct(object inOwner, string inName, string inLicense, bool inHasFreeParams, bool inHasFullFreeParams, bool inWasModified, object inParam)
        {
            return uxAksOrderProductsTreeListControl.AddFeatureToProduct(inOwner, inName, inLicense, inHasFreeParams,inHasFullFreeParams, inWasModified, inParam);
        }
        /// <summary>
        /// Acts only when the handle is a DevExpress TreeListNode whose Tag is a
        /// PrilerenProductOrderTreeListNodeTag. A null handle, any other type, a missing tag or a
        /// different tag type leaves everything untouched. Only the tag's Conflicts flag is set;
        /// nothing here repaints the node.
        /// </summary>
        public void ModifyFeatureConflicts(object inNode, bool inConflicts)
        {
            if (inNode != null)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode tempNode = inNode as DevExpress.XtraTreeList.Nodes.TreeListNode;
                if (tempNode != null && tempNode.Tag != null)
                {
                    PrilerenProductOrderTreeListNodeTag lTag = tempNode.Tag as PrilerenProductOrderTreeListNodeTag;
                    if( lTag != null )
                        lTag.Conflicts = inConflicts;
                }
            }
        }
        /// <summary>
        /// Expands the node's parent and everything beneath it, so the node and its siblings become
        /// visible. A top-level node has no ParentNode, so nothing is expanded for it.
        /// </summary>
        public void ExpandFeatureNode(object inNodeHandle)
        {
            if (inNodeHandle != null)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode tempNode = inNodeHandle as DevExpress.XtraTreeList.Nodes.TreeListNode;
                if (tempNode != null && tempNode.ParentNode != null)
                {
                    tempNode.ParentNode.ExpandAll();
                }
            }
        }
        public List<ProductInfo> GetSelectedOrderProductTagList(bool isRootLevel)
        {
            return uxAksOrderProductsTreeListControl.GetSelectedOrderProductTagList(isRootLevel);
        }

        public List<FeatureItemInfo> GetSelectedOrderFeatureTagList()
        {
            return uxAksOrderProductsTreeListControl.GetSelectedOrderFeatureTagList();
        }

        /// <summary>
        /// Both the add and remove setters follow up with UpdateAllControls, which also calls the
        /// tree list control's own UpdateAllControls. The edit-memory and free-parameter setters
        /// below do not.
        /// </summary>
        public void EnableAddProductButton(bool inEnable)
        {
            uxAksOrderProductsTreeListControl.EnableAddProductButton(inEnable);
            UpdateAllControls();
        }
        public void EnableRemoveProductButton(bool inEnable)
        {
            uxAksOrderProductsTreeListControl.EnableRemoveProductButton(inEnable);
            UpdateAllControls();
        }
        public void EnableEditMemoryButton(bool inEnabled)
        {
            uxAksOrderProductsTreeListControl.EnableEditMemoryButton(inEnabled);
        }
        public void EnableFeatureFreeParametersButton(bool inEnabled)
        {
            uxAksOrderProductsTreeListControl.EnableFeatureFreeParametersButton( inEnabled);
        }
        /// <summary>
        /// Only stores the flag. It takes effect at the next UpdateAllControls, where the
        /// confirmation check box is enabled only if this flag is true and spectator mode is off.
        /// LockOrderTypeProductKeys resets it to false.
        /// </summary>
        public void EnablePrompConfirmation(bool inEnabled)
        {
            _prompConfirmationEnabled = inEnabled;
        }
        public void ShowEditMemoryButton(bool inEnabled)
        {
            uxAksOrderProductsTreeListControl.ShowEditMemoryButton(inEnabled);
        }
        public void ShowFeatureFreeParametersButton(bool inEnabled)
        {
            uxAksOrderProductsTreeListControl.ShowFeatureFreeParametersButton(inEnabled);
        }
        /// <summary>
        /// The flag is kept here as well as in the tree list control, because UpdateAllControls
        /// reads it to disable ordering, the customer group, the batch-code labels and the
        /// confirmation check box.
        /// </summary>
        public void ActivateSpectatorMode(bool inActivate)
        {
            _spectatorModeActive = inActivate;
            uxAksOrderProductsTreeListControl.ActivateSpectatorMode(inActivate);
            UpdateAllControls();
        }

        public void SelectOrderProductByIndex(int inIndex)
        {
            uxAksOrderProductsTreeListControl.SelectOrderProductByIndex(inIndex);
        }

        public ProductInfo GetOrderProductTagByIndex(int inIndex)
        {
            return uxAksOrderProductsTreeListControl.GetOrderProductTagByIndex(inIndex);
        }

        public int GetOrderProductCount()
        {
            return uxAksOrderProductsTreeListControl.GetOrderProductCount();
        }

        public void SelectProductFeatureByIndex(int inProductIndex, int inFeatureIndex)
        {
            uxAksOrderProductsTreeListControl.SelectProductFeatureByIndex(inProductIndex, inFeatureIndex);
        }

        public FeatureItemInfo GetProductFeatureTagByIndex(int inProductIndex, int inFeatureIndex)
        {
            return uxAksOrderProductsTreeListControl.GetProductFeatureTagByIndex(inProductIndex, inFeatureIndex);
        }

        public int GetProductFeatureCount(int inProductIndex)
        {
            return uxAksOrderProductsTreeListControl.GetProductFeatureCount(inProductIndex);
        }

        /// <summary>
        /// Explicit implementation so the interface's Update maps onto Control.Update, which
        /// synchronously repaints any invalidated area of the form.
        /// </summary>
        void IAksOrderProductsContainer.Update()
        {
            base.Update();
        }

        #region Customer details

        /// <summary>
        /// Initialize buttons icons
        /// </summary>
        private void InitButtonsIcons()
        {
            // These runtime images replace the ones the designer loaded from resources. The Clear
            // button and the Close button both use the CloseWindow icon.
            System.Drawing.Image SaveForLater = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.SaveForLater);
            System.Drawing.Image PlaceOrder = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.Done);
            System.Drawing.Image Produce = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.ProductNow);
            System.Drawing.Image ClearProducts = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.CloseWindow);
            System.Drawing.Image Search = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.Search);
            System.Drawing.Image NewCustomer = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.NewCustomer);
            System.Drawing.Image ViewDetails = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.KeyDetails);
            System.Drawing.Image Cancel = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.CloseWindow);
            

            uxSaveForLaterButton.Image = SaveForLater;
            uxProduceNowButton.Image = Produce;
            uxPlaceOrderButton.Image = PlaceOrder;
            uxClearButton.Image = ClearProducts;
            uxSearchButton.Image = Search;
            uxNewCustomerButton.Image = NewCustomer;
            uxViewDetailsButton.Image = ViewDetails;
            uxCloseButton.Image = Cancel;

            
         
        }
        #endregion

        #region "Dispose"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The three detail controls are disposed explicitly. At most one of them is inside
            // uxOrderDetailsPanel at any time, so the others are not in the form's control tree
            // and would not be disposed with it.
            if (disposing)
            {
                _orderDetailsKeysControl.Dispose();
                _orderDetailsProductKeysControl.Dispose();
                _orderDetailsHaspUpdateControl.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #endregion


        #region "Lookup Controls"

        #region "Init Lookup Controls"
        /// <summary>
        /// Overwrites the empty SearchFieald values set in InitializeComponent, pairing each lookup
        /// with the column its typed text filters on.
        /// </summary>
        private void InitLookupControls()
        {

            //CustomerId
            uxCustomerIDLookupEdit.SearchFieald = FieldNameCustomerID;

            //CustomerName
            uxCustomerNameLookupEdit.SearchFieald = FieldNameCustomerName;

            //CustomerRef
            uxCustomerRefLookupEdit.SearchFieald = FieldNameCustomerRef;
        }


        #endregion

        #endregion

        #region "Controls Clicks Events"


        #region Edit memory clicked

        /// <summary>
        /// PanelControl AKS Order Products Tree List Control Edit Memmory Button Clicked
        /// </summary>
        /// <param name="sender">This Panel Aks Order Products Control</param>
        /// <param name="e">Event System.EventArgs</param>
        private void uxAksOrderProductsTreeListControl_EditMemoryButtonClick(object sender, System.EventArgs e)
        {
            // Re-raised with the form as sender; the original EventArgs is passed through
            // unchanged.
            if (_editMemoryButtonClickEventHandler != null)
            {
                _editMemoryButtonClickEventHandler(this, e);
            }
        }
        #endregion

        #region Spectator mode changed

        /// <summary>
        /// The SpectatorModeChangedyEventArgs from the tree list control is passed on as is. Only
        /// the sender changes, to this form.
        /// </summary>
        private void uxAksOrderProductsTreeListControl_SpectatorModeChanged(object sender, SpectatorModeChangedyEventArgs e)
        {
            if (_spectatorModeChangedEvent != null)
            {
                _spectatorModeChangedEvent.Invoke(this, e);
            }
        }
        #endregion

        #region FeatureFreeParams Button Clicked

        /// <summary>
        /// PanelControl AKS Order Products Tree List Control FFP Button Clicked
        /// </summary>
        /// <param name="sender">This Panel Aks Order Products Control</param>
        /// <param name="e">Event System.EventArgs</param>
        private void uxAksOrderProductsTreeListControl_FeatureFreeParamsButtonClick(object sender, System.EventArgs e)
        {
            // Same forwarding pattern as edit memory: nothing happens when no one has subscribed
            // to FeatureFreeParamsButtonClick.
            if (_featureFreeParamsButtonClickEventHandler != null)
            {
                _featureFreeParamsButtonClickEventHandler(this, e);
            }
        }

        /// <summary>
        /// PanelControl AKS Order Products Tree List Control Multiple Edit FFP Button Clicked
        /// </summary>
        /// <param name="e">Control Aks Order Products Tree List Control  event</param>
        private void checkMultipleEditingFeatureFreeParams(CheckMultipleEditingFeatureFreeParamsEventArgs e)
        {
            // These delegates take no sender, so the tree list control's args object goes straight
            // to the subscribers of CheckMultipleEditingFeatureFreeParams.
            if (_checkMultipleEditingFeatureFreeParamsEventHandler != null)
            {
                _checkMultipleEditingFeatureFreeParamsEventHandler(e);
            }
        }
        #endregion

        #region Exclude Feature

        /// <summary>
        /// Passes the tree list control's exclude-feature args straight to subscribers of
        /// ExcludeFeature.
        /// </summary>
        private void excludeFeature(ExcludeFeatureEventArgs e)
        {
            if (_excludeFeatureEventHandler != null)
            {
                _excludeFeatureEventHandler(e);
            }
        }
        #endregion
        

        #region "Place Order Button Click"
        /// <summary>
        /// PanelControl AKS Product Order uxPlaceOrderButton Clicked
        /// </summary>
        /// <param name="sender">PanelControl uxPlaceOrderButton</param>
        /// <param name="e">uxPlaceOrderButton event</param>
        private void uxPlaceOrderButton_Click(object sender, System.EventArgs e)
        {
            // With no PlaceOrderButtonClick subscriber the click does nothing and the dialog stays
            // open.
            if (_placeOrderButtonClickEventHandler != null)
            {
                // Cancel starts false. Any handler that sets it true keeps the dialog open, for
                // example after a validation failure. Otherwise the form closes with
                // DialogResult.OK.
                System.ComponentModel.CancelEventArgs event_args = new System.ComponentModel.CancelEventArgs();

                _placeOrderButtonClickEventHandler(this, event_args);
                if (!event_args.Cancel)
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        #endregion

        #region "Produce Now Button Clicked"
        /// <summary>
        /// PanelControl AKS Product Produce uxProduceNowButton Clicked
        /// </summary>
        /// <param name="sender">PanelControl uxProduceNowButton</param>
        /// <param name="e">uxProduceNowButton event</param>
        private void uxProduceNowButton_Click(object sender, System.EventArgs e)
        {
            // Same cancellable close pattern as Place Order, driven by ProduceNowButtonClick. The
            // caller can tell which button closed the dialog only from which event fired, since
            // all three set DialogResult.OK.
            if (_produceNowButtonClickEventHandler != null)
            {
                System.ComponentModel.CancelEventArgs event_args = new System.ComponentModel.CancelEventArgs();

                _produceNowButtonClickEventHandler(this, event_args);
                if (!event_args.Cancel)
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        #endregion

        #region "Save For Later Button Clicked"
        /// <summary>
        /// PanelControl AKS Product Order uxSaveForLaterButton Clicked
        /// </summary>
        /// <param name="sender">PanelControl uxSaveForLaterButton</param>
        /// <param name="e">uxSaveForLaterButton event</param>
        private void uxSaveForLaterButton_Click(object sender, System.EventArgs e)
        {
            // Same cancellable close pattern, driven by SaveForLaterButtonClick.
            if (_saveForLaterButtonClickEventHandler != null)
            {
                System.ComponentModel.CancelEventArgs event_args = new System.ComponentModel.CancelEventArgs();

                _saveForLaterButtonClickEventHandler(this, event_args);
                if (!event_args.Cancel)
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        #endregion


        /// <summary>
        /// User has clicked the 'New Customer' button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void uxNewCustomerButton_Click(object sender, System.EventArgs e)
        {
            // Only notifies subscribers. Creating or showing a customer happens in their handlers.
            if (_newCustomerButtonClickEventHandler != null)
                _newCustomerButtonClickEventHandler(this, e);
        }

        /// <summary>
        /// User has clicked the 'View Customer' button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void uxViewDetailsButton_Click(object sender, System.EventArgs e)
        {
            if (_viewDetailsButtonClickEventHandler != null)
                _viewDetailsButtonClickEventHandler(this, e);
        }

        /// <summary>
        /// User has clicked the 'Clear' button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void uxClearButton_Click(object sender, System.EventArgs e)
        {
            // Only notifies subscribers; the lookup texts are not cleared here.
            if (_customerClearButtonClickEventHandler != null)
                _customerClearButtonClickEventHandler(this, e);
        }

        /// <summary>
        /// User has clicked the 'Search' button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void uxSearchButton_Click(object sender, System.EventArgs e)
        {
            // Only notifies subscribers; this button does not query the lookups itself.
            if (_customerSearchButtonClickEventHandler != null)
                _customerSearchButtonClickEventHandler(this, e);
        }

        /// <summary>
        /// Handle Form Load event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void AksProductionOrderForm_Load(object sender, System.EventArgs e)
        {
            //Change focus
            uxCustomerNameLookupEdit.Select();
        }
        #endregion

        #region "Radio Buttons Events"
        /// <summary>
        /// The three radios share RadioGroupIndex 1, so checking one unchecks the others. Each
        /// switch therefore raises CheckedChanged twice, and only the newly checked radio's handler
        /// does any work.
        /// </summary>
        private void uxKeysRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            if (uxKeysRadio.Checked)
            {
                // The radio is already checked here, so SelectKeysOrderType skips setting Checked
                // and cannot re-enter this handler.
                SelectKeysOrderType();

                if (_orderTypeChangedToKeysEventHandler != null)
                {
                    _orderTypeChangedToKeysEventHandler(this, e);
                }
            }
        }
        /// <summary>
        /// Mirrors the keys handler: swaps in the product-key detail control, then raises
        /// OrderTypeProductKeySelected.
        /// </summary>
        private void uxProductKeyRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            if (uxProductKeyRadio.Checked)
            {
                SelectProductKeysOrderType();

                if (_orderTypeChangedToProductKeyEventHandler != null)
                {
                    _orderTypeChangedToProductKeyEventHandler(this, e);
                }
            }
        }

        /// <summary>
        /// Mirrors the keys handler for the HASP update type, raising OrderTypeUpdateSelected.
        /// </summary>
        private void uxHASPRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            if (uxHASPRadio.Checked)
            {
                SelectUpdateOrderType();

                if (_orderTypeChangedToUpdateEventHandler != null)
                {
                    _orderTypeChangedToUpdateEventHandler(this, e);
                }
            }
        }
        #endregion

        #region "Order Details (Keys)"
        /// <summary>
        /// Plain text of the ID lookup. UpdateAllControls treats this same text being non-empty as
        /// "a customer is selected".
        /// </summary>
        public string CustomerID
        {
            get { return uxCustomerIDLookupEdit.Text; }
        }

        public string OrderRef
        {
            get
            {
                return uxOrderRefTextBox.Text;
            }
            set
            {
                uxOrderRefTextBox.Text = value;
            }

        }

        public string OrderComment
        {
            get
            {
                return uxCommentTextBox.Text;
            }
            set
            {
                uxCommentTextBox.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes the keys detail control even while another order type is shown, so the
        /// value survives switching types.
        /// </summary>
        public string NumberOfKeys
        {
            get
            {
                return _orderDetailsKeysControl.NumberOfKeys;
            }
            set
            {
                _orderDetailsKeysControl.NumberOfKeys = value;
            }
        }

        public bool PrompForConfirmation
        {
            get
            {
                return uxConfirmationCheckEdit.Checked;
            }
            set
            {
                uxConfirmationCheckEdit.Checked = value;
            }
        }

        #endregion

        #region "Order Details (PRoduct Keys)"
        /// <summary>
        /// Backed by the product-key detail control, which keeps its value while hidden.
        /// </summary>
        public string NumberOfProductKeys
        {
            get
            {
                return _orderDetailsProductKeysControl.NumberOfProductKeys;
            }
            set
            {
                _orderDetailsProductKeysControl.NumberOfProductKeys = value;
            }
        }

        public string ProductKeysAllowedActivations
        {
            get
            {
                return _orderDetailsProductKeysControl.ProductKeyAllowedActivations;
            }
            set
            {
                _orderDetailsProductKeysControl.ProductKeyAllowedActivations = value;
            }
        }
        #endregion

        #region "Order Details Keys + Update)"
        /// <summary>
        /// The only count exposed as an int; the other counts on this form are strings.
        /// </summary>
        public int NumberOfHaspsToUpdate
        {
            get
            {
                return _orderDetailsHaspUpdateControl.NumberOfHaspsToUpdate;
            }
            set
            {
                _orderDetailsHaspUpdateControl.NumberOfHaspsToUpdate = value;
            }
        }

        public string NumberOfHaspsLocated
        {
            get
            {
                return _orderDetailsHaspUpdateControl.NumberOfHaspsLocated;
            }
            set
            {
                _orderDetailsHaspUpdateControl.NumberOfHaspsLocated = value;
            }
        }

        /// <summary>
        /// Number pending C2V keys
        /// </summary>
        public string NumberOfPendingC2Vs
        {
            get
            {
                return _orderDetailsHaspUpdateControl.NumberOfPendingC2Vs;
            }
            set
            {
                _orderDetailsHaspUpdateControl.NumberOfPendingC2Vs = value;
            }
        }
        
        /// <summary>
        /// Reads and writes the HASP update control directly; nothing here keeps this and
        /// DeliveryMethodManualViaV2C consistent with each other.
        /// </summary>
        public bool DeliveryMethodAutomatic
        {
            get
            {
                return _orderDetailsHaspUpdateControl.DeliveryMethodAutomatic;
            }
            set
            {
                _orderDetailsHaspUpdateControl.DeliveryMethodAutomatic = value;
            }
        }

        public bool DeliveryMethodManualViaV2C
        {
            get
            {
                return _orderDetailsHaspUpdateControl.DeliveryMethodManualViaV2C;
            }
            set
            {
                _orderDetailsHaspUpdateControl.DeliveryMethodManualViaV2C = value;
            }
        }

        #endregion

        #region ResetOrderDetails

                
        /// <summary>
        /// When called from code with the radio unchecked, setting Checked fires
        /// uxKeysRadio_CheckedChanged. That handler re-enters this method, which now skips the
        /// assignment, and it raises OrderTypeKeysSelected. The outer call then repeats the disable
        /// and replace steps, which change nothing because the keys control is already in place. So
        /// selecting a type from code also raises the type event.
        /// </summary>
        public void SelectKeysOrderType()
        {
            if (!uxKeysRadio.Checked)
                uxKeysRadio.Checked = true;
            // Greys out all three type pictures, then re-enables only the selected type's picture.
            DisableOrderDetailsControls();
            uxKeysPictureEdit.Enabled = true;
            ReplaceOrderDetailsControl(_orderDetailsKeysControl);          
        }


        /// <summary>
        /// Same sequence as SelectKeysOrderType for the product-key type and its detail control.
        /// </summary>
        public void SelectProductKeysOrderType()
        {
            if (!uxProductKeyRadio.Checked)
                uxProductKeyRadio.Checked = true;
            DisableOrderDetailsControls();
            uxProductKeyPictureEdit.Enabled = true;
            ReplaceOrderDetailsControl(_orderDetailsProductKeysControl);
        }

        /// <summary>
        /// Same sequence for the HASP update type, lighting uxExtensionPictureEdit.
        /// </summary>
        public void SelectUpdateOrderType()
        {
            if (!uxHASPRadio.Checked)
                uxHASPRadio.Checked = true;
            DisableOrderDetailsControls();
            uxExtensionPictureEdit.Enabled = true;
            ReplaceOrderDetailsControl(_orderDetailsHaspUpdateControl);
        }
        /// <summary>
        /// Disable all the order details pictures
        /// </summary>
        private void DisableOrderDetailsControls()
        {
            // Chained assignment: all three pictures receive false.
            uxKeysPictureEdit.Enabled =
            uxProductKeyPictureEdit.Enabled =
            uxExtensionPictureEdit.Enabled = false;
        }

        /// <summary>
        /// Replace order details control with inReplaceControl
        /// </summary>
        /// <param name="inReplaceControl"></param>
        private void ReplaceOrderDetailsControl(Control inReplaceControl)
        {
            // The current control is taken only when the panel holds exactly one child; at
            // construction the panel is empty, so the first call just adds. The new control is
            // added before the old one is removed. Example: with the keys control shown, choosing
            // update leaves two children, then the keys control at index 0 is removed. Asking for
            // the control already shown does nothing.
            Control currentControl = null;

            if (uxOrderDetailsPanel.Controls.Count == 1)
            {
                currentControl = uxOrderDetailsPanel.Controls[0];
            }

            if (currentControl != inReplaceControl)
            {
                // Fill docking makes the detail control take up the whole panel.
                inReplaceControl.Dock = DockStyle.Fill;
                uxOrderDetailsPanel.Controls.Add(inReplaceControl);

                if (currentControl != null)
                {
                    int index = uxOrderDetailsPanel.Controls.IndexOf(currentControl);
                    uxOrderDetailsPanel.Controls.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only if keys was not already selected. Then it
        /// switches the panel and raises OrderTypeKeysSelected; otherwise nothing happens. Text
        /// fields and detail values are not cleared.
        /// </summary>
        public void ResetOrderDetails()
        {
            uxKeysRadio.Checked = true;
        }
        #endregion

        #region enable/disable dialog buttons
        #region Place & produce
        /// <summary>
        /// These stored flags are only the baseline. UpdateAllControls can still force the buttons
        /// off in spectator or product-key lock mode.
        /// </summary>
        public void EnablePlaceOrderButton(bool inEnable)
        {
            _placeOrderButtonEnabled = inEnable;
            UpdateAllControls();
        }
        public void EnableProduceNowButton(bool inEnable)
        {
            _produceNowButtonEnabled = inEnable;
            UpdateAllControls();
        }
        #endregion
        /// <summary>
        /// In this mode, spectator mode still leaves Save for Later and the order details group
        /// enabled. The order type panel and priority combo are disabled, leaving reference and
        /// comment editable.
        /// </summary>
        public void AllowDescriptionUpdateModeActive(bool inActivate)
        {
            _allowDescriptionUpdateModeActive = inActivate;
            UpdateAllControls();
        }
        /// <summary>
        /// Read only while spectator mode is active; there it replaces the normal produce-now flag.
        /// </summary>
        public void AllowProduceNowButtonOnSpectatorMode(bool inAllow)
        {
            _allowProduceNowButton = inAllow;
            UpdateAllControls();
        }
        /// <summary>
        /// When false, the next UpdateAllControls disables the keys radio and may move the
        /// selection off it.
        /// </summary>
        public void EnableHLKeysRadioButton(bool inEnable)
        {
            _hlKeysRadioButtonEnabled = inEnable;
            UpdateAllControls();
        }
        #endregion
        #region lock/unlock batch code selector
        /// <summary>
        /// Takes precedence over EnableBatchCodes: while locked, both batch-code labels stay
        /// disabled.
        /// </summary>
        public void LockBatchCodeSelector(bool inLock)
        {
            _batchCodeSelectorLocked = inLock;
            UpdateAllControls();
        }
        #endregion
        #region UpdateAllControls

        /// <summary>
        /// update all dialog controls
        /// </summary>
        private void UpdateAllControls()
        {
            // Local copies let spectator and lock mode override button states without changing the
            // stored flags, so clearing those modes restores the caller's settings.
            bool placeOrderButtonEnabled = _placeOrderButtonEnabled;
            bool produceNowButtonEnabled = _produceNowButtonEnabled;
            bool customerSelected = uxCustomerIDLookupEdit.Text != string.Empty;
            bool hlKeysRadioButtonEnabled = _hlKeysRadioButtonEnabled;
            // Customer group: disabled in spectator mode, otherwise enabled unless product-key
            // lock mode is on. Example: spectator off and lock on gives false; both off gives
            // true.
            bool customerGroupEnabled = !_spectatorModeActive;
            if (!_spectatorModeActive )
            {
                customerGroupEnabled = !_orderTypeLockProductKeyMode;
            }

            // Spectator mode always turns Place Order off. Produce Now follows
            // _allowProduceNowButton instead of the normal produce-now flag.
            if (_spectatorModeActive)
            {
                placeOrderButtonEnabled = false;
                produceNowButtonEnabled = _allowProduceNowButton;
                uxBatchCodeLabel.Enabled = false;
                uxBatchCodeValueLabel.Enabled = false;
            }
            if (_batchCodeSelectorLocked)
            {
                uxBatchCodeLabel.Enabled = false;
                uxBatchCodeValueLabel.Enabled = false;
            }
            // Batch-code labels follow _batchCodesEnabled only when neither spectator mode nor the
            // lock is on; otherwise the two blocks above have already disabled them.
            if (!_spectatorModeActive && !_batchCodeSelectorLocked)
            {
                uxBatchCodeLabel.Enabled = _batchCodesEnabled;
                uxBatchCodeValueLabel.Enabled = _batchCodesEnabled;
            }

            // Lets the tree list control recompute its own buttons, such as the add and remove
            // enable flags set through this form.
            uxAksOrderProductsTreeListControl.UpdateAllControls();
            // Save for Later and the order details group are both enabled outside spectator mode,
            // or inside it when description update is allowed.
            bool enableSaveForLater = (!_spectatorModeActive) || _allowDescriptionUpdateModeActive;
            uxOrderDetailsGroup.Enabled = ((!_spectatorModeActive) || _allowDescriptionUpdateModeActive);

            // Example: in spectator mode with description update allowed, the details group is on
            // but the type panel and priority are off. The confirmation box is also off because of
            // spectator mode, so only reference and comment stay editable.
            uxOrderTypesAndDetailsPanel.Enabled = (!_allowDescriptionUpdateModeActive);
            uxPriorityComboBox.Enabled = (!_allowDescriptionUpdateModeActive);

            // In spectator mode the radios keep whatever enabled state they had; the surrounding
            // group or panel is disabled in that mode anyway.
            if (!_spectatorModeActive)
            {
                if (hlKeysRadioButtonEnabled)
                {
                    uxKeysRadio.Enabled = !_orderTypeLockProductKeyMode;
                }
                if (!hlKeysRadioButtonEnabled)
                {
                    uxKeysRadio.Enabled = false;
                    // Unchecking keys fires its handler, but with Checked false it does nothing.
                    // Product key is then checked only when lock mode is off and the update radio
                    // has not been enabled; checking it raises OrderTypeProductKeySelected. When
                    // neither holds, no radio ends up checked and the panel keeps its current
                    // detail control.
                    if (uxKeysRadio.Checked)
                    {
                        uxKeysRadio.Checked = false;
                        uxProductKeyRadio.Checked = !_orderTypeLockProductKeyMode && !_updateRadioButtonEnabled;
                    }
                }
                uxProductKeyRadio.Enabled = !_orderTypeLockProductKeyMode;
                uxHASPRadio.Enabled = !_orderTypeLockProductKeyMode;
                // Lock mode blocks Place Order and Save for Later but leaves Produce Now to its
                // own flag.
                if (_orderTypeLockProductKeyMode)
                {
                    placeOrderButtonEnabled = false;
                    enableSaveForLater = false;
                }
            }

            // All three detail controls are hidden in lock mode, whichever one is hosted in the
            // panel.
            _orderDetailsKeysControl.Visible = !_orderTypeLockProductKeyMode;
            _orderDetailsProductKeysControl.Visible = !_orderTypeLockProductKeyMode;
            _orderDetailsHaspUpdateControl.Visible = !_orderTypeLockProductKeyMode;

            uxPlaceOrderButton.Enabled = placeOrderButtonEnabled;
            uxProduceNowButton.Enabled = produceNowButtonEnabled;
            uxSaveForLaterButton.Enabled = enableSaveForLater;
            // Clear and View Details need a non-empty customer ID text. This is why the customer
            // handlers and SetCustomerDetails call UpdateAllControls after the text may have
            // changed.
            uxClearButton.Enabled = customerSelected;
            uxViewDetailsButton.Enabled = customerSelected;
            uxCustomerGroup.Enabled = customerGroupEnabled;
            uxConfirmationCheckEdit.Enabled = _prompConfirmationEnabled && !_spectatorModeActive;

        }
        #endregion

        #region BatchCodes
        #region EnableBatchCodes

        /// <summary>
        /// The direct label updates are immediately followed by UpdateAllControls, which turns them
        /// back off in spectator or lock mode.
        /// </summary>
        public void EnableBatchCodes(bool inEnable)
        {
            _batchCodesEnabled = inEnable;
            uxBatchCodeLabel.Enabled = inEnable;
            uxBatchCodeValueLabel.Enabled = inEnable;
            UpdateAllControls();
        }
        #endregion

        #region Selectors

        /// <summary>
        /// The label's Tag carries the caller's object; GetSelectedBatchCodeParam returns it, or
        /// null if SetBatchCode was never called.
        /// </summary>
        public void SetBatchCode(string inBatchCode, object inParam)
        {
            uxBatchCodeValueLabel.Text = inBatchCode;
            uxBatchCodeValueLabel.Tag = inParam;
        }

        public object GetSelectedBatchCodeParam()
        {
            return uxBatchCodeValueLabel.Tag;
        }
        #endregion
        #endregion

        #region Order type

        #region LockOrderTypeUpdate

        /// <summary>
        /// Locking also clears the confirmation flag. Unlocking does not restore it, so the check
        /// box stays disabled until EnablePrompConfirmation(true) is called again.
        /// </summary>
        public void LockOrderTypeProductKeys(bool inLock)
        {
            _orderTypeLockProductKeyMode = inLock;
            _prompConfirmationEnabled = false;

            UpdateAllControls();
       }
        #endregion
        #endregion

        #region Number of HASPs

        /// <summary>
        /// Only stored; it is read by the next UpdateAllControls, when the keys radio gets
        /// unchecked.
        /// </summary>
        public void EnableUpdateRadioButton(bool inEnable)
        {
            _updateRadioButtonEnabled = inEnable;      
        }
        public void SetNumberOfHaspsEqualLocatedHaspsMode(bool inEqual)
        {
            _orderDetailsHaspUpdateControl.SetNumberOfHaspsEqualLocatedHaspsMode(inEqual);
        }

        #endregion

        #region Events

        /// <summary>PanelControl uxBatchCodeComboBox SelectedIndexChanged</summary>
        /// <param name="sender">PanelControl uxBatchCodeComboBox</param>
        /// <param name="e">SelectedIndexChanged event</param>
        private void uxBatchCodeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_batchCodesComboboxSelectedIndexChangedEventHandler != null)
            {
                _batchCodesComboboxSelectedIndexChangedEventHandler(this, e);
            }
        }

        /// <summary>
        /// Re-raises the HASP update control's Locate button with this form as sender, for
        /// LocateHaspKeysButtonClick subscribers.
        /// </summary>
        private void _orderDetailsHaspUpdateControl_LocateHaspsButtonClick(object sender, System.EventArgs e)
        {
            if (_locateHaspKeysButtonClickEventHandler != null)
            {
                _locateHaspKeysButtonClickEventHandler(this, e);
            }
        }

        /// <summary>
        /// Re-raises the update control's count change as NumberOfHaspsUpdateChanged; the new value
        /// is read through NumberOfHaspsToUpdate.
        /// </summary>
        private void _orderDetailsHaspUpdateControl_NumberOfHaspsUpdateChanged(object sender, System.EventArgs e)
        {
            if (_numberOfHaspUpdatesChangedEventHandler != null)
            {
                _numberOfHaspUpdatesChangedEventHandler(this, e);
            }
        }
        #endregion

        #region Order priority

        public void ClearAllOrderPriorities()
        {
            uxPriorityComboBox.Properties.Items.Clear();
        }

        /// <summary>
        /// BeginAddOrderPriority and EndAddOrderPriority map onto the combo's BeginUpdate and
        /// EndUpdate, so a batch of AddOrderPriority calls between them is applied as one update.
        /// </summary>
        public void BeginAddOrderPriority()
        {
            uxPriorityComboBox.Properties.BeginUpdate();
        }

        public void AddOrderPriority(string inBatchCode, object inParam)
        {
            // The inBatchCode string and inParam are wrapped together, so the selected entry can
            // give back the caller's object in GetSelectedOrderPriorityParam.
            AksGenericListboxItem tempTag = new AksGenericListboxItem(inBatchCode, inParam);
            uxPriorityComboBox.Properties.Items.Add(tempTag);
        }

        public void EndAddOrderPriority()
        {
            uxPriorityComboBox.Properties.EndUpdate();
        }

        /// <summary>
        /// Null when nothing is selected or the selected item is not an AksGenericListboxItem;
        /// otherwise the object given to AddOrderPriority.
        /// </summary>
        public object GetSelectedOrderPriorityParam()
        {
            object result = null;
            if (uxPriorityComboBox.SelectedItem != null)
            {
                AksGenericListboxItem tempTag = uxPriorityComboBox.SelectedItem as AksGenericListboxItem;
                if (tempTag != null)
                {
                    result = tempTag.Tag;
                }
            }
            return result;
        }

        public void SelectOrderPriorityByIndex(int inIndex)
        {
            // Out-of-range indexes are clamped rather than rejected. Example: with 3 items, -2
            // selects index 0 and 7 selects index 2. With no items, nothing happens.
            if (uxPriorityComboBox.Properties.Items.Count > 0)
            {
                if (inIndex < 0)
                {
                    inIndex = 0;
                }
                else if (inIndex > uxPriorityComboBox.Properties.Items.Count - 1)
                {
                    inIndex = uxPriorityComboBox.Properties.Items.Count - 1;
                }
                uxPriorityComboBox.SelectedIndex = inIndex;
            }
        }

        public void SelectOrderPriorityByParam(object inParam)
        {
            foreach (AksGenericListboxItem listBoxItem in uxPriorityComboBox.Properties.Items)
            {
                // == on object compares references, so inParam must be the same instance passed to
                // AddOrderPriority. Two separately boxed ints of 5 do not match. With no match the
                // current selection is kept.
                if (listBoxItem.Tag == inParam)
                {
                    uxPriorityComboBox.SelectedItem = listBoxItem;
                    break;
                }
            }
        }
        #endregion

        #region Event handling

        #region ProductAdd event

        /// <summary>
        /// Event raised when product add is selected
        /// </summary>
        public event AddProductProductionOrderEventHandler AddProductClick
        {
            // Custom accessors store subscribers in a private delegate field, which the
            // add-product handler invokes directly.
            add { _addProductClick += value; }
            remove { _addProductClick -= value; }
        }


        /// <summary>
        /// Subscribers to AddProductClick get a bracketing pair: AddRemoveEvent true before
        /// ProductAddButtonClick handlers run, then false after they finish. Either part is skipped
        /// when its event has no subscribers.
        /// </summary>
        private void uxAksOrderProductsTreeListControl_ProductAddButtonClick(object sender, System.EventArgs e)
        {
            if (_addProductClick != null)
            {
                AddProductProductionOrderEventArgs productArgs = new AddProductProductionOrderEventArgs();
                productArgs.AddRemoveEvent = true;
                _addProductClick(this, productArgs);
            }

            if (_productAddButtonClickEventHandler != null)
            {
                _productAddButtonClickEventHandler(this, e);
            }

            if (_addProductClick != null)
            {
                AddProductProductionOrderEventArgs productArgs = new AddProductProductionOrderEventArgs();
                productArgs.AddRemoveEvent = false ;
                _addProductClick(this, productArgs);
            }
        }
        #endregion

        private void uxAksOrderProductsTreeListControl_ProductRemoveButtonClick(object sender, System.EventArgs e)
        {
            if (_productRemoveButtonClickEventHandler != null)
            {
                _productRemoveButtonClickEventHandler(this, e);
            }
        }
        #endregion

        #region Customer details

        /// <summary>
        /// Add Customers to the Popup collections
        /// </summary>
        /// <param name="inListOfOrderCustomerInfo">List of OrderCustomerInfo</param>
        /// <param name="inObjectsCount">Objects counter</param>
        /// <param name="inSelectedPage">Selected page</param>
        /// <param name="inObjectPerPage">Object per page</param>
        public void AddCustomers(List<OrderCustomerInfo> inListOfOrderCustomerInfo, uint inObjectsCount, uint inSelectedPage, uint inObjectPerPage)
        {
            // All three lookups receive the same list and paging values, so ID, name and reference
            // show the same page of customers.
            uxCustomerIDLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);
            uxCustomerNameLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);
            uxCustomerRefLookupEdit.AddCustomers(inListOfOrderCustomerInfo, inObjectsCount, inSelectedPage, inObjectPerPage);

        }


        #region PopupControl Events

        /// <summary>
        /// The four events of each lookup (ValueChanged, ReloadCustomers, ItemSelected, AksPopUp)
        /// are routed to shared handlers; the sender tells them which lookup fired.
        /// </summary>
        private void uxCustomerIDLookupEdit_ValueChanged(object sender, System.EventArgs e)
        {
            CustomerLookupEdit_ValueChanged(sender);
        }

        private void uxCustomerIDLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            CustomerLookupEdit_ReloadCustomers(sender);
        }


        private void uxCustomerIDLookupEdit_ItemSelected(object sender, System.EventArgs e)
        {
            uxCustomerLookupEdit_ItemSelected(sender);
        }

        private void uxCustomerIDLookupEdit_AksPopUp(object sender, EventArgs e)
        {
            uxCustomerLookupEdit_AksPopUp(sender);
        }

        private void uxCustomerNameLookupEdit_ValueChanged(object sender, System.EventArgs e)
        {
            CustomerLookupEdit_ValueChanged(sender);
        }

        private void uxCustomerNameLookupEdit_AksPopUp(object sender, EventArgs e)
        {
            uxCustomerLookupEdit_AksPopUp(sender);
        }

        private void uxCustomerNameLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            CustomerLookupEdit_ReloadCustomers(sender);
        }

        private void uxCustomerNameLookupEdit_ItemSelected(object sender, System.EventArgs e)
        {
            uxCustomerLookupEdit_ItemSelected(sender);
        }

        private void uxCustomerRefLookupEdit_ValueChanged(object sender, System.EventArgs e)
        {
            CustomerLookupEdit_ValueChanged(sender);
        }


        private void uxCustomerRefLookupEdit_ReloadCustomers(object sender, EventArgs e)
        {
            CustomerLookupEdit_ReloadCustomers(sender);
        }


        private void uxCustomerRefLookupEdit_ItemSelected(object sender, System.EventArgs e)
        {
            uxCustomerLookupEdit_ItemSelected(sender);
        }
        private void uxCustomerRefLookupEdit_AksPopUp(object sender, EventArgs e)
        {
            uxCustomerLookupEdit_AksPopUp(sender);
        }



        #endregion

        #region Customer details valid

        /// <summary>
        /// user has clicked on lookup button, if there are no users search for all the users
        /// </summary>
        /// <param name="sender">sender of the event</param>
        private void uxCustomerLookupEdit_AksPopUp(object sender)
        {
            // Opening an empty lookup that has no customers loaded triggers a reload, so the first
            // open fills the list. A lookup with text or existing entries opens as it is.
            AksPopupControl tempLookupEdit = sender as AksPopupControl;
            if (tempLookupEdit != null && tempLookupEdit.Text == string.Empty && tempLookupEdit.GetCustomersListCount() == 0)
            {
                CustomerLookupEdit_ReloadCustomers(sender);
            }
        }

        /// <summary>
        /// Use has selected a customer
        /// </summary>
        /// <param name="sender">Sender</param>
        private void uxCustomerLookupEdit_ItemSelected(object sender)
        {
            // A selection sends CustomerChange with SelectedCustomer set, an empty search and page
            // 0. This is the only one of the three handlers that passes a customer.
            if (this._customerChangeEventHandler != null)
            {

                AksPopupControl tempLookupEdit = sender as AksPopupControl;
                if (tempLookupEdit != null)
                {
                    CustomerEventArgs args = new CustomerEventArgs();

                    args.SearchString = string.Empty;
                    args.Page = 0;
                    args.SearchField = string.Empty;
                    args.SelectedCustomer = tempLookupEdit.SelectedCustomer;

                    this._customerChangeEventHandler(this, args);
                    // Runs after the handlers, so Clear and View Details reflect whatever customer
                    // ID text the handlers left behind.
                    UpdateAllControls();
                }
            }
        }

        /// <summary>
        /// Use has clicked lookupEdit magnifier
        /// </summary>
        /// <param name="sender">Sender</param>
        private void CustomerLookupEdit_ReloadCustomers(object sender)
        {
            // A reload asks for the lookup's current SelectedPage with no search text and no
            // customer. It differs from a value change with empty text only in the page number and
            // the empty SearchField.
            if (this._customerChangeEventHandler != null)
            {

                AksPopupControl tempLookupEdit = sender as AksPopupControl;
                if (tempLookupEdit != null)
                {
                    CustomerEventArgs args = new CustomerEventArgs();

                    args.SearchString = string.Empty;
                    args.Page = tempLookupEdit.SelectedPage;
                    args.SearchField = string.Empty;
                    args.SelectedCustomer = null;

                    this._customerChangeEventHandler(this, args);
                    UpdateAllControls();
                }
            }
        }

        /// <summary>
        /// Customer search string has changed
        /// </summary>
        /// <param name="sender">PopupControl Sender</param>
        private void CustomerLookupEdit_ValueChanged(object sender)
        {

            // Example: typing into the name lookup sends SearchString set to its text, SearchField
            // "Name" and page 0, so each new search restarts at the first page.
            if (this._customerChangeEventHandler != null)
            {
                AksPopupControl tempLookupEdit = sender as AksPopupControl;
                if (tempLookupEdit != null)
                {
                    CustomerEventArgs args = new CustomerEventArgs();

                    args.SearchString = tempLookupEdit.Text;
                    args.SearchField = tempLookupEdit.SearchFieald;
                    args.Page = 0;
                    args.SelectedCustomer = null;
                    this._customerChangeEventHandler(this, args);
                    UpdateAllControls();
                }
            }


        }

        /// <summary>
        /// Suspended the Customer lists
        /// </summary>
        /// <param name="inSuspent">Suspended or not?</param>
        private void SuspendedCustomerListsRefresh(bool inSuspent)
        {
            // Applied to all three lookups, so none of them refreshes its list while the others
            // are being changed.
            uxCustomerIDLookupEdit.SuspendedCustomerListRefresh(inSuspent);
            uxCustomerNameLookupEdit.SuspendedCustomerListRefresh(inSuspent);
            uxCustomerRefLookupEdit.SuspendedCustomerListRefresh(inSuspent);
        }

        /// <summary>
        /// Set all Customer PopupControls text
        /// </summary>
        /// <param name="inId">CustomerID</param>
        /// <param name="inName">CustomerName</param>
        /// <param name="inRef">CustomerRef</param>
        public void SetCustomerDetails(string inId, string inName, string inRef)
        {
            // The three texts are assigned while list refresh is suspended. UpdateAllControls runs
            // before resuming, so the buttons reflect the new ID text.
            SuspendedCustomerListsRefresh(true);
            uxCustomerIDLookupEdit.Text = inId;
            uxCustomerNameLookupEdit.Text = inName;
            uxCustomerRefLookupEdit.Text = inRef;
            UpdateAllControls();
            SuspendedCustomerListsRefresh(false);
        }

        #endregion

        #region Event registrations

        /// <summary>
        /// Event raised when product add button is clicked
        /// </summary>
        public event EventHandler ProductAddButtonClick
        {
            // The event accessors below all follow one pattern: each wraps a private delegate
            // field that the matching handler checks for null before invoking.
            add { this._productAddButtonClickEventHandler += value; }
            remove { this._productAddButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when product remove button is clicked
        /// </summary>
        public event EventHandler ProductRemoveButtonClick
        {
            add { this._productRemoveButtonClickEventHandler += value; }
            remove { this._productRemoveButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when edit memory button is clicked
        /// </summary>
        public event EventHandler EditMemoryButtonClick
        {
            add { this._editMemoryButtonClickEventHandler += value; }
            remove { this._editMemoryButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when feature free parameters button is clicked
        /// </summary>
        public event EventHandler FeatureFreeParamsButtonClick
        {
            add { this._featureFreeParamsButtonClickEventHandler += value; }
            remove { this._featureFreeParamsButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// These three events reuse the tree list control's delegate types because the form passes
        /// the control's args through unchanged.
        /// </summary>
        public event AksOrderProductsTreeListControl.CheckMultipleEditingFeatureFreeParamsEvent CheckMultipleEditingFeatureFreeParams
        {
            add { this._checkMultipleEditingFeatureFreeParamsEventHandler += value; }
            remove { this._checkMultipleEditingFeatureFreeParamsEventHandler -= value; }
        }

        public event AksOrderProductsTreeListControl.ExcludeFeatureEvent ExcludeFeature
        {
            add { this._excludeFeatureEventHandler += value; }
            remove { this._excludeFeatureEventHandler -= value; }
        }

        public event AksOrderProductsTreeListControl.SpectatorModeChangedEventHandler SpectatorModeChanged
        {
            add { this._spectatorModeChangedEvent += value; }
            remove { this._spectatorModeChangedEvent -= value; }
        }

        /// <summary>
        /// Event raised when place order button is clicked
        /// </summary>
        public event System.ComponentModel.CancelEventHandler PlaceOrderButtonClick
        {
            // Cancellable: a handler that sets Cancel keeps the dialog open; otherwise the form
            // closes with OK.
            add { this._placeOrderButtonClickEventHandler += value; }
            remove { this._placeOrderButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when produce now button is clicked
        /// </summary>
        public event System.ComponentModel.CancelEventHandler ProduceNowButtonClick
        {
            add { this._produceNowButtonClickEventHandler += value; }
            remove { this._produceNowButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when save for later button is clicked
        /// </summary>
        public event System.ComponentModel.CancelEventHandler SaveForLaterButtonClick
        {
            add { this._saveForLaterButtonClickEventHandler += value; }
            remove { this._saveForLaterButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when new customer button is clicked
        /// </summary>
        public event EventHandler NewCustomerButtonClick
        {
            add { this._newCustomerButtonClickEventHandler += value; }
            remove { this._newCustomerButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when view customer details button is clicked
        /// </summary>
        public event EventHandler ViewDetailsButtonClick
        {
            add { this._viewDetailsButtonClickEventHandler += value; }
            remove { this._viewDetailsButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when customer clear button is clicked
        /// </summary>
        public event EventHandler CustomerClearButtonClick
        {
            add { this._customerClearButtonClickEventHandler += value; }
            remove { this._customerClearButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when customer search button is clicked
        /// </summary>
        public event EventHandler CustomerSearchButtonClick
        {
            add { this._customerSearchButtonClickEventHandler += value; }
            remove { this._customerSearchButtonClickEventHandler -= value; }
        }
        /// <summary>
        /// Event raised when the focused node of the products list changes
        /// </summary>
        public event EventHandler ProductsListFocusedNodeChange
        {
            add { this._productsListFocusedNodeChangeEventHandler += value; }
            remove { this._productsListFocusedNodeChangeEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when the selected batch code changes
        /// </summary>
        public event EventHandler SelectedBatchCodeChanged
        {
            add { this._batchCodesComboboxSelectedIndexChangedEventHandler += value; }
            remove { this._batchCodesComboboxSelectedIndexChangedEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when locate HASP keys button is clicked
        /// </summary>
        public event EventHandler LocateHaspKeysButtonClick
        {
            add { this._locateHaspKeysButtonClickEventHandler += value; }
            remove { this._locateHaspKeysButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// Event raised when number of HASPs has changed
        /// </summary>
        public event EventHandler NumberOfHaspsUpdateChanged
        {
            add { this._numberOfHaspUpdatesChangedEventHandler += value; }
            remove { this._numberOfHaspUpdatesChangedEventHandler -= value; }
        }


        /// <summary>
        /// Event raised when order type is changed to keys
        /// </summary>
        public event EventHandler OrderTypeKeysSelected
        {
            add { this._orderTypeChangedToKeysEventHandler += value; }
            remove { this._orderTypeChangedToKeysEventHandler -= value; }
        }

        public event EventHandler OrderTypeProductKeySelected
        {
            add { this._orderTypeChangedToProductKeyEventHandler += value; }
            remove { this._orderTypeChangedToProductKeyEventHandler -= value; }
        }


        /// <summary>
        /// Event raised when order type is changed to HASP update
        /// </summary>
        public event EventHandler OrderTypeUpdateSelected
        {
            add { this._orderTypeChangedToUpdateEventHandler += value; }
            remove { this._orderTypeChangedToUpdateEventHandler -= value; }
        }


     
        /// <summary>
        /// Event raised when Customer has changed
        /// </summary>
        public event CustomerEventHandler CustomerChange
        {
            add { this._customerChangeEventHandler += value; }
            remove { this._customerChangeEventHandler -= value; }
        }


        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout. The three radios share RadioGroupIndex 1, which makes them one
        /// exclusive group. The lookups get empty SearchFieald values that InitLookupControls
        /// replaces. The Close button carries DialogResult.Cancel, so it closes the dialog without
        /// raising any form event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksProductionOrderForm));
            this.uxCustomerGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxFindCustomerPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxCustomerNameLabel = new System.Windows.Forms.Label();
            this.uxCustomerRefLookupEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksPopupControl();
            this.uxCustomerIDLabel = new System.Windows.Forms.Label();
            this.uxCustomerIDLookupEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksPopupControl();
            this.uxCustomerRefLabel = new System.Windows.Forms.Label();
            this.uxCustomerNameLookupEdit = new Aladdin.HaspSrm.FactorySrm.Controls.AksPopupControl();
            this.uxClearButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxSearchButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxNewCustomerButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxViewDetailsButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxOrderItemsGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxBatchCodeLabel = new System.Windows.Forms.Label();
            this.uxAksOrderProductsTreeListControl = new Aladdin.HaspSrm.FactorySrm.Controls.AksOrderProductsTreeListControl();
            this.uxOrderDetailsGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxConfirmationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxOrderTypesAndDetailsPanel = new DevExpress.XtraEditors.PanelControl();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.uxExtensionPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.uxProductKeyPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.uxKeysPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.uxHASPRadio = new DevExpress.XtraEditors.CheckEdit();
            this.uxProductKeyRadio = new DevExpress.XtraEditors.CheckEdit();
            this.uxKeysRadio = new DevExpress.XtraEditors.CheckEdit();
            this.uxOrderDetailsPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxCommentTextBox = new DevExpress.XtraEditors.TextEdit();
            this.uxPriorityComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxOrderRefTextBox = new DevExpress.XtraEditors.TextEdit();
            this.uxCommentLabel = new System.Windows.Forms.Label();
            this.uxPriorityLabel = new System.Windows.Forms.Label();
            this.uxOrderRefLabel = new System.Windows.Forms.Label();
            this.uxPlaceOrderButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxProduceNowButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxSaveForLaterButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxMainButtonsPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxCloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxMiddlePanel = new DevExpress.XtraEditors.PanelControl();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxBatchCodeValueLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerGroup)).BeginInit();
            this.uxCustomerGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxFindCustomerPanel)).BeginInit();
            this.uxFindCustomerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerRefLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerIDLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerNameLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderItemsGroup)).BeginInit();
            this.uxOrderItemsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderDetailsGroup)).BeginInit();
            this.uxOrderDetailsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxConfirmationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderTypesAndDetailsPanel)).BeginInit();
            this.uxOrderTypesAndDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxExtensionPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductKeyPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHASPRadio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductKeyRadio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysRadio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderDetailsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCommentTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPriorityComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderRefTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainButtonsPanel)).BeginInit();
            this.uxMainButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMiddlePanel)).BeginInit();
            this.uxMiddlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxCustomerGroup
            // 
            resources.ApplyResources(this.uxCustomerGroup, "uxCustomerGroup");
            this.uxCustomerGroup.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxCustomerGroup.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxCustomerGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxCustomerGroup.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxCustomerGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxCustomerGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxCustomerGroup.AppearanceCaption.Options.UseFont = true;
            this.uxCustomerGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxCustomerGroup.Controls.Add(this.uxFindCustomerPanel);
            this.uxCustomerGroup.Controls.Add(this.uxNewCustomerButton);
            this.uxCustomerGroup.Controls.Add(this.uxViewDetailsButton);
            this.uxCustomerGroup.Name = "uxCustomerGroup";
            // 
            // uxFindCustomerPanel
            // 
            this.uxFindCustomerPanel.Controls.Add(this.uxCustomerNameLabel);
            this.uxFindCustomerPanel.Controls.Add(this.uxCustomerRefLookupEdit);
            this.uxFindCustomerPanel.Controls.Add(this.uxCustomerIDLabel);
            this.uxFindCustomerPanel.Controls.Add(this.uxCustomerIDLookupEdit);
            this.uxFindCustomerPanel.Controls.Add(this.uxCustomerRefLabel);
            this.uxFindCustomerPanel.Controls.Add(this.uxCustomerNameLookupEdit);
            this.uxFindCustomerPanel.Controls.Add(this.uxClearButton);
            this.uxFindCustomerPanel.Controls.Add(this.uxSearchButton);
            resources.ApplyResources(this.uxFindCustomerPanel, "uxFindCustomerPanel");
            this.uxFindCustomerPanel.Name = "uxFindCustomerPanel";
            // 
            // uxCustomerNameLabel
            // 
            resources.ApplyResources(this.uxCustomerNameLabel, "uxCustomerNameLabel");
            this.uxCustomerNameLabel.Name = "uxCustomerNameLabel";
            // 
            // uxCustomerRefLookupEdit
            // 
            this.uxCustomerRefLookupEdit.FirstColumn = "Reference";
            resources.ApplyResources(this.uxCustomerRefLookupEdit, "uxCustomerRefLookupEdit");
            this.uxCustomerRefLookupEdit.Name = "uxCustomerRefLookupEdit";
            this.uxCustomerRefLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxCustomerRefLookupEdit.SearchFieald = "";
            this.uxCustomerRefLookupEdit.SelectedCustomer = null;
            this.uxCustomerRefLookupEdit.ValueChanged += new System.EventHandler(this.uxCustomerRefLookupEdit_ValueChanged);
            this.uxCustomerRefLookupEdit.ItemSelected += new System.EventHandler(this.uxCustomerRefLookupEdit_ItemSelected);
            this.uxCustomerRefLookupEdit.ReloadCustomers += new System.EventHandler(this.uxCustomerRefLookupEdit_ReloadCustomers);
            this.uxCustomerRefLookupEdit.AksPopUp += new System.EventHandler(this.uxCustomerRefLookupEdit_AksPopUp);
            // 
            // uxCustomerIDLabel
            // 
            resources.ApplyResources(this.uxCustomerIDLabel, "uxCustomerIDLabel");
            this.uxCustomerIDLabel.BackColor = System.Drawing.Color.Transparent;
            this.uxCustomerIDLabel.Name = "uxCustomerIDLabel";
            // 
            // uxCustomerIDLookupEdit
            // 
            this.uxCustomerIDLookupEdit.FirstColumn = "ID";
            resources.ApplyResources(this.uxCustomerIDLookupEdit, "uxCustomerIDLookupEdit");
            this.uxCustomerIDLookupEdit.Name = "uxCustomerIDLookupEdit";
            this.uxCustomerIDLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxCustomerIDLookupEdit.SearchFieald = "";
            this.uxCustomerIDLookupEdit.SelectedCustomer = null;
            this.uxCustomerIDLookupEdit.ValueChanged += new System.EventHandler(this.uxCustomerIDLookupEdit_ValueChanged);
            this.uxCustomerIDLookupEdit.ItemSelected += new System.EventHandler(this.uxCustomerIDLookupEdit_ItemSelected);
            this.uxCustomerIDLookupEdit.ReloadCustomers += new System.EventHandler(this.uxCustomerIDLookupEdit_ReloadCustomers);
            this.uxCustomerIDLookupEdit.AksPopUp += new System.EventHandler(this.uxCustomerIDLookupEdit_AksPopUp);
            // 
            // uxCustomerRefLabel
            // 
            resources.ApplyResources(this.uxCustomerRefLabel, "uxCustomerRefLabel");
            this.uxCustomerRefLabel.Name = "uxCustomerRefLabel";
            // 
            // uxCustomerNameLookupEdit
            // 
            this.uxCustomerNameLookupEdit.FirstColumn = "Name";
            resources.ApplyResources(this.uxCustomerNameLookupEdit, "uxCustomerNameLookupEdit");
            this.uxCustomerNameLookupEdit.Name = "uxCustomerNameLookupEdit";
            this.uxCustomerNameLookupEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.uxCustomerNameLookupEdit.SearchFieald = "";
            this.uxCustomerNameLookupEdit.SelectedCustomer = null;
            this.uxCustomerNameLookupEdit.ValueChanged += new System.EventHandler(this.uxCustomerNameLookupEdit_ValueChanged);
            this.uxCustomerNameLookupEdit.ItemSelected += new System.EventHandler(this.uxCustomerNameLookupEdit_ItemSelected);
            this.uxCustomerNameLookupEdit.ReloadCustomers += new System.EventHandler(this.uxCustomerNameLookupEdit_ReloadCustomers);
            this.uxCustomerNameLookupEdit.AksPopUp += new System.EventHandler(this.uxCustomerNameLookupEdit_AksPopUp);
            // 
            // uxClearButton
            // 
            resources.ApplyResources(this.uxClearButton, "uxClearButton");
            this.uxClearButton.Image = ((System.Drawing.Image)(resources.GetObject("uxClearButton.Image")));
            this.uxClearButton.Name = "uxClearButton";
            this.uxClearButton.Click += new System.EventHandler(this.uxClearButton_Click);
            // 
            // uxSearchButton
            // 
            this.uxSearchButton.Image = ((System.Drawing.Image)(resources.GetObject("uxSearchButton.Image")));
            resources.ApplyResources(this.uxSearchButton, "uxSearchButton");
            this.uxSearchButton.Name = "uxSearchButton";
            this.uxSearchButton.Click += new System.EventHandler(this.uxSearchButton_Click);
            // 
            // uxNewCustomerButton
            // 
            this.uxNewCustomerButton.Image = ((System.Drawing.Image)(resources.GetObject("uxNewCustomerButton.Image")));
            resources.ApplyResources(this.uxNewCustomerButton, "uxNewCustomerButton");
            this.uxNewCustomerButton.Name = "uxNewCustomerButton";
            this.uxNewCustomerButton.Click += new System.EventHandler(this.uxNewCustomerButton_Click);
            // 
            // uxViewDetailsButton
            // 
            this.uxViewDetailsButton.Image = ((System.Drawing.Image)(resources.GetObject("uxViewDetailsButton.Image")));
            resources.ApplyResources(this.uxViewDetailsButton, "uxViewDetailsButton");
            this.uxViewDetailsButton.Name = "uxViewDetailsButton";
            this.uxViewDetailsButton.Click += new System.EventHandler(this.uxViewDetailsButton_Click);
            // 
            // uxOrderItemsGroup
            // 
            resources.ApplyResources(this.uxOrderItemsGroup, "uxOrderItemsGroup");
            this.uxOrderItemsGroup.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxOrderItemsGroup.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxOrderItemsGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxOrderItemsGroup.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxOrderItemsGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxOrderItemsGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxOrderItemsGroup.AppearanceCaption.Options.UseFont = true;
            this.uxOrderItemsGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxOrderItemsGroup.Controls.Add(this.uxBatchCodeValueLabel);
            this.uxOrderItemsGroup.Controls.Add(this.uxBatchCodeLabel);
            this.uxOrderItemsGroup.Controls.Add(this.uxAksOrderProductsTreeListControl);
            this.uxOrderItemsGroup.Name = "uxOrderItemsGroup";
            // 
            // uxBatchCodeLabel
            // 
            resources.ApplyResources(this.uxBatchCodeLabel, "uxBatchCodeLabel");
            this.uxBatchCodeLabel.Name = "uxBatchCodeLabel";
            // 
            // uxAksOrderProductsTreeListControl
            // 
            resources.ApplyResources(this.uxAksOrderProductsTreeListControl, "uxAksOrderProductsTreeListControl");
            this.uxAksOrderProductsTreeListControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.uxAksOrderProductsTreeListControl.Appearance.Options.UseFont = true;
            this.uxAksOrderProductsTreeListControl.Name = "uxAksOrderProductsTreeListControl";
            // 
            // uxOrderDetailsGroup
            // 
            this.uxOrderDetailsGroup.AppearanceCaption.BackColor = System.Drawing.SystemColors.Control;
            this.uxOrderDetailsGroup.AppearanceCaption.BackColor2 = System.Drawing.SystemColors.ControlLightLight;
            this.uxOrderDetailsGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxOrderDetailsGroup.AppearanceCaption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxOrderDetailsGroup.AppearanceCaption.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxOrderDetailsGroup.AppearanceCaption.Options.UseBackColor = true;
            this.uxOrderDetailsGroup.AppearanceCaption.Options.UseFont = true;
            this.uxOrderDetailsGroup.AppearanceCaption.Options.UseForeColor = true;
            this.uxOrderDetailsGroup.Controls.Add(this.uxConfirmationCheckEdit);
            this.uxOrderDetailsGroup.Controls.Add(this.uxOrderTypesAndDetailsPanel);
            this.uxOrderDetailsGroup.Controls.Add(this.uxCommentTextBox);
            this.uxOrderDetailsGroup.Controls.Add(this.uxPriorityComboBox);
            this.uxOrderDetailsGroup.Controls.Add(this.uxOrderRefTextBox);
            this.uxOrderDetailsGroup.Controls.Add(this.uxCommentLabel);
            this.uxOrderDetailsGroup.Controls.Add(this.uxPriorityLabel);
            this.uxOrderDetailsGroup.Controls.Add(this.uxOrderRefLabel);
            resources.ApplyResources(this.uxOrderDetailsGroup, "uxOrderDetailsGroup");
            this.uxOrderDetailsGroup.Name = "uxOrderDetailsGroup";
            // 
            // uxConfirmationCheckEdit
            // 
            resources.ApplyResources(this.uxConfirmationCheckEdit, "uxConfirmationCheckEdit");
            this.uxConfirmationCheckEdit.Name = "uxConfirmationCheckEdit";
            this.uxConfirmationCheckEdit.Properties.Caption = resources.GetString("uxConfirmationCheckEdit.Properties.Caption");
            // 
            // uxOrderTypesAndDetailsPanel
            // 
            this.uxOrderTypesAndDetailsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxOrderTypesAndDetailsPanel.Controls.Add(this.pictureEdit2);
            this.uxOrderTypesAndDetailsPanel.Controls.Add(this.pictureEdit1);
            this.uxOrderTypesAndDetailsPanel.Controls.Add(this.uxExtensionPictureEdit);
            this.uxOrderTypesAndDetailsPanel.Controls.Add(this.uxProductKeyPictureEdit);
            this.uxOrderTypesAndDetailsPanel.Controls.Add(this.uxKeysPictureEdit);
            this.uxOrderTypesAndDetailsPanel.Controls.Add(this.uxHASPRadio);
            this.uxOrderTypesAndDetailsPanel.Controls.Add(this.uxProductKeyRadio);
            this.uxOrderTypesAndDetailsPanel.Controls.Add(this.uxKeysRadio);
            this.uxOrderTypesAndDetailsPanel.Controls.Add(this.uxOrderDetailsPanel);
            resources.ApplyResources(this.uxOrderTypesAndDetailsPanel, "uxOrderTypesAndDetailsPanel");
            this.uxOrderTypesAndDetailsPanel.Name = "uxOrderTypesAndDetailsPanel";
            // 
            // pictureEdit2
            // 
            resources.ApplyResources(this.pictureEdit2, "pictureEdit2");
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.AllowFocused = false;
            this.pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ShowMenu = false;
            this.pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // 
            // uxExtensionPictureEdit
            // 
            resources.ApplyResources(this.uxExtensionPictureEdit, "uxExtensionPictureEdit");
            this.uxExtensionPictureEdit.Name = "uxExtensionPictureEdit";
            this.uxExtensionPictureEdit.Properties.AllowFocused = false;
            this.uxExtensionPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxExtensionPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.uxExtensionPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxExtensionPictureEdit.Properties.ShowMenu = false;
            // 
            // uxProductKeyPictureEdit
            // 
            resources.ApplyResources(this.uxProductKeyPictureEdit, "uxProductKeyPictureEdit");
            this.uxProductKeyPictureEdit.Name = "uxProductKeyPictureEdit";
            this.uxProductKeyPictureEdit.Properties.AllowFocused = false;
            this.uxProductKeyPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxProductKeyPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.uxProductKeyPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxProductKeyPictureEdit.Properties.ShowMenu = false;
            // 
            // uxKeysPictureEdit
            // 
            resources.ApplyResources(this.uxKeysPictureEdit, "uxKeysPictureEdit");
            this.uxKeysPictureEdit.Name = "uxKeysPictureEdit";
            this.uxKeysPictureEdit.Properties.AllowFocused = false;
            this.uxKeysPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxKeysPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.uxKeysPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxKeysPictureEdit.Properties.ShowMenu = false;
            // 
            // uxHASPRadio
            // 
            resources.ApplyResources(this.uxHASPRadio, "uxHASPRadio");
            this.uxHASPRadio.Name = "uxHASPRadio";
            this.uxHASPRadio.Properties.Caption = resources.GetString("uxHASPRadio.Properties.Caption");
            this.uxHASPRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxHASPRadio.Properties.RadioGroupIndex = 1;
            this.uxHASPRadio.TabStop = false;
            this.uxHASPRadio.CheckedChanged += new System.EventHandler(this.uxHASPRadio_CheckedChanged);
            // 
            // uxProductKeyRadio
            // 
            resources.ApplyResources(this.uxProductKeyRadio, "uxProductKeyRadio");
            this.uxProductKeyRadio.Name = "uxProductKeyRadio";
            this.uxProductKeyRadio.Properties.Caption = resources.GetString("uxProductKeyRadio.Properties.Caption");
            this.uxProductKeyRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxProductKeyRadio.Properties.RadioGroupIndex = 1;
            this.uxProductKeyRadio.TabStop = false;
            this.uxProductKeyRadio.CheckedChanged += new System.EventHandler(this.uxProductKeyRadio_CheckedChanged);
            // 
            // uxKeysRadio
            // 
            resources.ApplyResources(this.uxKeysRadio, "uxKeysRadio");
            this.uxKeysRadio.Name = "uxKeysRadio";
            this.uxKeysRadio.Properties.Caption = resources.GetString("uxKeysRadio.Properties.Caption");
            this.uxKeysRadio.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.uxKeysRadio.Properties.RadioGroupIndex = 1;
            this.uxKeysRadio.TabStop = false;
            this.uxKeysRadio.CheckedChanged += new System.EventHandler(this.uxKeysRadio_CheckedChanged);
            // 
            // uxOrderDetailsPanel
            // 
            resources.ApplyResources(this.uxOrderDetailsPanel, "uxOrderDetailsPanel");
            this.uxOrderDetailsPanel.Name = "uxOrderDetailsPanel";
            // 
            // uxCommentTextBox
            // 
            resources.ApplyResources(this.uxCommentTextBox, "uxCommentTextBox");
            this.uxCommentTextBox.Name = "uxCommentTextBox";
            this.uxCommentTextBox.Properties.MaxLength = 250;
            // 
            // uxPriorityComboBox
            // 
            resources.ApplyResources(this.uxPriorityComboBox, "uxPriorityComboBox");
            this.uxPriorityComboBox.Name = "uxPriorityComboBox";
            this.uxPriorityComboBox.Properties.Appearance.Options.UseTextOptions = true;
            this.uxPriorityComboBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxPriorityComboBox.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.uxPriorityComboBox.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxPriorityComboBox.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.uxPriorityComboBox.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxPriorityComboBox.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.uxPriorityComboBox.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxPriorityComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxPriorityComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // uxOrderRefTextBox
            // 
            resources.ApplyResources(this.uxOrderRefTextBox, "uxOrderRefTextBox");
            this.uxOrderRefTextBox.Name = "uxOrderRefTextBox";
            this.uxOrderRefTextBox.Properties.MaxLength = 250;
            // 
            // uxCommentLabel
            // 
            resources.ApplyResources(this.uxCommentLabel, "uxCommentLabel");
            this.uxCommentLabel.Name = "uxCommentLabel";
            // 
            // uxPriorityLabel
            // 
            resources.ApplyResources(this.uxPriorityLabel, "uxPriorityLabel");
            this.uxPriorityLabel.Name = "uxPriorityLabel";
            // 
            // uxOrderRefLabel
            // 
            resources.ApplyResources(this.uxOrderRefLabel, "uxOrderRefLabel");
            this.uxOrderRefLabel.Name = "uxOrderRefLabel";
            // 
            // uxPlaceOrderButton
            // 
            this.uxPlaceOrderButton.Image = ((System.Drawing.Image)(resources.GetObject("uxPlaceOrderButton.Image")));
            resources.ApplyResources(this.uxPlaceOrderButton, "uxPlaceOrderButton");
            this.uxPlaceOrderButton.Name = "uxPlaceOrderButton";
            this.uxPlaceOrderButton.Click += new System.EventHandler(this.uxPlaceOrderButton_Click);
            // 
            // uxProduceNowButton
            // 
            this.uxProduceNowButton.Image = ((System.Drawing.Image)(resources.GetObject("uxProduceNowButton.Image")));
            resources.ApplyResources(this.uxProduceNowButton, "uxProduceNowButton");
            this.uxProduceNowButton.Name = "uxProduceNowButton";
            this.uxProduceNowButton.Click += new System.EventHandler(this.uxProduceNowButton_Click);
            // 
            // uxSaveForLaterButton
            // 
            this.uxSaveForLaterButton.Image = ((System.Drawing.Image)(resources.GetObject("uxSaveForLaterButton.Image")));
            resources.ApplyResources(this.uxSaveForLaterButton, "uxSaveForLaterButton");
            this.uxSaveForLaterButton.Name = "uxSaveForLaterButton";
            this.uxSaveForLaterButton.Click += new System.EventHandler(this.uxSaveForLaterButton_Click);
            // 
            // uxMainButtonsPanel
            // 
            resources.ApplyResources(this.uxMainButtonsPanel, "uxMainButtonsPanel");
            this.uxMainButtonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMainButtonsPanel.Controls.Add(this.uxCloseButton);
            this.uxMainButtonsPanel.Controls.Add(this.uxAksHelpButton);
            this.uxMainButtonsPanel.Controls.Add(this.uxPlaceOrderButton);
            this.uxMainButtonsPanel.Controls.Add(this.uxProduceNowButton);
            this.uxMainButtonsPanel.Controls.Add(this.uxSaveForLaterButton);
            this.uxMainButtonsPanel.Name = "uxMainButtonsPanel";
            // 
            // uxCloseButton
            // 
            this.uxCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCloseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCloseButton.Image")));
            resources.ApplyResources(this.uxCloseButton, "uxCloseButton");
            this.uxCloseButton.Name = "uxCloseButton";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.ProductionOrderProperties;
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxCustomerGroup);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxMiddlePanel
            // 
            this.uxMiddlePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMiddlePanel.Controls.Add(this.uxOrderItemsGroup);
            resources.ApplyResources(this.uxMiddlePanel, "uxMiddlePanel");
            this.uxMiddlePanel.Name = "uxMiddlePanel";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxOrderDetailsGroup);
            this.uxBottomPanel.Controls.Add(this.uxMainButtonsPanel);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxBatchCodeValueLabel
            // 
            resources.ApplyResources(this.uxBatchCodeValueLabel, "uxBatchCodeValueLabel");
            this.uxBatchCodeValueLabel.Name = "uxBatchCodeValueLabel";
            // 
            // AksProductionOrderForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxMiddlePanel);
            this.Controls.Add(this.uxTopPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksProductionOrderForm";
            this.Load += new System.EventHandler(this.AksProductionOrderForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerGroup)).EndInit();
            this.uxCustomerGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxFindCustomerPanel)).EndInit();
            this.uxFindCustomerPanel.ResumeLayout(false);
            this.uxFindCustomerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerRefLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerIDLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomerNameLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderItemsGroup)).EndInit();
            this.uxOrderItemsGroup.ResumeLayout(false);
            this.uxOrderItemsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderDetailsGroup)).EndInit();
            this.uxOrderDetailsGroup.ResumeLayout(false);
            this.uxOrderDetailsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxConfirmationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderTypesAndDetailsPanel)).EndInit();
            this.uxOrderTypesAndDetailsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxExtensionPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductKeyPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxHASPRadio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductKeyRadio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysRadio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderDetailsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxCommentTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPriorityComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOrderRefTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainButtonsPanel)).EndInit();
            this.uxMainButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxMiddlePanel)).EndInit();
            this.uxMiddlePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields

        /// <summary>
        /// Readonly detail controls, one per order type. ReplaceOrderDetailsControl keeps at most
        /// one of them in uxOrderDetailsPanel, which is why Dispose releases them explicitly.
        /// </summary>
        private readonly PrilerenOrderDetailsHaspUpdateControl _orderDetailsHaspUpdateControl;
        private readonly AksOrderDetailsKeysControl _orderDetailsKeysControl;
        private readonly AksOrderDetailsProductKeysControl _orderDetailsProductKeysControl;
        /// <summary>
        /// Subscribers to AddProductClick, invoked twice per add click with AddRemoveEvent true and
        /// then false.
        /// </summary>
        private AddProductProductionOrderEventHandler _addProductClick;
        /// <summary>
        /// With spectator mode, lets Save for Later and the details group stay enabled while the
        /// order type panel and priority are disabled.
        /// </summary>
        private bool _allowDescriptionUpdateModeActive;
        private bool _allowProduceNowButton;
        private EventHandler _batchCodesComboboxSelectedIndexChangedEventHandler;
        private bool _batchCodeSelectorLocked;
        private AksOrderProductsTreeListControl.CheckMultipleEditingFeatureFreeParamsEvent _checkMultipleEditingFeatureFreeParamsEventHandler;
        private CustomerEventHandler _customerChangeEventHandler;
        private EventHandler _customerClearButtonClickEventHandler;
        private EventHandler _customerSearchButtonClickEventHandler;
        private EventHandler _editMemoryButtonClickEventHandler;
        private AksOrderProductsTreeListControl.ExcludeFeatureEvent _excludeFeatureEventHandler;
        private EventHandler _featureFreeParamsButtonClickEventHandler;
        private EventHandler _locateHaspKeysButtonClickEventHandler;
        private EventHandler _newCustomerButtonClickEventHandler;
        private EventHandler _numberOfHaspUpdatesChangedEventHandler;
        private EventHandler _orderTypeChangedToKeysEventHandler;
        private EventHandler _orderTypeChangedToProductKeyEventHandler;
        private EventHandler _orderTypeChangedToUpdateEventHandler;
        /// <summary>
        /// Product-key lock mode: disables the type radios, hides the detail controls, and blocks
        /// Place Order and Save for Later.
        /// </summary>
        private bool _orderTypeLockProductKeyMode;
        private System.ComponentModel.CancelEventHandler _placeOrderButtonClickEventHandler;
        private System.ComponentModel.CancelEventHandler _produceNowButtonClickEventHandler;
        private EventHandler _productAddButtonClickEventHandler;
        private EventHandler _productRemoveButtonClickEventHandler;
        private EventHandler _productsListFocusedNodeChangeEventHandler;
        private System.ComponentModel.CancelEventHandler _saveForLaterButtonClickEventHandler;
        /// <summary>
        /// Set only through ActivateSpectatorMode; UpdateAllControls reads it in most of its
        /// decisions.
        /// </summary>
        private bool _spectatorModeActive;
        private AksOrderProductsTreeListControl.SpectatorModeChangedEventHandler _spectatorModeChangedEvent;
        /// <summary>
        /// Decides whether the product-key radio gets checked when the keys radio is forced off.
        /// </summary>
        private bool _updateRadioButtonEnabled;
        /// <summary>
        /// Combined with spectator mode to enable the confirmation check box; cleared by
        /// LockOrderTypeProductKeys.
        /// </summary>
        private bool _prompConfirmationEnabled;
        private EventHandler _viewDetailsButtonClickEventHandler;

        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private AksHelpButton uxAksHelpButton;
        private AksOrderProductsTreeListControl uxAksOrderProductsTreeListControl;
        private System.Windows.Forms.Label uxBatchCodeLabel;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraEditors.SimpleButton uxClearButton;
        private DevExpress.XtraEditors.SimpleButton uxCloseButton;
        private System.Windows.Forms.Label uxCommentLabel;
        private DevExpress.XtraEditors.TextEdit uxCommentTextBox;
        private DevExpress.XtraEditors.GroupControl uxCustomerGroup;
        private System.Windows.Forms.Label uxCustomerIDLabel;
        private AksPopupControl uxCustomerIDLookupEdit;
        private System.Windows.Forms.Label uxCustomerNameLabel;
        private AksPopupControl uxCustomerNameLookupEdit;
        private System.Windows.Forms.Label uxCustomerRefLabel;
        private AksPopupControl uxCustomerRefLookupEdit;
        private DevExpress.XtraEditors.PictureEdit uxExtensionPictureEdit;
        private DevExpress.XtraEditors.PanelControl uxFindCustomerPanel;
        private DevExpress.XtraEditors.CheckEdit uxHASPRadio;
        private DevExpress.XtraEditors.PictureEdit uxKeysPictureEdit;
        private DevExpress.XtraEditors.CheckEdit uxKeysRadio;
        private DevExpress.XtraEditors.PanelControl uxMainButtonsPanel;
        private DevExpress.XtraEditors.PanelControl uxMiddlePanel;
        private DevExpress.XtraEditors.SimpleButton uxNewCustomerButton;
        private DevExpress.XtraEditors.GroupControl uxOrderDetailsGroup;
        private DevExpress.XtraEditors.PanelControl uxOrderDetailsPanel;
        private DevExpress.XtraEditors.GroupControl uxOrderItemsGroup;
        private System.Windows.Forms.Label uxOrderRefLabel;
        private DevExpress.XtraEditors.TextEdit uxOrderRefTextBox;
        private DevExpress.XtraEditors.PanelControl uxOrderTypesAndDetailsPanel;
        private DevExpress.XtraEditors.SimpleButton uxPlaceOrderButton;
        private DevExpress.XtraEditors.ComboBoxEdit uxPriorityComboBox;
        private System.Windows.Forms.Label uxPriorityLabel;
        private DevExpress.XtraEditors.SimpleButton uxProduceNowButton;
        private DevExpress.XtraEditors.PictureEdit uxProductKeyPictureEdit;
        private DevExpress.XtraEditors.CheckEdit uxProductKeyRadio;
        private DevExpress.XtraEditors.SimpleButton uxSaveForLaterButton;
        private DevExpress.XtraEditors.SimpleButton uxSearchButton;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private DevExpress.XtraEditors.CheckEdit uxConfirmationCheckEdit;
        private DevExpress.XtraEditors.LabelControl uxBatchCodeValueLabel;
        private DevExpress.XtraEditors.SimpleButton uxViewDetailsButton;

        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so the constructor's
        /// UpdateAllControls already sees these defaults of true and the buttons and labels start
        /// enabled.
        /// </summary>
        private bool _hlKeysRadioButtonEnabled = true;
        private bool _placeOrderButtonEnabled = true;
        private bool _produceNowButtonEnabled = true;
        private bool _batchCodesEnabled = true;

    }
}

/*
 * A provisional-order dialog that puts a product/feature tree, a batch-code combo box, comment and
 * order-reference fields, and a Produce Now button behind the IAksOrderProductsContainer interface
 * and a set of public events. The tree-building and selection calls pass straight through to the
 * embedded tree list control. Clicks and other notifications from the child controls are re-raised
 * through the form's own events, with the form as sender. Three flags (spectator mode, produce-now
 * allowed in spectator mode, produce-now enabled) are combined in UpdateAllControls.
 * UpdateAllControls runs after each setter that can change them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Controls;


namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public partial class PrilerenProvisionalOrderForm : AksForm, IAksOrderProductsContainer
    {
        /// <summary>
        /// Set only by ActivateSpectatorMode. While true, the order-details group is disabled and
        /// the Produce Now state comes from _allowProduceNowButton instead of
        /// _produceNowButtonEnabled.
        /// </summary>
        private bool _spectatorModeActive;
        private bool _allowProduceNowButton;

        /// <summary>
        /// Backing delegates for the custom event accessors below. Each stays null until someone
        /// subscribes, which is why every forwarding handler checks for null before invoking.
        /// </summary>
        private EventHandler _produceNowButtonClickEventHandler;
        private EventHandler _productAddButtonClickEventHandler;
        private EventHandler _productRemoveButtonClickEventHandler;
        private EventHandler _editMemoryButtonClickEventHandler;
        private AksOrderProductsTreeListControl.SpectatorModeChangedEventHandler _spectatorModeChangedEvent;
        private AksOrderProductsTreeListControl.CheckMultipleEditingFeatureFreeParamsEvent _checkMultipleEditingFeatureFreeParamsEventHandler;
        private AksOrderProductsTreeListControl.ExcludeFeatureEvent _excludeFeatureEventHandler;
        private EventHandler _featureFreeParamsButtonClickEventHandler;
        private EventHandler _batchCodesComboboxSelectedIndexChangedEventHandler;

        /// <summary>
        /// Starts true, so outside spectator mode Produce Now is enabled until
        /// EnableProduceNowButton(false) is called.
        /// </summary>
        private bool _produceNowButtonEnabled = true;

        #region Constructor

        public PrilerenProvisionalOrderForm()
        {
            // Must run first: it creates the child controls that the subscriptions and tree setup
            // below rely on.
            InitializeComponent();

            // Forward the tree control's notifications to the handlers in the Event handlers
            // region. Those handlers re-raise them through this form's events.
            uxAksOrderProductsTreeListControl.ProductAddButtonClick += new EventHandler(uxAksOrderProductsTreeListControl_ProductAddButtonClick);
            uxAksOrderProductsTreeListControl.ProductRemoveButtonClick += new EventHandler(uxAksOrderProductsTreeListControl_ProductRemoveButtonClick);
            uxAksOrderProductsTreeListControl.EditMemoryButtonClick += new EventHandler(uxAksOrderProductsTreeListControl_EditMemoryButtonClick);
            uxAksOrderProductsTreeListControl.SpectatorModeChanged += new AksOrderProductsTreeListControl.SpectatorModeChangedEventHandler(uxAksOrderProductsTreeListControl_SpectatorModeChanged);
            uxAksOrderProductsTreeListControl.FeatureFreeParamsButtonClick += new EventHandler(uxAksOrderProductsTreeListControl_FeatureFreeParamsButtonClick);
            uxAksOrderProductsTreeListControl.CheckMultipleEditingFeatureFreeParams += new AksOrderProductsTreeListControl.CheckMultipleEditingFeatureFreeParamsEvent(checkMultipleEditingFeatureFreeParams);
            uxAksOrderProductsTreeListControl.ExcludeFeature += new AksOrderProductsTreeListControl.ExcludeFeatureEvent(excludeFeature);

            // Puts the tree control into provisional mode. Then the free-parameters and
            // edit-memory buttons are hidden, so this dialog starts without those two actions.
            uxAksOrderProductsTreeListControl.SetProvisinalMode(true);

            uxAksOrderProductsTreeListControl.ShowFeatureFreeParametersButton(false);
            uxAksOrderProductsTreeListControl.ShowEditMemoryButton(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes the comment text box directly. The designer caps user typing at 250
        /// characters.
        /// </summary>
        public string OrderComment
        {
            get { return uxCommentTextBox.Text; }
            set { uxCommentTextBox.Text = value; }
        }


        /// <summary>
        /// Reads and writes the order-reference text box, which the designer also limits to 250
        /// characters of typed input.
        /// </summary>
        public string OrderRef
        {
            get { return uxOrderRefTextBox.Text; }
            set { uxOrderRefTextBox.Text = value; }
        }

        /// <summary>
        /// Each event accessor stores subscribers in a private delegate field rather than a
        /// compiler-generated one. The matching private handler can then fire it with the form as
        /// sender.
        /// </summary>
        public event EventHandler EditMemoryButtonClick
        {
            add { _editMemoryButtonClickEventHandler += value; }
            remove { _editMemoryButtonClickEventHandler -= value; }
        }




        public event AksOrderProductsTreeListControl.SpectatorModeChangedEventHandler SpectatorModeChanged
        {
            add { _spectatorModeChangedEvent += value; }
            remove { _spectatorModeChangedEvent -= value; }
        }

        public event EventHandler ProduceNowButtonClick
        {
            add { _produceNowButtonClickEventHandler += value; }
            remove { _produceNowButtonClickEventHandler -= value; }
        }

        public event EventHandler SelectedBatchCodeChanged
        {
            add { _batchCodesComboboxSelectedIndexChangedEventHandler += value; }
            remove { _batchCodesComboboxSelectedIndexChangedEventHandler -= value; }
        }

        public event EventHandler ProductAddButtonClick
        {
            add { _productAddButtonClickEventHandler += value; }
            remove { _productAddButtonClickEventHandler -= value; }
        }

        public event EventHandler ProductRemoveButtonClick
        {
            add { _productRemoveButtonClickEventHandler += value; }
            remove { _productRemoveButtonClickEventHandler -= value; }
        }

        public event EventHandler FeatureFreeParamsButtonClick
        {
            add { _featureFreeParamsButtonClickEventHandler += value; }
            remove { _featureFreeParamsButtonClickEventHandler -= value; }
        }

        /// <summary>
        /// The delegate takes only an event-args object, with no sender, so subscribers receive the
        /// same args instance the tree control raised.
        /// </summary>
        public event AksOrderProductsTreeListControl.CheckMultipleEditingFeatureFreeParamsEvent CheckMultipleEditingFeatureFreeParams
        {
            add { _checkMultipleEditingFeatureFreeParamsEventHandler += value; }
            remove { _checkMultipleEditingFeatureFreeParamsEventHandler -= value; }
        }


        public event AksOrderProductsTreeListControl.ExcludeFeatureEvent ExcludeFeature
        {
            add { _excludeFeatureEventHandler += value; }
            remove { _excludeFeatureEventHandler -= value; }
        }

        #endregion

        #region Public functions

        #region IAksOrderProductsContainer

        /// <summary>
        /// Each member in this region delegates to the tree list control with the same arguments
        /// and returns its result unchanged.
        /// </summary>
        public void ClearAllOrderProducts()
        {
            uxAksOrderProductsTreeListControl.ClearAllOrderProducts();
        }

        /// <summary>
        /// Begin, then any number of AddOrderProduct/AddFeatureToProduct calls, then
        /// EndAddOrderProducts: the tree control brackets a batch of additions between these calls.
        /// </summary>
        public void BeginAddOrderProducts()
        {
            uxAksOrderProductsTreeListControl.BeginAddOrderProducts();
        }

        /// <summary>
        /// Returns the tree control's handle for the new product. The handle is later passed as
        /// inOwner to AddFeatureToProduct.
        /// </summary>
        public object AddOrderProduct(string inName, string inScopeName, string inLicense, bool inIsProvisional, object inParam)
        {
            return uxAksOrderProductsTreeListControl.AddOrderProduct(inName, inScopeName, inLicense, inIsProvisional, inParam);
        }

        public object AddFeatureToProduct(
            object inOwner,
            string inName,
            string inLicense,
            bool inHasFreeParams,
            bool inHasFullFreeParams,
            bool inWasModified,
            object inParam)
        {
            return uxAksOrderProductsTreeListControl.AddFeatureToProduct(inOwner, inName, inLicense, inHasFreeParams, inHasFullFreeParams, inWasModified, inParam);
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
        /// The flag is stored before UpdateAllControls so that the recomputation sees the new mode.
        /// </summary>
        public void ActivateSpectatorMode(bool inActivate)
        {
            _spectatorModeActive = inActivate;
            uxAksOrderProductsTreeListControl.ActivateSpectatorMode(inActivate);
            UpdateAllControls();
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
        /// UpdateAllControls runs afterwards so Produce Now and the order-details group reflect the
        /// current flags.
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
            uxAksOrderProductsTreeListControl.ShowEditMemoryButton(false);
        }

        public void EnableFeatureFreeParametersButton(bool inEnabled)
        {
            uxAksOrderProductsTreeListControl.ShowFeatureFreeParametersButton(false);
        }

        public void ShowEditMemoryButton(bool inEnabled)
        {
            uxAksOrderProductsTreeListControl.ShowEditMemoryButton(false);
        }

        public void ShowFeatureFreeParametersButton(bool inEnabled)
        {
            uxAksOrderProductsTreeListControl.ShowFeatureFreeParametersButton(false);
        }

        /// <summary>
        /// Expects the handle to be a TreeListNode whose Tag is a
        /// PrilerenProductOrderTreeListNodeTag. Any other value, including null, is ignored without
        /// error.
        /// </summary>
        public void ModifyFeatureConflicts(
            object inNode,
            bool inConflicts)
        {
            if (inNode != null)
            {
                TreeListNode TMP_nodeHandle = inNode as TreeListNode;
                if (TMP_nodeHandle != null)
                {
                    PrilerenProductOrderTreeListNodeTag TMP_nodeTag = TMP_nodeHandle.Tag as PrilerenProductOrderTreeListNodeTag;
                    if (TMP_nodeTag != null)
                    {
                        TMP_nodeTag.Conflicts = inConflicts;
                    }
                }
            }
        }

        /// <summary>
        /// Expands the given node's parent and everything below it, so the feature becomes visible
        /// under its product. A node with no parent is left as it is.
        /// </summary>
        public void ExpandFeatureNode(object inNodeHandle)
        {
            if (inNodeHandle != null)
            {
                TreeListNode TMP_featureNodeHandle = inNodeHandle as TreeListNode;
                if (TMP_featureNodeHandle != null)
                {
                    if (TMP_featureNodeHandle.ParentNode != null)
                    {
                        TMP_featureNodeHandle.ParentNode.ExpandAll();
                    }
                }
            }
        }

        public void SelectOrderProductByIndex(int inIndex)
        {
            uxAksOrderProductsTreeListControl.SelectOrderProductByIndex(inIndex);
        }

        public ProductInfo GetOrderProductTagByIndex(int inIndex)
        {
            return uxAksOrderProductsTreeListControl.GetOrderProductTagByIndex(inIndex);
        }

        /// <summary>
        /// Counts and index-based lookups are answered by the tree control. Callers can loop from 0
        /// to GetOrderProductCount() - 1 and then over GetProductFeatureCount for each product.
        /// </summary>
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


        #endregion

        /// <summary>
        /// Only matters while spectator mode is active; otherwise UpdateAllControls ignores this
        /// flag.
        /// </summary>
        public void AllowProduceNowButtonOnSpectatorMode(bool inAllow)
        {
            _allowProduceNowButton = inAllow;
            UpdateAllControls();
        }

        /// <summary>
        /// Derives Produce Now and order-details enabled state from the three flags. Outside
        /// spectator mode Produce Now follows _produceNowButtonEnabled and details are enabled. In
        /// spectator mode, with _allowProduceNowButton false and _produceNowButtonEnabled true,
        /// Produce Now is disabled and so are the details.
        /// </summary>
        private void UpdateAllControls()
        {
            bool TMP_produceNowEnabled = _produceNowButtonEnabled;
            bool TMP_orderDetailsEnabled = true;

            if (_spectatorModeActive)
            {
                TMP_produceNowEnabled = _allowProduceNowButton;
                TMP_orderDetailsEnabled = false;
            }

            uxProduceNowButton.Enabled = TMP_produceNowEnabled;
            uxOrderDetailsGroup.Enabled = TMP_orderDetailsEnabled;
        }

        #region Batch code functions

        /// <summary>
        /// Clearing the items list leaves no selection, so GetSelectedBatchCodeParam then returns
        /// null.
        /// </summary>
        public void ClearAllBatchCodes()
        {
            uxBatchCodeComboBox.Properties.Items.Clear();
        }

        /// <summary>
        /// Pair with EndAddBatchCodes around a run of AddBatchCode calls, so the combo box's item
        /// updates are grouped.
        /// </summary>
        public void BeginAddBatchCodes()
        {
            uxBatchCodeComboBox.Properties.BeginUpdate();
        }

        /// <summary>
        /// Wraps the display text and caller's parameter in one list item.
        /// GetSelectedBatchCodeParam later reads the parameter back through the item's Tag.
        /// </summary>
        public void AddBatchCode(string inBatchCode, object inParam)
        {
            AksGenericListboxItem TMP_item = new AksGenericListboxItem(inBatchCode, inParam);

            uxBatchCodeComboBox.Properties.Items.Add(TMP_item);
        }

        public void EndAddBatchCodes()
        {
            uxBatchCodeComboBox.Properties.EndUpdate();
        }

        /// <summary>
        /// Returns null when nothing is selected or the selected item is not an
        /// AksGenericListboxItem. Otherwise it returns that item's Tag.
        /// </summary>
        public object GetSelectedBatchCodeParam()
        {
            object TMP_result = null;

            if (uxBatchCodeComboBox.SelectedItem != null)
            {
                AksGenericListboxItem TMP_item = uxBatchCodeComboBox.SelectedItem as AksGenericListboxItem;

                if (TMP_item != null)
                {
                    TMP_result = TMP_item.Tag;
                }
            }

            return TMP_result;
        }

        /// <summary>
        /// Clamps the index into range instead of throwing. With 3 items, -2 selects index 0 and 7
        /// selects index 2. With an empty list nothing is selected. Changing the selection fires
        /// SelectedIndexChanged, which is forwarded to SelectedBatchCodeChanged.
        /// </summary>
        public void SelectBatchCodeByIndex(int inIndex)
        {
            if (uxBatchCodeComboBox.Properties.Items.Count > 0)
            {
                if (inIndex < 0)
                {
                    inIndex = 0;
                }
                else if (inIndex > uxBatchCodeComboBox.Properties.Items.Count - 1)
                {
                    inIndex = uxBatchCodeComboBox.Properties.Items.Count - 1;
                }

                uxBatchCodeComboBox.SelectedIndex = inIndex;
            }
        }

        /// <summary>
        /// Enables or disables the label together with the combo box, then recomputes the button
        /// and details state from the flags.
        /// </summary>
        public void EnableBatchCodes(bool inEnable)
        {
            uxBatchCodeComboBox.Enabled = inEnable;
            uxBatchCodeLabel.Enabled = inEnable;

            UpdateAllControls();
        }

        /// <summary>
        /// Records the request rather than setting the button directly. In spectator mode the value
        /// stays stored but has no effect until spectator mode is turned off.
        /// </summary>
        public void EnableProduceNowButton(bool inEnable)
        {
            _produceNowButtonEnabled = inEnable;

            UpdateAllControls();
        }
        #endregion

        #endregion

        #region Event handlers

        /// <summary>
        /// Wired in the designer. Re-raises the combo box change as SelectedBatchCodeChanged with
        /// the form, not the combo box, as sender.
        /// </summary>
        private void uxBatchCodeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_batchCodesComboboxSelectedIndexChangedEventHandler != null)
            {
                _batchCodesComboboxSelectedIndexChangedEventHandler(this, e);
            }
        }

        private void uxAksOrderProductsTreeListControl_ProductAddButtonClick(object sender, EventArgs e)
        {
            if (_productAddButtonClickEventHandler != null)
            {
                _productAddButtonClickEventHandler(this, e);
            }
        }

        private void uxAksOrderProductsTreeListControl_ProductRemoveButtonClick(object sender, EventArgs e)
        {
            if (_productRemoveButtonClickEventHandler != null)
            {
                _productRemoveButtonClickEventHandler(this, e);
            }
        }

        private void uxAksOrderProductsTreeListControl_EditMemoryButtonClick(object sender, EventArgs e)
        {
            if (_editMemoryButtonClickEventHandler != null)
            {
                _editMemoryButtonClickEventHandler(this, e);
            }
        }

        /// <summary>
        /// Forwards the tree control's args unchanged, so subscribers get the same
        /// SpectatorModeChangedyEventArgs instance.
        /// </summary>
        private void uxAksOrderProductsTreeListControl_SpectatorModeChanged(object sender, SpectatorModeChangedyEventArgs e)
        {
            if (_spectatorModeChangedEvent != null)
            {
                _spectatorModeChangedEvent(this, e);
            }
        }

        private void uxAksOrderProductsTreeListControl_FeatureFreeParamsButtonClick(object sender, EventArgs e)
        {
            if (_featureFreeParamsButtonClickEventHandler != null)
            {
                _featureFreeParamsButtonClickEventHandler(this, e);
            }
        }

        /// <summary>
        /// Passes the tree control's args object through. Whatever a subscriber sets on it is
        /// visible to the tree control after this returns.
        /// </summary>
        private void checkMultipleEditingFeatureFreeParams(CheckMultipleEditingFeatureFreeParamsEventArgs e)
        {
            if (_checkMultipleEditingFeatureFreeParamsEventHandler != null)
            {
                _checkMultipleEditingFeatureFreeParamsEventHandler(e);
            }
        }

        private void excludeFeature(ExcludeFeatureEventArgs e)
        {
            if (_excludeFeatureEventHandler != null)
            {
                _excludeFeatureEventHandler(e);
            }
        }

        /// <summary>
        /// Wired in the designer. Subscribers to ProduceNowButtonClick decide what producing means.
        /// With no subscriber the click does nothing.
        /// </summary>
        private void uxProduceNowButton_Click(object sender, EventArgs e)
        {
            if (_produceNowButtonClickEventHandler != null)
            {
                _produceNowButtonClickEventHandler(this, e);
            }
        }
        #endregion

    }
}

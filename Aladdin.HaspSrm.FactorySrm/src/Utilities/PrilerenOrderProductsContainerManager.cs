/*
 * Keeps an order's product list and the order-products container control in step.
 * InitializeProductInfoArray loads every vendor product that matches the current filter into
 * _arrayOfProductInfo, with features and fixed free parameters for products already in the order.
 * InitializeOrderProductsInForm then rebuilds the container from the in-order entries, flags
 * conflicting features, enables buttons and raises ContainerInitialize. The container's button
 * events change the InOrder, SequenceID and FixedParameters state of those shared entries and then
 * call the rebuild again. InitializeProductInfoArray must run first, because it sets
 * _currentOrder, and _currentVendor is set only by the rebuild.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aladdin.HaspSrm.RenmeRel;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    /// <summary>
    /// Signature for ContainerInitialize handlers; the arguments are built from the number of
    /// products shown in the order and a free-parameter flag.
    /// </summary>
    public delegate void OrderProductContainerInitializeEventHandler(
        object sender,
        OrderProductContainerInitializeEventArgs e);

    /// <summary>
    /// Derives from AksFormManager; a null container passed to the constructor leaves the control
    /// unsubscribed and turns the rebuild and most handlers into no-ops.
    /// </summary>
    public class PrilerenOrderProductsContainerManager : AksFormManager
    {
        #region Fields

        /// <summary>
        /// Created in the constructor and fed the current product list, mode flags and order
        /// whenever the memory form is initialized.
        /// </summary>
        private readonly AksEditOrderMemoryFormManager _prilerenEditOrderMemoryFormManager;
        /// <summary>
        /// May be null; callers check it before each use.
        /// </summary>
        private readonly IAksOrderProductsContainer _iPrilerenOrderProductsContainer;
        /// <summary>
        /// Shows the product selection dialog and counts how many products can still be added,
        /// which drives the add button.
        /// </summary>
        private readonly PrilerenSelectProductFormManager _selectProductFormManager;
        /// <summary>
        /// Backing delegate for AddProductToOrderEvent; AddingProductToOrder forwards the selection
        /// dialog's requests to it.
        /// </summary>
        private AddProductToOrderEventHandler _addProductToOrderEventHandler;
        /// <summary>
        /// Backing delegate for ContainerInitialize, raised at the end of each rebuild and when a
        /// feature is excluded.
        /// </summary>
        private OrderProductContainerInitializeEventHandler _containerInitializeEvent;
        /// <summary>
        /// Reset at the start of each load and each rebuild, then set when any product looked at
        /// has free memory segments; the rebuild's value enables the edit-memory button.
        /// </summary>
        private bool _containsFreeSegments;
        /// <summary>
        /// Set only by InitializeProductInfoArray; while it is null the add dialog is not shown and
        /// the addable count stays 0.
        /// </summary>
        private IOrder _currentOrder;
        /// <summary>
        /// Set only by the single-argument InitializeOrderProductsInForm; the add and
        /// free-parameter handlers reuse it when they trigger a rebuild.
        /// </summary>
        private IVendor _currentVendor;
        /// <summary>
        /// Chooses ObjectFilter.Initial over Customized on the next load and is passed to the
        /// selection dialog and the memory form.
        /// </summary>
        private bool _initialProductsModeActive;
        /// <summary>
        /// Next free sequence ID. ReorganizeProductSequence sets it to the in-order count plus one,
        /// and newly added products take this value until the next rebuild renumbers them.
        /// </summary>
        private int _sequenceCounter;
        /// <summary>
        /// Last value reported by the container's SpectatorModeChanged event; it is read only when
        /// the memory form is initialized.
        /// </summary>
        private bool _spectatorModeActive;
        /// <summary>
        /// Holds every product fetched for the vendor, whether or not it is in the order; the
        /// InOrder flag decides which ones become rows.
        /// </summary>
        private List<ProductInfo> _arrayOfProductInfo = new List<ProductInfo>();

        #endregion

        #region Interface Members

        #region Events

        /// <summary>
        /// Raised with no arguments after products are added or removed.
        /// </summary>
        public event HLKeysDelegate HLKeysEnable;

        /// <summary>
        /// Subscribers learn how many products the container shows and whether free parameters
        /// remain to be set.
        /// </summary>
        public event OrderProductContainerInitializeEventHandler ContainerInitialize
        {
            add { _containerInitializeEvent += value; }
            // ReSharper disable DelegateSubtraction
            remove { _containerInitializeEvent -= value; }
            // ReSharper restore DelegateSubtraction
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the order product Info list  from the Vendor and Order object.
        /// </summary>
        /// <param name="inOrder">The order.</param>
        /// <param name="inVendor">The Vendor.</param>
        /// <param name="IsNewOrder">if set to <c>true</c> [is new order].</param>
        /// <returns>count of the orders</returns>
        public int InitializeProductInfoArray(IOrder inOrder, IVendor inVendor, bool IsNewOrder)
        {
            // Stored before the loop because IsProductInOrder and LoadProductInfoDataFromFactoryDB
            // read the order through this field, for stored free parameters and excluded features.
            _currentOrder = inOrder;
            _sequenceCounter = 0;
            _containsFreeSegments = false;
            int productsCnt = 0;
            // A fresh list replaces the old one, so entries from a previous order are dropped;
            // callers still holding the list returned by GetProductsArray keep the old instance.
            _arrayOfProductInfo = new List<ProductInfo>();

            List<IProduct> productsList;

            // Initial-only mode fetches only initial products; otherwise customized products are
            // fetched.
            var filter = _initialProductsModeActive
                ? ObjectFilter.Initial
                : ObjectFilter.Customized;

            // When no settings object exists, imports stay allowed by default.
            var settings = AksSettings.GetAksSettings();
            var allowImports = true;
            if (settings != null)
            {
                allowImports = settings.AllowImports;
            }
            FdbReturnCode returnCode = _appContext.ContextInfo.HaspSrmDB.HaspGetProductsByFilter(inVendor.VendorID, filter,
                                                                                                 out productsList, allowImports);


            // On a failed query or a null list the array stays empty and the method returns 0.
            if (returnCode == FdbReturnCode.RET_SUCCESS && productsList != null)
            {
                // The returned count covers all fetched products, not only those in the order.
                productsCnt = productsList.Count;
                foreach (IProduct p in productsList)
                {
                    // Checked over every fetched product, including products not in the order; the
                    // rebuild recomputes the flag over in-order products only.
                    if (p.HasFreeSegments)
                    {
                        _containsFreeSegments = true;
                    }

                    // For a new order no features are loaded, so every entry starts without
                    // feature data.
                    if (IsNewOrder)
                    {
                        _arrayOfProductInfo.Add(new ProductInfo(p));
                    }
                    else
                    {
                        // Only products the order already holds get their features, fixed
                        // parameters and stored sequence loaded; the rest remain bare entries the
                        // user can still add.
                        bool productExistsInOrder = IsProductInOrder(_currentOrder, p);
                        if (productExistsInOrder)
                        {
                            // Initialize a FeatureItemInfo collection
                            List<FeatureItemInfo> arrayOfFeaturesInfo;
                            LoadProductInfoDataFromFactoryDB(p, inVendor, out arrayOfFeaturesInfo);
                            int productSequenceID;
                            // The return code is not checked; the sequence read from the order is
                            // stored with the product.
                            _currentOrder.GetOrderProductSequence(p.ID, out productSequenceID);
                            _arrayOfProductInfo.Add(new ProductInfo(p, arrayOfFeaturesInfo, true, productSequenceID));
                        }
                        else
                        {
                            _arrayOfProductInfo.Add(new ProductInfo(p));
                        }
                    }
                }
            }
            return productsCnt;
        }

        /// <summary>
        /// Initializes the order products in form.
        /// </summary>
        /// <param name="inVendor">The Vendor.</param>
        /// <param name="inSelectedProductInfo">The product info object to be selected after insertion.</param>
        public void InitializeOrderProductsInForm(IVendor inVendor, ProductInfo inSelectedProductInfo)
        {
            // Initialize whole container of order products
            InitializeOrderProductsInForm(inVendor);

            // Select and ensure visual of the specified product
            if ((_iPrilerenOrderProductsContainer != null) && (inSelectedProductInfo != null))
            {
                // After the rebuild, rows are matched to the requested product by product ID
                // rather than by reference, so a different ProductInfo instance for the same
                // product still finds its row.
                int count = _iPrilerenOrderProductsContainer.GetOrderProductCount();
                for (int i = 0; i < count; ++i)
                {
                    ProductInfo productInfo = _iPrilerenOrderProductsContainer.GetOrderProductTagByIndex(i);
                    if ((productInfo != null) && (inSelectedProductInfo.Product.ID == productInfo.Product.ID))
                    {
                        _iPrilerenOrderProductsContainer.SelectOrderProductByIndex(i);
                        // Only the first row with a matching product ID is selected.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the order products in form.
        /// </summary>
        /// <param name="inVendor">The Vendor.</param>
        /// <param name="inSelectedFeatureInfo">The feature info object to be selected after insertion.</param>
        public void InitializeOrderProductsInForm(IVendor inVendor, FeatureItemInfo inSelectedFeatureInfo)
        {
            // Initialize whole container of order products
            InitializeOrderProductsInForm(inVendor);

            // Select and ensure visual of the specified product
            if ((_iPrilerenOrderProductsContainer != null) && (inSelectedFeatureInfo != null))
            {
                // The product row is located first by product ID, then the feature is searched
                // among that row's feature rows by feature ID.
                int productCount = _iPrilerenOrderProductsContainer.GetOrderProductCount();
                for (int i = 0; i < productCount; ++i)
                {
                    ProductInfo productInfo = _iPrilerenOrderProductsContainer.GetOrderProductTagByIndex(i);
                    if ((productInfo != null) && (inSelectedFeatureInfo.Product.ID == productInfo.Product.ID))
                    {
                        int featureCount = _iPrilerenOrderProductsContainer.GetProductFeatureCount(i);
                        for (int j = 0; j < featureCount; ++j)
                        {
                            FeatureItemInfo featureInfo = _iPrilerenOrderProductsContainer.GetProductFeatureTagByIndex(i, j);
                            if ((featureInfo != null) && (featureInfo.Feature.ID == inSelectedFeatureInfo.Feature.ID))
                            {
                                _iPrilerenOrderProductsContainer.SelectProductFeatureByIndex(i, j);
                                break;
                            }
                        }
                        // Stops after the first matching product even when none of its features
                        // matched, so nothing is selected in that case.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the order products in form.
        /// </summary>
        /// <param name="inVendor">The Vendor.</param>
        public void InitializeOrderProductsInForm(IVendor inVendor)
        {
            // Set current vendor
            _currentVendor = inVendor;

            // The vendor is stored even when there is no container, so later rebuilds triggered by
            // handlers use it.
            if (_iPrilerenOrderProductsContainer != null)
            {
                // Set wating cursor while processing all order products (can be long)
                Cursor oldCursor = Cursor.Current;
                // The wait cursor is put back to the saved cursor at the end of this block.
                Cursor.Current = Cursors.WaitCursor;
                // Recomputed below from in-order products only.
                _containsFreeSegments = false;

                // Clear all products in custom grid
                if (_arrayOfProductInfo != null)
                {
                    // Sorted by ProductInfo's own comparison so rows and sequence numbers follow
                    // the same order.
                    _arrayOfProductInfo.Sort();
                    
                    // Counts rows added; it drives the remove button and the event's product
                    // count.
                    int count = 0;
                    // Rows are removed before insertion begins, and EndAddOrderProducts closes the
                    // batch after all rows and conflict marks are in place.
                    _iPrilerenOrderProductsContainer.ClearAllOrderProducts();
                    _iPrilerenOrderProductsContainer.BeginAddOrderProducts();
                    // Renumbers in-order products 1, 2, 3 in sorted order before rows are added,
                    // which closes gaps left by removals and collapses the shared value given to
                    // newly added products.
                    ReorganizeProductSequence();
                    // Go though all invalid on current vendor products
                    foreach (ProductInfo productInfo in _arrayOfProductInfo)
                    {
                        IProduct product = productInfo.Product;
                        int productScope = productInfo.Product.ProductScope;
                        // Products not in the order stay in the list for the add dialog but get no
                        // row.
                        bool isProductInOrder = productInfo.InOrder;

                        //  2.6	Showing related & unrelated features of the attachable products
                        // Is product been inserted to the order
                        if (isProductInOrder)
                        {
                            if (product.HasFreeSegments)
                            {
                                _containsFreeSegments = true;
                            }

                            ++count;
                            // Add new product to order and initialize it with basic information
                            object productNodeHandle = _iPrilerenOrderProductsContainer.AddOrderProduct(product.Name,
                                                                                                   product.ProductScopeName,
                                                                                                   string.Empty,
                                                                                                   product.Type ==
                                                                                                   ProductType.
                                                                                                       OemVendorKey, 
                                                                                                   productInfo);

                            // Add product related attached features
                            List<FeatureItemInfo> arrayOfFeaturesInfo = productInfo.ArrayOfFeaturesInfo;
                            if (arrayOfFeaturesInfo != null)
                            {
                                // Sorts the product's own list in place, so the new order
                                // persists. Unfixed full-free features come first and regular
                                // features last, with descending feature IDs among equals.
                                arrayOfFeaturesInfo.Sort(CompareFeaturesByFreeParam);
                                foreach (FeatureItemInfo featureItemInfo in arrayOfFeaturesInfo)
                                {
                                    // Clears this product's conflict flags, then flags the same
                                    // feature ID in earlier in-order products of the same scope.
                                    // Flags on a product therefore settle only after all later
                                    // products are processed.
                                    TagConflictingProductFeatures(productInfo, featureItemInfo.Feature.ID, productScope);
                                    string featureName = featureItemInfo.Feature.Name;
                                    // The edited script, not the base license, is what the row
                                    // shows.
                                    LicenseScript licenseScriptToShow = featureItemInfo.EditedLicenseScript;
                                    
                                    string licenseDescription;
                                    // With fixed values, the description comes from a fresh copy
                                    // of the edited script's hash with those values applied as
                                    // free parameters, so the row shows the chosen values.
                                    if (featureItemInfo.FixedParameters != null)
                                    {
                                        LicenseScript tempScript = new LicenseScript(licenseScriptToShow.ScriptHash, licenseScriptToShow.FeatureIdentifier);
                                        tempScript.SetFreeParameters(featureItemInfo.FixedParameters.ToString());
                                        licenseDescription = tempScript.GetLicenseDescription(false);
                                    }
                                    else
                                    {
                                        licenseDescription = licenseScriptToShow.GetLicenseDescription(false);
                                    }
                                    
                                    // The call above has just cleared this feature's conflict
                                    // flag, so the flag is false here; conflicts found by later
                                    // products are shown by
                                    // VisuallyModifyConflictingFeatureInOrder.
                                    bool featureHasFreeParams = (licenseScriptToShow.HasFreeParameters &&
                                                                 (!featureItemInfo.FeatureConflicts));
                                    // Read from the base license script rather than the edited
                                    // one.
                                    bool hasOneFullFreeParams = featureItemInfo.LicenseScript.IsFullFreeParams;
                                    bool hasFreeParamsWithFixedValues = featureItemInfo.FixedParameters != null;
                                    
                                    object featureNodeHandle = _iPrilerenOrderProductsContainer.
                                                                   AddFeatureToProduct(productNodeHandle, featureName,
                                                                                       licenseDescription,
                                                                                       featureHasFreeParams,
                                                                                       hasOneFullFreeParams,
                                                                                       hasFreeParamsWithFixedValues,
                                                                                       featureItemInfo);
                                    // Keeps the node handle so conflict marking and node expansion
                                    // can address this feature row after all rows exist.
                                    featureItemInfo.FeatureNodeHandle = featureNodeHandle;
                                }
                            }
                        }
                    }
                    
                    // Alert related product features that they're not available
                    bool isFeatureFreeParams = VisuallyModifyConflictingFeatureInOrder();

                    // Finish insertion procedure
                    _iPrilerenOrderProductsContainer.EndAddOrderProducts();


                    // Enable/disable all order operations'
                    int addableProductsSum = 0;
                    // Without a current order the add button is disabled.
                    if (_currentOrder != null)
                    {
                        addableProductsSum = _selectProductFormManager.GetAddableValidProductsCount(_arrayOfProductInfo, _initialProductsModeActive, _currentOrder);
                    }
                    _iPrilerenOrderProductsContainer.EnableAddProductButton(addableProductsSum > 0);
                    _iPrilerenOrderProductsContainer.EnableRemoveProductButton(count > 0);
                    _iPrilerenOrderProductsContainer.EnableEditMemoryButton(_containsFreeSegments);
                    _iPrilerenOrderProductsContainer.EnableFeatureFreeParametersButton(isFeatureFreeParams);

                    if (_containerInitializeEvent != null)
                    {
                        // The event gets a narrower flag than the button: true only if some
                        // free-parameter feature is still unfixed, not conflicting and not
                        // excluded. If every such feature is already fixed, the button is enabled
                        // but the event reports false.
                        if (isFeatureFreeParams)
                        {
                            isFeatureFreeParams = GetIsNotFixedFreeParams();
                        }
                        var initArgs = new OrderProductContainerInitializeEventArgs(count, isFeatureFreeParams);
                        _containerInitializeEvent(this, initArgs);
                    }
                }
                else
                {
                    // With no product list, the container is emptied, every order button is
                    // disabled, and subscribers are told zero products and no free parameters.
                    _iPrilerenOrderProductsContainer.ClearAllOrderProducts();
                    _iPrilerenOrderProductsContainer.EnableRemoveProductButton(false);
                    _iPrilerenOrderProductsContainer.EnableAddProductButton(false);
                    _iPrilerenOrderProductsContainer.EnableEditMemoryButton(false);
                    _iPrilerenOrderProductsContainer.EnableFeatureFreeParametersButton(false);
                    if (_containerInitializeEvent != null)
                    {
                        var initArgs = new OrderProductContainerInitializeEventArgs(0, false);
                        _containerInitializeEvent(this, initArgs);
                    }
                }
                // Reset old cursor
                Cursor.Current = oldCursor;
            }
        }
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the application context first because both sub-form managers are built from it.
        /// </summary>
        public PrilerenOrderProductsContainerManager(MainAppContext inApplicationContext,
            IAksOrderProductsContainer inIPrilerenOrderProductsContainer)
        {
            _appContext = inApplicationContext;
            _iPrilerenOrderProductsContainer = inIPrilerenOrderProductsContainer;

            // Handlers are attached only to a non-null container; with none, no button events
            // reach this manager.
            if (_iPrilerenOrderProductsContainer != null)
            {
                _iPrilerenOrderProductsContainer.ProductAddButtonClick += _iPrilerenOrderProductsContainer_ProductAddButtonClick;
                _iPrilerenOrderProductsContainer.ProductRemoveButtonClick += _iPrilerenOrderProductsContainer_ProductRemoveButtonClick;
                _iPrilerenOrderProductsContainer.EditMemoryButtonClick += _iPrilerenOrderProductsContainer_EditMemoryButtonClick;
                _iPrilerenOrderProductsContainer.SpectatorModeChanged += _iPrilerenOrderProductsContainer_SpectatorModeChanged;
                _iPrilerenOrderProductsContainer.FeatureFreeParamsButtonClick += _iPrilerenOrderProductsContainer_FeatureFreeParamsButtonClick;
                _iPrilerenOrderProductsContainer.CheckMultipleEditingFeatureFreeParams += _iPrilerenOrderProductsContainer_CheckMultipleEditingFeatureFreeParams;
                _iPrilerenOrderProductsContainer.ExcludeFeature += _iPrilerenOrderProductsContainer_ExcludeFeature;
            }

            //create sub-forms
            _selectProductFormManager = new PrilerenSelectProductFormManager(_appContext);
            _prilerenEditOrderMemoryFormManager = new AksEditOrderMemoryFormManager(_appContext);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Notifies subscribers after the order's product mix changes.
        /// </summary>
        private void SetEnableHLKeys()
        {
            if (HLKeysEnable != null)
                HLKeysEnable();
        }

        /// <summary>
        /// Passes the reset on to the memory form manager's segment lists.
        /// </summary>
        public void ResetMemoryForm()
        {
            if (_prilerenEditOrderMemoryFormManager != null)
                _prilerenEditOrderMemoryFormManager.ResetSegmentsLists();
        }

        /// <summary>
        /// Reinitializes the memory form from the current product list and modes, so removed or
        /// added products are reflected there.
        /// </summary>
        public void UpdateMemoryForm()
        {
            if (_prilerenEditOrderMemoryFormManager != null)
                _prilerenEditOrderMemoryFormManager.InitEditOrderMemoryForm(_arrayOfProductInfo,
                                                                       _initialProductsModeActive,
                                                                       _spectatorModeActive,
                                                                       _currentOrder);
        }

        /// <summary>
        /// Returns the live list, not a copy; changes made through it affect the next rebuild, and
        /// the next InitializeProductInfoArray replaces it.
        /// </summary>
        public List<ProductInfo> GetProductsArray()
        {
            return _arrayOfProductInfo;
        }

        /// <summary>
        /// Replaces the order's free memory wholesale: every current free segment is queued for
        /// deletion and the memory form's pending segments are queued for addition in one database
        /// update. If reading the current segments fails, that code is returned and nothing is
        /// updated.
        /// </summary>
        public FdbReturnCode UpdateOrderSegments(ref IOrder inIOrder)
        {
            IMemorySegment newIMemorySegment;
            List<IMemorySegment> curSegments;
            List<IMemorySegment> segsForAdd = new List<IMemorySegment>();
            List<IMemorySegment> segsForDelete = new List<IMemorySegment>();

            // Otherwise the add list stays empty and only deletions are sent.
            if (_prilerenEditOrderMemoryFormManager != null)
                segsForAdd = _prilerenEditOrderMemoryFormManager.GetSegmentsToAdd();

            //  2.23	Modifying order memory	
            FdbReturnCode retCode =
                _appContext.ContextInfo.HaspSrmDB.HaspGetOrderFreeMemorySegments(inIOrder.ID, out curSegments);
            if (retCode == FdbReturnCode.RET_SUCCESS)
            {
                foreach (IMemorySegment current in curSegments)
                {
                    // Each deletion entry is a new segment object keyed by the existing segment
                    // ID, with zero offset and size, empty data and the original memory ID.
                    newIMemorySegment = _appContext.ContextInfo.HaspSrmDB.HaspGetNewMemorySegment(current.SegmentID);
                    newIMemorySegment.OrderMemorySegmentID = current.SegmentID;
                    newIMemorySegment.MemoryOffset = 0;
                    newIMemorySegment.MemorySize = 0;
                    newIMemorySegment.MemoryData = String.Empty;
                    newIMemorySegment.MemoryID = current.MemoryID;
                    segsForDelete.Add(newIMemorySegment);
                }
                retCode =
                    _appContext.ContextInfo.HaspSrmDB.HaspUpdateOrderFreeMemories(ref inIOrder, segsForDelete, segsForAdd);
            }
            return retCode;
        }

        /// <summary>
        /// Changes only the stored flag; nothing reloads or redraws until the next
        /// InitializeProductInfoArray and rebuild.
        /// </summary>
        public void ActivateInitialProductsOnlyMode(bool inActive)
        {
            _initialProductsModeActive = inActive;
        }

        /// <summary>
        /// Loads the product's data from the database, then builds one FeatureItemInfo per feature.
        /// Each holds the product's license for that feature, its excludable and excluded state,
        /// and any free-parameter values stored in the current order. With no features, an empty
        /// list is returned.
        /// </summary>
        private void LoadProductInfoDataFromFactoryDB(IProduct inProduct, IVendor inVendor,
            out List<FeatureItemInfo> outArrayOfFeatureItemInfo)
        {
            outArrayOfFeatureItemInfo = new List<FeatureItemInfo>();
            _appContext.ContextInfo.HaspSrmDB.HaspGetProductData(ref inProduct, inVendor);

            List<IFeature> arrayOfIFeatures = inProduct.Features;
            int featureCount = (arrayOfIFeatures != null) ? (arrayOfIFeatures.Count) : (0);
            if (featureCount > 0)
            {
                outArrayOfFeatureItemInfo = new List<FeatureItemInfo>();
                // Go though all features
                if (arrayOfIFeatures != null)
                {
                    foreach (IFeature iFeature in arrayOfIFeatures)
                    {
                        //  Create license script object from tested HEX file
                        string license;
                        inProduct.GetFeatureLicense(iFeature.ID, out license);
                        // The exclusion state is read from the current order only for features the
                        // product marks as excludable; others are never excluded.
                        bool isExcludable = inProduct.GetFeatureIsExcludable((Int32) iFeature.Identifier);
                        bool excluded = false;
                        if (isExcludable)
                        {
                            excluded = GetIsExcluded(inProduct.ID, (Int32) iFeature.Identifier);
                        }

                        var license1 = new LicenseScript(license, iFeature.Identifier);

                        FeatureItemInfo featureItemInfo = new FeatureItemInfo(iFeature,
                                                                              inProduct,
                                                                              license1,
                                                                              isExcludable, 
                                                                              excluded);
                        outArrayOfFeatureItemInfo.Add(featureItemInfo);
                        // Either free-parameter kind triggers a lookup of values stored for this
                        // feature in the current order.
                        bool featureHasFreeParams = license1.HasFreeParameters || license1.IsFullFreeParams;
                        if (featureHasFreeParams)
                        {
                            string userLicenseString;
                            FdbReturnCode retCode = _currentOrder.GetFreeParamByFeatureID((int) iFeature.Identifier,
                                                                                          inProduct.ID,
                                                                                          out userLicenseString);
                            // Stored values are applied only when found and non-empty; otherwise
                            // the feature keeps no fixed parameters.
                            if ((retCode == FdbReturnCode.RET_SUCCESS) && (userLicenseString.Length > 0))
                            {
                                // A full-free feature's edited script is the user's whole license
                                // string; a partially free feature keeps its base license, with
                                // the user's values held only in FixedParameters.
                                LicenseScript editedLS = license1.IsFullFreeParams
                                                             ? new LicenseScript(userLicenseString, iFeature.Identifier)
                                                             : new LicenseScript(license, iFeature.Identifier);
                                KeyValuePairCollection kvpCollection =
                                    LicenseParser.ConvertHashStringToKeyValuePairCollection(userLicenseString);
                                featureItemInfo.FixedParameters = kvpCollection;
                                featureItemInfo.EditedLicenseScript = editedLS;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search of the current order's excluded features; both product ID and feature ID
        /// must match.
        /// </summary>
        private bool GetIsExcluded(int productID, int featureID)
        {
            foreach (ExcludedFeature ef in _currentOrder.ExcludedFeatures)
                if ((ef.ProductID == productID) && (ef.FeatureID == featureID))
                    return true;
            return false;
        }

        /// <summary>
        /// Checks if the specified product is part of the specified order
        /// </summary>
        /// <param name="inOrder"></param>
        /// <param name="inProduct"></param>
        /// <returns>true if the product is in the order, and false otherwise</returns>
        private static bool IsProductInOrder(IOrder inOrder, IProduct inProduct)
        {
            // Null order or product yields false; otherwise only a successful search result counts
            // as membership.
            bool result = false;

            if ((inOrder != null) && (inProduct != null))
            {
                FdbReturnCode retCode = inOrder.SearchIProduct(inProduct.ID);
                if (retCode == FdbReturnCode.RET_SUCCESS)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Clears every feature's conflict flag of one product; a null product or a null feature
        /// list is ignored.
        /// </summary>
        private static void ResetFeatureItemInfoConflictFlags(ProductInfo inProductInfo)
        {
            if ((inProductInfo != null) && (inProductInfo.ArrayOfFeaturesInfo != null))
            {
                foreach (FeatureItemInfo fi in inProductInfo.ArrayOfFeaturesInfo)
                {
                    fi.FeatureConflicts = false;
                }
            }
        }

        /// <summary>
        /// Returns the first feature with the given ID, or null when none matches or the list is
        /// null; the product itself must not be null.
        /// </summary>
        private static FeatureItemInfo FindFeatureItemInfoByFeatureID(ProductInfo inProductInfo, int inFeatureID)
        {
            FeatureItemInfo result = null;
            List<FeatureItemInfo> featureItemList = inProductInfo.ArrayOfFeaturesInfo;
            if (featureItemList != null)
            {
                foreach (FeatureItemInfo fi in featureItemList)
                {
                    if (fi.Feature.ID == inFeatureID)
                    {
                        result = fi;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Marks the given feature ID as conflicting in in-order products of the same scope that
        /// come before the current product in the list.
        /// </summary>
        private void TagConflictingProductFeatures(ProductInfo inCurrentProductInfo, int inFeatureID, int inScope)
        {
            if (inCurrentProductInfo != null)
            {
                // Reset all features for conflict mode
                ResetFeatureItemInfoConflictFlags(inCurrentProductInfo);

                FeatureItemInfo currentFeature = FindFeatureItemInfoByFeatureID(inCurrentProductInfo, inFeatureID);
                if (currentFeature != null)
                {
                    // Go though all products

                    foreach (ProductInfo productInfo in _arrayOfProductInfo)
                    {
                        // check if is not current product
                        if (productInfo == inCurrentProductInfo)
                        {
                            // Stops, rather than skips, at the current product, so products after
                            // it are never checked here; they flag this product when their own
                            // features are processed.
                            break;
                        }

                        // check is product in order and scope is the requested scope
                        if (productInfo.InOrder && (productInfo.Product.ProductScope == inScope))
                        {
                            FeatureItemInfo fieldItemInfo = FindFeatureItemInfoByFeatureID(productInfo, inFeatureID);
                            if (fieldItemInfo != null)
                            {
                                fieldItemInfo.FeatureConflicts = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: a sorted list of A (in order), B (not in order), C (in order) gives A sequence
        /// 1 and C sequence 2, and the counter becomes 3. An empty list leaves the counter
        /// unchanged, and products not in the order keep their old SequenceID.
        /// </summary>
        private void ReorganizeProductSequence()
        {
            if (_arrayOfProductInfo != null)
            {
                //  Sort the collection
                _arrayOfProductInfo.Sort();
                //  Make the re-arrangement
                int orderProductsCount = _arrayOfProductInfo.Count;
                if (orderProductsCount > 0)
                {
                    int sequenceID = 1;
                    for (int i = 0; i < orderProductsCount; ++i)
                    {
                        if (_arrayOfProductInfo[i].InOrder)
                        {
                            _arrayOfProductInfo[i].SequenceID = sequenceID;
                            sequenceID++;
                        }
                    }
                    _sequenceCounter = sequenceID;
                }
            }
        }

        /// <summary>
        /// For each in-order feature, conflicting ones are marked and expanded, while
        /// non-conflicting free-parameter ones are expanded and make the result true. Relies on
        /// FeatureNodeHandle values set earlier in the same rebuild.
        /// </summary>
        private bool VisuallyModifyConflictingFeatureInOrder()
        {
            bool result = false;
            if (_iPrilerenOrderProductsContainer != null)
            {
                // Go though all products
                foreach (ProductInfo productInfo in _arrayOfProductInfo)
                {
                    // check is product in order 
                    if (productInfo.InOrder)
                    {
                        // Get products's features
                        List<FeatureItemInfo> featureInfoList = productInfo.ArrayOfFeaturesInfo;
                        if (featureInfoList != null)
                        {
                            foreach (FeatureItemInfo fieldItemInfo in featureInfoList)
                            {
                                object featureNodeHandle = fieldItemInfo.FeatureNodeHandle;

                                if (fieldItemInfo.FeatureConflicts)
                                {
                                    _iPrilerenOrderProductsContainer.ModifyFeatureConflicts(featureNodeHandle, true);
                                    _iPrilerenOrderProductsContainer.ExpandFeatureNode(featureNodeHandle);
                                }
                                    // If at least one feature has FREE parameter it should be allowed to set the parameter
                                else if (fieldItemInfo.LicenseScript.HasFreeParameters ||
                                         fieldItemInfo.LicenseScript.IsFullFreeParams)
                                {
                                    _iPrilerenOrderProductsContainer.ExpandFeatureNode(featureNodeHandle);
                                    result = true;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns on the first in-order feature whose license has free parameters, with no fixed
        /// values, no conflict and no exclusion; with no container it returns false.
        /// </summary>
        private bool GetIsNotFixedFreeParams()
        {
            if (_iPrilerenOrderProductsContainer != null)
            {
                // Go though all products
                foreach (ProductInfo productInfo in _arrayOfProductInfo)
                {
                    // check is product in order 
                    if (productInfo.InOrder)
                    {
                        // Get products's features
                        List<FeatureItemInfo> featureInfoList = productInfo.ArrayOfFeaturesInfo;
                        if (featureInfoList != null)
                        {
                            foreach (FeatureItemInfo fieldItemInfo in featureInfoList)
                            {
                                // If at least one feature has FREE parameter it should be allowed to set the parameter
                                if (fieldItemInfo.LicenseScript.HasFreeParameters ||
                                    fieldItemInfo.LicenseScript.IsFullFreeParams)
                                {
                                    // Check if there are parameter which are not fixed
                                    if (fieldItemInfo.FixedParameters == null)
                                    {
                                        // Check if user is not setting the parameter to feature which is in conflict
                                        if (!fieldItemInfo.FeatureConflicts)
                                        {
                                            // Check if user is not setting the parameter to feature which is excluded
                                            if (!fieldItemInfo.IsExcluded)
                                                return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns None without showing the dialog when there is no current order.
        /// </summary>
        private DialogResult ShowProductsList(Form inParentForm, bool inInitializeProductsOnly)
        {
            DialogResult dialogResult = DialogResult.None;

            if (_currentOrder != null)
            {
                // Attached only while the dialog is open, so add requests from this dialog reach
                // this manager's subscribers and no handler accumulates across calls.
                _selectProductFormManager.AddProductToOrderEvent += AddingProductToOrder;
                AksHelpTopicIDMapper.HelpTopicID helpTopicID;
                // The help topic follows the parent form type, falling back to the intro topic.
                if (inParentForm is AksProductionOrderForm)
                {
                    helpTopicID = AksHelpTopicIDMapper.HelpTopicID.AddProducts;
                }
                else if (inParentForm is PrilerenProvisionalOrderForm)
                {
                    helpTopicID = AksHelpTopicIDMapper.HelpTopicID.BundleProvisional;
                }
                else
                {
                    helpTopicID = AksHelpTopicIDMapper.HelpTopicID.Intro;
                }
                dialogResult = _selectProductFormManager.ShowProductsList(inParentForm, _arrayOfProductInfo,
                                                                          inInitializeProductsOnly,
                                                                          _currentOrder,
                                                                          helpTopicID);
                _selectProductFormManager.AddProductToOrderEvent -= AddingProductToOrder;
            }
            return dialogResult;
        }

        #endregion

        #region Events and parameters

        public event AddProductToOrderEventHandler AddProductToOrderEvent
        {
            add { _addProductToOrderEventHandler += value; }
            // ReSharper disable DelegateSubtraction
            remove { _addProductToOrderEventHandler -= value; }
            // ReSharper restore DelegateSubtraction
        }

        /// <summary>
        /// Raises the event with this manager as sender on a copy of the arguments, then copies the
        /// subscriber's AllowAdding answer back. With no subscribers, adding is allowed.
        /// </summary>
        private void AddingProductToOrder(object sender, AddProductToOrderEventArgs e)
        {
            var tempEvent = new AddProductToOrderEventArgs {Products = e.Products, AllowAdding = e.AllowAdding};
            if (_addProductToOrderEventHandler != null)
            {
                _addProductToOrderEventHandler(this, tempEvent);
                e.AllowAdding = tempEvent.AllowAdding;
            }
            else
            {
                e.AllowAdding = true;
            }
        }

        #endregion

        #region OrderControl Event Handlers

        /// <summary>
        /// Works only when the click comes from a Form and the dialog ends with OK. Selected
        /// products are checked with the products already in the order, so that software-locked and
        /// hardware-locked products never end up together. The accepted products are then loaded
        /// and the container rebuilt.
        /// </summary>
        private void _iPrilerenOrderProductsContainer_ProductAddButtonClick(object sender, EventArgs e)
        {
            string msgTitle = GetResourcesString(HaspSrmStringID.ADD_PRODUCT_Title);
            if ((_selectProductFormManager != null) && (sender != null))
            {
                Form senderForm = sender as Form;
                if (senderForm != null)
                {
                    DialogResult dlgResult = ShowProductsList(senderForm, _initialProductsModeActive);
                    if (dlgResult == DialogResult.OK)
                    {
                        if (_iPrilerenOrderProductsContainer != null)
                        {
                            _iPrilerenOrderProductsContainer.Update();
                        }
                        Cursor oldCursor = Cursor.Current;
                        Cursor.Current = Cursors.WaitCursor;
                        List<ProductInfo> selectedProducts = _selectProductFormManager.GetSelectedProducts();
                        // An empty or null selection adds nothing but still leads to the rebuild
                        // below.
                        if (selectedProducts != null && (selectedProducts.Count >= 1))
                        {
                            bool isSLintoGrid = false;
                            bool isHLintoGrid = false;
                            foreach (ProductInfo productInfo in selectedProducts)
                            {
                                if (productInfo != null)
                                {
                                    if (productInfo.Product.LockType == (int) ProductLockType.SL)
                                    {
                                        isSLintoGrid = true;
                                    }
                                    else if (productInfo.Product.LockType == (int) ProductLockType.HL)
                                    {
                                        isHLintoGrid = true;
                                    }
                                    // Scanning stops as soon as both lock types have been seen.
                                    if ((isSLintoGrid && isHLintoGrid))
                                    {
                                        break;
                                    }
                                }
                            }

                            // The order's existing products also count, so an order that already
                            // holds an HL product rejects a selection containing an SL product.
                            foreach (ProductInfo pInfo in _arrayOfProductInfo)
                            {
                                if (pInfo != null && pInfo.InOrder)
                                {
                                    if (pInfo.Product.LockType == (int) ProductLockType.SL)
                                    {
                                        isSLintoGrid = true;
                                    }
                                    else if (pInfo.Product.LockType == (int) ProductLockType.HL)
                                    {
                                        isHLintoGrid = true;
                                    }
                                    if ((isSLintoGrid && isHLintoGrid))
                                    {
                                        break;
                                    }
                                }
                            }

                            // When both lock types are present, an error is shown and none of the
                            // selection is added.
                            if (isSLintoGrid && isHLintoGrid)
                            {
                                ShowErrorMsg(FactorySrmResult.BSAPP_CANT_ADD_SL_AND_HL_TO_ORDER, msgTitle,
                                             GetResourcesString(HaspSrmStringID.ADD_PRODUCT_Error));
                            }
                            else
                            {
                                for (int i = 0; i < selectedProducts.Count; ++i)
                                {
                                    ProductInfo productInfo = selectedProducts[i];
                                    if (productInfo != null)
                                    {
                                        // 2.24	Restrictions on messing with Initial-State Parameters [Enabled (relevant to skeleton mode)]
                                        bool isInitialProduct = productInfo.Product.Status ==
                                                                StatusType.Initial;
                                        // Initial-status products are skipped without a message
                                        // even though they were selected.
                                        if (!isInitialProduct)
                                        {
                                            List<FeatureItemInfo> arrayOfFeaturesInfo;
                                            LoadProductInfoDataFromFactoryDB(productInfo.Product, _currentVendor,
                                                                             out arrayOfFeaturesInfo);
                                            productInfo.ArrayOfFeaturesInfo = arrayOfFeaturesInfo;
                                            productInfo.InOrder = true;
                                            // All products added in one pass share the current
                                            // counter value; the rebuild then renumbers them by
                                            // sorted position.
                                            productInfo.SequenceID = _sequenceCounter;
                                            // Records each product's position in the selection.
                                            productInfo.Arrangement = i;
                                            // Overwritten by each added product; the rebuild
                                            // recomputes the flag from all in-order products.
                                            _containsFreeSegments = productInfo.Product.HasFreeSegments;
                                        }
                                    }
                                }
                            }
                        }
                        SetEnableHLKeys();
                        Cursor.Current = oldCursor;
                        {
                            // The first selected product is requested for selection even if it was
                            // skipped or rejected; then no row matches and nothing is selected.
                            ProductInfo selectedProduct = null;
                            if ((selectedProducts != null) && (selectedProducts.Count > 0))
                            {
                                selectedProduct = selectedProducts[0];
                            }
                            InitializeOrderProductsInForm(_currentVendor, selectedProduct);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks every selected product row as out of the order with sequence -1, then rebuilds.
        /// Loaded feature data stays on the entries, so the rebuild's renumbering closes the gap.
        /// </summary>
        private void _iPrilerenOrderProductsContainer_ProductRemoveButtonClick(object sender, EventArgs e)
        {
            if (_iPrilerenOrderProductsContainer != null)
            {
                // Go though all products
                List<ProductInfo> removingProductsList = _iPrilerenOrderProductsContainer.GetSelectedOrderProductTagList(true);
                if (removingProductsList != null)
                {
                    foreach (ProductInfo productInfo in removingProductsList)
                    {
                        if (productInfo != null)
                        {
                            productInfo.InOrder = false;
                            productInfo.SequenceID = -1;
                        }
                    }

                    InitializeOrderProductsInForm(_currentVendor);
                }
                // Listeners and the memory form are refreshed even when no products were selected
                // for removal.
                SetEnableHLKeys();
                UpdateMemoryForm();
            }
        }


        /// <summary>
        /// The memory form is reinitialized from the current state before each showing, and only a
        /// Form sender opens it.
        /// </summary>
        private void _iPrilerenOrderProductsContainer_EditMemoryButtonClick(object sender, EventArgs e)
        {
            if (sender != null)
            {
                Form senderForm = sender as Form;
                if (senderForm != null)
                {
                    _prilerenEditOrderMemoryFormManager.InitEditOrderMemoryForm(_arrayOfProductInfo,
                                                                           _initialProductsModeActive,
                                                                           _spectatorModeActive,
                                                                           _currentOrder);
                    _prilerenEditOrderMemoryFormManager.ShowEditOrderMemoryForm(senderForm);
                }
            }
        }

        /// <summary>
        /// Only stored; it takes effect the next time the memory form is initialized.
        /// </summary>
        private void _iPrilerenOrderProductsContainer_SpectatorModeChanged(object sender, SpectatorModeChangedyEventArgs e)
        {
            _spectatorModeActive = e.SpectatorModeActive;
        }

        /// <summary>
        /// Answers through the event arguments whether the selected features may be edited
        /// together.
        /// </summary>
        private void _iPrilerenOrderProductsContainer_CheckMultipleEditingFeatureFreeParams(CheckMultipleEditingFeatureFreeParamsEventArgs e)
        {
            List<FeatureItemInfo> featureItemInfoList = e.FeatureItemInfoList;
            bool isAllowed = CompareLicenses(featureItemInfoList);
            e.IsMultipleEditAllowed = isAllowed;
        }

		/// <summary>
		/// Raises ContainerInitialize with a product count of 1 and the event's free-parameter
		/// flag, without rebuilding the container.
		/// </summary>
		private void _iPrilerenOrderProductsContainer_ExcludeFeature(ExcludeFeatureEventArgs e)
		{
		    var initArgs = new OrderProductContainerInitializeEventArgs(1, e.HasFreeParams);
		    _containerInitializeEvent(this, initArgs);
		}

		/// <summary>
		/// Features are compatible when each has the same number of pairs returned for FREE_PARAM
		/// and FULL_FREE_PARAMS as the first, and every such key of the first is present. Example:
		/// keys {A, B} against {A, C} have equal counts but B is missing, so the result is false.
		/// One item is compatible; an empty or null list is not.
		/// </summary>
		private bool CompareLicenses(IList<FeatureItemInfo> list)
        {
            bool isAllowed = true;
            if (list != null && list.Count > 1)
            {
                FeatureItemInfo fItemInfo = list[0];
                KeyValuePairCollection kvpCollection = fItemInfo.LicenseScript.ScriptKeyValuePairCollection;
                KeyValuePairCollection freeParams = kvpCollection.PairsForValue("FREE_PARAM");
                freeParams.AddCollection(kvpCollection.PairsForValue("FULL_FREE_PARAMS"));

                for (int i = 1; i < list.Count; i++)
                {
                    FeatureItemInfo fTemp = list[i];
                    KeyValuePairCollection tempKvpCollection = fTemp.LicenseScript.ScriptKeyValuePairCollection;
                    KeyValuePairCollection kvpCollection1 = tempKvpCollection.PairsForValue("FREE_PARAM");
                    kvpCollection1.AddCollection(tempKvpCollection.PairsForValue("FULL_FREE_PARAMS"));

                    if (freeParams.Count == kvpCollection1.Count)
                    {
                        foreach (KeyValuePair kvp in freeParams)
                        {
                            if (!kvpCollection1.HasPairWithKey(kvp.Key))
                            {
                                isAllowed = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        isAllowed = false;
                        break;
                    }
                }
            }
            else if (list != null && list.Count == 0)
            {
                isAllowed = false;
            }
            else if (list == null)
            {
                isAllowed = false;
            }
            return isAllowed;
        }

        /// <summary>
        /// Organize the feature free parameters
        /// </summary>
        private void _iPrilerenOrderProductsContainer_FeatureFreeParamsButtonClick(object sender, EventArgs e)
        {
            // Passed to the default-script builders; it is non-zero only when exactly one feature
            // is selected.
            uint newIndex = 0;
            // Go though all products
            var senderForm = sender as Form;
            if ((_iPrilerenOrderProductsContainer != null) && senderForm != null)
            {
                List<FeatureItemInfo> featureItemInfoList = _iPrilerenOrderProductsContainer.GetSelectedOrderFeatureTagList();
                if (featureItemInfoList != null)
                {
                    // Decides between the HL and SL default script when a full-free feature has no
                    // values yet.
                    ProductLockType productLockType = GetSharedLockType(featureItemInfoList);

                    // Go over all selected Product features
                    if (featureItemInfoList.Count > 0 && (CompareLicenses(featureItemInfoList)))
                    {
                        FeatureItemInfo featureItem = featureItemInfoList[0];

                        if (featureItemInfoList.Count == 1)
                        {
                            newIndex = featureItem.Feature.Identifier;
                        }

                        if (featureItem != null)
                        {
                            LicenseScript editedLicense = featureItem.LicenseScript;
                            IProduct product = featureItem.Product;

                            PrilerenLicenseEditorFormManager formManager = new PrilerenLicenseEditorFormManager(_appContext, senderForm);
                            formManager.IsCallerOrderForm = true;

                            KeyValuePairCollection kvpCollection = null;
                            var diagResultResult = DialogResult.Cancel;
                            // A full-free feature is edited as a whole script, starting from a
                            // default script when no values are fixed or from the fixed values
                            // otherwise. Other free-parameter features only get their free values
                            // filled in, which yields the key/value collection.
                            if (editedLicense.IsFullFreeParams)
                            {
                                if (featureItem.FixedParameters == null ||
                                    (featureItem.FixedParameters != null && featureItem.FixedParameters.Count == 0))
                                {
                                    // A MIXED shared lock type gets the SL default, since only HL
                                    // is tested.
                                    editedLicense = productLockType == ProductLockType.HL
                                                        ? LicenseScript.GetDefaultLicenseScript(newIndex)
                                                        : LicenseScript.GetDefaultSLLicenseScript(newIndex);
                                }
                                else if (featureItem.FixedParameters != null)
                                {
                                    editedLicense = new LicenseScript(featureItem.FixedParameters.ToString(),
                                                                      featureItem.Feature.Identifier);
                                }
                                // The editor receives the first feature's product lock type, not
                                // the shared one.
                                diagResultResult = formManager.EditLicense(ref editedLicense,
                                                                          (ProductLockType) (product.
                                                                                                            LockType),
                                                                          false);
                                kvpCollection = editedLicense.ScriptKeyValuePairCollection;
                            }
                            else 
                            {
                                // This method should work out the license script parameter (and all licenses constraints inside the script).
                                diagResultResult = formManager.FillFreeParameters(ref editedLicense, (ProductLockType)(product.LockType), featureItem.FixedParameters, out kvpCollection);
                            }

                            // On OK, the first feature's result is copied to every selected
                            // feature, so all share one edited script and one fixed-parameter
                            // collection; on cancel nothing changes.
                            if (diagResultResult == DialogResult.OK)
                            {
                                featureItem.FixedParameters = kvpCollection;
                                featureItem.EditedLicenseScript = editedLicense;
                                foreach (FeatureItemInfo itemInfo in featureItemInfoList)
                                {
                                    itemInfo.EditedLicenseScript = editedLicense;
                                    itemInfo.FixedParameters = kvpCollection;
                                }
                            }
                        }
                    }
                }
                // The container is rebuilt whatever the dialog result, with the first selected
                // feature reselected.
                FeatureItemInfo selectedFeature = null;
                if ((featureItemInfoList != null) && (featureItemInfoList.Count > 0))
                {
                    selectedFeature = featureItemInfoList[0];
                }
                InitializeOrderProductsInForm(_currentVendor, selectedFeature);
            }
        }

        /// <summary>
        /// Returns the lock type of the first feature whose product is HL or SL. For example, a
        /// MIXED-lock product followed by an SL product gives SL; MIXED is returned only when none
        /// is HL or SL.
        /// </summary>
        private ProductLockType GetSharedLockType(IEnumerable<FeatureItemInfo> featureItemInfoList)
        {
            ProductLockType sharedLock = ProductLockType.MIXED;
            foreach (var featureItemInfo in featureItemInfoList)
            {
                var productLockType = (ProductLockType) featureItemInfo.Product.LockType;
                if (productLockType == ProductLockType.HL || productLockType == ProductLockType.SL)
                {
                    sharedLock = productLockType;
                    break;
                }
            }
            return sharedLock;
        }

        /// <summary>
        /// Builds a copy of the license script in which the keys found in the fixed parameters are replaced by their fixed values
        /// </summary>
        /// <param name="originLicenseScript">The license script holding free parameters</param>
        /// <param name="fixedParametersCollection">The fixed parameter values</param>
        /// <returns>The license script with the fixed values applied</returns>
        private LicenseScript FillSpecificLicenseFromCommonFreeParamsLicense(LicenseScript originLicenseScript,
                                                                             KeyValuePairCollection
                                                                                 fixedParametersCollection)
        {
            // Works on a new script built from the origin's hash, so the origin script is not
            // modified.
            var licenseScript = new LicenseScript(originLicenseScript.ScriptHash,
                                                  originLicenseScript.FeatureIdentifier);
            KeyValuePairCollection kvpCollection = licenseScript.ScriptKeyValuePairCollection;

            foreach (KeyValuePair kvp in fixedParametersCollection)
            {
                // 2.12	FREE_PARAM parameter fixing [Enabled (relevant to manual mode)]
                if (kvpCollection.HasPairWithKey(kvp.Key))
                {
                    // Only the first pair with that key is replaced, at the same index so key
                    // order is kept; keys absent from the script are ignored.
                    KeyValuePair tempKvp = kvpCollection.PairsForKey(kvp.Key)[0];
                    int indexKvp = kvpCollection.IndexOf(tempKvp);
                    kvpCollection.RemoveAt(indexKvp);
                    kvpCollection.Insert(indexKvp, kvp);
                }
            }
            return licenseScript;
        }

        /// <summary>
        /// Builds a script holding only the Type, Ctype, Action and CAction pairs and the pairs
        /// valued FREE_PARAM, in their original order, with feature identifier 0.
        /// </summary>
        private LicenseScript GetFreeParametersSharedScript(LicenseScript licenseScript)
        {
            KeyValuePairCollection kvpCollection = licenseScript.ScriptKeyValuePairCollection;
            var freeParamKvpCollection = new KeyValuePairCollection();
            int i;
            for (i = 0; i < kvpCollection.Count; i++)
            {
                KeyValuePair kvp = kvpCollection[i];
                if (kvp.Key == "Type" ||
                    kvp.Key == "Ctype" ||
                    kvp.Key == "Action" ||
                    kvp.Key == "CAction" ||
                    kvp.Value == "FREE_PARAM")
                {
                    freeParamKvpCollection.Add(new KeyValuePair(kvp.Key, kvp.Value));
                }
            }
            var freeParamLS = new LicenseScript(freeParamKvpCollection.ToString(), 0);
            return freeParamLS;
        }

        /// <summary>
        /// Sorts in descending order of FeatureParamType, then descending feature ID. Example: a
        /// FullFreeParam feature against a Regular one gives -1, so it comes first; two Regular
        /// features with IDs 7 and 3 give ID 7 first.
        /// </summary>
        private int CompareFeaturesByFreeParam(FeatureItemInfo inFeature1, FeatureItemInfo inFeature2)
        {
            FeatureParamType freeParamType1 = CalculateFeatureParamType(inFeature1);
            FeatureParamType freeParamType2 = CalculateFeatureParamType(inFeature2);

            int comparisonResult;
            if (freeParamType1 == freeParamType2)
            {
                if (inFeature1.Feature.ID > inFeature2.Feature.ID)
                {
                    comparisonResult = -1;
                }
                else if (inFeature1.Feature.ID < inFeature2.Feature.ID)
                {
                    comparisonResult = 1;
                }
                else
                {
                    comparisonResult = 0;
                }
            }
            else if(freeParamType1 > freeParamType2)
            {
                comparisonResult = -1;
            }
            else
            {
                comparisonResult = 1;
            }
            return comparisonResult;
        }

        /// <summary>
        /// The comparer relies on these numeric values, from Regular at 0 up to FullFreeParam at 4,
        /// so reordering the members changes the order in which features are shown.
        /// </summary>
        enum FeatureParamType
        {
            Regular = 0, DefinedFreeParam, DefinedFullFreeParam, FreeParam, FullFreeParam
        }

        /// <summary>
        /// Full-free status is tested before ordinary free parameters, so a script with both counts
        /// as full-free. The presence of fixed values then decides between the defined and
        /// undefined kind.
        /// </summary>
        private FeatureParamType CalculateFeatureParamType(FeatureItemInfo inFeature)
        {
            LicenseScript licenseScript = inFeature.LicenseScript;
            FeatureParamType freeParamType;
            if (licenseScript.IsFullFreeParams && inFeature.FixedParameters == null)
            {
                freeParamType = FeatureParamType.FullFreeParam;
            }
            else if (licenseScript.IsFullFreeParams && inFeature.FixedParameters != null)
            {
                freeParamType = FeatureParamType.DefinedFullFreeParam;
            }
            else if (licenseScript.HasFreeParameters && inFeature.FixedParameters == null)
            {
                freeParamType = FeatureParamType.FreeParam;
            }
            else if (licenseScript.HasFreeParameters && inFeature.FixedParameters != null)
            {
                freeParamType = FeatureParamType.DefinedFreeParam;
            }
            else
            {
                freeParamType = FeatureParamType.Regular;
            }
            return freeParamType;
        }
        #endregion
    }
}

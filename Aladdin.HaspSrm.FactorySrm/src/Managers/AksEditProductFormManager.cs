/*
 * Drives one reusable product dialog through several modes: a new base product, a provisional,
 * cancellation or modification product derived from a prototype, a duplicate, or an edit of an
 * existing product. It also runs confirm-then-call operations that delete, retire or restore
 * products. Each Show method first sets the type flags with SetProductType;
 * InitializeFormDataByProduct then subscribes the form's events and fills the fields, the feature
 * list and the memory segment lists; the dialog runs modally; and UninitializeFormData removes the
 * subscriptions afterwards. While the dialog is open, the handlers change FeatureInfo and
 * MemorySegmentInfo objects that sit on the form's list rows as tags, then rebuild the lists from
 * _arrayOfFeatureInfo and _productMemoryInfos. The OK handler turns that state into database calls
 * and sets the cancel flag when a write fails, so the dialog stays open for another try.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.Utilities.Settings;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.Utilities.AksUtils;
using Aladdin.Utilities.AksUtils.Rtf;
using Aladdin.VendorCenter.FactoryDB;
using RenmeRel = Aladdin.HaspSrm.RenmeRel;
using Aladdin.HaspSrm.RenmeRel;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// One instance serves many dialog sessions in turn, so every field below is state that
    /// outlives a single dialog. Each Show method resets the parts it relies on before it
    /// initializes the form, and clears _editedProduct when it finishes. Handlers subscribed during
    /// initialization read and write these fields while the form is modal, so the fields must not
    /// be changed from outside while a dialog is open.
    /// </summary>
    public sealed class AksEditProductFormManager : AksFormManager
    {
        #region Private Constants and Fields

        private const bool ADDRESS_EDITING_HEX_MODE_ACTIVE = true;

        /// <summary>
        /// Created once in the constructor and shared by every session. The license button handlers
        /// open it to edit a single feature's license or a shared license for a batch of features.
        /// </summary>
        private readonly PrilerenLicenseEditorFormManager _licensingEditorFormManager;
        /// <summary>
        /// Tracks the hexadecimal check box on the form. Form_HexadecimalCheckEditValueChangedEvent
        /// updates it, and it survives between dialogs, so the next InitializeFormDataByProduct
        /// restores the last choice. It controls address entry in the segment dialogs, how the
        /// goto-address text is parsed, and how the offset range is written in validation errors.
        /// </summary>
        private bool _addressHexModeActive = true;
        /// <summary>
        /// Holds one entry per feature of the current vendor, whether or not the feature is in the
        /// product. InitializeFeatureInfoArray replaces the whole list on every initialization. The
        /// same objects are handed to the form as row tags, so a handler that changes a tag changes
        /// this list too, and InitializeFeaturesEditorData redraws from it.
        /// </summary>
        private List<FeatureInfo> _arrayOfFeatureInfo = new List<FeatureInfo>();
        /// <summary>
        /// Holds the channels of the current vendor, as fetched by LoadDistributionChannels on
        /// every form initialization. Other code reads it for the default channels of new products
        /// and for the channel selection dialog.
        /// </summary>
        private List<IDistributionChanel> _availableDistributionChannels;
        /// <summary>
        /// Filled only by DuplicateProduct when the prototype is not a base product.
        /// FindBaseProductInList searches it when the scope identifier changes, so in every other
        /// mode a scope change does not copy a base product name into the form.
        /// </summary>
        private List<BaseProductInfo> _baseProducatsList;
        /// <summary>
        /// The product the open dialog reads from and writes to. For edits it is the caller's
        /// object, filled in place. For new and derived products the OK handler replaces it with a
        /// fresh object from RecreateNewProduct, and that object is what the Show methods return.
        /// Set back to null after those sessions.
        /// </summary>
        private IProduct _editedProduct;
        /// <summary>
        /// These four flags are reset together by SetProductType, which sets at most one of them.
        /// Feature selection, segment clearing, license defaults and saving all branch on them, so
        /// they must be set before the form is initialized.
        /// </summary>
        private bool _isBaseProduct;
        private bool _isCancelProduct;
        /// <summary>
        /// True only while DuplicateProduct runs; that method clears it again on every path. While
        /// set, segments of the prototype are kept, obsolete features stay enabled in the list, and
        /// the status shown is forced to Active.
        /// </summary>
        private bool _isDuplicate;
        private bool _isModificationProduct;
        /// <summary>
        /// Set to true by the create and derive methods and to false by ShowEditProduct.
        /// DuplicateProduct does not set it, so it keeps the value from the previous session.
        /// Feature initialization reads it for new cancellation and modification products.
        /// </summary>
        private bool _isNewProduct = true;
        private bool _isProvisionalProduct;
        /// <summary>
        /// License-state text shown for features marked Untouched. Read from resources in the
        /// constructor; the initializer only guarantees a non-null value before that.
        /// </summary>
        private readonly string _leaveAsIs = string.Empty;
        /// <summary>
        /// Working segment lists, one per memory of the product, in the same order as the product's
        /// Memories. RecreateNewProduct pairs them with a new product's memories by position, so
        /// that order must be kept.
        /// </summary>
        private readonly List<ProductMemoryInfo> _productMemoryInfos = new List<ProductMemoryInfo>();
        /// <summary>
        /// Undo copy, one entry per memory, matched to the working entries by memory type. It
        /// starts out sharing each working entry's segment list; it gets a list of its own only
        /// when BackupSegmentsBeforeLoad runs before a file load.
        /// </summary>
        private readonly List<ProductMemoryInfo> _productMemoryInfosBackup = new List<ProductMemoryInfo>();
        /// <summary>
        /// Scope identifier and name. The caller sets them through the properties before showing
        /// the dialog. They change when the user edits the scope identifier or when a save fails
        /// because the scope is taken, and they are written to the product on every save.
        /// </summary>
        private int _productScope;
        private string _productScopeName = string.Empty;
        /// <summary>
        /// Set only through FormProductType; SetProductType leaves it alone. Create and modify
        /// write it as the saved product's Type. It also decides whether new features get Canceled
        /// status and whether batch license editing uses the add form of the shared script.
        /// </summary>
        private ProductType _productType;
        /// <summary>
        /// Becomes true once the user confirms a channel choice in the selection dialog. While it
        /// is true, SetDistributionChannels does not replace that choice with the vendor's default
        /// channels at save time. Cleared on every form initialization.
        /// </summary>
        private bool _setDistributionChannels;
        /// <summary>
        /// License-state text shown for features marked Canceled. Read from resources in the
        /// constructor.
        /// </summary>
        private readonly string _unlicensed = string.Empty;

        #endregion

        #region Private Static Methods

        /// <summary>
        /// Returns the display text for a memory's type, or an empty string when the memory is
        /// null. Used for the memory selector titles and as the memory name when saving to the
        /// database or to a file.
        /// </summary>
        private static string GetMemoryType(IMemory inMemory)
        {
            string memoryTypeString = string.Empty;

            if (inMemory != null)
            {
                memoryTypeString = ServerSideTextStrings.GetMemoryTypeString(inMemory.Type);
            }

            return memoryTypeString;
        }

        /// <summary>
        /// True when the memory's type value equals 3. EnableMemoryEditorClassicMemoryItem uses
        /// this to find the one selector entry it enables or disables.
        /// </summary>
        private static bool IsMemoryTypeClass(IMemory inMemory)
        {
            const int MEMORY_CLASS_ID = 3;
            return inMemory.Type == MEMORY_CLASS_ID;
        }

        /// <summary>
        /// Picks the address space size for a memory from its type value. The type is compared with
        /// the ProductLockType values cast to int, so an HL-valued memory gets 4032, an SL-valued
        /// one gets 2048, type 3 gets 3584 and any other type gets 4000. The result bounds segment
        /// validation, the hex editor length and the memory-full check.
        /// </summary>
        private static int GetAddressSpaceSize(IMemory inMemory)
        {
            const int ADDRESS_HL_MEMORY_SPACE_SIZE = 4032;
            const int ADDRESS_SL_MEMORY_SPACE_SIZE = 2048;
            const int ADDRESS_CLASSIC_SL_MEMORY_SPACE_SIZE = 3584;
            const int ADDRESS_DEFAULT_MEMORY_SPACE_SIZE = 4000;

            int spaceSize;

            switch (inMemory.Type)
            {
                case (int) ProductLockType.HL:
                    spaceSize = ADDRESS_HL_MEMORY_SPACE_SIZE;
                    break;

                case (int) ProductLockType.SL:
                    spaceSize = ADDRESS_SL_MEMORY_SPACE_SIZE;
                    break;

                case 3:
                    spaceSize = ADDRESS_CLASSIC_SL_MEMORY_SPACE_SIZE;
                    break;

                default:
                    spaceSize = ADDRESS_DEFAULT_MEMORY_SPACE_SIZE;
                    break;
            }

            return spaceSize;
        }

        /// <summary>
        /// Reads the protection type setting for new products: "HW" gives HL, "SW" gives SL and
        /// "Both" gives HL_SL. Missing settings and any other text fall back to HL.
        /// </summary>
        private static ProductLockType GetDefaultProtectionType()
        {
            ProductLockType productLockType = ProductLockType.HL;

            AksSettings settings = AksSettings.GetAksSettings();

            if (settings != null)
            {
                string protectionType = settings.ProtectionType;

                switch (protectionType)
                {
                    case "HW":
                        productLockType = ProductLockType.HL;
                        break;

                    case "SW":
                        productLockType = ProductLockType.SL;
                        break;

                    case "Both":
                        productLockType = ProductLockType.HL_SL;
                        break;

                    default:
                        productLockType = ProductLockType.HL;
                        break;
                }
            }

            return productLockType;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the dialog form once and passes it to the base class. The license editor manager
        /// is built on the same application context and managed form. The two license-state texts
        /// are read here once and reused for every session.
        /// </summary>
        public
            AksEditProductFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksEditProductForm())
        {
            _licensingEditorFormManager = new PrilerenLicenseEditorFormManager(_appContext, _managedForm);
            _licensingEditorFormManager.IsCallerOrderForm = false;

            _unlicensed = GetResourcesString(HaspSrmStringID.PRODUCTS_Cancel_License);
            _leaveAsIs = GetResourcesString(HaspSrmStringID.PRODUCTS_Leave_as_is_License);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Write-only settings that the caller must set before showing the dialog. Initialization
        /// copies the scope into the form, and create and modify write the product type and scope
        /// to the saved product.
        /// </summary>
        public ProductType FormProductType
        {
            set { _productType = value; }
        }

        public int ProductScope
        {
            set { _productScope = value; }
        }

        public string ProductScopeName
        {
            set { _productScopeName = value; }
        }

        #endregion

        #region Show Methods

        /// <summary>
        /// Builds a base product from an empty database object. Initialization runs in new-product
        /// mode, so the fields are blank, the protection type comes from the settings, no feature
        /// is in the product and the first feature is pre-selected.
        /// Form_CreateNew_ProductOkButtonClick performs the insert and keeps the dialog open if it
        /// fails. The inserted product is returned only when the dialog ends with OK; otherwise the
        /// out value stays null.
        /// </summary>
        public DialogResult ShowCreateNewBaseProduct(out IProduct outNewProduct)
        {
            _isNewProduct = true;
            SetProductType(ProductType.BaseProduct);

            outNewProduct = null;

            var result = DialogResult.None;

            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                // Memory entries are built from this object's Memories. RecreateNewProduct later
                // pairs those entries with the memories of another new object, by position.
                _editedProduct = _appContext.ContextInfo.HaspSrmDB.HaspGetNewProduct();

                InitializeFormDataByProduct(_editedProduct, true);

                // true applies the new-product rule: the product counts as having channels when
                // any available channel is flagged for new products.
                SetDistributionChannelsControls(true);

                productForm.SetBaseProductMode();
                productForm.SelectFeaturesSelectionPage();
                // Subscribed only for this session and removed after ShowDialog returns, so the
                // shared form never keeps two OK handlers.
                productForm.ProductOkButtonClick += Form_CreateNew_ProductOkButtonClick;

                productForm.ResetProductModes();
                result = productForm.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // _editedProduct now refers to the object the OK handler inserted, not the one
                    // fetched before the dialog was shown.
                    outNewProduct = _editedProduct;
                }

                productForm.ProductOkButtonClick -= Form_CreateNew_ProductOkButtonClick;

                // Removes the handlers that InitializeFormDataByProduct added. Each initialization
                // adds them again, so skipping this would make every later session run them twice.
                UninitializeFormData();
                productForm.UnSetFormForBaseProduct();

                _editedProduct = null;
            }

            return result;
        }

        /// <summary>
        /// Derives a provisional product from a prototype. The prototype's data is loaded and
        /// shown, and then the edited product is swapped for an empty one, so only the features,
        /// licenses and memories carried through the form state reach the new product. If the
        /// prototype cannot be loaded, an error is shown and Cancel is returned without showing the
        /// dialog.
        /// </summary>
        public DialogResult ShowCreateProvisionalProduct(IProduct inPrototypeProduct, out IProduct outNewProduct)
        {
            outNewProduct = null;
            _isNewProduct = true;
            SetProductType(ProductType.Provisional);

            var result = DialogResult.None;

            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                string formTitle = GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Provisional);

                FactorySrmResult fdbResult = InitializeFormDataByPrototypeProduct(inPrototypeProduct, formTitle);

                if (fdbResult == FactorySrmResult.OK)
                {
                    productForm.SetProvisionalProductMode();
                    productForm.SelectFeaturesSelectionPage();
                    productForm.ProductOkButtonClick += Form_Duplicate_ProductOkButtonClick;

                    // Pre-fills the description by putting the prototype's name into a resource
                    // format string.
                    productForm.ProductDescription = String.Format(
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Description_Provisional),
                        inPrototypeProduct.Name);

                    result = productForm.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        outNewProduct = _editedProduct;
                    }

                    productForm.ProductOkButtonClick -= Form_Duplicate_ProductOkButtonClick;

                    // Reached only when the prototype loaded. On the error branch the form
                    // handlers stay subscribed, because InitializeFormDataByPrototypeProduct
                    // subscribes them whatever the load result.
                    UninitializeFormData();
                }
                else
                {
                    result = DialogResult.Cancel;
                    string title = GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Error_Provisional);
                    string msg = GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Provisional);
                    ShowErrorMsg(fdbResult, title, msg);
                }

                _editedProduct = null;
            }

            return result;
        }

        /// <summary>
        /// Same flow as the provisional case, for a cancellation product. Because SetProductType
        /// sets _isCancelProduct, the prototype's segments are cleared and every feature taken from
        /// the prototype starts out Canceled or Untouched.
        /// </summary>
        public DialogResult ShowNewCancelProduct(IProduct inPrototypeProduct, out IProduct outNewProduct)
        {
            outNewProduct = null;

            _isNewProduct = true;
            SetProductType(ProductType.CancelProduct);

            var result = DialogResult.None;

            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                string formTitle = GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Cancellation);

                FactorySrmResult fdbResult = InitializeFormDataByPrototypeProduct(inPrototypeProduct, formTitle);

                if (fdbResult == FactorySrmResult.OK)
                {
                    productForm.SelectFeaturesSelectionPage();
                    productForm.ProductOkButtonClick += Form_Duplicate_ProductOkButtonClick;
                    productForm.SetCancelProductMode();

                    productForm.ProductDescription = String.Format(
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Description_Cancellation),
                        inPrototypeProduct.Name);

                    result = productForm.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        outNewProduct = _editedProduct;
                    }

                    productForm.ProductOkButtonClick -= Form_Duplicate_ProductOkButtonClick;

                    UninitializeFormData();
                }
                else
                {
                    result = DialogResult.Cancel;
                    string title = GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Error_Cancellation);
                    string msg = GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Cancellation);
                    ShowErrorMsg(fdbResult, title, msg);
                }

                _editedProduct = null;

                // Runs whether or not the prototype loaded, so the form always leaves cancellation
                // mode before it is used again.
                productForm.UnSetCancelProductMode();
            }

            return result;
        }

        /// <summary>
        /// Same flow as the cancellation case, for a modification product. Its features keep their
        /// license in add form; they are marked Untouched unless their license is a remove license
        /// or _productType is CancelProduct.
        /// </summary>
        public DialogResult ShowNewModificationProduct(IProduct inPrototypeProduct, out IProduct outNewProduct)
        {
            outNewProduct = null;

            SetProductType(ProductType.ModificationProduct);

            // Set after SetProductType, unlike the other Show methods. Nothing between the two
            // lines reads it, so the order makes no difference here.
            _isNewProduct = true;

            var result = DialogResult.None;

            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                string formTitle = GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Modification);

                FactorySrmResult fdbResult = InitializeFormDataByPrototypeProduct(inPrototypeProduct, formTitle);

                if (fdbResult == FactorySrmResult.OK)
                {
                    productForm.SelectFeaturesSelectionPage();
                    productForm.ProductOkButtonClick += Form_Duplicate_ProductOkButtonClick;
                    productForm.SetModificationProductMode();

                    productForm.ProductDescription = String.Format(
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Description_Modification),
                        inPrototypeProduct.Name);

                    result = productForm.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        outNewProduct = _editedProduct;
                    }

                    productForm.ProductOkButtonClick -= Form_Duplicate_ProductOkButtonClick;

                    UninitializeFormData();
                }
                else
                {
                    result = DialogResult.Cancel;
                    string title = GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Error_Modification);
                    string msg = GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Modification);
                    ShowErrorMsg(fdbResult, title, msg);
                }

                _editedProduct = null;

                // Runs on both the success and the error branch, like the cancellation cleanup.
                productForm.UnSetModificationProductMode();
            }

            return result;
        }

        #endregion

        #region Product Type Setup

        /// <summary>
        /// Clears all four type flags, then sets the one matching the given type. Any other type
        /// value leaves all four false. Feature and memory initialization read these flags, so this
        /// must run before InitializeFormDataByProduct or InitializeFormDataByPrototypeProduct.
        /// </summary>
        private void SetProductType(ProductType inType)
        {
            _isCancelProduct = false;
            _isModificationProduct = false;
            _isBaseProduct = false;
            _isProvisionalProduct = false;

            switch (inType)
            {
                case ProductType.BaseProduct:
                    _isBaseProduct = true;
                    break;

                case ProductType.ModificationProduct:
                    _isModificationProduct = true;
                    break;

                case ProductType.CancelProduct:
                    _isCancelProduct = true;
                    break;

                case ProductType.Provisional:
                    _isProvisionalProduct = true;
                    break;
            }
        }

        #endregion

        #region Form Setup by Product Type

        /// <summary>
        /// Switches the form into the mode that matches the product type. Any other type leaves the
        /// form's mode as it is.
        /// </summary>
        private void SetFormByProductType(ProductType inType)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                switch (inType)
                {
                    case ProductType.BaseProduct:
                        productForm.SetBaseProductMode();
                        break;

                    case ProductType.ModificationProduct:
                        productForm.SetModificationProductMode();
                        break;

                    case ProductType.CancelProduct:
                        productForm.SetCancelProductMode();
                        break;

                    case ProductType.Provisional:
                        productForm.SetProvisionalProductMode();
                        break;
                }
            }
        }

        #endregion

        #region Show Form for Duplicate Product

        /// <summary>
        /// Copies an existing product of any type. The type flags come from the prototype and
        /// _isDuplicate is also set, so segments are kept, obsolete features of modification and
        /// cancellation products stay in the product, and the status shows Active. For a prototype
        /// that is not a base product, the list of base products is loaded into the form so the
        /// scope can be chosen from it. If that list fails to load, the dialog still opens without
        /// it. The OK path inserts a new product, exactly as in the derive methods.
        /// </summary>
        public DialogResult DuplicateProduct(IProduct inPrototypeProduct, out IProduct outNewProduct)
        {
            outNewProduct = null;

            SetProductType(inPrototypeProduct.Type);
            // Must be set before InitializeFormDataByPrototypeProduct, which reads it to decide
            // whether the prototype's segments are cleared.
            _isDuplicate = true;

            var result = DialogResult.None;

            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                string formTitle = GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Duplicate);

                FactorySrmResult fdbResult = InitializeFormDataByPrototypeProduct(inPrototypeProduct, formTitle);

                if (fdbResult == FactorySrmResult.OK)
                {
                    productForm.SelectFeaturesSelectionPage();
                    productForm.IsDuplication = true;
                    // The duplicate mode is set first; SetFormByProductType then also applies the
                    // mode for the prototype's type.
                    productForm.SetDuplicateProductMode();

                    SetFormByProductType(inPrototypeProduct.Type);

                    productForm.ProductOkButtonClick += Form_Duplicate_ProductOkButtonClick;

                    if (inPrototypeProduct.Type != ProductType.BaseProduct)
                    {
                        // Reuses fdbResult, which is already known to be OK here. A failure only
                        // leaves the base product list empty.
                        fdbResult = GetBaseProductsList(out _baseProducatsList);

                        if (fdbResult == FactorySrmResult.OK)
                        {
                            productForm.InitBaseProductsList(_baseProducatsList);
                        }
                    }

                    result = productForm.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        outNewProduct = _editedProduct;
                    }

                    // Cleanup runs in the reverse order of setup, and the base product list is
                    // cleared even when it was never filled.
                    productForm.ClearBaseProductsList();
                    productForm.ProductOkButtonClick -= Form_Duplicate_ProductOkButtonClick;
                    productForm.UnSetDuplicateProductMode();
                    productForm.UnSetFormForBaseProduct();

                    productForm.IsDuplication = false;

                    UninitializeFormData();
                }
                else
                {
                    result = DialogResult.Cancel;
                    string title = GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Error_Duplicate);
                    string msg = GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Duplicate);
                    ShowErrorMsg(fdbResult, title, msg);
                }

                _editedProduct = null;
            }

            // Cleared after both branches, so later sessions behave as plain create or edit
            // sessions again.
            _isDuplicate = false;

            return result;
        }

        #endregion

        #region Show Form for Edit Product

        /// <summary>
        /// Edits a stored product in place. Its full data is loaded into the caller's object, the
        /// form is filled in existing-product mode, and Form_Edit_ProductOkButtonClick writes the
        /// changes back when OK is pressed. Products that were created automatically or
        /// force-introduced open in auto mode. Products whose status is not Active open in
        /// spectator mode, which is switched off again after the dialog closes. If loading fails,
        /// an error is shown and Cancel is returned.
        /// </summary>
        public DialogResult ShowEditProduct(IProduct iniProduct)
        {
            SetProductType(iniProduct.Type);

            _isNewProduct = false;

            var result = DialogResult.None;

            _editedProduct = iniProduct;

            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                IVendor vendor = _appContext.ContextInfo.CurrentVendor;

                // Passed by ref, so _editedProduct may be replaced by the object the load returns.
                // Everything that follows works on that object.
                FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspGetProductData(ref _editedProduct, vendor);

                if (rc == FdbReturnCode.STATUS_OK)
                {
                    InitializeFormDataByProduct(_editedProduct, false);

                    // false applies the existing-product rule: the product counts as having
                    // channels only when it already holds at least one.
                    SetDistributionChannelsControls(false);

                    // The features page is selected only when the memory page is disabled, which
                    // InitializeMemoryEditorByProduct does for products without memories.
                    if (!productForm.IsMemoryEditorPageEnabled())
                    {
                        productForm.SelectFeaturesSelectionPage();
                    }

                    productForm.ActivateAutoMode(_editedProduct.AutoCreated || _editedProduct.ForceIntroduced);

                    if (_editedProduct.Status != StatusType.Active)
                    {
                        productForm.ActivateSpectatorMode(true);
                    }

                    SetFormByProductType(iniProduct.Type);

                    productForm.ProductOkButtonClick += Form_Edit_ProductOkButtonClick;

                    result = productForm.ShowDialog();

                    productForm.ProductOkButtonClick -= Form_Edit_ProductOkButtonClick;
                    // Reset here because the form is shared; otherwise the next create or
                    // duplicate session could open read-only.
                    productForm.ActivateSpectatorMode(false);

                    UninitializeFormData();
                    productForm.UnSetFormForBaseProduct();
                }
                else
                {
                    ShowErrorMsg(
                        FactorySrmResultMapper.Translate(rc),
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Error_Edit),
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Edit));
                    result = DialogResult.Cancel;
                }

                // These mode cleanups run whether or not the product loaded, because the mode may
                // have been set by an earlier session.
                if (iniProduct.Type == ProductType.ModificationProduct)
                {
                    productForm.UnSetModificationProductMode();
                }

                if (iniProduct.Type == ProductType.CancelProduct)
                {
                    productForm.UnSetCancelProductMode();
                }
            }

            return result;
        }

        #endregion

        #region Product Operations Methods

        /// <summary>
        /// Deletes one product of the current vendor. A null product returns true without calling
        /// the database. A failed delete shows an error and returns false.
        /// </summary>
        public bool DeleteProduct(IProduct iniProduct)
        {
            bool result = true;

            if (iniProduct != null)
            {
                IVendor vendor = _appContext.ContextInfo.CurrentVendor;
                FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspDeleteProduct(iniProduct, ref vendor);
                result = HandleDeleteProductError(rc);
            }

            return result;
        }

        /// <summary>
        /// Shared by product and scope deletion, so both show the same error title and text.
        /// Returns true only for STATUS_OK.
        /// </summary>
        private bool HandleDeleteProductError(FdbReturnCode rc)
        {
            bool result = true;

            if (rc != FdbReturnCode.STATUS_OK)
            {
                result = false;
                ShowErrorMsg(
                    FactorySrmResultMapper.Translate(rc),
                    GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Delete),
                    GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Delete));
            }

            return result;
        }

        /// <summary>
        /// Deletes every product under a scope identifier and reports failure the same way as
        /// DeleteProduct.
        /// </summary>
        public bool DeleteProductScope(int inProductScope)
        {
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;
            FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspDeleteProductScope(inProductScope, ref vendor);

            bool result = HandleDeleteProductError(rc);
            return result;
        }

        /// <summary>
        /// Asks the user to confirm, then marks the product obsolete in the database. Only a failed
        /// database call returns false; answering No, or passing null, returns true. The features
        /// page is selected first, so the form opens there next time.
        /// </summary>
        public bool ShowObsoleteProduct(IProduct iniProduct)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                productForm.SelectFeaturesSelectionPage();
            }

            bool allOk = true;
            if (iniProduct != null)
            {
                string msgTitel = GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Obsolete);
                string msgText = GetResourcesString(HaspSrmStringID.PRODUCTS_Question_Obsolete);

                // The question text is a resource format string that receives the product's name.
                DialogResult allow = ShowQuestionMsg(msgTitel, String.Format(msgText, iniProduct.Name));

                if (allow == DialogResult.Yes)
                {
                    FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspObsoleteProduct(ref iniProduct);

                    if (rc != FdbReturnCode.STATUS_OK)
                    {
                        allOk = false;
                        ShowErrorMsg(
                            FactorySrmResultMapper.Translate(rc),
                            GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Obsolete),
                            GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Obsolete));
                    }
                }
            }

            return allOk;
        }

        /// <summary>
        /// Reverses ShowObsoleteProduct after a confirmation question. The return value follows the
        /// same rule: only a failed database call gives false.
        /// </summary>
        public bool ShowUnObsoleteProduct(IProduct iniProduct)
        {
            bool allOk = true;
            if (iniProduct != null)
            {
                string msgTitel = GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Restore);
                string msgText = String.Format(GetResourcesString(HaspSrmStringID.PRODUCTS_Question_Restore), iniProduct.Name);

                DialogResult allow = ShowQuestionMsg(msgTitel, msgText);

                if (allow == DialogResult.Yes)
                {
                    FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspUnObsoleteProduct(ref iniProduct);

                    if (rc != FdbReturnCode.STATUS_OK)
                    {
                        allOk = false;
                        ShowErrorMsg(
                            FactorySrmResultMapper.Translate(rc),
                            GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Restore),
                            GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Restore));
                    }
                }
            }
            return allOk;
        }

        #endregion

        #region Product Form Setup Methods

        /// <summary>
        /// Prepares the shared form for one session. It turns spectator mode off, subscribes every
        /// form event, sets button texts and tooltips, rebuilds the protection type list, copies
        /// the scope and reloads the vendor's channels. It then fills the fields, builds the
        /// feature list and loads the memories. Every call adds the subscriptions again, so each
        /// call needs exactly one matching UninitializeFormData.
        /// </summary>
        private void InitializeFormDataByProduct(
            IProduct iniProduct, bool inProductIsNew)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                productForm.ActivateSpectatorMode(false);
            }

            if (productForm != null)
            {
                productForm.FeatureEditorAddButtonClick += FeaturesEditorAddButtonClick;
                productForm.FeatureEditorRemoveButtonClick += FeaturesEditorRemoveButtonClick;
                productForm.FeatureEditorEditLicenseButtonClick += FeatureEditorEditLicenseButtonClick;
                productForm.FeatureEditorCheckMultipleEditingAction += FeatureEditorCheckMultipleEditingAction;
                productForm.FeatureEditorNewLicenseButtonClick += FeatureEditorNewLicenseButtonClick;
                productForm.FeatureEditorLeaveFeatureClicked += FeatureEditorLeaveFeatureClicked;
                productForm.FeatureEditorCancelFeatureClicked += FeatureEditorCancelFeatureClicked;

                productForm.SegmentEditorCreateSegmentButtonClick += Form_SegmentEditorCreateSegmentButtonClick;
                productForm.SegmentEditorEditSegmentButtonClick += Form_SegmentEditorEditSegmentButtonClick;
                productForm.SegmentEditorDeleteSegmentButtonClick += Form_SegmentEditorDeleteSegmentButtonClick;
                productForm.SegmentEditorGotoMemoryAddressButtonClick += Form_SegmentEditorGotoMemoryAddressButtonClick;
                productForm.SegmentEditorListItemDoubleClick += Form_SegmentEditorListItemDoubleClick;
                productForm.ProductSegmentEditorUndoClicked += FormSegmentEditorUndoClicked;
                productForm.ProductSegmentEditorSaveClicked += FormSegmentEditorSaveClicked;
                productForm.ProductSegmentEditorLoadClicked += FormSegmentEditorLoadClicked;
                productForm.HexadecimalCheckEditValueChangedEvent += Form_HexadecimalCheckEditValueChangedEvent;
                productForm.ProtectionTypeSelectedIndexChanged += Form_ProtectionTypeSelectedIndexChanged;
                productForm.ScopeIdAvailableEvent += FormScopeIdAvailableEvent;
                productForm.ScopeIdChanged += FormScopeIdChanged;
                productForm.DistributionChannelClicked += FormDistributionChannelClicked;

                productForm.ModifyButtonText =
                    GetResourcesString(HaspSrmStringID.LIC_FEATURE_Modify);
                productForm.ModifyButtonHint =
                    GetResourcesString(HaspSrmStringID.LIC_FEATURE_Modify_Hint);
                productForm.ModifyButtonDescription =
                    GetResourcesString(HaspSrmStringID.LIC_FEATURE_Modify_Description);

                productForm.DefineButtonText =
                    GetResourcesString(HaspSrmStringID.LIC_FEATURE_Define);
                productForm.DefineButtonHint =
                    GetResourcesString(HaspSrmStringID.LIC_FEATURE_Define_Hint);
                productForm.DefineButtonDescription =
                    GetResourcesString(HaspSrmStringID.LIC_FEATURE_Define_Description);

                productForm.ViewButtonText =
                    GetResourcesString(HaspSrmStringID.LIC_FEATURE_View);
                productForm.ViewButtonHint =
                    GetResourcesString(HaspSrmStringID.LIC_FEATURE_View_Hint);
                productForm.ViewButtonDescription =
                    GetResourcesString(HaspSrmStringID.LIC_FEATURE_View_Description);

                productForm.YesText =
                    GetResourcesString(HaspSrmStringID.MEMORIES_Editable_Yes);
                productForm.NoText =
                    GetResourcesString(HaspSrmStringID.MEMORIES_Editable_No);

                productForm.CloneProtectionTooltip =
                    GetResourcesString(HaspSrmStringID.PRODUCTS_Tooltip_Clone_Protection);

                productForm.ModificationTooltip =
                    GetResourcesString(HaspSrmStringID.PRODUCTS_Tooltip_Modification);
                productForm.CancelationTooltip =
                    GetResourcesString(HaspSrmStringID.PRODUCTS_Tooltip_Cancelation);

                productForm.Text = inProductIsNew
                                       ? GetResourcesString(HaspSrmStringID.PRODUCTS_NewProduct)
                                       : GetResourcesString(HaspSrmStringID.PRODUCTS_Properties);
                // The list is rebuilt every time, and each entry carries its ProductLockType as
                // the item parameter. GetFormSelectedProtectionType casts that parameter back, so
                // entries must keep a ProductLockType as their parameter.
                productForm.ClearAllProtectionTypes();
                productForm.BeginAddProtectionType();
                productForm.AddProtectionType(GetResourcesString(HaspSrmStringID.PRODUCTS_Protection_Type_HL),
                                              ProductLockType.HL);
                productForm.AddProtectionType(GetResourcesString(HaspSrmStringID.PRODUCTS_Protection_Type_SL),
                                              ProductLockType.SL);
                productForm.AddProtectionType(GetResourcesString(HaspSrmStringID.PRODUCTS_Protection_Type_Both),
                                              ProductLockType.HL_SL);
                productForm.EndAddProtectionTypes();
                productForm.ProvisionalProduct = _isProvisionalProduct;
                productForm.ProductScopeName = _productScopeName;
                productForm.ProductScopeID = _productScope;

                // Channels are reloaded and the user-choice flag cleared, so a choice made in an
                // earlier session does not stop the defaults in this one.
                LoadDistributionChannels();
                _setDistributionChannels = false;
            }

            // The order matters. UpdateFormDataByProduct selects the protection type, which
            // InitializeFeaturesEditorData reads to decide which features not in the product are
            // visible. Memories must be loaded before ToggleClassicMemoryEditor searches the
            // memory selector.
            UpdateFormDataByProduct(iniProduct, inProductIsNew);
            // Builds _arrayOfFeatureInfo from the vendor's features and the product's licenses;
            // the next call only displays it.
            InitializeFeatureInfoArray(iniProduct, inProductIsNew);
            InitializeFeaturesEditorData(iniProduct);
            InitializeMemoryEditorByProduct(iniProduct);
            if (productForm != null)
            {
                // Applies the last hex choice the user made, which _addressHexModeActive keeps
                // across sessions.
                productForm.ActivateHexEditorHexMode(_addressHexModeActive);
            }
            ToggleClassicMemoryEditor();
        }

        /// <summary>
        /// Shows whether the product has distribution channels and whether channels can be picked,
        /// when the context enables channels; otherwise the channel controls are disabled. The
        /// ability flag is passed as true exactly when no channels are available, either because
        /// the list is null or because it is empty.
        /// </summary>
        private void SetDistributionChannelsControls(bool isNewProduct)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                if (_appContext.ContextInfo.DistributionChannelsEnabled)
                {
                    if (GetHasDefaultDistributionChannels(isNewProduct))
                    {
                        productForm.SetDistributionChannels(true);
                    }
                    else
                    {
                        productForm.SetDistributionChannels(false);
                    }

                    productForm.SetDistributionChannelsAbility(_availableDistributionChannels == null ||
                                                                     _availableDistributionChannels.Count == 0);
                }
                else
                {
                    productForm.DisableDistributionChannels();
                }
            }
        }

        /// <summary>
        /// For a new product, true when any available channel is flagged AddNewProducts. For
        /// example, channels A (not flagged) and B (flagged) give true, because B would be assigned
        /// at save time. For an existing product, true when the edited product already holds at
        /// least one channel.
        /// </summary>
        private bool GetHasDefaultDistributionChannels(bool newProduct)
        {
            bool result = false;

            if (newProduct)
            {
                foreach (IDistributionChanel distributionChanel in _availableDistributionChannels)
                {
                    if (distributionChanel.AddNewProducts)
                    {
                        result = true;
                        break;
                    }
                }
            }
            else
            {
                if (_editedProduct != null && _editedProduct.DistributionChannels != null &&
                    _editedProduct.DistributionChannels.Count > 0)
                {
                    return true;
                }
            }

            return result;
        }

        /// <summary>
        /// Fetches the distribution channels for a one-entry vendor list holding only the current
        /// vendor. The result goes to _availableDistributionChannels and replaces the list from the
        /// previous session.
        /// </summary>
        private void LoadDistributionChannels()
        {
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;
            var vendorList = new List<IVendor>();
            vendorList.Add(vendor);
            _appContext.ContextInfo.HaspSrmDB.HaspGetDistributionChanels(vendorList, true,
                                                                         out _availableDistributionChannels);
        }

        /// <summary>
        /// Loads a prototype, shows its data as if editing it, and then swaps in an empty product
        /// so the save creates a new one. Returns the translated load result, or BSAPP_FAIL when
        /// the form is missing. The form is initialized even when the load fails, so the handlers
        /// are subscribed in both cases.
        /// </summary>
        private FactorySrmResult InitializeFormDataByPrototypeProduct(IProduct inPrototypeProduct, string inFormTitle)
        {
            var fdbResult = FactorySrmResult.BSAPP_FAIL;

            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                productForm.ProductScopeName = _productScopeName;
                productForm.ProductScopeID = _productScope;

                IVendor vendor = _appContext.ContextInfo.CurrentVendor;

                fdbResult = FactorySrmResultMapper.Translate(
                    _appContext.ContextInfo.HaspSrmDB.HaspGetProductData(ref inPrototypeProduct, vendor));
                _editedProduct = inPrototypeProduct;

                // For new cancellation, modification and provisional products the prototype's
                // segments are removed before the memory editor is filled, so these products start
                // with empty memories. When duplicating, the segments are kept.
                if (_editedProduct.Memories != null && _editedProduct.Memories.Count > 0)
                {
                    foreach (IMemory memory in _editedProduct.Memories)
                    {
                        if (memory.MemorySegments != null)
                        {
                            if (_isCancelProduct || _isModificationProduct || _isProvisionalProduct)
                            {
                                if (!_isDuplicate)
                                {
                                    memory.MemorySegments.Clear();
                                }
                            }
                        }
                    }
                }

                // The prototype's channels are dropped, so the new product starts with no
                // channels. RecreateNewProduct copies this null across, and at save time
                // SetDistributionChannels assigns the default channels unless the user picked
                // some.
                _editedProduct.DistributionChannels = null;
                // Initialized as an existing product, so the prototype's description, reference,
                // protection type, features and licenses appear in the form.
                InitializeFormDataByProduct(_editedProduct, false);

                // Switches the channel controls to the new-product rule, because the saved product
                // is a new one.
                SetDistributionChannelsControls(true);

                // Must come after the memory editor was filled: RecreateNewProduct rebinds each
                // memory entry to the new product's memory at the same position, while the segment
                // lists stay as loaded.
                _editedProduct = RecreateNewProduct();

                // Clears the name, which the existing-product initialization had copied from the
                // prototype, and shows Active because a fresh product starts active.
                productForm.ProductName = string.Empty;
                productForm.Text = String.Format(inFormTitle, inPrototypeProduct.Name);
                productForm.SetProductState(GetProductStatusString(StatusType.Active));
                productForm.SetProductStateTextColor(GetProductStatusColor(StatusType.Active));
            }

            return fdbResult;
        }

        /// <summary>
        /// Removes the handlers that InitializeFormDataByProduct added. It must be called once
        /// after each session, because the form is reused by later sessions.
        /// </summary>
        private void UninitializeFormData()
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                productForm.FeatureEditorAddButtonClick -= FeaturesEditorAddButtonClick;
                productForm.FeatureEditorRemoveButtonClick -= FeaturesEditorRemoveButtonClick;
                productForm.FeatureEditorEditLicenseButtonClick -= FeatureEditorEditLicenseButtonClick;
                productForm.FeatureEditorNewLicenseButtonClick -= FeatureEditorNewLicenseButtonClick;
                productForm.FeatureEditorLeaveFeatureClicked -= FeatureEditorLeaveFeatureClicked;
                productForm.FeatureEditorCancelFeatureClicked -= FeatureEditorCancelFeatureClicked;

                productForm.SegmentEditorCreateSegmentButtonClick -= Form_SegmentEditorCreateSegmentButtonClick;
                productForm.SegmentEditorEditSegmentButtonClick -= Form_SegmentEditorEditSegmentButtonClick;
                productForm.SegmentEditorDeleteSegmentButtonClick -= Form_SegmentEditorDeleteSegmentButtonClick;
                productForm.SegmentEditorGotoMemoryAddressButtonClick -= Form_SegmentEditorGotoMemoryAddressButtonClick;
                productForm.SegmentEditorListItemDoubleClick -= Form_SegmentEditorListItemDoubleClick;
                productForm.ProductSegmentEditorUndoClicked -= FormSegmentEditorUndoClicked;
                productForm.ProductSegmentEditorSaveClicked -= FormSegmentEditorSaveClicked;
                productForm.ProductSegmentEditorLoadClicked -= FormSegmentEditorLoadClicked;
                productForm.HexadecimalCheckEditValueChangedEvent -= Form_HexadecimalCheckEditValueChangedEvent;
                productForm.ProtectionTypeSelectedIndexChanged -= Form_ProtectionTypeSelectedIndexChanged;
                productForm.ScopeIdAvailableEvent -= FormScopeIdAvailableEvent;
                productForm.ScopeIdChanged -= FormScopeIdChanged;
                productForm.DistributionChannelClicked -= FormDistributionChannelClicked;
            }
        }

        /// <summary>
        /// Opens the channel selection with the available channels and the product's current
        /// channels. When the user confirms, the choice is stored on the edited product and marked
        /// as user-chosen, so the save keeps it instead of applying the defaults. The controls are
        /// then refreshed with the existing-product rule, so an empty choice shows as having no
        /// channels.
        /// </summary>
        private void FormDistributionChannelClicked(object sender, EventArgs e)
        {
            var form = new PrilerenSelectDistributionChannelsFormManager(_appContext);
            List<IDistributionChanel> selectedDistributionChanels = null;
            if (_editedProduct != null && _editedProduct.DistributionChannels != null)
            {
                selectedDistributionChanels = _editedProduct.DistributionChannels;
            }

            List<IDistributionChanel> distributionChannels;

            DialogResult resultSelect = form.SelectDistributionChannels(_availableDistributionChannels,
                                                                        selectedDistributionChanels,
                                                                        out distributionChannels);

            if (resultSelect == DialogResult.OK)
            {
                _setDistributionChannels = true;
                if (_editedProduct != null)
                {
                    _editedProduct.DistributionChannels = distributionChannels;
                }

                SetDistributionChannelsControls(false);
            }
        }

        #endregion

        #region Product Memories Setup

        /// <summary>
        /// Rebuilds the memory selector and both segment list sets from the product's memories.
        /// Each memory gets a working entry and a backup entry that share one segment list, and its
        /// segments are converted to MemorySegmentInfo. Each memory is then selected in turn so
        /// that its segment list and hex content are loaded into the editors. Afterwards the first
        /// memory is reselected, and the memory page is enabled only when the product has at least
        /// one memory.
        /// </summary>
        private void InitializeMemoryEditorByProduct(IProduct inProduct)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null && inProduct != null)
            {
                productForm.MemorySelectorClearAllItems();
                productForm.EnableMemoryEditorPage(false);

                _productMemoryInfos.Clear();
                _productMemoryInfosBackup.Clear();

                if (inProduct.Memories != null && inProduct.Memories.Count > 0)
                {
                    object firstItemHandle = null;
                    bool firstItemAlreadyDone = false;

                    foreach (IMemory memory in inProduct.Memories)
                    {
                        var arrayOfMemorySegments = new ArrayList();
                        // Both entries start with the same ArrayList. The backup holds a separate
                        // list only after BackupSegmentsBeforeLoad gives it one, so undo has
                        // nothing separate to restore until a file load has happened.
                        var productMemoryInfo = new ProductMemoryInfo(memory,
                                                                      arrayOfMemorySegments);
                        var productMemoryInfoBak = new ProductMemoryInfo(memory,
                                                                         arrayOfMemorySegments);

                        // Only the working entry gets the address space size. Validation and the
                        // memory-full check read it from the working entry, which is the tag of
                        // the selector item.
                        productMemoryInfo.AddressSpaceSize = GetAddressSpaceSize(memory);
                        _productMemoryInfos.Add(productMemoryInfo);
                        _productMemoryInfosBackup.Add(productMemoryInfoBak);

                        List<IMemorySegment> memSegments = memory.MemorySegments;

                        foreach (IMemorySegment segment in memSegments)
                        {
                            var info = new MemorySegmentInfo();
                            info.ID = segment.MemoryID;
                            info.FromAddress = segment.MemoryOffset;
                            info.Length = segment.MemorySize;
                            info.MemoryContent = segment.MemoryData;
                            info.IsFreeMemory = segment.IsFreeMemory;
                            // Stored colors have a zero alpha, because CreateProductMemories
                            // writes them that way, so alpha is forced back to 255 for display.
                            // For example, a stored 0x00FF8000 comes back as opaque R 255, G 128,
                            // B 0.
                            Color colorWithoutAlpha = Color.FromArgb(segment.Color);
                            info.Color = Color.FromArgb(255, colorWithoutAlpha.R, colorWithoutAlpha.G, colorWithoutAlpha.B);
                            info.SegmentName = segment.MemorySegmentName;
                            info.SegmentDescription = segment.MemorySegmentDescription;
                            arrayOfMemorySegments.Add(info);
                        }

                        string memoryTitle = GetMemoryType(memory);
                        
                        object memoryHandle;
                        
                        // The last argument tells the selector whether the product being
                        // initialized is provisional.
                        productForm.MemorySelectorAddItem(out memoryHandle,
                                                          memoryTitle,
                                                          memory.Type,
                                                          productMemoryInfo,
                            inProduct.Type == ProductType.Provisional);
                        // Selected before the editor is filled, because
                        // InitializeMemorySegmentsEditor works on whichever memory is selected.
                        productForm.MemorySelectorSelectItem(memoryHandle);
                        productMemoryInfo.MemorySelectorHandle = memoryHandle;

                        // With false, the method first copies any non-empty hex-editor content
                        // back into the selected memory's segments, and then rebuilds the segment
                        // list and the hex editor from them.
                        InitializeMemorySegmentsEditor(false);

                        if (!firstItemAlreadyDone)
                        {
                            firstItemHandle = memoryHandle;
                            firstItemAlreadyDone = true;
                        }
                    }

                    // Returns the selection to the first memory after every memory was selected in
                    // turn during loading.
                    productForm.MemorySelectorSelectItem(firstItemHandle);

                    productForm.EnableMemoryEditorPage(true);
                }
            }
        }

        #endregion

        #region Product Features Setup Methods

        /// <summary>
        /// Builds one FeatureInfo per vendor feature. For a new product, no feature is in the
        /// product, only the first feature is selected and no license is set. Otherwise, membership
        /// comes from IsFeatureInProduct, and in-product features get their license from the
        /// product, or the default license when the product has none stored. Those licenses are
        /// then adjusted for the product type, as described at each step below. FeatureInfo objects
        /// start with Edited status unless a step changes it.
        /// </summary>
        private void InitializeFeatureInfoArray(IProduct iniProduct, bool inProductIsNew)
        {
            bool firstProductFeature = true;
            bool firstNewProductFeature = true;
            _arrayOfFeatureInfo = new List<FeatureInfo>();
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;

            if (vendor != null)
            {
                List<IFeature> features;
                vendor.GetFeatures(out features);

                if (features != null)
                {
                    bool firstFeature = true;
                    foreach (IFeature feature in features)
                    {
                        // All features are added here, obsolete ones included;
                        // InitializeFeaturesEditorData decides which of them are shown.
                        if (inProductIsNew)
                        {
                            _arrayOfFeatureInfo.Add(new FeatureInfo(feature, false,
                                                                    iniProduct.GetFeatureIsExcludable(
                                                                        (int) feature.Identifier), firstFeature));
                            firstFeature = false;
                        }
                        else
                        {
                            bool isFeatureInProduct = IsFeatureInProduct(feature, iniProduct);

                            var featureInfo = new FeatureInfo(feature, isFeatureInProduct,
                                                              iniProduct.GetFeatureIsExcludable((int) feature.Identifier),
                                                              false);
                            _arrayOfFeatureInfo.Add(featureInfo);

                            // Exactly one feature outside the product and one inside it start
                            // selected. For example, with F1 outside, F2 inside, F3 outside and F4
                            // inside, F1 and F2 are selected and F3 and F4 are not.
                            if (!isFeatureInProduct)
                            {
                                featureInfo.Selected = firstNewProductFeature;

                                if (firstNewProductFeature)
                                {
                                    firstNewProductFeature = false;
                                }
                            }
                            else
                            {
                                featureInfo.Selected = firstProductFeature;

                                if (firstProductFeature)
                                {
                                    firstProductFeature = false;
                                }

                                string licenseScript;
                                iniProduct.GetFeatureLicense(feature.ID, out licenseScript);

                                // An empty stored license falls back to the default license script
                                // for the feature's identifier, so every in-product feature has a
                                // LicenseScript after this block.
                                if (String.IsNullOrEmpty(licenseScript))
                                {
                                    licenseScript = RenmeRel.LicenseScript.GetDefaultLicenseScript(feature.Identifier).
                                        ScriptHash;
                                }

                                featureInfo.LicenseScript = new RenmeRel.LicenseScript(licenseScript, feature.Identifier);

                                // A provisional product built from a base product drops obsolete
                                // features. Every other in-product feature gets the default
                                // initial license and Edited status, replacing the base product's
                                // license.
                                if (_isProvisionalProduct && iniProduct.Type == ProductType.BaseProduct)
                                {
                                    if (featureInfo.Feature.Status == StatusType.Obsolete)
                                    {
                                        featureInfo.InProduct = false;
                                    }
                                    else
                                    {
                                        featureInfo.Status = FeatureStatus.Edited;
                                        featureInfo.LicenseScript = RenmeRel.LicenseScript.GetDefaultInitialLicenseScript(
                                            featureInfo.Feature.Identifier);
                                    }
                                }

                                // For new cancellation and modification products, each inherited
                                // feature starts Canceled when its license is a remove license or
                                // when _productType is CancelProduct, and Untouched otherwise. Its
                                // license is then replaced with the result of GetAddLicenseScript.
                                if (_isCancelProduct || _isModificationProduct)
                                {
                                    if (_isNewProduct)
                                    {
                                        if (featureInfo.LicenseScript.IsRemoveLicense || _productType == ProductType.CancelProduct)
                                        {
                                            featureInfo.Status = FeatureStatus.Canceled;
                                        }
                                        else
                                        {
                                            featureInfo.Status = FeatureStatus.Untouched;
                                        }
                        
                                        featureInfo.LicenseScript = featureInfo.LicenseScript.GetAddLicenseScript();
                                    }
                                }

                                // Runs last, so any feature still holding a remove license shows
                                // as Canceled whatever the earlier branches set.
                                if (featureInfo.LicenseScript.IsRemoveLicense)
                                {
                                    featureInfo.Status = FeatureStatus.Canceled;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used by the handlers to redraw the list. With no product, the type-specific membership
        /// changes in the other overload are skipped, so those changes happen only on the first
        /// fill.
        /// </summary>
        private void InitializeFeaturesEditorData()
        {
            InitializeFeaturesEditorData(null);
        }

        /// <summary>
        /// Redraws the feature list from _arrayOfFeatureInfo. Obsolete features appear only when
        /// they are in the product, and they are disabled unless duplicating. Features outside the
        /// product can be hidden depending on their version and on the protection type. The text
        /// for each feature depends on its Status. Afterwards, the protection type combo is enabled
        /// only when no feature is in the product and the product is not provisional.
        /// </summary>
        private void InitializeFeaturesEditorData(IProduct iniProduct)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                productForm.FeatureEditorBeginAddFeatures();
                productForm.FeatureEditorClearAllFeatures();

                if (_arrayOfFeatureInfo != null)
                {
                    int inProductCount = 0;

                    foreach (FeatureInfo featureInfo in _arrayOfFeatureInfo)
                    {
                        // A feature that is in the product is always listed, even when obsolete,
                        // so it can be seen and removed.
                        if (featureInfo.InProduct || featureInfo.Feature.Status != StatusType.Obsolete)
                        {
                            bool isFeatureEnable = featureInfo.Feature.Status != StatusType.Obsolete || _isDuplicate;

                            string textLicenseState = string.Empty;
                            RenmeRel.LicenseScript license = featureInfo.LicenseScript;
                            if (license != null)
                            {
                                // Edited shows the feature's own license description, Changed
                                // shows the description of its add form, Canceled shows the
                                // unlicensed text and Untouched shows the leave-as-is text. A
                                // feature without a license shows an empty string.
                                switch (featureInfo.Status)
                                {
                                    case FeatureStatus.Edited:
                                        textLicenseState = license.GetLicenseDescription(false);
                                        break;

                                    case FeatureStatus.Canceled:
                                        textLicenseState = _unlicensed;
                                        break;

                                    case FeatureStatus.Changed:
                                        textLicenseState = license.GetAddLicenseScript().GetLicenseDescription(false);
                                        break;

                                    case FeatureStatus.Untouched:
                                        textLicenseState = _leaveAsIs;
                                        break;
                                        
                                    default:
                                        break;
                                }
                            }

                            // Counted before the adjustments below, so a feature they take out of
                            // the product still counts toward disabling the protection combo in
                            // this pass.
                            if (featureInfo.InProduct)
                            {
                                inProductCount++;
                            }

                            bool suitableFeature = true;

                            ProductLockType productLockType = GetFormSelectedProtectionType();

                            // A feature outside the product whose version is not Version3 is
                            // hidden when classic features are not allowed, or when the selected
                            // protection type is anything but HL. For example, with classic
                            // allowed such a feature is shown under HL and hidden under SL or
                            // HL_SL.
                            if (!featureInfo.InProduct)
                            {
                                if (!_appContext.ContextInfo.HaspHLClassicAllowed && featureInfo.Feature.Version != FeatureVersions.Version3)
                                {
                                    suitableFeature = false;
                                }
                                else if (featureInfo.Feature.Version != FeatureVersions.Version3 && productLockType != ProductLockType.HL)
                                {
                                    suitableFeature = false;
                                }
                            }

                            if (iniProduct != null)
                            {
                                if (iniProduct.Type == ProductType.ModificationProduct ||
                                    iniProduct.Type == ProductType.CancelProduct)
                                {
                                    // Applies only on the first fill of a new, non-duplicate
                                    // cancellation or modification product. A cancellation product
                                    // drops features whose status is Edited and turns Untouched
                                    // features into Canceled. A modification product drops Edited
                                    // features and keeps the rest as set by
                                    // InitializeFeatureInfoArray.
                                    if (featureInfo.InProduct && _isNewProduct && !_isDuplicate)
                                    {
                                        if (_isCancelProduct)
                                        {
                                            if (featureInfo.Status == FeatureStatus.Edited &&
                                                iniProduct.Type == ProductType.CancelProduct)
                                            {
                                                featureInfo.InProduct = false;
                                            }
                                            else
                                            {
                                                if (featureInfo.Status == FeatureStatus.Untouched)
                                                {
                                                    featureInfo.Status = FeatureStatus.Canceled;
                                                    textLicenseState = _unlicensed;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (_isModificationProduct)
                                            {
                                                if (featureInfo.Status == FeatureStatus.Edited)
                                                {
                                                    featureInfo.InProduct = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Hidden features stay in _arrayOfFeatureInfo. They reappear when a
                            // protection change makes them suitable.
                            if (suitableFeature)
                            {
                                productForm.FeatureEditorAddFeature(
                                    featureInfo.Feature.Name,
                                    featureInfo.Feature.Identifier.ToString(),
                                    featureInfo.IsExcludable,
                                    textLicenseState,
                                    featureInfo,
                                    featureInfo.InProduct,
                                    isFeatureEnable,
                                    featureInfo.Selected);
                            }
                        }
                    }

                    // The protection type can change only while nothing is in the product, because
                    // each feature's default license depends on the protection type chosen when it
                    // was added.
                    bool enabled = (inProductCount == 0) && !_isProvisionalProduct;
                    productForm.EnableProtectionTypeComboBox(enabled);
                }

                productForm.FeatureEditorEndAddFeatures();

                // Runs after the list is complete, so the button states match the new rows and
                // selections.
                productForm.UpdateFeaturesEditorButtonStates();
            }
        }

        #endregion

        #region Product Memory Segments Editor Methods

        /// <summary>
        /// Rebuilds the segment list and the hex editor for the memory currently selected in the
        /// memory selector. With inUndo false, any edited hex content is saved into the segments
        /// first. With true, the stored segment content is shown as it is, which undo and file
        /// loading need. The previously selected row index is restored, and memory-full mode is set
        /// when the segment lengths add up exactly to the address space.
        /// </summary>
        private void InitializeMemorySegmentsEditor(bool inUndo)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                var productMemoryInfo = productForm.MemorySelectorGetSelectedItemTag() as ProductMemoryInfo;

                if (productMemoryInfo != null)
                {
                    var arrayOfMemorySegments = productMemoryInfo.ArrayOfMemorySegments;

                    if (arrayOfMemorySegments != null)
                    {
                        if (!inUndo)
                        {
                            UpdateSegmentsMemoryContentFromSegmentEditor();
                        }

                        // Read before the list is cleared, so the same row position can be
                        // selected again after the rebuild.
                        int selectedIndex = productForm.SegmentEditorGetSelectedSegmentItemIndex();

                        int usedSpace = 0;

                        int totalMemorySpace = productMemoryInfo.AddressSpaceSize;

                        productForm.SegmentEditorBeginAddSegments();
                        productForm.SegmentEditorDeleteAllSegments();

                        productForm.SegmentHexEditorBeginAddSegments();
                        productForm.SegmentHexEditorSetAddressSpaceLength(productMemoryInfo.AddressSpaceSize);

                        int index = 0;

                        // IDs are renumbered 0, 1, 2 and so on in list order on every rebuild, so
                        // an ID given when a segment is created is temporary, and IDs shift after
                        // a deletion.
                        foreach (MemorySegmentInfo info in arrayOfMemorySegments)
                        {
                            info.ID = index++;

                            // The end address is inclusive: a segment from 16 with length 8 shows
                            // as 16 to 23.
                            int toAddress = (info.FromAddress + info.Length) - 1;

                            productForm.SegmentEditorAddSegment(info.ID.ToString(),
                                                                info.Color,
                                                                info.SegmentName,
                                                                info.SegmentDescription,
                                                                info.FromAddress,
                                                                toAddress,
                                                                info.Length,
                                                                info.IsFreeMemory,
                                                                info.MemoryContent,
                                                                info);

                            usedSpace += info.Length;
                        }

                        // Saving to a file is offered only when this memory has at least one
                        // segment.
                        productForm.AllowSave = (arrayOfMemorySegments.Count > 0);

                        productForm.SegmentEditorEndAddSegments();
                        productForm.SegmentHexEditorEndAddSegments();

                        productForm.SegmentEditorSetSelectedSegmentItemByIndex(selectedIndex);

                        // Full only when the used space matches the total exactly. For example, in
                        // a 4032 space, segments of 4000 and 32 make the memory full, while 4000
                        // alone leaves 32 free.
                        bool memoryFull = ((totalMemorySpace - usedSpace) == 0);
                        productForm.SegmentEditorActivateMemoryFullMode(memoryFull);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the hex editor's content for each segment's address range into the segment of the
        /// selected memory. A null or empty result leaves the stored content unchanged, so a range
        /// the editor cannot return does not wipe the data.
        /// </summary>
        private void UpdateSegmentsMemoryContentFromSegmentEditor()
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                var productMemoryInfo = productForm.MemorySelectorGetSelectedItemTag() as ProductMemoryInfo;

                if (productMemoryInfo != null)
                {
                    var arrayOfMemorySegments = productMemoryInfo.ArrayOfMemorySegments;

                    if (arrayOfMemorySegments != null)
                    {
                        foreach (MemorySegmentInfo info in arrayOfMemorySegments)
                        {
                            string memoryContent = productForm.SegmentHexEditorGetMemoryContent(info.FromAddress,
                                                                                                info.Length);

                            if (!string.IsNullOrEmpty(memoryContent))
                            {
                                info.MemoryContent = memoryContent;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Create or Modify Product

        /// <summary>
        /// Writes a new product to the database: first the form fields, then the in-product
        /// features with their excludable flags, then the memories with their segments, then type,
        /// scope and channels, and finally the insert. A failed insert shows an error and returns
        /// false. If the scope identifier was taken, a new one is fetched and shown, so the next OK
        /// retries with it. With no vendor or no product, nothing is written and true is returned.
        /// </summary>
        private bool CreateNewProduct(IProduct inNewProduct)
        {
            bool allOk = true;
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;

            if (vendor != null && inNewProduct != null)
            {
                UpdateProductDataByForm(inNewProduct, vendor);

                if (_arrayOfFeatureInfo != null)
                {
                    foreach (FeatureInfo featureInfo in _arrayOfFeatureInfo)
                    {
                        if (featureInfo.InProduct)
                        {
                            // Obsolete features in the product are written only for modification
                            // and cancellation products. In every other case they are left out of
                            // the new product.
                            if (featureInfo.Feature.Status != StatusType.Obsolete ||
                                (featureInfo.Feature.Status == StatusType.Obsolete &&
                                 (_isModificationProduct || _isCancelProduct)))
                            {
                                // The excludable flag is read back from the form's row for this
                                // FeatureInfo, because the user can change it in the list.
                                bool isExcludable = GetIsExcludable(featureInfo);
                                featureInfo.IsExcludable = isExcludable;
                                CreateNewProductFeature(featureInfo, inNewProduct, vendor);
                            }
                        }
                    }
                }

                // Memories and segments are attached to the product object before the insert, and
                // the segment data is read from the hex editor at this point.
                CreateProductMemories(inNewProduct);

                inNewProduct.Type = _productType;
                inNewProduct.ProductScopeName = _productScopeName;
                inNewProduct.ProductScope = _productScope;

                // Provisional products are always saved with the SL lock type, overriding the type
                // just taken from the form.
                if (_isProvisionalProduct)
                {
                    inNewProduct.Type = ProductType.Provisional;
                    inNewProduct.ProductScope = _productScope;
                    inNewProduct.LockType = (int) ProductLockType.SL;
                }

                // Works on _editedProduct, which the OK handlers set to this same object just
                // before calling.
                SetDistributionChannels();

                FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspInsertProduct(ref inNewProduct, ref vendor);

                if (rc != FdbReturnCode.STATUS_OK)
                {
                    ShowErrorMsg(
                        FactorySrmResultMapper.Translate(rc),
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Create),
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Create));
                    allOk = false;
                    // Only a taken scope gets the automatic replacement. Any other failure just
                    // keeps the dialog open.
                    if (rc == FdbReturnCode.SCOPE_ID_TAKEN)
                    {
                        ReplaceScope();
                    }
                }
            }

            return allOk;
        }
        
        /// <summary>
        /// Fetches a suggested scope identifier, stores it, and shows it in the form so the next
        /// save attempt uses it.
        /// </summary>
        private void ReplaceScope()
        {
            GetNewProductScope(out _productScope);

            var productForm = _managedForm as AksEditProductForm;
            if (productForm != null)
            {
                productForm.ProductScopeID = _productScope;
            }
        }
	
        /// <summary>
        /// Asks the database to validate scope 0 for the current vendor and returns its suggested
        /// identifier through the out value. outProductScope is set to 0 first because its value is
        /// passed in as the scope to check.
        /// </summary>
        public FdbReturnCode GetNewProductScope(out int outProductScope)
        {
            outProductScope = 0;

            int vendorId = (_appContext.ContextInfo.CurrentVendor as IVendor).VendorID;

            FdbReturnCode retCode = _appContext.ContextInfo.HaspSrmDB.HASPValidateProductScope(
                outProductScope, vendorId, out outProductScope);

            return retCode;
        }

        /// <summary>
        /// Saves changes to an existing product inside a begin/update pair. Name, description,
        /// reference, clone protection, the provisional state and the test flag are backed up
        /// first. If the begin or the update fails, the end-update call runs, those fields are
        /// restored on the object, an error is shown and false is returned, and a taken scope
        /// triggers ReplaceScope. The restore covers only the backed-up fields; lock type, scope
        /// and features written before the failure stay on the object.
        /// </summary>
        private bool ModifyProduct(IProduct iniProduct)
        {
            bool allOk = true;
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;

            if (vendor != null)
            {
                string backupName = iniProduct.Name;
                string backupDescription = iniProduct.Description;
                string backupExternalData = iniProduct.ExternalData;
                AksFormManager.CloneProtectionType backupCloneProtection = (CloneProtectionType) iniProduct.CloneProtection;
                bool backupProvisional = (iniProduct.Type == ProductType.Provisional);
                bool backupTest = iniProduct.Test;

                // The form values are applied before the begin call, so they have to be undone by
                // hand when the update does not succeed.
                UpdateProductDataByForm(iniProduct, vendor);

                FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspBeginUpdateProduct(ref iniProduct);

                if (rc == FdbReturnCode.STATUS_OK)
                {
                    if (_arrayOfFeatureInfo != null)
                    {
                        // Unlike create, there is no obsolete filter here. CreateNewProductFeature
                        // still skips every feature marked Untouched.
                        foreach (FeatureInfo featureInfo in _arrayOfFeatureInfo)
                        {
                            if (featureInfo.InProduct)
                            {
                                bool isExcludable = GetIsExcludable(featureInfo);
                                featureInfo.IsExcludable = isExcludable;
                                CreateNewProductFeature(featureInfo, iniProduct, vendor);
                            }
                        }
                    }

                    CreateProductMemories(iniProduct);

                    iniProduct.Type = _productType;
                    iniProduct.ProductScopeName = _productScopeName;
                    iniProduct.ProductScope = _productScope;

                    rc = _appContext.ContextInfo.HaspSrmDB.HaspUpdateProduct(ref iniProduct, ref vendor);
                }

                if (rc != FdbReturnCode.STATUS_OK)
                {
                    _appContext.ContextInfo.HaspSrmDB.HaspEndUpdateProduct(ref iniProduct);

                    iniProduct.Name = backupName;
                    iniProduct.Description = backupDescription;
                    iniProduct.ExternalData = backupExternalData;

                    iniProduct.CloneProtection = (int) backupCloneProtection;
                    // Only a provisional type is restored. Any other original type is not put
                    // back.
                    if (backupProvisional)
                    {
                        iniProduct.Type = ProductType.Provisional;
                    }
                    iniProduct.Test = backupTest;

                    ShowErrorMsg(
                        FactorySrmResultMapper.Translate(rc),
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Error_Edit),
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Update));
                    allOk = false;
                    if (rc == FdbReturnCode.SCOPE_ID_TAKEN)
                    {
                        ReplaceScope();
                    }
                }
            }

            return allOk;
        }

        /// <summary>
        /// Gives the edited product the vendor's channels flagged for new products, unless the user
        /// chose channels in this session. With no available list, the product's channels are left
        /// as they are.
        /// </summary>
        private void SetDistributionChannels()
        {
            if (!_setDistributionChannels && _availableDistributionChannels != null)
            {
                var setChannels = new List<IDistributionChanel>();
                foreach (IDistributionChanel distributionChanel in _availableDistributionChannels)
                {
                    if (distributionChanel.AddNewProducts)
                    {
                        setChannels.Add(distributionChanel);
                    }
                }
                _editedProduct.DistributionChannels = setChannels;
            }
        }

        /// <summary>
        /// Asks the form for the excludable state of the row whose tag is itemParam. Returns false
        /// when the form is missing.
        /// </summary>
        private bool GetIsExcludable(object itemParam)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                return productForm.GetIsExcludable(itemParam);
            }

            return false;
        }

        /// <summary>
        /// Clone protection is offered for every lock type except HL, including HL_SL and Disabled.
        /// </summary>
        private static bool CloneProtectionSupported(ProductLockType inProductLockType)
        {
            return (inProductLockType != ProductLockType.HL);
        }

        /// <summary>
        /// Copies product data into the form. An existing product shows its own name, description,
        /// reference, status and protection type; base products show an empty name, because their
        /// saved name comes from the scope name. A new product gets blank fields, Active status and
        /// the protection type from the settings. In both cases, the clone check box reflects
        /// whether the product's value equals YES.
        /// </summary>
        private void UpdateFormDataByProduct(IProduct iniProduct, bool inProductIsNew)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                if (!inProductIsNew)
                {
                    string name = iniProduct.Name;

                    if (_isBaseProduct)
                    {
                        name = String.Empty;
                    }

                    productForm.ProductName = name;
                    productForm.ProductDescription = iniProduct.Description;
                    // The tooltip is set only for automatically created products and cleared
                    // otherwise, so it does not carry over between sessions.
                    productForm.ProductDescriptionToolTip = iniProduct.AutoCreated
                                                                ? GetResourcesString(
                                                                       HaspSrmStringID.
                                                                           PRODUCTS_Description_Auto_Created)
                                                                : null;
                    productForm.ProductReference = iniProduct.ExternalData;

                    StatusType status = iniProduct.Status;

                    productForm.SetProductState(GetProductStatusString(status));
                    productForm.SetProductStateTextColor(GetProductStatusColor(status));

                    productForm.SelectProtectionTypeByParam(iniProduct.LockType);

                    productForm.EnableCloneProtection =
                        CloneProtectionSupported((ProductLockType) iniProduct.LockType);
                }
                else
                {
                    productForm.ProductName = string.Empty;
                    productForm.ProductDescription = string.Empty;
                    productForm.ProductReference = string.Empty;
                    productForm.SetProductState(GetProductStatusString(StatusType.Active));
                    productForm.SetProductStateTextColor(GetProductStatusColor(StatusType.Active));

                    ProductLockType lockType = GetDefaultProtectionType();

                    productForm.SelectProtectionTypeByParam(lockType);
                    productForm.EnableCloneProtection = CloneProtectionSupported(lockType);
                }

                productForm.CloneProtectionSelected = (iniProduct.CloneProtection == (int) CloneProtectionType.ENABLED);
            }
        }

        /// <summary>
        /// Copies the form into the product. A base product's name is taken from the scope name
        /// field rather than the name field. Clone protection becomes YES or DISABLED and nothing
        /// else. The lock type is whatever the protection combo holds, which is Disabled when
        /// nothing is selected. Provisional products keep their Provisional type. Nothing happens
        /// when the product or the vendor is null.
        /// </summary>
        private void UpdateProductDataByForm(IProduct refiProduct, IVendor iniVendor)
        {
            if (refiProduct != null && iniVendor != null)
            {
                AksFormManager.CloneProtectionType cloneProtectionType =
                    AksFormManager.CloneProtectionType.DISABLED;

                var productForm = _managedForm as AksEditProductForm;

                if (productForm != null)
                {
                    refiProduct.Name = _isBaseProduct
                                           ? productForm.ProductScopeName
                                           : productForm.ProductName;

                    refiProduct.Description = productForm.ProductDescription;
                    refiProduct.ExternalData = productForm.ProductReference;

                    cloneProtectionType = productForm.CloneProtectionSelected
                                              ? AksFormManager.CloneProtectionType.ENABLED
                                              : AksFormManager.CloneProtectionType.DISABLED;
                }

                refiProduct.CloneProtection = (int) cloneProtectionType;
                refiProduct.LockType = (int) GetFormSelectedProtectionType();

                if (_isProvisionalProduct)
                {
                    refiProduct.Type = ProductType.Provisional;
                }
            }
        }

        /// <summary>
        /// Reads the ProductLockType stored on the selected protection combo entry. Returns
        /// Disabled when there is no form or nothing is selected.
        /// </summary>
        private ProductLockType GetFormSelectedProtectionType()
        {
            var productLockType = ProductLockType.Disabled;

            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                object productProtectionParam = productForm.GetSelectedProtectionTypeParam();

                if (productProtectionParam != null)
                {
                    productLockType = (ProductLockType) productProtectionParam;
                }
            }

            return productLockType;
        }

        #endregion

        #region Create product features and memories

        /// <summary>
        /// Checks, by feature ID, whether the product lists the feature. One exception applies when
        /// duplicating a product that is neither a modification nor a cancellation: an obsolete
        /// feature then counts as absent, so the duplicate leaves it out. In every other case a
        /// listed feature counts as present, obsolete or not.
        /// </summary>
        private bool IsFeatureInProduct(IFeature iniFeature, IProduct iniProduct)
        {
            bool result = false;

            if (iniFeature != null && iniProduct != null)
            {
                List<IFeature> featureList = iniProduct.Features;

                if (featureList != null)
                {
                    foreach (IFeature feature in featureList)
                    {
                        if (feature.ID == iniFeature.ID)
                        {
                            if (iniFeature.Status != StatusType.Obsolete || !_isDuplicate ||
                                _isModificationProduct || _isCancelProduct)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Adds one feature to the product with its license script hash and excludable flag.
        /// Untouched features are skipped and never written. Canceled features are written with the
        /// remove form of their license. Any other status is written with the license as it stands.
        /// A missing license is written with an empty script.
        /// </summary>
        private void CreateNewProductFeature(FeatureInfo inFeatureInfo, IProduct iniProduct, IVendor iniVendor)
        {
            if (inFeatureInfo != null && iniProduct != null && iniVendor != null)
            {
                if (inFeatureInfo.Status != FeatureStatus.Untouched)
                {
                    RenmeRel.LicenseScript editLicense = inFeatureInfo.Status == FeatureStatus.Canceled
                                                                     ? inFeatureInfo.LicenseScript.
                                                                           GetRemoveLicenseScript()
                                                                     : inFeatureInfo.LicenseScript;
                    
                    IFeature newProductFeature = inFeatureInfo.Feature;
                    string keyplan = string.Empty;
                    if (editLicense != null)
                    {
                        keyplan = editLicense.ScriptHash;
                    }

                    _appContext.ContextInfo.HaspSrmDB.HaspAddFeatureToProduct(ref newProductFeature,
                                                                              keyplan,
                                                                              inFeatureInfo.IsExcludable,
                                                                              ref iniProduct);
                }
            }
        }

        /// <summary>
        /// Attaches every working memory and its segments to the product. Each memory is selected
        /// in the selector first, because segment data is read from the hex editor for the selected
        /// memory. A memory that fails to attach is skipped together with its segments. The
        /// selection that was current before the call is restored at the end.
        /// </summary>
        private void CreateProductMemories(IProduct iniProduct)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                if (_productMemoryInfos != null && _productMemoryInfos.Count > 0)
                {
                    object firstMemoryItem = productForm.MemorySelectorGetSelectedItemHandle();

                    foreach (ProductMemoryInfo productMemoryInfo in _productMemoryInfos)
                    {
                        productForm.MemorySelectorSelectItem(productMemoryInfo.MemorySelectorHandle);

                        IMemory memory = productMemoryInfo.Memory;
                        
                        FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspAddMemoryToProduct(ref memory,
                                                                                                    ref iniProduct);
                        if (rc == FdbReturnCode.STATUS_OK)
                        {
                            // The memory is named after its type and given a file name from the
                            // tick count; both are set after the attach call succeeds.
                            memory.Name = GetMemoryType(memory);
                            memory.MemoryFileName = Helpers.GetTickCount();

                            ArrayList arrayOfMemorySegments = productMemoryInfo.ArrayOfMemorySegments;

                            foreach (MemorySegmentInfo info in arrayOfMemorySegments)
                            {
                                IMemorySegment newMemorySegment = _appContext.ContextInfo.HaspSrmDB.
                                    HaspGetNewMemorySegment();

                                if (newMemorySegment != null)
                                {
                                    newMemorySegment.MemoryID = memory.ID;
                                    newMemorySegment.MemoryName = memory.Name;
                                    newMemorySegment.MemoryOffset = info.FromAddress;
                                    newMemorySegment.MemorySize = info.Length;
                                    // The content comes straight from the hex editor, not from the
                                    // stored MemoryContent, so unsaved edits in the editor are
                                    // included.
                                    newMemorySegment.MemoryData = productForm.SegmentHexEditorGetMemoryContent(
                                        info.FromAddress, info.Length);
                                    // Alpha is stored as zero. InitializeMemoryEditorByProduct
                                    // forces it back to 255 when the product is loaded again.
                                    Color color = Color.FromArgb(0, info.Color.R, info.Color.G, info.Color.B);
                                    newMemorySegment.Color = color.ToArgb();
                                    newMemorySegment.MemorySegmentName = info.SegmentName;
                                    newMemorySegment.MemorySegmentDescription = info.SegmentDescription;
                                    newMemorySegment.IsFreeMemory = info.IsFreeMemory;

                                    rc = _appContext.ContextInfo.HaspSrmDB.HaspAddSegmentToMemory(ref newMemorySegment,
                                                                                                  ref memory);
                                }
                            }
                        }
                    }

                    productForm.MemorySelectorSelectItem(firstMemoryItem);
                }
            }
        }

        #endregion

        #region Product Status Information Methods

        /// <summary>
        /// Duplicates always show the Active text, because the copy is a new product whatever the
        /// prototype's status.
        /// </summary>
        private string GetProductStatusString(StatusType inStatus)
        {
            if (_isDuplicate)
            {
                inStatus = StatusType.Active;
            }

            return ServerSideTextStrings.GetProductStatusString(inStatus);
        }

        /// <summary>
        /// Active shows dark blue, Disabled shows red and every other status shows black. As with
        /// the text, duplicates always show Active.
        /// </summary>
        private Color GetProductStatusColor(StatusType inStatus)
        {
            if (_isDuplicate)
            {
                inStatus = StatusType.Active;
            }

            Color retColor;

            switch (inStatus)
            {
                default:
                    retColor = Color.Black;
                    break;

                case StatusType.Active:
                    retColor = Color.DarkBlue;
                    break;

                case StatusType.Disabled:
                    retColor = Color.Red;
                    break;
            }

            return retColor;
        }

        #endregion

        #region Utilities and Support Functions

        /// <summary>
        /// Reports whether a segment range overlaps a segment of the selected memory. Both ranges
        /// are inclusive, and two ranges overlap when each starts no later than the other ends. For
        /// example, an existing segment from 0 with length 16 covers 0 to 15, and a new one from 10
        /// with length 10 covers 10 to 19; since 10 ≤ 15 and 19 ≥ 0, they overlap. An original
        /// offset and length of 0 and 0 mark a new segment, which is tested against every segment.
        /// </summary>
        private bool IsMemorySpaceOverlapsExistingSegments(
            int inOriginalOffset,
            int inOriginalLength,
            int inOffset,
            int inLength)
        {
            bool spaceOverlaps = false;

            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                var productMemoryInfo = productForm.MemorySelectorGetSelectedItemTag() as ProductMemoryInfo;

                if (productMemoryInfo != null)
                {
                    ArrayList arrayOfMemorySegments = productMemoryInfo.ArrayOfMemorySegments;

                    if (arrayOfMemorySegments != null)
                    {
                        bool isNewOne = (inOriginalOffset == 0) && (inOriginalLength == 0);

                        if (isNewOne)
                        {
                            foreach (MemorySegmentInfo info in arrayOfMemorySegments)
                            {
                                if (inOffset <= (info.FromAddress + info.Length - 1) &&
                                    (inOffset + inLength - 1) >= info.FromAddress)
                                {
                                    spaceOverlaps = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (MemorySegmentInfo info in arrayOfMemorySegments)
                            {
                                if (info.FromAddress != inOriginalOffset && info.Length != inOriginalLength &&
                                    inOffset <= (info.FromAddress + info.Length - 1) &&
                                    (inOffset + inLength - 1) >= info.FromAddress)
                                {
                                    spaceOverlaps = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return spaceOverlaps;
        }

        /// <summary>
        /// Enables the class-type memory entry only when the protection type is HL and the context
        /// allows classic features; for any other protection type it is disabled.
        /// </summary>
        private void ToggleClassicMemoryEditor()
        {
            var productForm = _managedForm as AksEditProductForm;
            if (productForm != null)
            {
                ProductLockType protectionType = GetFormSelectedProtectionType();

                if (protectionType != ProductLockType.HL)
                {
                    EnableMemoryEditorClassicMemoryItem(false);
                    return;
                }

                EnableMemoryEditorClassicMemoryItem(_appContext.ContextInfo.HaspHLClassicAllowed);
            }
        }

        /// <summary>
        /// Finds the first selector entry whose memory is of class type and enables or disables it.
        /// It stops at the first match, and does nothing when the product has no such memory.
        /// </summary>
        private void EnableMemoryEditorClassicMemoryItem(bool inEnable)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                int count = productForm.MemorySelectorGetItemsCount();

                for (int index = 0; index < count; index++)
                {
                    object itemTag = productForm.MemorySelectorGetItemTagByIndex(index);

                    if (itemTag != null)
                    {
                        var tagMemoryInfo = itemTag as ProductMemoryInfo;

                        if (tagMemoryInfo != null && IsMemoryTypeClass(tagMemoryInfo.Memory))
                        {
                            productForm.MemorySelectorEnableItemByIndex(index, inEnable);
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region Events Handling Methods

        /// <summary>
        /// A fresh product object is built on every OK press, so a failed insert is never retried
        /// on an object that already holds features and memories from the last attempt.
        /// </summary>
        private void Form_CreateNew_ProductOkButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _editedProduct = RecreateNewProduct();

            bool result = CreateNewProduct(_editedProduct);
            e.Cancel = !result; // can't close the form
        }

        /// <summary>
        /// Writes changes into the product loaded for editing. A failed update keeps the dialog
        /// open.
        /// </summary>
        private void Form_Edit_ProductOkButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool result = ModifyProduct(_editedProduct);
            e.Cancel = !result;
        }

        /// <summary>
        /// Same steps as the create handler. The first cancel value is always overwritten by the
        /// result of CreateNewProduct.
        /// </summary>
        private void Form_Duplicate_ProductOkButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;

            _editedProduct = RecreateNewProduct();

            bool result = CreateNewProduct(_editedProduct);
            e.Cancel = !result;
        }

        /// <summary>
        /// Gets an empty product and rebinds each working memory entry to the new product's memory
        /// at the same position, so later saves attach segments to the new object's memories. The
        /// pairing is by position, so it relies on both lists being in the same order. The current
        /// product's channels are carried over, and null stays null.
        /// </summary>
        private IProduct RecreateNewProduct()
        {
            IProduct newProduct = _appContext.ContextInfo.HaspSrmDB.HaspGetNewProduct();

            if (newProduct != null)
            {
                if (_productMemoryInfos != null && _productMemoryInfos.Count > 0)
                {
                    int index = 0;
                    foreach (IMemory memory in newProduct.Memories)
                    {
                        ProductMemoryInfo productMemoryInfo = _productMemoryInfos[index++];

                        if (productMemoryInfo != null)
                        {
                            productMemoryInfo.Memory = memory;
                        }
                    }
                }

                if (_editedProduct != null)
                {
                    newProduct.DistributionChannels = _editedProduct.DistributionChannels;
                }
            }

            return newProduct;
        }

        #region Events handling for features editor

        /// <summary>
        /// Clears every Selected flag. The handlers then set it again only for the rows they
        /// changed.
        /// </summary>
        private void ResetFeaturesSelectionState()
        {
            foreach (FeatureInfo info in _arrayOfFeatureInfo)
            {
                info.Selected = false;
            }
        }

        /// <summary>
        /// Marks one more feature as selected: the first feature outside the product for ADD and
        /// EDIT, or the first feature inside it for REMOVE. After an add or a remove, the list the
        /// moved features left still has a selected row.
        /// </summary>
        private void SelectFirstFeature(ProductOperationType inProductOperationType)
        {
            foreach (FeatureInfo info in _arrayOfFeatureInfo)
            {
                if ((!info.InProduct && inProductOperationType == ProductOperationType.ADD) ||
                    (info.InProduct && inProductOperationType == ProductOperationType.REMOVE) ||
                    (!info.InProduct && inProductOperationType == ProductOperationType.EDIT))
                {
                    info.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Moves the selected rows into the product and gives each one a default license.
        /// Provisional products get the initial license. Features whose version is not Version3 get
        /// the classic default. Version3 features get the HL default or the SL default, depending
        /// on the selected protection type. The features are marked as newly added and stay
        /// selected, and the list is redrawn.
        /// </summary>
        private void FeaturesEditorAddButtonClick(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                List<FeatureListItemInfo> infoList = productForm.FeatureEditorGetSelectedFeatureItemTagList(false);

                if (infoList != null)
                {
                    ResetFeaturesSelectionState();

                    foreach (FeatureListItemInfo itemInfo in infoList)
                    {
                        if (itemInfo != null)
                        {
                            var featureInfo = itemInfo.ItemParam as FeatureInfo;

                            if (featureInfo != null)
                            {
                                if (_editedProduct.Type == ProductType.Provisional || _isProvisionalProduct)
                                {
                                    featureInfo.LicenseScript = RenmeRel.LicenseScript.GetDefaultInitialLicenseScript(featureInfo.Feature.Identifier);
                                }
                                else
                                {
                                    if (featureInfo.Feature.Version != FeatureVersions.Version3)
                                    {
                                        featureInfo.LicenseScript =
                                            RenmeRel.LicenseScript.GetDefaultClassicLicenseScript(featureInfo.Feature.
                                                                                            Identifier);
                                    }
                                    else
                                    {
                                        var productLockType =
                                            (ProductLockType) productForm.GetSelectedProtectionTypeParam();
                                        featureInfo.LicenseScript = productLockType == ProductLockType.HL
                                                                        ? RenmeRel.LicenseScript.GetDefaultLicenseScript(featureInfo.
                                                                                                               Feature.
                                                                                                               Identifier)
                                                                        : RenmeRel.LicenseScript.GetDefaultSLLicenseScript(featureInfo.
                                                                                                                     Feature.
                                                                                                                     Identifier);
                                    }
                                }

                                // Status is left unchanged, so a feature never touched before
                                // keeps the default Edited and is written with the license set
                                // above.
                                featureInfo.InProduct = true;
                                featureInfo.Selected = true;
                                featureInfo.IsNewAdded = true;
                            }
                        }
                    }

                    SelectFirstFeature(ProductOperationType.ADD);

                    InitializeFeaturesEditorData();
                }
            }
        }

        /// <summary>
        /// Takes the selected rows out of the product. Obsolete features need a Yes answer first;
        /// answering No keeps that feature. Removed features lose their license and excludable
        /// flag, so adding them again starts from the defaults.
        /// </summary>
        private void FeaturesEditorRemoveButtonClick(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                List<FeatureListItemInfo> infoList = productForm.FeatureEditorGetSelectedFeatureItemTagList(true);

                if (infoList != null)
                {
                    ResetFeaturesSelectionState();

                    foreach (FeatureListItemInfo itemInfo in infoList)
                    {
                        if (itemInfo != null)
                        {
                            var featureInfo = itemInfo.ItemParam as FeatureInfo;

                            if (featureInfo != null)
                            {
                                bool remove = true;

                                if (featureInfo.Feature.Status == StatusType.Obsolete)
                                {
                                    string msgTitel =
                                        AksToolbox.GetApplicationMessageBoxTitle(
                                            GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Remove_Feature));
                                    DialogResult allow =
                                        MessageBox.Show(
                                            GetResourcesString(HaspSrmStringID.PRODUCTS_Question_Remove_Obsolete_Feature),
                                            msgTitel,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);

                                    if (allow == DialogResult.No)
                                    {
                                        remove = false;
                                    }
                                }

                                if (remove)
                                {
                                    featureInfo.InProduct = false;
                                    featureInfo.Selected = true;
                                    featureInfo.IsNewAdded = false;
                                    featureInfo.LicenseScript = null;
                                    featureInfo.IsExcludable = false;
                                }
                            }
                        }
                    }

                    SelectFirstFeature(ProductOperationType.REMOVE);

                    InitializeFeaturesEditorData();
                }
            }
        }

        /// <summary>
        /// Replaces licenses with a new one built from defaults. For one selected feature, the
        /// default for the protection type is opened in the license editor, and OK stores it with
        /// Edited status. For several features, one default script with identifier 0 is edited, and
        /// on OK each feature gets its own script carrying its identifier and the shared script
        /// hash. The editor is read-only when the product is Disabled.
        /// </summary>
        private void FeatureEditorNewLicenseButtonClick(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null && _licensingEditorFormManager != null)
            {
                List<FeatureListItemInfo> infoList = productForm.FeatureEditorGetSelectedFeatureItemTagList(true);

                if (infoList != null)
                {
                    bool readOnly = _editedProduct.Status == StatusType.Disabled;

                    ResetFeaturesSelectionState();

                    if (infoList.Count == 1)
                    {
                        var featureInfo = infoList[0].ItemParam as FeatureInfo;

                        if (featureInfo != null)
                        {
                            featureInfo.Selected = true;

                            var productLockType =
                                (ProductLockType) productForm.GetSelectedProtectionTypeParam();

                            RenmeRel.LicenseScript license = productLockType == ProductLockType.HL
                                                         ? RenmeRel.LicenseScript.GetDefaultLicenseScript(featureInfo.Feature.Identifier)
                                                         : RenmeRel.LicenseScript.GetDefaultSLLicenseScript(featureInfo.Feature.Identifier);


                            DialogResult result = _licensingEditorFormManager.EditLicense(ref license, productLockType, readOnly);

                            if (result == DialogResult.OK)
                            {
                                featureInfo.LicenseScript = license;
                                featureInfo.Status = FeatureStatus.Edited;
                                SelectFirstFeature(ProductOperationType.EDIT);
                                InitializeFeaturesEditorData();
                            }

                        }
                    }
                    else
                    {
                        // Identifier 0 is used because the script is shared; the real identifiers
                        // are set per feature after editing.
                        RenmeRel.LicenseScript license = RenmeRel.LicenseScript.GetDefaultLicenseScript(0);

                        ProductLockType lockType = (ProductLockType)productForm.GetSelectedProtectionTypeParam();

                        DialogResult result = _licensingEditorFormManager.EditLicense(ref license, lockType, readOnly);

                        if (result == DialogResult.OK)
                        {
                            for (int index = 0; index < infoList.Count; index++)
                            {
                                var featureInfo = infoList[index].ItemParam as FeatureInfo;
                                var editedLicense = new RenmeRel.LicenseScript();
                                if (featureInfo != null)
                                {
                                    editedLicense.FeatureIdentifier = (int)featureInfo.Feature.Identifier;
                                }
                                editedLicense.ScriptHash = license.ScriptHash;

                                if (featureInfo != null)
                                {
                                    featureInfo.LicenseScript = editedLicense;
                                    featureInfo.Status = FeatureStatus.Edited;
                                    featureInfo.Selected = true;
                                }
                            }
                        }

                        // In the multi-feature branch the list is redrawn even when the editor was
                        // cancelled, so the selection reset above is shown either way.
                        SelectFirstFeature(ProductOperationType.EDIT);
                        InitializeFeaturesEditorData();
                    }
                }
            }
        }

        /// <summary>
        /// Edits existing licenses. A single feature opens its current license, in the provisional
        /// editor for provisional products or in the normal editor with the protection type.
        /// Several features open one shared script. That script starts from the default;
        /// CompareLicenses replaces it with one built from the first feature when all share a type,
        /// and modification products get its add form. On OK each feature gets its own script with
        /// the shared hash and Edited status.
        /// </summary>
        private void FeatureEditorEditLicenseButtonClick(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;
            if (_licensingEditorFormManager != null && productForm != null)
            {
                List<FeatureListItemInfo> infoList = productForm.FeatureEditorGetSelectedFeatureItemTagList(true);

                if (infoList != null)
                {
                    ResetFeaturesSelectionState();

                    if (infoList.Count == 1)
                    {
                        var featureInfo = infoList[0].ItemParam as FeatureInfo;

                        if (featureInfo != null)
                        {
                            featureInfo.Selected = true;

                            RenmeRel.LicenseScript license = featureInfo.LicenseScript;

                            var productLockType =
                                (ProductLockType) productForm.GetSelectedProtectionTypeParam();

                            bool readOnly = _editedProduct.Status == StatusType.Disabled;

                            DialogResult result;

                            if (_isProvisionalProduct)
                            {
                                result = _licensingEditorFormManager.EditProvisionalLicense(ref license, readOnly);
                            }
                            else
                            {
                                result = _licensingEditorFormManager.EditLicense(ref license, productLockType, readOnly);
                            }

                            if (result == DialogResult.OK)
                            {
                                featureInfo.LicenseScript = license;
                                featureInfo.Status = FeatureStatus.Edited;
                                SelectFirstFeature(ProductOperationType.EDIT);
                                InitializeFeaturesEditorData();
                            }
                        }
                    }
                    else // Batch editing
                    {
                        var productLockType =
                            (ProductLockType) productForm.GetSelectedProtectionTypeParam();

                        // The default is read first and then passed as the fallback. The out value
                        // is assigned before the call returns, and the fallback argument was read
                        // at call time, so it is still the default when the comparison fails.
                        RenmeRel.LicenseScript sharedScript = DetermineSharedLicenseScript();

                        CompareLicenses(infoList, out sharedScript, sharedScript);

                        sharedScript = SubstituteSharedScript(sharedScript);

                        bool readOnly = _editedProduct.Status == StatusType.Disabled;

                        DialogResult result;

                        if (_isProvisionalProduct)
                        {
                            result = _licensingEditorFormManager.EditProvisionalLicense(ref sharedScript, readOnly);
                        }
                        else
                        {
                            result = _licensingEditorFormManager.EditLicense(ref sharedScript, productLockType, readOnly);
                        }

                        if (result == DialogResult.OK)
                        {
                            for (int index = 0; index < infoList.Count; index++)
                            {
                                var featureInfo = infoList[index].ItemParam as FeatureInfo;
                                var editedLicense = new RenmeRel.LicenseScript();
                                if (featureInfo != null)
                                {
                                    editedLicense.FeatureIdentifier = (int)featureInfo.Feature.Identifier;
                                }
                                editedLicense.ScriptHash = sharedScript.ScriptHash;

                                if (featureInfo != null)
                                {
                                    featureInfo.LicenseScript = editedLicense;
                                    featureInfo.Status = FeatureStatus.Edited;
                                    featureInfo.Selected = true;
                                }
                            }
                        }

                        SelectFirstFeature(ProductOperationType.EDIT);
                        InitializeFeaturesEditorData();
                    }
                }
            }
        }

        /// <summary>
        /// Only modification products edit the add form of a shared script; any other type edits
        /// the script as it is.
        /// </summary>
        private RenmeRel.LicenseScript SubstituteSharedScript(RenmeRel.LicenseScript sharedScript)
        {
            if (_productType == ProductType.ModificationProduct)
            {
                sharedScript = sharedScript.GetAddLicenseScript();
            }
            return sharedScript;
        }

        /// <summary>
        /// Multiple editing is allowed only when CompareLicenses succeeds, that is, for one feature
        /// or for features whose licenses share a type.
        /// </summary>
        private void FeatureEditorCheckMultipleEditingAction(CheckMultipleEditingEventArgs e)
        {
            RenmeRel.LicenseScript sharedScript;
            bool result = CompareLicenses(e.FeatureListItemInfoList, out sharedScript);
            e.IsMultipleEditAllowed = result;
        }

        /// <summary>
        /// Same as the two-argument version, except that the out value falls back to proposedScript
        /// when the licenses do not match.
        /// </summary>
        private void CompareLicenses(
            IList<FeatureListItemInfo> list, out RenmeRel.LicenseScript sharedScript,
            RenmeRel.LicenseScript proposedScript)
        {
            bool result = CompareLicenses(list, out sharedScript);
            if (!result)
            {
                sharedScript = proposedScript;
            }
        }

        /// <summary>
        /// Decides whether the selected features can share one license. None gives false. One gives
        /// true, with a copy of that feature's script. With two or more, every item after the first
        /// must have a Type pair that equals the first item's once the text "Simple" is removed;
        /// for example, "SimpleA" matches "A". An item without a Type pair gives false. Items whose
        /// tag is not a FeatureInfo are skipped. On success with several items, the shared script
        /// comes from DetermineSharedLicenseScriptForMultipleEditing.
        /// </summary>
        private bool CompareLicenses(IList<FeatureListItemInfo> list, out RenmeRel.LicenseScript sharedScript)
        {
            bool result = true;
            sharedScript = null;

            if (list != null && list.Count >= 2)
            {
                var featureInfo1 = list[0].ItemParam as FeatureInfo;

                if (featureInfo1 != null)
                {
                    RenmeRel.KeyValuePairCollection hashFeature1 = featureInfo1.LicenseScript.ScriptKeyValuePairCollection;

                    // The first item's script is read without checking for a Type pair; only the
                    // later items are checked.
                    RenmeRel.KeyValuePair typeFeature1 = hashFeature1.PairsForKey("Type")[0];

                    for (int index = 1; index < list.Count; index++)
                    {
                        var featureInfo2 = list[index].ItemParam as FeatureInfo;

                        if (featureInfo2 != null)
                        {
                            RenmeRel.KeyValuePairCollection hashFeature2 = featureInfo2.LicenseScript.ScriptKeyValuePairCollection;

                            if (hashFeature2.HasPairWithKey("Type"))
                            {
                                RenmeRel.KeyValuePair typeFeature2 = hashFeature2.PairsForKey("Type")[0];

                                string value1 = typeFeature1.Value.Replace("Simple", string.Empty);
                                string value2 = typeFeature2.Value.Replace("Simple", string.Empty);
                                if (!(value1 != value2))
                                {
                                    continue;
                                }
                                result = false;
                                break;
                            }
                            result = false;
                            break;
                        }
                    }
                }
            }
            else if (list == null || list.Count == 0)
            {
                result = false;
            }

            if (result)
            {
                if (list.Count >= 2)
                {
                    var featureInfo1 = list[0].ItemParam as FeatureInfo;

                    if (featureInfo1 != null)
                    {
                        RenmeRel.LicenseScript scriptForIdentifier =
                            DetermineSharedLicenseScriptForMultipleEditing(featureInfo1.LicenseScript.ScriptKeyValuePairCollection, 0);

                        sharedScript = scriptForIdentifier;
                    }
                }
                else if (list.Count == 1)
                {
                    var featureInfo = list[0].ItemParam as FeatureInfo;
                    if (featureInfo != null)
                    {
                        RenmeRel.KeyValuePairCollection hash = featureInfo.LicenseScript.ScriptKeyValuePairCollection;
                        
                        // The single-feature copy is built from the pair collection's text, so
                        // editing it leaves the feature's own script untouched until OK.
                        var hs = new RenmeRel.LicenseScript(hash.ToString(), featureInfo.Feature.ID);
                        
                        sharedScript = hs;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Starts from the default shared script and puts the given Type pair in place of its own,
        /// at the same position. It then adds fresh limit pairs that match that type:
        /// MaxActivations 1 and CurrentActivations 0 when the source has MaxActivations; otherwise
        /// today's short date when it has Date, or Days 1 when it has Days. If the default has no
        /// Type pair, it is returned unchanged. The result is built with featureID as its
        /// identifier.
        /// </summary>
        private RenmeRel.LicenseScript DetermineSharedLicenseScriptForMultipleEditing(RenmeRel.KeyValuePairCollection
                                                                                hash, int featureID)
        {
            RenmeRel.KeyValuePairCollection sharedScript = DetermineSharedLicenseScript().ScriptKeyValuePairCollection;

            RenmeRel.KeyValuePair pair = hash.PairsForKey("Type")[0];

            if (sharedScript.HasPairWithKey(pair.Key))
            {
                RenmeRel.KeyValuePair oldPair = sharedScript.PairsForKey(pair.Key)[0];
                int index = sharedScript.IndexOf(oldPair);

                sharedScript.RemoveAt(index);

                sharedScript.Insert(index, pair);

                if (hash.HasPairWithKey("MaxActivations"))
                {
                    var activationPair1 = new RenmeRel.KeyValuePair("MaxActivations", "1");

                    sharedScript.Add(activationPair1);

                    var activationPair2 = new RenmeRel.KeyValuePair("CurrentActivations", "0");

                    sharedScript.Add(activationPair2);
                }
                else
                {
                    if (hash.HasPairWithKey("Date"))
                    {
                        var datePair = new RenmeRel.KeyValuePair("Date", DateTime.Now.ToShortDateString());

                        sharedScript.Add(datePair);
                    }
                    else if (hash.HasPairWithKey("Days"))
                    {
                        var daysPair = new RenmeRel.KeyValuePair("Days", "1");

                        sharedScript.Add(daysPair);
                    }
                }
            }

            return new RenmeRel.LicenseScript(sharedScript.ToString(), featureID);
        }

        /// <summary>
        /// Picks the default script used as the base for shared editing. Provisional products get
        /// the initial script. Other products get the HL or SL default, depending on the selected
        /// protection type. All of them use identifier 0. Returns null only when the form is
        /// missing.
        /// </summary>
        private RenmeRel.LicenseScript DetermineSharedLicenseScript()
        {
            var productForm = _managedForm as AksEditProductForm;

            RenmeRel.LicenseScript sharedScript;
            if (_editedProduct.Type == ProductType.Provisional || _isProvisionalProduct)
            {
                sharedScript = RenmeRel.LicenseScript.GetDefaultInitialLicenseScript(0);
            }
            else
            {
                if (productForm != null)
                {
                    var productLockType = (ProductLockType) productForm.GetSelectedProtectionTypeParam();

                    sharedScript = productLockType == ProductLockType.HL
                                   ? RenmeRel.LicenseScript.GetDefaultLicenseScript(0)
                                   : RenmeRel.LicenseScript.GetDefaultSLLicenseScript(0);
                }
                else
                {
                    return null;
                }
            }

            return sharedScript;
        }

        /// <summary>
        /// Marks the selected features Untouched, so the save writes nothing for them and the list
        /// shows the leave-as-is text.
        /// </summary>
        private void FeatureEditorLeaveFeatureClicked(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                List<FeatureListItemInfo> infoList = productForm.FeatureEditorGetSelectedFeatureItemTagList(true);
                if (infoList != null)
                {
                    ResetFeaturesSelectionState();

                    foreach (FeatureListItemInfo itemInfo in infoList)
                    {
                        var featureInfo = itemInfo.ItemParam as FeatureInfo;
                        if (featureInfo != null)
                        {
                            featureInfo.Selected = true;
                            featureInfo.Status = FeatureStatus.Untouched;
                        }
                    }

                    SelectFirstFeature(ProductOperationType.EDIT);
                    InitializeFeaturesEditorData();
                }
            }
        }

        /// <summary>
        /// Marks the selected features Canceled, so the save writes the remove form of their
        /// license and the list shows the unlicensed text.
        /// </summary>
        private void FeatureEditorCancelFeatureClicked(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                List<FeatureListItemInfo> infoList = productForm.FeatureEditorGetSelectedFeatureItemTagList(true);
                if (infoList != null)
                {
                    ResetFeaturesSelectionState();

                    foreach (FeatureListItemInfo itemInfo in infoList)
                    {
                        var featureInfo = itemInfo.ItemParam as FeatureInfo;
                        if (featureInfo != null)
                        {
                            featureInfo.Selected = true;
                            featureInfo.Status = FeatureStatus.Canceled;
                        }
                    }

                    SelectFirstFeature(ProductOperationType.EDIT);
                    InitializeFeaturesEditorData();
                }
            }
        }

        #endregion

        #region Events handling for memory segments editor

        /// <summary>
        /// Opens the segment dialog for a new segment in the selected memory. It has the validation
        /// handler, a color picked by the current segment count, the memory's address space and the
        /// current hex mode. When a block is selected in the hex editor, its offset and length are
        /// pre-filled in suggested mode. On OK the segment is added to the memory's list, the whole
        /// list is rebuilt, and the hex editor jumps to the segment's start.
        /// </summary>
        private void Form_SegmentEditorCreateSegmentButtonClick(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                var productMemoryInfo = productForm.MemorySelectorGetSelectedItemTag() as ProductMemoryInfo;

                if (productMemoryInfo != null)
                {
                    var arrayOfMemorySegments = productMemoryInfo.ArrayOfMemorySegments;

                    if (arrayOfMemorySegments != null)
                    {
                        var formSegment = new PrilerenMemorySegmentEditForm();
                        formSegment.SegmentDataValidate += MemorySegmentEditorForSegmentDataValidate;
                        formSegment.Text = GetResourcesString(HaspSrmStringID.PRODUCTS_Titel_New_Segment);
                        formSegment.SetSegmentColorByIndex(arrayOfMemorySegments.Count);
                        formSegment.AddressSpaceSize = productMemoryInfo.AddressSpaceSize;
                        formSegment.ActivateSuggestedMode(false);
                        formSegment.ActivateHexMode(_addressHexModeActive);

                        int bodysOffset = 0;
                        int bodysLength = 0;
                        // A length of zero means nothing is selected, and the dialog then starts
                        // empty.
                        productForm.HexEditorGetMemorySelectionBlock(ref bodysOffset, ref bodysLength);

                        if (bodysLength > 0)
                        {
                            formSegment.FromAddress = bodysOffset;
                            formSegment.Length = bodysLength;
                            formSegment.ActivateSuggestedMode(true);
                        }
                        formSegment.SetForProvisionalProduct(_isProvisionalProduct);
                        DialogResult result = formSegment.ShowDialog();

                        if (result == DialogResult.OK)
                        {
                            int fromAddress = formSegment.FromAddress;
                            int length = formSegment.Length;
                            int toAddress = fromAddress + length;
                            string segmentName = formSegment.SegmentName;
                            string segmentDescription = formSegment.SegmentDescription;
                            var info = new MemorySegmentInfo();
                            // Count + 1 serves only until InitializeMemorySegmentsEditor renumbers
                            // every segment a few steps below.
                            info.ID = arrayOfMemorySegments.Count + 1;
                            info.FromAddress = fromAddress;
                            info.Length = length;
                            info.Color = formSegment.SegmentColor;
                            info.SegmentName = segmentName;
                            info.SegmentDescription = segmentDescription;
                            info.IsFreeMemory = formSegment.IsFreeMemory;

                            productForm.SegmentEditorAddSegment(info.ID.ToString(),
                                                                info.Color,
                                                                info.SegmentName,
                        info.SegmentDescription,
                        info.FromAddress,
                        toAddress,
                        info.Length,
                                                                info.IsFreeMemory,
                                                                AksConvert.Base64ToAsciiString(info.MemoryContent),
                                                                info);

                            arrayOfMemorySegments.Add(info);

                            productForm.SegmentEditorSetSelectedSegmentItemByIndex(info.ID);

                            // Rebuilds every row from the list, replacing the row added just above
                            // and renumbering the IDs.
                            InitializeMemorySegmentsEditor(false);

                            productForm.SegmentHexEditorGotoAddress(info.FromAddress);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the segment dialog pre-filled from the selected segment, with the same validation,
        /// address space and hex mode as for a new one. On OK the values are written into the same
        /// MemorySegmentInfo object, which is the list entry itself, and the editor is rebuilt from
        /// the list.
        /// </summary>
        private void Form_SegmentEditorEditSegmentButtonClick(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                var productMemoryInfo = productForm.MemorySelectorGetSelectedItemTag() as ProductMemoryInfo;

                if (productMemoryInfo != null)
                {
                    var arrayOfMemorySegments = productMemoryInfo.ArrayOfMemorySegments;

                    if (arrayOfMemorySegments != null)
                    {
                        var formSegment = new PrilerenMemorySegmentEditForm();
                        object itemTag = productForm.SegmentEditorGetSelectedSegmentItemTag();

                        if (itemTag != null)
                        {
                            var item = itemTag as MemorySegmentInfo;

                            if (item != null)
                            {
                                formSegment.SegmentDataValidate += MemorySegmentEditorForSegmentDataValidate;
                                formSegment.Text = String.Format("{0} - [{1}]",
                                                                 GetResourcesString(
                                                                     HaspSrmStringID.PRODUCTS_Title_Edit_Segment),
                                                                 item.ID);
                                formSegment.ActivateHexMode(_addressHexModeActive);
                                formSegment.FromAddress = item.FromAddress;
                                formSegment.Length = item.Length;
                                formSegment.SegmentColor = item.Color;
                                formSegment.SegmentName = item.SegmentName;
                                formSegment.SegmentDescription = item.SegmentDescription;
                                formSegment.IsFreeMemory = item.IsFreeMemory;
                                formSegment.AddressSpaceSize = productMemoryInfo.AddressSpaceSize;
                                formSegment.ActivateSuggestedMode(false);
                                formSegment.SetForProvisionalProduct(_isProvisionalProduct);
                                DialogResult result = formSegment.ShowDialog();

                                if (result == DialogResult.OK)
                                {
                                    int fromAddress = formSegment.FromAddress;
                                    int length = formSegment.Length;

                                    item.FromAddress = fromAddress;
                                    item.Length = length;
                                    item.Color = formSegment.SegmentColor;
                                    item.SegmentName = formSegment.SegmentName;
                                    item.SegmentDescription = formSegment.SegmentDescription;
                                    item.IsFreeMemory = formSegment.IsFreeMemory;

                                    InitializeMemorySegmentsEditor(false);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected segment after a Yes answer. The rebuild and the selection of row 1
        /// run whenever the selected memory has an entry, even after answering No.
        /// </summary>
        private void Form_SegmentEditorDeleteSegmentButtonClick(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                var productMemoryInfo = productForm.MemorySelectorGetSelectedItemTag() as ProductMemoryInfo;

                if (productMemoryInfo != null)
                {
                    var arrayOfMemorySegments = productMemoryInfo.ArrayOfMemorySegments;

                    if (arrayOfMemorySegments != null)
                    {
                        object itemTag = productForm.SegmentEditorGetSelectedSegmentItemTag();

                        if (itemTag != null)
                        {
                            var item = itemTag as MemorySegmentInfo;

                            if (item != null)
                            {
                                string msgTitel = GetResourcesString(
                                        HaspSrmStringID.PRODUCTS_Title_Delete_Segment);
                                string msgText = String.Format(
                                    GetResourcesString(HaspSrmStringID.PRODUCTS_Question_Delete_Segment),
                                    item.ID);

                                DialogResult allow = ShowQuestionMsg(msgTitel, msgText);

                                if (allow == DialogResult.Yes)
                                {
                                    arrayOfMemorySegments.Remove(item);
                                }
                            }
                        }
                    }
                    InitializeMemorySegmentsEditor(false);
                    productForm.SegmentEditorSetSelectedSegmentItemByIndex(1);
                }
            }
        }

        /// <summary>
        /// Moves the hex editor to a typed address. In hex mode, text longer than two characters
        /// has its first two characters stripped and is parsed as hexadecimal; for example, "0x1F0"
        /// becomes "1F0", which is 496. A parse failure gives 0. Shorter text in hex mode, and any
        /// text in decimal mode, is converted as a decimal number with 0 as the fallback.
        /// </summary>
        private void Form_SegmentEditorGotoMemoryAddressButtonClick(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null )
            {
                int num = 0;
                string address = productForm.SegmentEditorGetGotoAddress();
                if (_addressHexModeActive && address != null && address.Length > 2)
                {
                    string hexAddress = address.Substring(2);
                    if (hexAddress.Length > 0)
                    {
                        int tmpNum;
                        if (int.TryParse(hexAddress, System.Globalization.NumberStyles.HexNumber, null, out tmpNum))
                        {
                            num = tmpNum;
                        }
                    }
                }
                else
                {
                    num = AksConvert.ToInt32(address, 0);
                }

                productForm.SegmentHexEditorGotoAddress(num);
                productForm.GotoAddressButtonFocus();
            }
        }

        /// <summary>
        /// Moves the hex editor to the start of the segment that was double-clicked.
        /// </summary>
        private void Form_SegmentEditorListItemDoubleClick(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                object itemTag = productForm.SegmentEditorGetSelectedSegmentItemTag();

                if (itemTag != null)
                {
                    var segmentInfo = itemTag as MemorySegmentInfo;

                    if (segmentInfo != null)
                    {
                        productForm.SegmentHexEditorGotoAddress(segmentInfo.FromAddress);
                    }
                }
            }
        }

        /// <summary>
        /// Puts back the segment lists saved before the last file load and rebuilds every memory.
        /// The rebuild runs with inUndo true, so the hex editor's current content is not copied
        /// into the restored segments.
        /// </summary>
        private void FormSegmentEditorUndoClicked(object sender, EventArgs e)
        {
            RestoreSegmentsForUndo();
            RebuildMemories();
        }

        /// <summary>
        /// Loads segment layouts and content for this product's memories from an XML file. The
        /// memory file is first seeded with the current memories. The dialog opens in the folder
        /// from the settings, and the folder of the chosen file is saved back. On success the
        /// current lists are backed up, replaced from the file and rebuilt, and undo and save
        /// become available. On failure both are disabled and an error is shown. Cancelling the
        /// file dialog changes nothing.
        /// </summary>
        private void FormSegmentEditorLoadClicked(object sender, EventArgs e)
        {
            var memoryFile = new AksXmlMemoryFile();

            foreach (ProductMemoryInfo pmi in _productMemoryInfos)
            {
                var fileMemoryInfo = new AksXmlMemoryFile.FileMemoryInfo(pmi.Memory);
                memoryFile.FileMemories.Add(fileMemoryInfo);
            }

            var ofd = new OpenFileDialog();
            ofd.DefaultExt = "*.xml";
            ofd.InitialDirectory = AksSettings.GetAksSettings().V2CSessionLocation;
            ofd.Filter = GetResourcesString(HaspSrmStringID.FILES_Xml_All_Filter);
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;

            DialogResult dr = ofd.ShowDialog();

            if (dr == DialogResult.OK)
            {
                string filePath = ofd.FileName;
                AksSettings.GetAksSettings().V2CSessionLocation =
                    Helpers.GetDirectoryFromFileName(ofd.FileName);
                MemoryFileError status = memoryFile.LoadMemoriesFromXmlDoc(filePath);

                if (status == MemoryFileError.MEMORY_FILE_STATUS_OK)
                {
                    HandleFileData(memoryFile);
                }

                SetUndoButton(status == MemoryFileError.MEMORY_FILE_STATUS_OK);
                SetSaveButton(status == MemoryFileError.MEMORY_FILE_STATUS_OK);

                if (status != MemoryFileError.MEMORY_FILE_STATUS_OK)
                {
                    ShowErrorMsg(
                        FactorySrmResultMapper.Translate(status),
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Edit_Segment),
                        GetResourcesString(HaspSrmStringID.MEMORIES_Load_Memory_Error));
                }
                else
                {
                    RebuildMemories();
                }
            }
        }

        private void SetUndoButton(bool inEnable)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                productForm.AllowUndo = inEnable;
            }
        }

        private void SetSaveButton(bool inEnable)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                productForm.AllowSave = inEnable;
            }
        }

        /// <summary>
        /// Backs up the current lists, then, for each memory in the file, gives the first product
        /// memory of the same type a new list built from the file's segments, with alpha forced to
        /// 255. Product memories with no matching type in the file keep their segments.
        /// </summary>
        private void HandleFileData(AksXmlMemoryFile aksXmlMemoryFile)
        {
            BackupSegmentsBeforeLoad();

            foreach (AksXmlMemoryFile.FileMemoryInfo fileMemoryInfo in aksXmlMemoryFile.FileMemories)
            {
                foreach (ProductMemoryInfo pmi in _productMemoryInfos)
                {
                    if (fileMemoryInfo.Memory.Type == pmi.Memory.Type)
                    {
                        pmi.ArrayOfMemorySegments = new ArrayList();

                        foreach (AksXmlMemoryFile.FileMemorySegmentInfo segmentInfo in fileMemoryInfo.Segments)
                        {
                            var memSegmentInfo = new MemorySegmentInfo();
                            memSegmentInfo.ID = segmentInfo.MemoryID;
                            memSegmentInfo.FromAddress = segmentInfo.Offset;
                            memSegmentInfo.Length = segmentInfo.Length;
                            memSegmentInfo.MemoryContent = segmentInfo.MemoryContent;
                            memSegmentInfo.IsFreeMemory = segmentInfo.IsFreeMemory;
                            Color colorWithoutAlpha = Color.FromArgb(segmentInfo.Color);
                            memSegmentInfo.Color = Color.FromArgb(255, colorWithoutAlpha.R, colorWithoutAlpha.G,colorWithoutAlpha.B);
                            memSegmentInfo.SegmentName = segmentInfo.SegmentName;
                            memSegmentInfo.SegmentDescription = segmentInfo.SegmentDescription;

                            pmi.ArrayOfMemorySegments.Add(memSegmentInfo);
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gives each backup entry a new list holding the same MemorySegmentInfo objects as its
        /// working entry, not copies. Edits made to those objects later also show up in the backup.
        /// </summary>
        private void BackupSegmentsBeforeLoad()
        {
            foreach (ProductMemoryInfo pmib in _productMemoryInfosBackup)
            {
                foreach (ProductMemoryInfo pmi in _productMemoryInfos)
                {
                    if (pmib.Memory.Type == pmi.Memory.Type)
                    {
                        pmib.ArrayOfMemorySegments = new ArrayList();

                        foreach (MemorySegmentInfo segmentInfo in pmi.ArrayOfMemorySegments)
                        {
                            pmib.ArrayOfMemorySegments.Add(segmentInfo);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gives each working entry a new list filled from its backup. The backup lists stay as
        /// they are, so undoing again restores the same state.
        /// </summary>
        private void RestoreSegmentsForUndo()
        {
            foreach (ProductMemoryInfo pmib in _productMemoryInfosBackup)
            {
                foreach (ProductMemoryInfo pmi in _productMemoryInfos)
                {
                    if (pmib.Memory.Type == pmi.Memory.Type)
                    {
                        pmi.ArrayOfMemorySegments = new ArrayList();

                        foreach (MemorySegmentInfo segmentInfo in pmib.ArrayOfMemorySegments)
                        {
                            pmi.ArrayOfMemorySegments.Add(segmentInfo);
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Selects each memory in turn and rebuilds its editor from the stored segments without
        /// reading the hex editor first, then returns to the memory that was selected before.
        /// </summary>
        private void RebuildMemories()
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null && _productMemoryInfos != null && _productMemoryInfos.Count > 0)
            {
                object firstMemoryItem = productForm.MemorySelectorGetSelectedItemHandle();

                foreach (ProductMemoryInfo productMemoryInfo in _productMemoryInfos)
                {
                    productForm.MemorySelectorSelectItem(productMemoryInfo.MemorySelectorHandle);

                    InitializeMemorySegmentsEditor(true);
                }

                productForm.MemorySelectorSelectItem(firstMemoryItem);
            }
        }

        /// <summary>
        /// Reads the hex editor content of every segment of every memory into MemoryContent,
        /// selecting each memory so the editor shows its data. Unlike
        /// UpdateSegmentsMemoryContentFromSegmentEditor, an empty result overwrites the stored
        /// content.
        /// </summary>
        private void UpdateProductSegmentsByForm()
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null && _productMemoryInfos != null && _productMemoryInfos.Count > 0)
            {
                object firstMemoryItem = productForm.MemorySelectorGetSelectedItemHandle();

                foreach (ProductMemoryInfo productMemoryInfo in _productMemoryInfos)
                {
                    productForm.MemorySelectorSelectItem(productMemoryInfo.MemorySelectorHandle);

                    foreach (MemorySegmentInfo info in productMemoryInfo.ArrayOfMemorySegments)
                    {
                        info.MemoryContent = productForm.SegmentHexEditorGetMemoryContent(info.FromAddress, info.Length);
                    }
                }

                productForm.MemorySelectorSelectItem(firstMemoryItem);
            }
        }

        /// <summary>
        /// Saves every memory's segment layout and content to an XML file. Content is refreshed
        /// from the hex editor first, and each memory is named after its type. Colors are written
        /// with their alpha as shown. An error is shown when the save fails, and also when there is
        /// no form, because the status then stays UNSPECIFIED.
        /// </summary>
        private void FormSegmentEditorSaveClicked(object sender, EventArgs e)
        {
            var status = MemoryFileError.MEMORY_FILE_STATUS_UNSPECIFIED;
            UpdateProductSegmentsByForm();

            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                var memoryFile = new AksXmlMemoryFile();

                foreach (ProductMemoryInfo pmi in _productMemoryInfos)
                {
                    pmi.Memory.Name = GetMemoryType(pmi.Memory);
                    AksXmlMemoryFile.FileMemoryInfo fileMemoryInfo =
                        new AksXmlMemoryFile.FileMemoryInfo(pmi.Memory);
                    foreach (MemorySegmentInfo memSegmentInfo in pmi.ArrayOfMemorySegments)
                    {
                        var segmentInfo =
                            new AksXmlMemoryFile.FileMemorySegmentInfo(pmi.Memory.Type);
                        segmentInfo.Color = memSegmentInfo.Color.ToArgb();
                        segmentInfo.SegmentName = memSegmentInfo.SegmentName;
                        segmentInfo.SegmentDescription = memSegmentInfo.SegmentDescription;
                        segmentInfo.IsFreeMemory = memSegmentInfo.IsFreeMemory;
                        segmentInfo.Length = memSegmentInfo.Length;
                        segmentInfo.MemoryContent = memSegmentInfo.MemoryContent;
                        segmentInfo.Offset = memSegmentInfo.FromAddress;

                        fileMemoryInfo.Segments.Add(segmentInfo);
                    }
                    memoryFile.FileMemories.Add(fileMemoryInfo);
                }

                status = memoryFile.SaveMemoryToFile();
            }

            if (status != MemoryFileError.MEMORY_FILE_STATUS_OK)
            {
                ShowErrorMsg(
                    FactorySrmResultMapper.Translate(status),
                    GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Edit_Segment),
                    GetResourcesString(HaspSrmStringID.MEMORIES_Save_Memory_Error));
            }
        }

        /// <summary>
        /// Stores the new hex mode and rebuilds the segment editor of every memory so addresses use
        /// the new notation. Afterwards the memory that was selected before is selected again.
        /// </summary>
        private void Form_HexadecimalCheckEditValueChangedEvent(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                _addressHexModeActive = productForm.GetHexEditorHexModeActive();

                int itemCount = productForm.MemorySelectorGetItemsCount();
                object selectedMemoryItem = productForm.MemorySelectorGetSelectedItem();

                for (int index = 0; index < itemCount; index++)
                {
                    object memoryItemHandle = productForm.MemorySelectorGetItemByIndex(index);
                    productForm.MemorySelectorSelectItem(memoryItemHandle);

                    InitializeMemorySegmentsEditor(false);
                }

                productForm.MemorySelectorSelectItem(selectedMemoryItem);
            }
        }

        /// <summary>
        /// Validates the segment dialog's values in order: the offset must lie in the address
        /// space, the length must be between 1 and the address space size, the segment must end
        /// inside the space, and it must not overlap another segment. The first failure shows its
        /// message and keeps the dialog open. For example, in a 2048 space, offset 2040 with length
        /// 16 leaves 2048 − 2040 − 16 = −8, a parameter error.
        /// </summary>
        private void MemorySegmentEditorForSegmentDataValidate(object sender, SegmentEditFormDataValidateArgs e)
        {
            int fromAddress = e.FromAddress;
            int length = e.Length;
            int origFromAddress = e.OriginalFromAddress;
            int origLength = e.OriginalLength;
            int addressSpaceSize = e.AddressSpaceSize;
            string txtErrorMsg = String.Empty;
            e.Cancel = true;

            if (fromAddress < 0 || fromAddress >= addressSpaceSize)
            {
                string msg = GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Segment_Offset);
                // In hex mode the valid range is written as four hex digits; a 4032 space gives
                // "0x0000 - 0x0FBF".
                txtErrorMsg = _addressHexModeActive
                                  ? String.Format(
                                        "{0} 0x0000 - 0x{1:X4}.",
                                        msg, (addressSpaceSize - 1))
                                  : String.Format(
                                        "{0} 0 - {1}.",
                                        msg, (addressSpaceSize - 1));
            }
            else if (length < 1 || length > addressSpaceSize)
            {
                txtErrorMsg = String.Format(
                    GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Segment_Length),
                    addressSpaceSize);
            }
            else if ((addressSpaceSize - fromAddress - length) < 0)
            {
                txtErrorMsg = GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Segment_Parameter);
            }
            else if (IsMemorySpaceOverlapsExistingSegments(origFromAddress, origLength, fromAddress, length))
            {
                txtErrorMsg = GetResourcesString(HaspSrmStringID.PRODUCTS_Error_Segment_Overlap);
            }
            else
            {
                e.Cancel = false;
            }

            if (e.Cancel)
            {
                string msgTitle = AksToolbox.GetApplicationMessageBoxTitle(
                        GetResourcesString(HaspSrmStringID.PRODUCTS_Title_Create_Segment));
                MessageBox.Show(txtErrorMsg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the scope identifier typed in the form. When it matches a base product in the
        /// list loaded for duplicates, that product's name becomes the scope name.
        /// </summary>
        private void FormScopeIdChanged(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;
            if (productForm != null)
            {
                _productScope = (int) productForm.ProductScopeID;
                BaseProductInfo info = FindBaseProductInList(_productScope);
                if (info != null)
                {
                    productForm.ProductScopeName = info.ProductName;
                }
            }
        }

        /// <summary>
        /// Checks with the database whether the current scope identifier is free for this vendor.
        /// If it is free, an info message is shown. If it is taken, the user is offered the
        /// suggested identifier, and Yes puts it in the form. If no identifiers are left, an error
        /// is shown, and any other result shows a generic error text.
        /// </summary>
        private void FormScopeIdAvailableEvent(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                string msgTitel = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Title_New_Base_Product);
                IVendor vendor = _appContext.ContextInfo.CurrentVendor;
                if (vendor != null)
                {
                    int outProductScope;
                    FactorySrmResult result =
                        FactorySrmResultMapper.Translate(
                            _appContext.ContextInfo.HaspSrmDB.HASPValidateProductScope(_productScope, vendor.VendorID,
                                                                                       out outProductScope));

                    switch (result)
                    {
                        case FactorySrmResult.OK:
                            string msgText = String.Format(GetResourcesString(HaspSrmStringID.PRODUCTS_Id_Available), _productScope);
                            ShowInfoMsg(msgTitel, msgText);
                            break;

                        case FactorySrmResult.BSAPP_FDB_PRODUCT_SCOPE_NOT_AVAILABLE:
                            msgText = String.Format(
                                GetResourcesString(HaspSrmStringID.PRODUCTS_Id_Not_Available_Question),
                                _productScope, outProductScope);

                            DialogResult allow = ShowQuestionMsg(msgTitel, msgText);

                            if (allow == DialogResult.Yes)
                            {
                                productForm.ProductScopeID = outProductScope;
                            }
                            break;

                        case FactorySrmResult.BSAPP_PRODUCT_SCOPE_ID_EXHAUSTED:
                            msgText = String.Format(
                                GetResourcesString(HaspSrmStringID.PRODUCTS_Id_Not_Available));
                            ShowErrorMsg(result, msgTitel, msgText);
                            break;

                        default:
                            msgText = AksToolbox.GetString(HaspSrmStringID.SESSION_TIMOUT_Operation_Not_Possible);
                            ShowErrorMsg(result, msgTitel, msgText);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Any protection type other than HL enables clone protection and ticks it. The feature
        /// list is redrawn because feature visibility and default licenses depend on the protection
        /// type, and the class-type memory entry is toggled.
        /// </summary>
        private void Form_ProtectionTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            var productForm = _managedForm as AksEditProductForm;

            if (productForm != null)
            {
                ProductLockType productLockType = GetFormSelectedProtectionType();
                productForm.EnableCloneProtection = (productLockType != ProductLockType.HL);
                productForm.CloneProtectionSelected = (productLockType != ProductLockType.HL);

                InitializeFeaturesEditorData();

                ToggleClassicMemoryEditor();
            }
        }

        #endregion

        /// <summary>
        /// Loads the current vendor's products and returns those of base type as BaseProductInfo
        /// entries. Imports are included when the settings allow them or when there are no
        /// settings. On failure the list is empty and the translated code is returned.
        /// </summary>
        private FactorySrmResult GetBaseProductsList(out List<BaseProductInfo> inBaseProductsInfoList)
        {
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;
            inBaseProductsInfoList = new List<BaseProductInfo>();

            AksSettings settings = AksSettings.GetAksSettings();

            bool useImports = true;

            if (settings != null)
            {
                useImports = settings.AllowImports;
            }

            FdbReturnCode retCode = _appContext.ContextInfo.HaspSrmDB.HaspGetProducts(ref vendor, useImports);

            if (retCode == FdbReturnCode.STATUS_OK)
            {
                List<IProduct> productsList;
                vendor.GetProducts(out productsList);

                foreach (IProduct product in productsList)
                {
                    if (product.Type == ProductType.BaseProduct)
                    {
                        var baseProductInfo = new BaseProductInfo(product.ProductScope, product.ProductScopeName,
                                                                  product.ExternalData, product.Description, product);
                        inBaseProductsInfoList.Add(baseProductInfo);
                    }
                }
            }

            return FactorySrmResultMapper.Translate(retCode);
        }

        /// <summary>
        /// Returns the first base product with the given scope identifier, or null when there is
        /// none or no list was loaded.
        /// </summary>
        private BaseProductInfo FindBaseProductInList(int inProductScopeID)
        {
            BaseProductInfo info = null;
            if (_baseProducatsList != null)
            {
                foreach (BaseProductInfo productInfo in _baseProducatsList)
                {
                    if (productInfo.ProductScopeID == inProductScopeID)
                    {
                        info = productInfo;
                        break;
                    }
                }
            }

            return info;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Working state for one vendor feature while the dialog is open: whether it is in the
        /// product, its license, its status, whether it is selected and excludable, and whether it
        /// was added in this session. Instances ride on the feature list rows as tags, so handlers
        /// change them through the rows.
        /// </summary>
        internal class FeatureInfo
        {
            #region Private constants and fields

            private IFeature _iFeature;
            private bool _inProductFlag;
            private bool _isExcludable;
            private bool _isNewAdded;
            private RenmeRel.LicenseScript _licenseScript;
            private bool _selected;
            /// <summary>
            /// Edited is the starting status, so a feature given a license without any explicit
            /// status change is saved with that license.
            /// </summary>
            private FeatureStatus _featureStatus = FeatureStatus.Edited;

            #endregion

            #region Constructors

            /// <summary>
            /// The license starts null. Initialization or the add handler sets it for features that
            /// are in the product.
            /// </summary>
            public FeatureInfo(IFeature iniFeature, bool inInProduct, bool isExcludable, bool inSelected)
            {
                _iFeature = iniFeature;
                _inProductFlag = inInProduct;
                _isExcludable = isExcludable;
                _licenseScript = null;
                _selected = inSelected;
                _isNewAdded = false;
            }

            #endregion

            #region Properties

            public IFeature Feature
            {
                get { return _iFeature; }
                set { _iFeature = value; }
            }

            public bool InProduct
            {
                get { return _inProductFlag; }
                set { _inProductFlag = value; }
            }

            public RenmeRel.LicenseScript LicenseScript
            {
                get { return _licenseScript; }
                set { _licenseScript = value; }
            }

            public FeatureStatus Status
            {
                get { return _featureStatus; }
                set { _featureStatus = value; }
            }

            public bool Selected
            {
                get { return _selected; }
                set { _selected = value; }
            }

            public bool IsExcludable
            {
                get { return _isExcludable; }
                set { _isExcludable = value; }
            }

            public bool IsNewAdded
            {
                get { return _isNewAdded; }
                set { _isNewAdded = value; }
            }

            #endregion
        }

        /// <summary>
        /// One segment of a memory: its start, length, color, name, description, free-memory flag
        /// and content text. The ID is renumbered by list position on every rebuild.
        /// </summary>
        internal class MemorySegmentInfo
        {
            #region Private constants and fields

            private Color _color;
            private string _content;
            private int _fromAddress;
            private int _id;
            private bool _isFreeMemory;
            private int _length;
            private string _segmentDescription;
            private string _segmentName;

            #endregion

            #region Constructors

            public MemorySegmentInfo()
            {
                _id = 0;
                _fromAddress = 0;
                _length = 0;
                _color = Color.Empty;
                _segmentName = String.Empty;
                _segmentDescription = String.Empty;
                _isFreeMemory = false;
            }

            #endregion

            #region Properties

            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }

            public int FromAddress
            {
                get { return _fromAddress; }
                set { _fromAddress = value; }
            }

            public int Length
            {
                get { return _length; }
                set { _length = value; }
            }

            public Color Color
            {
                get { return _color; }
                set { _color = value; }
            }

            public string SegmentName
            {
                get { return _segmentName; }
                set { _segmentName = value; }
            }

            public string SegmentDescription
            {
                get { return _segmentDescription; }
                set { _segmentDescription = value; }
            }

            public bool IsFreeMemory
            {
                get { return _isFreeMemory; }
                set { _isFreeMemory = value; }
            }

            public string MemoryContent
            {
                get { return _content; }
                set { _content = value; }
            }

            #endregion
        }

        /// <summary>
        /// Links one product memory to its segment list, its selector item handle and its address
        /// space size. Instances are the tags of the memory selector items, so the editor finds the
        /// selected memory's segments through them.
        /// </summary>
        internal class ProductMemoryInfo
        {
            #region Private constants and fields

            private int _addressSpaceSize;
            private ArrayList _arrayOfMemorySegments;
            private IMemory _iMemory;
            private object _memorySelectorHandle;

            #endregion

            #region Constructors

            public ProductMemoryInfo()
            {
                _iMemory = null;
                _arrayOfMemorySegments = null;
                _memorySelectorHandle = null;
                _addressSpaceSize = 0;
            }

            /// <summary>
            /// The address space size starts at 0; InitializeMemoryEditorByProduct sets it on the
            /// working entry.
            /// </summary>
            public ProductMemoryInfo(IMemory inMemory, ArrayList inArrayOfMemorySegments)
            {
                _iMemory = inMemory;
                _arrayOfMemorySegments = inArrayOfMemorySegments;

                _memorySelectorHandle = null;
                _addressSpaceSize = 0;
            }

            public ProductMemoryInfo(
                IMemory inMemory,
                ArrayList inArrayOfMemorySegments,
                int inAddressSpaceSize)
            {
                _iMemory = inMemory;
                _arrayOfMemorySegments = inArrayOfMemorySegments;

                _memorySelectorHandle = null;
                _addressSpaceSize = inAddressSpaceSize;
            }

            #endregion

            #region Properties

            public IMemory Memory
            {
                get { return _iMemory; }
                set { _iMemory = value; }
            }

            public ArrayList ArrayOfMemorySegments
            {
                get { return _arrayOfMemorySegments; }
                set { _arrayOfMemorySegments = value; }
            }

            public object MemorySelectorHandle
            {
                get { return _memorySelectorHandle; }
                set { _memorySelectorHandle = value; }
            }

            public int AddressSpaceSize
            {
                get { return _addressSpaceSize; }
                set { _addressSpaceSize = value; }
            }

            #endregion
        }

        /// <summary>
        /// Decides how a feature is shown and saved. Canceled is saved with the remove license and
        /// shown as unlicensed. Untouched is skipped on save and shown as leave-as-is. Changed is
        /// shown with the description of its add form. Edited is saved and shown with its own
        /// license.
        /// </summary>
        internal enum FeatureStatus
        {
            Canceled,
            Untouched,
            Changed,
            Edited,
        }

        #endregion
    }
}

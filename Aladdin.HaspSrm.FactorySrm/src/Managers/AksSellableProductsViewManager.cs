/*
 * Drives the sellable products screen. It builds the filter and search choices, loads the current
 * vendor's products from the factory database into the view, and keeps the action bar in step with
 * the selected row. Activate and each successful product action go through InitializeProductsList.
 * That method reloads features and then products for the chosen status filter, refills the list,
 * restores a selection by position and rebuilds the action bar. Action bar clicks and
 * double-clicks go to methods that set a product type and scope on the shared edit-form manager
 * before opening its dialog, then reload the list and reselect the resulting product by ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.CustomControls;
using static Aladdin.CustomControls.ActionBar;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// Handler of SellableProductsView.
    /// </summary>
    public sealed class AksSellableProductsViewManager : AksViewManagerBase
    {
        /// <summary>
        /// Shared by all product actions. Each action sets FormProductType, ProductScopeName and
        /// ProductScope on it right before opening a dialog, so a new action should set all three
        /// as well.
        /// </summary>
        private readonly AksEditProductFormManager _editProductFormManager;

        /// <summary>
        /// Initializes a new instance of the AksSellableProductsViewManager class.
        /// </summary>
        public AksSellableProductsViewManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksSellableProductsView())
        {
            // Created before the view handlers are attached, so it exists by the time any click or
            // focus event reaches an action method.
            _editProductFormManager = new AksEditProductFormManager(inApplicationContext);

            // _view is held as the base view type. The cast gives access to the product-specific
            // events and tooltip properties, and everything below is skipped if the view is of
            // another type.
            var sellableProductsView = _view as AksSellableProductsView;
            if (sellableProductsView != null)
            {
                // Clicks carry the ActionProducts value stored as the item's Param and are
                // dispatched in ViewActionBarItemClick. A double-click opens the editor, and a
                // focus change rebuilds the action bar.
                sellableProductsView.ActionBarItemClick += ViewActionBarItemClick;
                sellableProductsView.ListItemDblClick += ViewListItemDblClick;
                sellableProductsView.ProductListItemAfterFocus += ViewProductListItemAfterFocus;

                // Localized tooltip texts for the product type and test indicators, matching the
                // type and test flags that AddProduct receives for each row.
                sellableProductsView.ProductTypeTooltipText =
                    AksToolbox.GetString(HaspSrmStringID.TTIPS_Product_Type);
                sellableProductsView.ProductInitialTooltipText =
                    AksToolbox.GetString(HaspSrmStringID.TTIPS_Product_Initial);
                sellableProductsView.ProductModificationTooltipText =
                    AksToolbox.GetString(HaspSrmStringID.TTIPS_Product_Modification);
                sellableProductsView.ProductCancellingTooltipText =
                    AksToolbox.GetString(HaspSrmStringID.TTIPS_Product_Cancellation);
                sellableProductsView.ProductTestTooltipText =
                    AksToolbox.GetString(HaspSrmStringID.TTIPS_Product_ForTest);
                sellableProductsView.ProductBaseTooltipText =
                    AksToolbox.GetString(HaspSrmStringID.TTIPS_Product_Base);
            }
        }

        /// <summary>
        /// Fills the FilterView with available filters.
        /// </summary>
        protected override void InitializeFilterViewControl()
        {
            // Each filter item carries a label, a tooltip and a list of StatusType values.
            // GetFilterViewSelection later reads that list back, and InitializeProductsList passes
            // it to HaspGetProducts.
            List<AksGenericListboxItem> items = new List<AksGenericListboxItem>();

            string allFilterName = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Filter_All);
            string editableFilterName = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Filter_Editable);
            string usedFilterName = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Filter_Used);
            string usableFilterName = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Filter_Usable);

            string allFilterDescription = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Filter_All_Tooltip);
            string editableFilterDescription = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Filter_Editable_Tooltip);
            string usedFilterDescription = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Filter_Used_Tooltip);
            string usableFilterDescription = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Filter_Usable_Tooltip);

            items.Add(new AksGenericListboxItem(allFilterName,
                                                allFilterDescription,
                                                GetStatusList(StatusType.StatusAll)));
            items.Add(new AksGenericListboxItem(editableFilterName,
                                                editableFilterDescription,
                                                GetStatusList(StatusType.StatusEditable)));
            // The used filter covers both used and obsolete products.
            items.Add(new AksGenericListboxItem(usedFilterName,
                                                usedFilterDescription,
                                                GetStatusList(StatusType.StatusUsed, StatusType.StatusObsolete)));
            // The usable filter lists StatusAll, StatusEditable and StatusUsed. Unlike the used
            // filter, it does not list StatusObsolete.
            items.Add(new AksGenericListboxItem(usableFilterName,
                                                usableFilterDescription,
                                                GetStatusList(StatusType.StatusAll,
                                                              StatusType.StatusEditable,
                                                              StatusType.StatusUsed)));

            _view.InitializeFilterViewControl(items);
        }

        /// <summary>
        /// Copies the given values into a new List, so each filter item owns its own list. Called
        /// with no arguments, it returns an empty list.
        /// </summary>
        private static List<StatusType> GetStatusList(params StatusType[] list)
        {
            var result = new List<StatusType>();
            result.AddRange(list);
            return result;
        }

        /// <summary>
        /// Fills the SearchView with available options.
        /// </summary>
        protected override void InitializeSearchViewControl()
        {
            // Each pair maps a field key to its localized label. The keys are the names of the
            // IProduct properties Name, ExternalData and Description, which also fill the list
            // rows.
            var items = new List<KeyValuePair<string, string>>();

            string nameField = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Search_Column_Name);
            string referenceField = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Search_Column_Reference);
            string descriptionField = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Search_Column_Description);

            items.Add(new KeyValuePair<string, string>("Name", nameField));
            items.Add(new KeyValuePair<string, string>("ExternalData", referenceField));
            items.Add(new KeyValuePair<string, string>("Description", descriptionField));

            _view.InitializeSearchViewControl(items);
        }

        /// <summary>
        /// Returns the status list attached to the selected filter item. The cast relies on every
        /// filter item having been built with a List&lt;StatusType&gt; in
        /// InitializeFilterViewControl.
        /// </summary>
        private List<StatusType> GetFilterViewSelection()
        {
            object param = _view.GetFilterViewSelection();
            if (param != null)
            {
                return (List<StatusType>)param;
            }

            // With no filter selected, products are requested with StatusAll alone.
            var allProductsFilter = new List<StatusType>
                                        {
                                            StatusType.StatusAll
                                        };

            return allProductsFilter;
        }

        /// <summary>
        /// Initializes the list of products and activates the view.
        /// </summary>
        public override void Activate()
        {
            // Reloading here makes the list reflect the database each time the view is activated.
            // On any result other than OK, the user gets an error box built from the result and
            // the localized title and message.
            FactorySrmResult result = InitializeProductsList();
            if (result != FactorySrmResult.OK)
            {
                string errBoxTitle = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Load_Error_Title);
                string errBoxMessage = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Load_Error_Message);
                ShowErrorMsg(result, errBoxTitle, errBoxMessage);
            }
        }

        /// <summary>
        /// Each value is stored as the Param of one action bar item and mapped back to an action
        /// method in ViewActionBarItemClick.
        /// </summary>
        private enum ActionProducts
        {
            New,
            NewProvisional,
            Duplicate,
            NewModification,
            NewCancellation,
            Open,
            MarkAsObsolete,
            UnObsolete,
            Delete
        }

        /// <summary>
        /// Rebuilds the whole action bar from scratch for the current selection, so it runs after
        /// every list reload and on every focus change. With no selected product, only New is
        /// enabled. With a provisional product, NewProvisional, NewModification and NewCancellation
        /// are disabled. An obsolete product cannot be duplicated.
        /// </summary>
        private void InitActionBarItemsBySelectedProduct()
        {
            var view = _view as AksSellableProductsView;
            if (view != null)
            {
                // The selected row's tag is the IProduct object passed to AddProduct. It is null
                // when no row is selected.
                var product = view.GetSelectedProductTag() as IProduct;
                view.ClearActionBarItems();

                Image newImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewProduct);
                Image newCancelImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewCancallationProduct);
                Image newModImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewModificationProduct);
                Image newProvisionalImage =
                    PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewProvisionalProduct);
                Image openImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.OpenProduct);
                Image duplicateImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.DuplicateProduct);
                Image obsoleteImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Obsolete);
                Image unObsoleteImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Unobsolete);
                Image deleteImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Delete);

                //New base product command
                var item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_CreateProduct),
                                             newImage,
                                             ActionProducts.New);
                item.ItemEnabled = true;
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_CreateProduct_Tooltip);
                view.AddActionBarItem(item);

                //New provisional command
                item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_ProvisionalProduct),
                                         newProvisionalImage,
                                         ActionProducts.NewProvisional);
                // Provisional products can only be created from a base product.
                item.ItemEnabled = product != null && product.Type == ProductType.ProductBase;
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_ProvisionalProduct_Tooltip);
                view.AddActionBarItem(item);

                //New modified product command
                item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_ChangeProduct),
                                         newModImage,
                                         ActionProducts.NewModification);
                // Modification and cancellation are offered for any selected product except a
                // provisional one.
                item.ItemEnabled = product != null && product.Type != ProductType.ProductProvisional;
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_ChangeProduct_Tooltip);
                view.AddActionBarItem(item);

                //New cancelling product command
                item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_CancelProduct),
                                         newCancelImage,
                                         ActionProducts.NewCancellation);
                item.ItemEnabled = product != null && product.Type != ProductType.ProductProvisional;
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_CancelProduct_Tooltip);
                view.AddActionBarItem(item);

                //Edit product command
                item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_EditProduct),
                                         openImage,
                                         ActionProducts.Open);
                item.ItemEnabled = product != null;
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_EditProduct_Tooltip);
                view.AddActionBarItem(item);

                //Duplicate product command
                item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_DuplicateProduct),
                                         duplicateImage,
                                         ActionProducts.Duplicate);
                item.ItemEnabled = product != null && product.Status != StatusType.StatusObsolete;
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_DuplicateProduct_Tooltip);
                view.AddActionBarItem(item);

                //Obsolete/UnObsolete product command
                if (product != null)
                {
                    switch (product.Status)
                    {
                        case StatusType.StatusUsed:
                            item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_ObsoleteProduct),
                                                     obsoleteImage,
                                                     ActionProducts.MarkAsObsolete);
                            item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_ObsoleteProduct_Tooltip);
                            break;
                        case StatusType.StatusObsolete:
                            item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_UnObsoleteProduct),
                                                     unObsoleteImage,
                                                     ActionProducts.UnObsolete);
                            item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_UnObsoleteProduct_Tooltip);
                            break;
                        case StatusType.StatusEditable:
                            item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_DeleteProduct),
                                                     deleteImage,
                                                     ActionProducts.Delete);
                            item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_DeleteProduct_Tooltip);
                            break;
                        default:
                            break;
                    }

                    view.AddActionBarItem(item);
                }

                // Applies the rebuilt item set to the view once all items have been added.
                view.UpdateActionBarItems();
            }
        }

        private FactorySrmResult InitializeProductsList()
        {
            return InitializeProductsList(false);
        }

        /// <summary>
        /// Reloads the list from the database. inNoSelection forces the first row to be selected
        /// afterwards, instead of the row at the previous position. The wait cursor shows for the
        /// duration, and the previous cursor is put back at the end.
        /// </summary>
        private FactorySrmResult InitializeProductsList(bool inNoSelection)
        {
            FdbReturnCode retVal = FdbReturnCode.FDB_SUCCESS;
            var view = _view as AksSellableProductsView;
            if (view != null)
            {
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Selection is kept by position, not by product. After a reload that adds or
                // removes rows, the same index may point to another product, which is why the
                // creating actions then call SelectProductInTreeList with the new product.
                int positionIndex = view.GetSelectedProductIndex();

                if (inNoSelection)
                {
                    positionIndex = 0;
                }

                // The list is emptied first so each reload shows only the database result. The
                // rows are then added between BeginAddProducts and EndAddProducts.
                view.ClearAllProducts();
                view.BeginAddProducts();

                IVendor currentVendor = _appContext.ContextInfo.CurrentVendor;

                // Without a current vendor nothing is loaded, retVal keeps its success value, and
                // the list is left empty.
                if (currentVendor != null)
                {
                    //Get global feature first
                    AksSettings settings = AksSettings.GetAksSettings();
                    // Imports are allowed by default when no settings object is available. The
                    // same flag is passed to both database calls.
                    bool allowImports = true;
                    if (settings != null)
                    {
                        allowImports = settings.AllowImports;
                    }

                    // Features are loaded before products. If loading features fails, the products
                    // call is skipped and that failing code is returned. The vendor is passed by
                    // ref, so the call may replace the object held in currentVendor.
                    retVal = _appContext.ContextInfo.HaspSrmDB.HaspGetFeatures(ref currentVendor, allowImports);

                    if (retVal == FdbReturnCode.FDB_SUCCESS)
                    {
                        List<StatusType> filter = GetFilterViewSelection();
                        retVal = _appContext.ContextInfo.HaspSrmDB.HaspGetProducts(filter,
                                                                                   ref currentVendor,
                                                                                   allowImports);

                        if (retVal == FdbReturnCode.FDB_SUCCESS)
                        {
                            List<IProduct> products;
                            // The products fetched by HaspGetProducts are read back from the
                            // vendor object, not from the call's return value.
                            currentVendor.GetProducts(out products);

                            if (products != null)
                            {
                                foreach (IProduct product in products)
                                {
                                    string status = GetProductStatusString(product);

                                    // Any lock type other than HARDHASP, SOFTHASP or BOTH leaves
                                    // the protection text empty.
                                    var lockType = (ProductLockType)product.LockType;
                                    var protectionType = string.Empty;
                                    switch (lockType)
                                    {
                                        case ProductLockType.HARDHASP:
                                            protectionType = GetResourcesString(HaspSrmStringID.PRODUCTS_Protection_Type_HL);
                                            break;
                                        case ProductLockType.SOFTHASP:
                                            protectionType = GetResourcesString(HaspSrmStringID.PRODUCTS_Protection_Type_SL);
                                            break;
                                        case ProductLockType.BOTH:
                                            protectionType = GetResourcesString(HaspSrmStringID.PRODUCTS_Protection_Type_Both);
                                            break;
                                        default:
                                            break;
                                    }

                                    // The IProduct itself is passed last as the row tag, which
                                    // GetSelectedProduct, InitActionBarItemsBySelectedProduct and
                                    // SelectProductInTreeList read back. The four type comparisons
                                    // become per-row flags.
                                    view.AddProduct(product.Name,
                                                    product.ProductScopeName,
                                                    product.ExternalData,
                                                    status,
                                                    product.Test,
                                                    product.Description,
                                                    product.Type == ProductType.ProductProvisional,
                                                    product.Type == ProductType.ProductCancelling,
                                                    product.Type == ProductType.ProductModification,
                                                    product.Type == ProductType.ProductBase,
                                                    protectionType,
                                                    product);
                                }
                            }
                        }
                    }
                }

                view.EndAddProducts();
                // These steps run for every outcome, including a failed load or a missing vendor.
                // The view gets a selection by the saved index, a fresh action bar and a re-run
                // search over whatever rows were added.
                view.SetSelectedItemByIndex(positionIndex);
                InitActionBarItemsBySelectedProduct();
                _view.Search();

                Cursor.Current = currentCursor;
            }

            // The database return code is translated into the application result that Activate
            // compares with OK.
            return FactorySrmResultMapper.Translate(retVal);
        }

        /// <summary>
        /// Returns the server-side status text for the product, or an empty string for a null
        /// product.
        /// </summary>
        private static string GetProductStatusString(IProduct inProduct)
        {
            string statusDescription = string.Empty;
            if (inProduct != null)
            {
                statusDescription = ServerSideTextStrings.GetProductStatusString(inProduct.Status);
            }
            return statusDescription;
        }

        /// <summary>
        /// For a vendor flagged Is2Point50 on a database flagged Is2Point50Upgrade, the user must
        /// confirm first. userAnswer stays None when no question is asked, so creation goes ahead.
        /// Any answer other than Yes stops it.
        /// </summary>
        private void CreateNewBaseProduct()
        {
            DialogResult userAnswer = DialogResult.None;
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;

            if (vendor != null && vendor.Is2Point50 && _appContext.ContextInfo.HaspSrmDB.Is2Point50Upgrade)
            {
                string errBoxTitle = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Title_New_Base_Product);
                string errBoxMessage = FactorySrmResultMapper.ErrorMessage(FactorySrmResult.BSAPP_UPGRADE_TO_2_POINT_50_QUESTION);
                userAnswer = ShowQuestionMsg(errBoxTitle, errBoxMessage, MessageBoxIcon.Warning);
            }

            if (userAnswer == DialogResult.Yes || userAnswer == DialogResult.None)
            {
                LaunchCreateNewBaseProduct();
            }
        }

        /// <summary>
        /// A base product gets a new scope from the form manager and an empty scope name. The list
        /// is reloaded and the new product selected only when the dialog returns OK.
        /// </summary>
        private void LaunchCreateNewBaseProduct()
        {
            int selScope;
            _editProductFormManager.GetNewProductScope(out selScope);

            _editProductFormManager.FormProductType = ProductType.ProductBase;
            _editProductFormManager.ProductScopeName = string.Empty;
            _editProductFormManager.ProductScope = selScope;

            IProduct newProduct;
            DialogResult result = _editProductFormManager.ShowCreateNewBaseProduct(out newProduct);
            if (result == DialogResult.OK)
            {
                InitializeProductsList();
                SelectProductInTreeList(newProduct);
            }
        }

        /// <summary>
        /// Nothing happens without a selection. The provisional product shares the selected base
        /// product's scope, and the base product's Name is used as the scope name.
        /// </summary>
        private void CreateProvisionalProduct()
        {
            IProduct selectedProduct = GetSelectedProduct();
            if (selectedProduct != null)
            {
                _editProductFormManager.ProductScope = selectedProduct.ProductScope;
                _editProductFormManager.FormProductType = ProductType.ProductProvisional;
                _editProductFormManager.ProductScopeName = selectedProduct.Name;

                IProduct newProduct;
                DialogResult result = _editProductFormManager.ShowCreateProvisionalProduct(selectedProduct, out newProduct);
                if (result == DialogResult.OK)
                {
                    InitializeProductsList();
                    SelectProductInTreeList(newProduct);
                }
            }
        }

        /// <summary>
        /// Duplicating a base product starts a new scope with an empty scope name. Any other type
        /// stays in the selected product's scope and keeps its scope name.
        /// </summary>
        private void DuplicateSelectedProduct()
        {
            IProduct duplicatedProduct;
            IProduct selectedProduct = GetSelectedProduct();

            if (selectedProduct.Type == ProductType.ProductBase)
            {
                _editProductFormManager.FormProductType = ProductType.ProductBase;
                _editProductFormManager.ProductScopeName = string.Empty;

                int newScope;
                _editProductFormManager.GetNewProductScope(out newScope);
                _editProductFormManager.ProductScope = newScope;
            }
            else
            {
                _editProductFormManager.FormProductType = selectedProduct.Type;
                _editProductFormManager.ProductScopeName = selectedProduct.ProductScopeName;
                _editProductFormManager.ProductScope = selectedProduct.ProductScope;
            }

            DialogResult result = _editProductFormManager.DuplicateProduct(selectedProduct, out duplicatedProduct);
            if (result == DialogResult.OK)
            {
                InitializeProductsList();
                SelectProductInTreeList(duplicatedProduct);
            }
        }

        /// <summary>
        /// Runs only while the Open item exists and is enabled. The double-click handler calls this
        /// directly, so the check keeps a double-click from opening the editor when no product is
        /// selected.
        /// </summary>
        private void EditSelectedProduct()
        {
            var view = _view as AksSellableProductsView;
            if (view != null)
            {
                ActionBarItem item = view.GetActionBarItemByParam(ActionProducts.Open);
                if ((item != null) && (item.ItemEnabled))
                {
                    IProduct selectedProduct = GetSelectedProduct();
                    _editProductFormManager.FormProductType = selectedProduct.Type;
                    _editProductFormManager.ProductScopeName = selectedProduct.ProductScopeName;
                    _editProductFormManager.ProductScope = selectedProduct.ProductScope;
                    DialogResult result = _editProductFormManager.ShowEditProduct(selectedProduct);
                    if (result == DialogResult.OK)
                    {
                        InitializeProductsList();
                        // The edited product is reselected by ID after the reload, since the
                        // index-based restore may point at another row.
                        SelectProductInTreeList(selectedProduct);
                    }
                }
            }
        }

        /// <summary>
        /// A base product is deleted together with its whole scope, and any other product on its
        /// own. The confirmation text differs to match and takes the product name as format
        /// argument {0}. After a deletion, the list is reloaded at the previous position, since the
        /// deleted product cannot be reselected.
        /// </summary>
        private void DeleteSelectedProduct()
        {
            IProduct selectedProduct = GetSelectedProduct();
            if (selectedProduct != null)
            {
                string errBoxTitle = GetResourcesString(HaspSrmStringID.PRODUCTS_View_Delete_Title);
                string errBoxMessage = selectedProduct.Type == ProductType.ProductBase
                                           ? GetResourcesString(HaspSrmStringID.PRODUCTS_View_Delete_Base_Message)
                                           : GetResourcesString(HaspSrmStringID.PRODUCTS_View_Delete_Message);

                errBoxMessage = string.Format(errBoxMessage, selectedProduct.Name);

                DialogResult result = ShowQuestionMsg(errBoxTitle, errBoxMessage);
                if (result == DialogResult.Yes)
                {
                    bool productDeleted = selectedProduct.Type == ProductType.ProductBase
                                              ? _editProductFormManager.DeleteProductScope(selectedProduct.ProductScope)
                                              : _editProductFormManager.DeleteProduct(selectedProduct);

                    if (productDeleted)
                    {
                        InitializeProductsList(false);
                    }
                }
            }
        }

        /// <summary>
        /// Prepares a cancelling product in the selected product's scope. The list is reloaded and
        /// cancelProduct looked up whatever the dialog returns. SelectProductInTreeList does
        /// nothing if cancelProduct is null.
        /// </summary>
        private void CancelSelectedProduct()
        {
            IProduct cancelProduct;
            IProduct selectedProduct = GetSelectedProduct();
            _editProductFormManager.FormProductType = ProductType.ProductCancelling;
            _editProductFormManager.ProductScopeName = selectedProduct.ProductScopeName;
            _editProductFormManager.ProductScope = selectedProduct.ProductScope;

            _editProductFormManager.ShowNewCancelProduct(selectedProduct, out cancelProduct);

            InitializeProductsList();
            SelectProductInTreeList(cancelProduct);
        }

        /// <summary>
        /// Same sequence as CancelSelectedProduct, but with a modification product in the selected
        /// product's scope.
        /// </summary>
        private void ChangeSelectedProduct()
        {
            IProduct modProduct;
            IProduct selectedProduct = GetSelectedProduct();
            _editProductFormManager.FormProductType = ProductType.ProductModification;
            _editProductFormManager.ProductScopeName = selectedProduct.ProductScopeName;
            _editProductFormManager.ProductScope = selectedProduct.ProductScope;

            _editProductFormManager.ShowNewModificationProduct(selectedProduct, out modProduct);

            InitializeProductsList();
            SelectProductInTreeList(modProduct);
        }

        /// <summary>
        /// The list is reloaded only when ShowObsoleteProduct returns true. The reload also
        /// rebuilds the action bar, so the status-dependent item follows the new status.
        /// </summary>
        private void ObsoleteSelectedProduct()
        {
            IProduct selectedProduct = GetSelectedProduct();
            bool result = _editProductFormManager.ShowObsoleteProduct(selectedProduct);
            if (result)
            {
                InitializeProductsList();
            }
        }

        /// <summary>
        /// Mirrors ObsoleteSelectedProduct for restoring an obsolete product.
        /// </summary>
        private void UnObsoleteSelectedProduct()
        {
            IProduct selectedProduct = GetSelectedProduct();
            bool result = _editProductFormManager.ShowUnObsoleteProduct(selectedProduct);
           if (result)
            {
                InitializeProductsList();
            }
        }

        /// <summary>
        /// Returns the selected row's tag as an IProduct. It returns null when nothing is selected,
        /// when the tag is not an IProduct, or when the view is of another type.
        /// </summary>
        private IProduct GetSelectedProduct()
        {
            var view = _view as AksSellableProductsView;
            if (view != null)
            {
                var product = view.GetSelectedProductTag() as IProduct;
                return product;
            }

            return null;
        }

        /// <summary>
        /// Scans the rows in order and selects the first whose tag has the same ID as inProduct.
        /// Matching by ID rather than by reference finds the product even when the reloaded row
        /// holds a different object for it. With a null product or no match, the selection set by
        /// InitializeProductsList stays.
        /// </summary>
        private void SelectProductInTreeList(IProduct inProduct)
        {
            if (inProduct != null)
            {
                var view = _view as AksSellableProductsView;
                if (view != null)
                {
                    int count = view.GetProductsCount();
                    for (int i = 0; i < count; i++)
                    {
                        object product = view.GetProductTagByIndex(i);
                        if (product != null)
                        {
                            var cast = product as IProduct;
                            if ((cast != null) && (cast.ID == inProduct.ID))
                            {
                                view.SetSelectedItemByIndex(i);
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void ViewListItemDblClick(object sender, EventArgs e)
        {
            EditSelectedProduct();
        }

        /// <summary>
        /// Param is the ActionProducts value given to the item in
        /// InitActionBarItemsBySelectedProduct, and items without a Param are ignored. The cast
        /// assumes every item on this bar was built there.
        /// </summary>
        private void ViewActionBarItemClick(object sender, ActionBarEventArgs e)
        {
            object prm = e.Item.Param;
            if (prm != null)
            {
                var param = (ActionProducts)prm;
                switch (param)
                {
                    case ActionProducts.New:
                        CreateNewBaseProduct();
                        break;
                    case ActionProducts.NewProvisional:
                        CreateProvisionalProduct();
                        break;
                    case ActionProducts.Duplicate:
                        DuplicateSelectedProduct();
                        break;
                    case ActionProducts.NewModification:
                        ChangeSelectedProduct();
                        break;
                    case ActionProducts.NewCancellation:
                        CancelSelectedProduct();
                        break;
                    case ActionProducts.Open:
                        EditSelectedProduct();
                        break;
                    case ActionProducts.Delete:
                        DeleteSelectedProduct();
                        break;
                    case ActionProducts.MarkAsObsolete:
                        ObsoleteSelectedProduct();
                        break;
                    case ActionProducts.UnObsolete:
                        UnObsoleteSelectedProduct();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Each focus change rebuilds the action bar so the enabled items and the status-dependent
        /// item match the newly focused product.
        /// </summary>
        private void ViewProductListItemAfterFocus(object sender, EventArgs e)
        {
            InitActionBarItemsBySelectedProduct();
        }

        /// <summary>
        /// Page changes have no effect on this view.
        /// </summary>
        protected override void view_PageChangedEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No sort order string is supplied for any column.
        /// </summary>
        protected override string GetSortingOrderString(int columnId)
        {
            return string.Empty;
        }

        /// <summary>
        /// Data loading happens in Activate through InitializeProductsList, so this override does
        /// nothing.
        /// </summary>
        protected override void InitializeData()
        {
        }
    }
}

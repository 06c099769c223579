/*
 * Drives a modal product-selection dialog. The grid is filled with products that are not already
 * in the order and that pass CanAddProductToList, and the dialog is then shown. Add clicks on the
 * form are passed on as AddProductToOrderEvent, carrying the form's current selection. The form's
 * height and width are saved on every resize and restored when the form asks for its size. All
 * members work through the base class's _managedForm and through _settings, which stays null if
 * loading settings fails; size saving and restoring are then skipped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aladdin.Utilities.Settings;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class PrilerenSelectProductFormManager : AksFormManager
    {
        /// <summary>
        /// Null when GetAksSettings throws; both size handlers check for this and then do nothing.
        /// </summary>
        private readonly AksSettings _settings;
        public PrilerenSelectProductFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new PrilerenSelectProductForm())
        {
            // Any exception while loading settings is swallowed, so the dialog still works, just
            // without remembered size.
            try
            {
                _settings = AksSettings.GetAksSettings();
            }
            catch { }
            // Handlers are attached once here, so they are in place before any ShowProductsList
            // call.
            var form = _managedForm as PrilerenSelectProductForm;
            form.AddProductClick += AddingProductClick;
            form.ResizeForm += form_ResizeForm;
            form.SetFormSize += form_SetFormSize;
        }

        /// <summary>
        /// Rebuilds the grid on every call, then shows the dialog modally. It returns Cancel
        /// without showing anything when the list is null or the managed form is not a
        /// PrilerenSelectProductForm.
        /// </summary>
        public DialogResult ShowProductsList(
            Form inParentForm,
            List<ProductInfo> inArrayOfProductInfo,
            bool inOnlyInitialProducts,
            IOrder inOrder,
            AksHelpTopicIDMapper.HelpTopicID helpTopicID)
        {
            var dialogResult = DialogResult.Cancel;

            if (inArrayOfProductInfo != null)
            {
                InitializeFormProductsList(inArrayOfProductInfo, inOnlyInitialProducts, inOrder);
                var form = _managedForm as PrilerenSelectProductForm;
                if (form != null)
                {
                    form.SetHelpTopicID(helpTopicID);
                    form.SearchSetFocus();
                    dialogResult = form.ShowDialog(inParentForm);
                }
            }

            return dialogResult;
        }
        /// <summary>
        /// Subscribers are kept in the private delegate below, which AddingProductClick invokes
        /// with the sender set to this manager.
        /// </summary>
        public event AddProductToOrderEventHandler AddProductToOrderEvent
        {
            add { _addProductToOrderEventHandler += value; }
            remove { _addProductToOrderEventHandler -= value; }
        }
        private AddProductToOrderEventHandler _addProductToOrderEventHandler;
        private void AddingProductClick(object sender, AddProductSelectProductEventArgs e)
        {
            // Set before the subscriber check, so adding is allowed even when nobody listens.
            e.AllowAdding = true;
            if (_addProductToOrderEventHandler != null)
            {
                var form = _managedForm as PrilerenSelectProductForm;
                if (form != null)
                {
                    var list = form.GetSelectedProducts();
                    var args = new AddProductToOrderEventArgs { Products = list };
                    _addProductToOrderEventHandler(this, args);
                }
            }
        }

        /// <summary>
        /// Writes both dimensions under the form's Name and saves at once, on every resize event.
        /// </summary>
        void form_ResizeForm(object sender, EventArgs e)
        {
            if (_settings != null)
            {
                var form = _managedForm as PrilerenSelectProductForm;
                if (form != null)
                {
                    _settings.SetFormSettings(form.Height.ToString(), "Height", form.Name);
                    _settings.SetFormSettings(form.Width.ToString(), "Width", form.Name);
                    _settings.Save();
                }
            }
        }

        /// <summary>
        /// The form's current size is the default, so a missing entry leaves it unchanged; stored
        /// values of zero or less are also ignored.
        /// </summary>
        void form_SetFormSize()
        {
            if (_settings != null)
            {
                var form = _managedForm as PrilerenSelectProductForm;
                if (form != null)
                {
                    var h = _settings.GetFormSettings("Height", form.Name, form.Height);
                    var w = _settings.GetFormSettings("Width", form.Name, form.Width);
                    if (h > 0)
                        form.Height = h;

                    if (w > 0)
                        form.Width = w;
                }
            }
        }

        /// <summary>
        /// Returns null when the managed form is not of the expected type.
        /// </summary>
        public List<ProductInfo> GetSelectedProducts()
        {
            List<ProductInfo> productList = null;
            var form = _managedForm as PrilerenSelectProductForm;
            if (form != null)
                productList = form.GetSelectedProducts();
            return productList;
        }
        /// <summary>
        /// Uses the same InOrder and CanAddProductToList checks as InitializeFormProductsList, so
        /// the count matches the rows that method would add. For example, with three products, one
        /// already InOrder and one with status SalesOnly, the result is 1.
        /// </summary>
        public Int32 GetAddableValidProductsCount(
            List<ProductInfo> inArrayOfProductInfo,
            bool inOnlyInitialProducts,
            IOrder inOrder)
        {
            int count = 0;
            if (inArrayOfProductInfo != null)
            {
                foreach (ProductInfo productInfo in inArrayOfProductInfo)
                {
                    if (!productInfo.InOrder)
                    {
                        bool canAddProduct = CanAddProductToList(productInfo, inOnlyInitialProducts, inOrder);
                        if (canAddProduct)
                            count++;
                    }
                }
            }
            return count;
        }

        private void InitializeFormProductsList(
            IEnumerable<ProductInfo> inArrayOfProductInfo, 
            bool inOnlyInitialProducts, 
            IOrder inOrder)
        {
            var form = _managedForm as PrilerenSelectProductForm;
            if (form != null)
            {
                // Captured before clearing so that the same row position is selected again after
                // the rebuild.
                var gridRowIndex = form.GetSelectedItemIndex();

                form.ClearAllProducts();
                // The additions are bracketed by BeginAddProducts and EndAddProducts;
                // EndAddProducts runs even for a null list, leaving an empty grid.
                form.BeginAddProducts();
                if (inArrayOfProductInfo != null)
                {
                    form.SetProvisionalView(inOnlyInitialProducts);
                    foreach (ProductInfo productInfo in inArrayOfProductInfo)
                    {
                        if (!productInfo.InOrder)
                        {
                            bool canAddProduct = CanAddProductToList(productInfo, inOnlyInitialProducts, inOrder);
                            if (canAddProduct)
                            {
                                var product = productInfo.Product;

                                // The locking type is shown as text looked up by ID, and the flag
                                // is true only for WebAccess products.
                                form.AddProduct(
                                    product.Name,
                                    product.ProductScopeName,
                                    product.Description,
                                    FactorySrmResultStringsManager.Instance().GetLockingTypeStringByID(product.LockType),
                                    product.Type == ProductType.WebAccess,
                                    productInfo);
                            }
                        }
                    }
                }
                form.EndAddProducts();
                form.SetSelectedItemByIndex(gridRowIndex);
            }
        }
        /// <summary>
        /// The result depends only on the product's status: true for every status except SalesOnly.
        /// The flag and order arguments do not change it, because the flag branch assigns the same
        /// value.
        /// </summary>
        public Boolean CanAddProductToList(ProductInfo inProductInfo, Boolean inOnlyInitialProducts, IOrder inOrder)
        {
            var p = inProductInfo.Product;
            var enabled = p.Status == StatusType.SalesOnly;
            var visible = !enabled;
            if (inOnlyInitialProducts)
                visible = !enabled;
            return visible;
        }
    }
}

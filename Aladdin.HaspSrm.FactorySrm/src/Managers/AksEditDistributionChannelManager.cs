/*
 * Runs a modal dialog that creates, edits or duplicates a distribution channel and the list of
 * products tied to it. Each public entry point sets the mode, the vendor, the title and the error
 * text, then fills the available and associated product lists from the database. It then hooks the
 * form events, shows the dialog, unhooks the events and resets the shared fields. While the dialog
 * is open, the associate and remove buttons move products between the two lists. The OK button
 * calls StoreDistributionChannel, which works out Add and Delete product actions and inserts or
 * updates the channel; the dialog closes only when the save succeeds.
 */
using System;
using System.Collections.Generic;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.Utilities.Settings;
using System.Windows.Forms;
using System.Drawing;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    class AksEditDistributionChannelManager : AksFormManager
    {
        #region Data Members

        /// <summary>
        /// Typed view of the form passed to the base class, or null if that form is not this type;
        /// every method checks it before use.
        /// </summary>
        private AksEditDistributionChannelForm _form;
        /// <summary>
        /// In edit mode, the channel loaded from the database, which the save changes in place.
        /// After any save attempt, it holds the channel that was sent to the database.
        /// </summary>
        private IDistributionChanel _editedChannel;
        /// <summary>
        /// Chooses between update (true) and insert (false) in StoreDistributionChannel. Duplicate
        /// sets it false so the copy is saved as a new channel.
        /// </summary>
        private bool _editMode = false;
        /// <summary>
        /// Must be set before PopulateProducts or a new-channel save, because both read its
        /// VendorID.
        /// </summary>
        private IVendor _currentVendor = null;
        /// <summary>
        /// Caption and text for database error boxes. They are set per entry point so failures show
        /// wording for the current mode.
        /// </summary>
        private string _title = string.Empty;
        private string _errorMessage = string.Empty;
        #endregion
        #region Public Functions

        public AksEditDistributionChannelManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksEditDistributionChannelForm())
        {
            // The base class owns the form instance. This manager reuses it across calls, so
            // per-call state is reset after each dialog.
            _form = _managedForm as AksEditDistributionChannelForm;
        }

        /// <summary>
        /// Create a new Distribution Channel
        /// </summary>
        public DialogResult CreateDistributionChanel(out IDistributionChanel channel)
        {
            // Stays None when there is no form, so the dialog never opens.
            DialogResult res = DialogResult.None;
            if (_form != null)
            {
                _form.SetHelpTopicID(AksHelpTopicIDMapper.HelpTopicID.DcNew);
                _editMode = false;
                // The vendor must be set before PopulateProducts, which queries products by this
                // vendor's ID.
                _currentVendor = _appContext.ContextInfo.CurrentVendor;
                _title = GetResourcesString(HaspSrmStringID.CHANNEL_Form_New_Chanel_Error_Title);
                _errorMessage = GetResourcesString(HaspSrmStringID.CHANNEL_Form_New_Chanel_Error_Message);
                _form.Title = _title;
                // A null channel means no product counts as associated, so every non-deleted
                // product starts in the available list.
                PopulateProducts(null);
                UpdateFormButtons();
                RegisterToEvents();
                res = _form.ShowDialog();
                UnegisterFromEvents();
            }
            // Hands back whatever the OK handler last put in _editedChannel, or null if OK was
            // never pressed during this call. The fields are then cleared so the next dialog
            // starts clean.
            channel = _editedChannel;
            _editMode = false;
            _editedChannel = null;
            _currentVendor = null;
            return res;
        }

        /// <summary>
        /// Edit an existing Distribution Channel
        /// </summary>
        public DialogResult EditDistributionChannel(IDistributionChanel channel)
        {
            DialogResult res = DialogResult.None;
            if (channel != null && _form != null)
            {
                _form.SetHelpTopicID(AksHelpTopicIDMapper.HelpTopicID.DcEdit);
                _editMode = true;
                _currentVendor = _appContext.ContextInfo.CurrentVendor;

                // Loads the full channel into _editedChannel, so the save updates this loaded
                // object and not the caller's instance.
                FdbReturnCode code = _appContext.ContextInfo.HaspSrmDB.HaspGetDistributionChannelData(channel.ID, true, out _editedChannel);
                if (code == FdbReturnCode.RC_SUCCESS)
                {
                    _title = GetResourcesString(HaspSrmStringID.CHANNEL_Form_Edit_Chanel_Title);
                    _errorMessage = GetResourcesString(HaspSrmStringID.CHANNEL_Form_Edit_Chanel_Error_Message);
                    _form.Title = _title;
                    _form.ChannelName = _editedChannel.Name;
                    _form.Description = _editedChannel.Description;
                    _form.AddProductsAutomatically = _editedChannel.AddNewProducts;
                    PopulateProducts(_editedChannel);
                    UpdateFormButtons();
                    // A deleted channel is shown read-only: the name, the associate-new-products
                    // option and the product settings are disabled.
                    if (channel.Status == StatusType.Deleted)
                    {
                        ViewOnlyMode(true);
                    }
                    RegisterToEvents();
                    res = _form.ShowDialog();
                    UnegisterFromEvents();
                    channel = _editedChannel;
                }
                // Runs even when loading failed, so the shared form is never left disabled for the
                // next call.
                ViewOnlyMode(false);
                _editMode = false;
                _editedChannel = null;
                _currentVendor = null;

            }
            return res;
        }

        /// <summary>
        /// Duplicate a Distribution Channel
        /// </summary>
        public DialogResult DuplicateDistributionChannel(IDistributionChanel channel)
        {
            DialogResult res = DialogResult.None;
            if (channel != null && _form != null)
            {
                _form.SetHelpTopicID(AksHelpTopicIDMapper.HelpTopicID.DcDuplicate);
                // Insert mode with _editedChannel still null, so the save builds a brand-new
                // channel from the form.
                _editMode = false;
                _currentVendor = _appContext.ContextInfo.CurrentVendor;

                // Replaces the parameter with the freshly loaded channel. Its name goes into the
                // formatted title, and its description, flag and products pre-fill the form.
                FdbReturnCode code = _appContext.ContextInfo.HaspSrmDB.HaspGetDistributionChannelData(channel.ID, true, out channel);
                if (code == FdbReturnCode.RC_SUCCESS)
                {
                    _title = string.Format(GetResourcesString(HaspSrmStringID.CHANNEL_Form_Duplicate_Chanel_Error_Title)
                        , channel.Name);
                    _errorMessage = GetResourcesString(HaspSrmStringID.CHANNEL_Form_Dupliacte_Chanel_Error_Message);
                    _form.Title = _title;
                    _form.Description = channel.Description;
                    _form.AddProductsAutomatically = channel.AddNewProducts;
                    PopulateProducts(channel);
                    UpdateFormButtons();
                    RegisterToEvents();
                    res = _form.ShowDialog();
                    UnegisterFromEvents();
                    channel = _editedChannel;
                }
                _editMode = false;
                _editedChannel = null;
                _currentVendor = null;
            }
            return res;
        }
        #endregion
        #region Private Functions
        /// <summary>
        /// Save the Distribution Channel
        /// </summary>
        private FdbReturnCode StoreDistributionChannel()
        {
            // Returned unchanged when there is no form, so the OK handler keeps the dialog open.
            FdbReturnCode status = FdbReturnCode.RC_E_INVALID_DATA;

            DistributionChanel channel = null;
            if (_form != null)
            {
                // The loaded object is reused only when editing. In create and duplicate mode a
                // new channel is built and tied to the current vendor.
                if (_editedChannel != null && _editMode)
                {
                    channel = _editedChannel as DistributionChanel;
                }
                else
                {
                    channel = new DistributionChanel();
                    channel.VendorID = _currentVendor.VendorID;
                }
                if (channel != null)
                {
                    channel.Name = _form.ChannelName;
                    channel.Description = _form.Description;
                    channel.AddNewProducts = _form.AddProductsAutomatically;
                    List<IProduct> products = GetAssociatedProductsList();
                    // The action list is rebuilt from scratch on every save. Without the clear,
                    // pressing OK again after a failed save would queue duplicate actions.
                    if (channel.ProductsAction == null)
                    {
                        channel.ProductsAction = new List<ActionObject>();
                    }
                    else
                    {
                        channel.ProductsAction.Clear();
                    }

                    // Add delete products actions
                    if (channel.ChannelProducts != null)
                    {
                        // Products stored on the channel but missing from the associated list
                        // become Delete actions. For example, stored {1,2} and listed {2,3} give
                        // Delete 1 and Add 3, while 2 is left alone.
                        foreach (IProduct prd in channel.ChannelProducts)
                        {
                            if (!IsProductInList(prd, products))
                            {
                                channel.ProductsAction.Add(new ActionObject(prd as Product, "Delete"));
                            }
                        }
                    }

                    for (int i = 0; i < products.Count; i++)
                    {
                        IProduct prd = products[i];
                        // If ChannelProducts is null, as for a new channel, nothing matches, so
                        // every associated product becomes an Add action.
                        if (!IsProductInList(prd, channel.ChannelProducts))
                        {
                            channel.ProductsAction.Add(new ActionObject(prd as Product, "Add"));
                        }
                    }
                }
                // Update or insert is chosen by the mode alone, and the channel built above is
                // passed either way.
                if (_editMode)
                {
                    status = _appContext.ContextInfo.HaspSrmDB.HaspUpdateDistributionChannel(channel);
                }
                else
                {
                    status = _appContext.ContextInfo.HaspSrmDB.HaspInsertDistributionChannel(channel);
                }
                if (status != FdbReturnCode.RC_SUCCESS)
                {
                    // On failure the dialog stays open, because the OK handler closes it only on
                    // success, so the user can fix the input.
                    ShowErrorMsg(FactorySrmResultMapper.Translate(status), _title, _errorMessage);
                }
                // Set whether or not the save succeeded, so a later OK updates or reads this same
                // object.
                _editedChannel = channel;
            }
            return status;
        }

        /// <summary>
        /// Matches by ID only, with a linear scan. A null or empty list, or a null product, gives
        /// false.
        /// </summary>
        private bool IsProductInList(IProduct inProduct, List<IProduct> inProductsList)
        {
            bool res = false;
            if (inProductsList != null && inProductsList.Count > 0 && inProduct != null)
            {
                foreach (IProduct prd in inProductsList)
                {
                    if (prd.ID == inProduct.ID)
                    {
                        res = true;
                        break;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Builds the list from the tags of the form's associated entries in display order. A tag
        /// that is not an IProduct is added as null.
        /// </summary>
        private List<IProduct> GetAssociatedProductsList()
        {
            List<IProduct> res = new List<IProduct>();
            if (_form != null)
            {
                int cnt = _form.GetAssociatedProductsCount();
                for (int index = 0; index < cnt; index++)
                {
                    IProduct prd = _form.GetAssociatedProductTagByIndex(index) as IProduct;
                    res.Add(prd);
                }
            }
            return res;
        }

        /// <summary>
        /// Associate Product 
        /// </summary>
        private void AssociateProduct()
        {
            // Moves the selected available products into the associated list.
            if (_form != null)
            {
                List<object> products = _form.GetSelectedAvailableProductsTag();
                if (products != null && products.Count > 0)
                {
                    // Both lists are opened for batch changes here and closed after the moved
                    // entries are removed from the available side.
                    _form.BeginAddAssociatedProducts();
                    _form.BeginAddAvailableProducts();
                    foreach (object obj in products)
                    {
                        IProduct prd = obj as IProduct;
                        if (prd != null)
                        {
                            string name = prd.ProductScopeName;
                            // Vendor products show only the scope name; others show "scope[name]",
                            // for example scope S and name P give "S[P]".
                            if (prd.Type != ProductType.Vendor)
                            {
                                name = string.Format("{0}[{1}]", prd.ProductScopeName, prd.Name);
                            }
                            _form.AddAssociatedProducts(name, prd);
                        }
                    }
                    _form.DeleteSelectedAvailableProducts();
                    _form.EndAddAssociatedProducts();
                    _form.EndAddAvailableProducts();
                }
                // Runs even when nothing was selected, then selects the first available entry so
                // the list keeps a current item.
                UpdateFormButtons();
                _form.SelectAvailableNodeByIndex(0);
            }
        }

        /// <summary>
        /// Remove product from the chanel
        /// </summary>
        private void RemoveProduct()
        {
            // Moves the selected associated products back to the available list. The channel-names
            // text shown for each product drops this channel, since the product is no longer part
            // of it.
            if (_form != null)
            {
                List<object> products = _form.GetSelectedAssociatedProductsTag();
                if (products != null && products.Count > 0)
                {
                    _form.BeginAddAssociatedProducts();
                    _form.BeginAddAvailableProducts();
                    foreach (object obj in products)
                    {
                        IProduct prd = obj as IProduct;
                        if (prd != null)
                        {
                            string name = prd.ChannelsCommaSeperatedNames;
                            string showName = prd.ProductScopeName;
                            if (prd.Type != ProductType.Vendor)
                            {
                                showName = string.Format("{0}[{1}]", prd.ProductScopeName, prd.Name);
                            }
                            if (_editedChannel != null &&
                                _editedChannel.Name != null &&
                                prd.ChannelsCommaSeperatedNames != null)
                            {
                                int count = _editedChannel.Name.Length;
                                // An empty channel name skips the filtering, so the product keeps
                                // its full list of channel names.
                                if (count > 0)
                                {
                                    List<string> kept = new List<string>();
                                    // Each part is trimmed only for the comparison and kept
                                    // untrimmed. For example "A, B, C" with channel B splits into
                                    // "A", " B", " C"; " B" is dropped, the rest join as "A, C",
                                    // and the final Trim strips any stray leading or trailing
                                    // commas or spaces.
                                    foreach (string part in prd.ChannelsCommaSeperatedNames.Split(','))
                                    {
                                        if (part.Trim() != _editedChannel.Name)
                                        {
                                            kept.Add(part);
                                        }
                                    }
                                    name = string.Join(",", kept.ToArray());
                                    name = name.Trim(',', ' ');
                                }
                            }
                            // A deleted product is still removed from the associated list below
                            // but is not offered again as available.
                            if (prd.Status != StatusType.Deleted)
                            {
                                _form.AddAvailableProduct(showName, name, prd);
                            }
                        }
                    }
                    _form.DeleteSelectedAssociatedProducts();
                    _form.EndAddAssociatedProducts();
                    _form.EndAddAvailableProducts();
                }
                UpdateFormButtons();
                _form.SelectAssociatedNodeByIndex(0);
            }
        }

        /// <summary>
        /// Populate the dialogs with Products
        /// </summary>
        private void PopulateProducts(IDistributionChanel inChannel)
        {
            FdbReturnCode status = FdbReturnCode.RC_E_INVALID_DATA;
            List<IProduct> products = null;
            List<StatusType> productStatus = new List<StatusType>();
            productStatus.Add(StatusType.Active);
            productStatus.Add(StatusType.Expiring);
            AksSettings settings = AksSettings.GetAksSettings();
            // Imports are allowed when no settings object exists; otherwise the setting decides
            // whether the product query includes them.
            bool allowImports = true;
            if(settings != null)
            {
                allowImports = settings.AllowImports;
            }

            if (_form != null)
            {
                // Uses _currentVendor without a null check, so callers must set it first, as each
                // entry point does.
                status = _appContext.ContextInfo.HaspSrmDB.HaspGetProductsByFilter(_currentVendor.VendorID, 
                    ObjectFilter.ActiveAndExpiredProducts, out products, allowImports);
                if (status == FdbReturnCode.RC_SUCCESS)
                {
                    _form.BeginAddAssociatedProducts();
                    _form.BeginAddAvailableProducts();
                    // An empty or null result still goes through the Begin/End calls, so both
                    // lists are left empty.
                    if (products != null && products.Count > 0)
                    {
                        foreach (IProduct product in products)
                        {
                            string name = string.Empty;
                            // Here vendor products show their own name, while non-vendor products
                            // use the "scope[name]" form.
                            if (product.Type == ProductType.Vendor)
                            {
                                name = product.Name;
                            }
                            else
                            {
                                name = string.Format("{0}[{1}]", product.ProductScopeName, product.Name);
                            }

                            // Products already on the channel go to the associated list, even if
                            // deleted. Others are offered as available only when not deleted.
                            if (ProductAssociatedToChannel(product, inChannel))
                            {
                                _form.AddAssociatedProducts(name, product);
                            }
                            else
                            {
                                if (product.Status != StatusType.Deleted)
                                {
                                    _form.AddAvailableProduct(name, product.ChannelsCommaSeperatedNames, product);
                                }
                            }
                        }
                    }
                    _form.EndAddAssociatedProducts();
                    _form.EndAddAvailableProducts();
                }
                else
                {
                    // On failure the lists are not touched and only the error box is shown.
                    ShowErrorMsg(FactorySrmResultMapper.Translate(status), _title, _errorMessage);
                }
            }
        }

        /// <summary>
        /// Same ID match as IsProductInList, but against the channel's stored products. A null
        /// product, channel or product list gives false.
        /// </summary>
        private static bool ProductAssociatedToChannel(IProduct inProduct, IDistributionChanel inChannel)
        {
            bool res = false;
            if (inProduct != null && inChannel != null && inChannel.ChannelProducts != null)
            {
                foreach (IProduct prd1 in inChannel.ChannelProducts)
                {
                    if (prd1.ID == inProduct.ID)
                    {
                        res = true;
                        break;
                    }
                }
            }
            return res;
        }

        private Image GetProductTypeIcon(IProduct product)
        {
            // Products of any type not listed below keep the Unknown icon.
            Image img = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.Unknown);
            switch (product.Type)
            {
                case ProductType.Vendor:
                    img = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.A_vendor);
                    break;
                case ProductType.Master:
                    img = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.A_isv);
                    break;
                case ProductType.Enabling:
                    img = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.A_feature);
                    break;
                case ProductType.Managed:
                    img = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.A_managed);
                    break;
            }
            return img;
        }

        private void ViewOnlyMode(bool isViewOnly)
        {
            if (_form != null)
            {
                // Passing false turns the controls back on, which the edit path relies on after a
                // deleted channel was shown.
                _form.EnableChannelName(!isViewOnly);
                _form.EnableAssociateNewProducts(!isViewOnly);
                _form.EnableProductsSettings(!isViewOnly);
            }
        }

        /// <summary>
        /// Update Association buttons and Moving buttons
        /// </summary>
        private void UpdateFormButtons()
        {
            if (_form != null)
            {
                bool asociateButton = false; // if true the Associate Products button will be enable
                bool removeButton = false; // if true the Remove Product button will be enable
                bool okButton = false;

                // Remove needs at least one associated product and Associate needs at least one
                // available product, so neither button can fire on an empty list.
                if (_form.GetAssociatedProductsCount() > 0)
                {
                    removeButton = true;
                }
                if (_form.GetAvailableProductsCount() > 0)
                {
                    asociateButton = true;
                }
                // OK needs a non-empty name. A name made only of spaces still counts as non-empty
                // here.
                if (_form.ChannelName != null && _form.ChannelName != string.Empty)
                {
                    okButton = true;
                }

                _form.EnableAssociateProductButton(asociateButton);
                _form.EnableRemoveProductButton(removeButton);
                _form.EnableOkButton(okButton);
            }
        }
        #endregion
        #region EventHandlers
        /// <summary>
        /// Called just before each ShowDialog, and UnegisterFromEvents right after it. Because the
        /// form instance is shared across calls, leaving handlers attached would make one click run
        /// several times.
        /// </summary>
        private void RegisterToEvents()
        {
            _form.OkButtonClickEvent+=new EventHandler(Form_OkButtonClickEvent);
            _form.AssociateProductButtonClickEvent += new EventHandler(Form_AssociateProductButtonClickEvent);
            _form.RemoveAssociatedProductButtonClickEvent += new EventHandler(Form_RemoveAssociatedProductButtonClickEvent);
            _form.ChannelNameChangedEvent += new EventHandler(Form_ChannelNameChangedEvent);
        }

        private void UnegisterFromEvents()
        {
            // Removing with a new delegate works because delegate equality compares the target
            // object and the method.
            _form.OkButtonClickEvent -= new EventHandler(Form_OkButtonClickEvent);
            _form.AssociateProductButtonClickEvent -= new EventHandler(Form_AssociateProductButtonClickEvent);
            _form.RemoveAssociatedProductButtonClickEvent -= new EventHandler(Form_RemoveAssociatedProductButtonClickEvent);
            _form.ChannelNameChangedEvent -= new EventHandler(Form_ChannelNameChangedEvent);
        }

        private void Form_OkButtonClickEvent(object sender, EventArgs e)
        {
            if (_form != null)
            {
                // Saving happens only from this handler, so a dialog closed any other way stores
                // nothing.
                FdbReturnCode res = StoreDistributionChannel();
                if (res == FdbReturnCode.RC_SUCCESS)
                {
                    _form.Close();
                }
            }
        }

        private void Form_RemoveAssociatedProductButtonClickEvent(object sender, EventArgs e)
        {
            RemoveProduct();
        }

        private void Form_AssociateProductButtonClickEvent(object sender, EventArgs e)
        {
            AssociateProduct();
        }

        private void Form_ChannelNameChangedEvent(object sender, EventArgs e)
        {
            // Re-checks the buttons on every name change so OK is enabled only while the name is
            // non-empty.
            UpdateFormButtons();
        }
        #endregion
    }
}

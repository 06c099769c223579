/*
 * Finds the keys an update order is for. The dialog searches the keys the server knows by one
 * criterion (a customer's orders, the key named in a C2V file, the orders of a product key, or a HASP
 * ID), lists them, and lets the user move keys to the list of keys to update. The chosen list is kept
 * between dialogs and replaced only when the dialog ends with OK.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.VendorCenter.HaspApi;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class AksLocateHaspKeysFormManager : AksFormManager
    {
        private List<IKey> _chosenKeysUpdates = new List<IKey>();
        private List<IKey> _editedKeysUpdates = new List<IKey>();
        private IVendor _vendor;

        public AksLocateHaspKeysFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksLocateHaspKeysForm())
        {
        }

        public DialogResult LocateHaspKeys(IVendor inVendor, string inNumberOfRequiredKeys, string inCustomerID, List<IKey> inAlreadyLocatedKeysUpdates)
        {
            DialogResult result = DialogResult.None;
            AksLocateHaspKeysForm form = _managedForm as AksLocateHaspKeysForm;
            if (form != null)
            {
                _vendor = inVendor;
                _editedKeysUpdates = new List<IKey>(inAlreadyLocatedKeysUpdates ?? _chosenKeysUpdates);

                form.ResetAllControls();
                form.ClearAllLocateKeysList();
                form.CustomerID = inCustomerID ?? string.Empty;
                int requested;
                form.NumKeysUpdateRequested = int.TryParse(inNumberOfRequiredKeys, out requested) ? requested : 0;
                form.KeysUpdateRequested = inNumberOfRequiredKeys;
                FillKeysUpdateList(form);

                InitializeFormEvents(form);
                result = form.ShowDialog();
                UninitializeFormEvents(form);

                if (result == DialogResult.OK)
                {
                    _chosenKeysUpdates = _editedKeysUpdates;
                }
            }
            return result;
        }

        public void GetChosenKeysUpdates(out List<IKey> outChosenKeysUpdates)
        {
            outChosenKeysUpdates = new List<IKey>(_chosenKeysUpdates);
        }

        public void SetAlreadyLocatedKeysUpdates(List<IKey> inAlreadyLocatedKeysUpdates)
        {
            _chosenKeysUpdates = new List<IKey>(inAlreadyLocatedKeysUpdates ?? new List<IKey>());
        }

        #region Form events

        private void InitializeFormEvents(AksLocateHaspKeysForm inForm)
        {
            inForm.SearchCustomerIDButtonClick += FormSearchCustomerIDButtonClick;
            inForm.BrowseC2VFileButtonClick += FormBrowseC2VFileButtonClick;
            inForm.ClearSearchCriteriaButtonClick += FormClearSearchCriteriaButtonClick;
            inForm.KeyDetailsButtonClick += FormKeyDetailsButtonClick;
            inForm.LocateSearchCriteriaButtonClick += FormLocateSearchCriteriaButtonClick;
            inForm.AddKeyUpdateButtonClick += FormAddKeyUpdateButtonClick;
            inForm.RemoveKeyUpdateButtonClick += FormRemoveKeyUpdateButtonClick;
        }

        private void UninitializeFormEvents(AksLocateHaspKeysForm inForm)
        {
            inForm.SearchCustomerIDButtonClick -= FormSearchCustomerIDButtonClick;
            inForm.BrowseC2VFileButtonClick -= FormBrowseC2VFileButtonClick;
            inForm.ClearSearchCriteriaButtonClick -= FormClearSearchCriteriaButtonClick;
            inForm.KeyDetailsButtonClick -= FormKeyDetailsButtonClick;
            inForm.LocateSearchCriteriaButtonClick -= FormLocateSearchCriteriaButtonClick;
            inForm.AddKeyUpdateButtonClick -= FormAddKeyUpdateButtonClick;
            inForm.RemoveKeyUpdateButtonClick -= FormRemoveKeyUpdateButtonClick;
        }

        private void FormSearchCustomerIDButtonClick(object sender, EventArgs e)
        {
            AksLocateHaspKeysForm form = (AksLocateHaspKeysForm)_managedForm;
            PrilerenLocateCustomerFormManager locateCustomerManager = new PrilerenLocateCustomerFormManager(_appContext);
            int customerId;
            if (locateCustomerManager.ShowLocateCustomer(_vendor, form.CustomerID, out customerId) == DialogResult.OK)
            {
                form.CustomerID = customerId.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void FormBrowseC2VFileButtonClick(object sender, EventArgs e)
        {
            AksLocateHaspKeysForm form = (AksLocateHaspKeysForm)_managedForm;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = GetResourcesString(HaspSrmStringID.FILES_C2V_Filter);
                if (dialog.ShowDialog(form) == DialogResult.OK)
                {
                    form.C2VFile = dialog.FileName;
                }
            }
        }

        private void FormClearSearchCriteriaButtonClick(object sender, EventArgs e)
        {
            AksLocateHaspKeysForm form = (AksLocateHaspKeysForm)_managedForm;
            form.ResetAllControls();
            form.ClearAllLocateKeysList();
        }

        private void FormKeyDetailsButtonClick(object sender, EventArgs e)
        {
            AksLocateHaspKeysForm form = (AksLocateHaspKeysForm)_managedForm;
            IKey key = form.GetSelectedLocateKeyParam() as IKey;
            if (key != null)
            {
                new AksKeyDetailsFormManager(_appContext).ShowKeyDetailsForm(new LocatedKeyInfo(key.KeyType));
            }
        }

        private void FormLocateSearchCriteriaButtonClick(object sender, EventArgs e)
        {
            AksLocateHaspKeysForm form = (AksLocateHaspKeysForm)_managedForm;
            HaspSrmStringID errorString;
            List<IKey> keys = FindKeys(form, out errorString);

            form.ClearAllLocateKeysList();
            if (keys.Count == 0)
            {
                ShowInfoMsg(GetResourcesString(HaspSrmStringID.LOCATE_KEY_Title_error), GetResourcesString(errorString));
                return;
            }

            form.BeginAddLocateKeys();
            foreach (IKey key in keys)
            {
                bool enabled = !ContainsKey(_editedKeysUpdates, key) && (_vendor == null || key.BatchCode == _vendor.BatchCode);
                form.AddLocateKey(KeyIdString(key), KeyTypeString(key), key.KeyType, enabled, key);
            }
            form.EndAddLocateKeys();
        }

        private void FormAddKeyUpdateButtonClick(object sender, EventArgs e)
        {
            AksLocateHaspKeysForm form = (AksLocateHaspKeysForm)_managedForm;
            IKey key = form.GetSelectedLocateKeyParam() as IKey;
            if (key != null && !ContainsKey(_editedKeysUpdates, key))
            {
                _editedKeysUpdates.Add(key);
                FillKeysUpdateList(form);
            }
        }

        private void FormRemoveKeyUpdateButtonClick(object sender, EventArgs e)
        {
            AksLocateHaspKeysForm form = (AksLocateHaspKeysForm)_managedForm;
            IKey key = form.GetSelectedKeyUpdateParam() as IKey;
            if (key != null)
            {
                _editedKeysUpdates.RemoveAll(k => k.KeyIdentifier == key.KeyIdentifier);
                FillKeysUpdateList(form);
            }
        }

        #endregion

        #region Search

        /// <summary>The keys the selected criterion finds, each once; outErrorString tells why none was found.</summary>
        private List<IKey> FindKeys(AksLocateHaspKeysForm inForm, out HaspSrmStringID outErrorString)
        {
            List<IKey> keys = new List<IKey>();
            HaspSrmDB db = _appContext.ContextInfo.HaspSrmDB;
            if (inForm.SearchCriteriaByCustomerID)
            {
                outErrorString = HaspSrmStringID.LOCATE_KEY_Error_By_Customer;
                int customerId;
                if (int.TryParse(inForm.CustomerID, out customerId))
                {
                    foreach (IOrder order in GetVendorOrders())
                    {
                        if (order.CustomerID == customerId)
                        {
                            AddOrderKeys(db, order.ID, keys);
                        }
                    }
                }
            }
            else if (inForm.SearchCriteriaByC2VFile)
            {
                outErrorString = HaspSrmStringID.LOCATE_KEY_Error_By_C2v;
                string c2v = File.Exists(inForm.C2VFile) ? File.ReadAllText(inForm.C2VFile) : string.Empty;
                if (c2v.Trim().Length == 0)
                {
                    outErrorString = HaspSrmStringID.LOCATE_KEY_Empty_C2v_File;
                }
                else
                {
                    AddKey(db, RuntimeEnvrionment.GetKeyIdFromC2V(c2v), keys);
                }
            }
            else if (inForm.SearchCriteriaByProductKeys)
            {
                outErrorString = HaspSrmStringID.LOCATE_KEY_Error_By_Product_Key;
                bool enabled;
                int status, activations, limit, orderId;
                if (db.GetProductKeyData(inForm.ProductKey.Trim(), out enabled, out status, out activations, out limit, out orderId) == FdbReturnCode.FDB_OK)
                {
                    AddOrderKeys(db, orderId, keys);
                }
            }
            else
            {
                outErrorString = HaspSrmStringID.LOCATE_KEY_Error_By_Hasp_Id;
                ulong haspId;
                if (ulong.TryParse(inForm.HaspID, out haspId))
                {
                    AddKey(db, haspId, keys);
                }
            }
            return keys;
        }

        private List<IOrder> GetVendorOrders()
        {
            List<IOrder> orders = null;
            IVendor vendor = _vendor;
            PagingData paging = new PagingData();
            if (vendor != null &&
                _appContext.ContextInfo.HaspSrmDB.HaspGetOrders(new List<OrderStatusType> { OrderStatusType.Any }, ref vendor, ref paging) == FdbReturnCode.FDB_OK)
            {
                vendor.GetOrders(out orders);
            }
            return orders ?? new List<IOrder>();
        }

        private static void AddOrderKeys(HaspSrmDB inDb, int inOrderId, List<IKey> refKeys)
        {
            List<IKey> orderKeys;
            if (inDb.HASPGetOrderKeysList(inOrderId, out orderKeys) == FdbReturnCode.FDB_OK && orderKeys != null)
            {
                foreach (IKey key in orderKeys)
                {
                    if (!ContainsKey(refKeys, key))
                    {
                        refKeys.Add(key);
                    }
                }
            }
        }

        private static void AddKey(HaspSrmDB inDb, ulong inKeyIdentifier, List<IKey> refKeys)
        {
            IKey key;
            if (inKeyIdentifier != 0 && inDb.HASPGetKeyData(inKeyIdentifier, out key) == FdbReturnCode.FDB_OK && key != null)
            {
                refKeys.Add(key);
            }
        }

        #endregion

        private void FillKeysUpdateList(AksLocateHaspKeysForm inForm)
        {
            inForm.ClearAllKeysUpdateList();
            inForm.BeginAddKeysUpdate();
            foreach (IKey key in _editedKeysUpdates)
            {
                inForm.AddKeyUpdate(KeyIdString(key), KeyTypeString(key), key.KeyType, key);
            }
            inForm.EndAddKeysUpdate();
            inForm.KeysUpdateTotal = _editedKeysUpdates.Count.ToString(CultureInfo.InvariantCulture);
        }

        private string KeyTypeString(IKey inKey)
        {
            KeyType keyType;
            if (_appContext.ContextInfo.HaspSrmDB.HaspGetKeyTypeByID(inKey.KeyType, out keyType) == FdbReturnCode.FDB_OK && keyType != null)
            {
                return keyType.Name;
            }
            return string.Empty;
        }

        private static string KeyIdString(IKey inKey)
        {
            return inKey.KeyIdentifier.ToString(CultureInfo.InvariantCulture);
        }

        private static bool ContainsKey(List<IKey> inKeys, IKey inKey)
        {
            return inKeys.Exists(k => k.KeyIdentifier == inKey.KeyIdentifier);
        }

        /// <summary>What the server records of a located key for its details: the key's type.</summary>
        private class LocatedKeyInfo : IKeyInfo
        {
            public LocatedKeyInfo(int inKeyType)
            {
                KeyType = inKeyType;
                KeyFeatures = new List<IKeyFeature>();
                SecureMemoryRO = string.Empty;
                SecureMemoryRW = string.Empty;
            }

            public int KeyType { get; set; }
            public List<IKeyFeature> KeyFeatures { get; set; }
            public string SecureMemoryRO { get; set; }
            public string SecureMemoryRW { get; set; }
        }
    }
}

/*
 * Collects a vendor's customer details in a dialog and saves them either as a new customer record
 * or as an update to an existing one. The manager owns a single form instance and reuses it. Each
 * public entry point stores the vendor, fills the form and sets whether it can be edited. It then
 * attaches the matching OK handler, shows the dialog modally and detaches the handler afterwards.
 * The handlers copy the form fields into the customer, check that a name was entered and call the
 * database insert or update, showing a localized error message on failure.
 */
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Forms;
using System.Windows.Forms;
using System.ComponentModel;
using Aladdin.VendorCenter.FactoryDB;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// <b>¬ыполн¤ет поддержку формы редактировани¤\просмотра информации о заказчике.</b>
    /// </summary>
    public class AksEditCustomerFormManager : AksFormManager
    {
        #region Private fields

        /// <summary>
        /// Customer shown by the current dialog. For a new customer it is created in the OK handler
        /// and handed back through the out parameter. For edit or view it holds the caller's object
        /// and keeps it after the dialog closes, which is what GetEditedCustomer returns.
        /// </summary>
        private ICustomer _editedCustomer;
        /// <summary>
        /// Owning vendor for the current dialog, passed by reference to the insert call. It is set
        /// only while a dialog is open and reset to null afterwards.
        /// </summary>
        private IVendor _vendor;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="inApplicationContext"></param>
        public AksEditCustomerFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksEditCustomerForm())
        {
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Create new customer by data, setted on the form.
        /// </summary>
        /// <param name="inVendor">Vendor that will owner of the new customer.</param>
        /// <param name="outNewCustomer">New customer that was created.</param>
        /// <returns></returns>
        public DialogResult CreateNewCustomer(IVendor inVendor, out ICustomer outNewCustomer)
        {
            // Stored in the field so the OK handler, which only receives sender and event args,
            // can reach the vendor during the insert.
            _vendor = inVendor;
            outNewCustomer = null;
            DialogResult result = DialogResult.None;
            // With a null vendor nothing is shown, and the method returns DialogResult.None with a
            // null out customer.
            if (null != _vendor)
            {
                AksEditCustomerForm customerForm = _managedForm as AksEditCustomerForm;
                if( null != customerForm )
                {
                    // The handler is attached just for this modal call because the same form also
                    // serves edit and view. Leaving it attached would run a create on a later
                    // edit.
                    customerForm.OkButtonClick += new CancelEventHandler(Form_OkButtonClick_NewCustomer);
                    // A null customer is allowed here because the new-customer branch only clears
                    // the fields and sets the title.
                    InitFormData(null, true);
                    customerForm.PrepareEditability(true);
                    customerForm.ShowDialog();
                    result = customerForm.DialogResult;
                    // Read after ShowDialog returns, so it holds whatever the OK handler left in
                    // the field, or null if OK never reached it.
                    outNewCustomer = _editedCustomer;
                    // Removing with a fresh delegate works because delegates compare equal when
                    // they share the same target and method.
                    customerForm.OkButtonClick -= new CancelEventHandler(Form_OkButtonClick_NewCustomer);
                }

                // Both fields are cleared so a later edit or view call does not see this dialog's
                // vendor or customer.
                _vendor = null;
                _editedCustomer = null;
            }
            return result;
        }

        /// <summary>
        /// Returns new cutomer that was opened by this manager.
        /// </summary>
        public ICustomer GetEditedCustomer()
        {
            // After CreateNewCustomer this is null, because that method clears the field. After
            // EditCustomer or ViewCustomer it is the customer that was opened.
            return _editedCustomer;
        }

        /// <summary>
        /// Editing of customer.
        /// </summary>
        /// <param name="customer">Customer that will edited.</param>
        /// <param name="vendor">Vendor owner of the customer.</param>
        /// <returns></returns>
        public DialogResult EditCustomer( ICustomer customer, IVendor vendor )
        {
            // Both entry points share OpenCustomer and differ only in the editable flag passed to
            // the form.
            return OpenCustomer(customer, vendor, true);
        }

        /// <summary>
        /// Viewing of a customer.
        /// </summary>
        /// <param name="customer">Customer that will viewed.</param>
        /// <param name="vendor">Vendor owner of the customer.</param>
        /// <returns></returns>
        public DialogResult ViewCustomer(ICustomer customer, IVendor vendor)
        {
            return OpenCustomer(customer, vendor, false);
        }

        /// <summary>
        /// Opening customer.
        /// </summary>
        /// <param name="customer">Customer that will opened.</param>
        /// <param name="vendor">Vendor owner of the customer.</param>
        /// <returns></returns>
        private DialogResult OpenCustomer(ICustomer customer, IVendor vendor, bool editable)
        {
            DialogResult result = DialogResult.None;
            AksEditCustomerForm customerForm = _managedForm as AksEditCustomerForm;
            if (null != customerForm)
            {
                _vendor = vendor;
                // The customer must belong to the given vendor. On a VendorID mismatch or a null
                // argument no dialog opens and None is returned, although _vendor keeps the passed
                // value.
                if ((null != _vendor) && (null != customer) && (_vendor.VendorID == customer.VendorID))
                {
                    // Held in the field so the edit OK handler can update this same object by
                    // reference.
                    _editedCustomer = customer;
                    // Even in view mode the edit handler is attached, so whether OK can save
                    // depends on how the form applies PrepareEditability.
                    customerForm.OkButtonClick += new CancelEventHandler(Form_OkButtonClick_EditCustomer);
                    // The false flag selects the edit title and copies the customer's stored
                    // values into the form.
                    InitFormData(_editedCustomer, false);
                    customerForm.PrepareEditability(editable);
                    customerForm.ShowDialog();
                    result = customerForm.DialogResult;
                    customerForm.OkButtonClick -= new CancelEventHandler(Form_OkButtonClick_EditCustomer);
                    // Only the vendor is cleared here. _editedCustomer stays set for
                    // GetEditedCustomer.
                    _vendor = null;
                }
            }
            return result;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Fills the form data by data, contains inside custmer. In addition shapes title.
        /// </summary>
        /// <param name="inCustomer">Customer that contains data, that will be filled.</param>
        /// <param name="inIsNewCustomer">Control for custmer being new.</param>
        private void InitFormData(ICustomer inCustomer, bool inIsNewCustomer)
        {
            AksEditCustomerForm customerForm = _managedForm as AksEditCustomerForm;
            if (null != customerForm)
            {
                // Every field is blanked first because the one form instance is reused between
                // calls. Without this, a new-customer dialog would show the previous customer's
                // data.
                customerForm.CustomerName = string.Empty;
                customerForm.CustomerTelephone = string.Empty;
                customerForm.CustomerFax = string.Empty;
                customerForm.CustomerEmail = string.Empty;
                customerForm.CustomerRef = string.Empty;
                customerForm.ContactPersonName = string.Empty;
                customerForm.CustomerZipCode = string.Empty;
                customerForm.CustomerAddress = string.Empty;

                // The title resource follows the flag alone. View mode therefore also gets the
                // edit title.
                if (inIsNewCustomer)
                {
                    customerForm.Text = GetResourcesString(HaspSrmStringID.CUSTOMERS_Title_New_Customer);
                }
                else
                {
                    customerForm.Text = GetResourcesString(HaspSrmStringID.CUSTOMERS_Title_Edit_Customer);
                    // Reaching this branch requires a non-null inCustomer. OpenCustomer guarantees
                    // it by checking for null before calling here.
                    customerForm.CustomerName = inCustomer.Name;
                    customerForm.CustomerTelephone = inCustomer.Phone;
                    customerForm.CustomerFax = inCustomer.Fax;
                    customerForm.CustomerEmail = inCustomer.eMail;
                    customerForm.CustomerRef = inCustomer.Reference;
                    customerForm.CustomerAddress = inCustomer.Address;
                    customerForm.CustomerZipCode = inCustomer.ZipCode;
                    customerForm.ContactPersonName = inCustomer.Contact;
                }
            }
        }

        /// <summary>
        /// Fills the customer with form data.
        /// </summary>
        /// <param name="inCustomer">Customer that will be filled.</param>
        private void InitCustomerByFormData(ICustomer inCustomer)
        {
            AksEditCustomerForm customerForm = _managedForm as AksEditCustomerForm;
            if ((null != customerForm) && (null != inCustomer))
            {
                // All eight fields are overwritten from the form, so whatever the user left blank
                // is stored as the form returns it.
                inCustomer.Name = customerForm.CustomerName;
                inCustomer.Phone = customerForm.CustomerTelephone;
                inCustomer.Fax = customerForm.CustomerFax;
                inCustomer.eMail = customerForm.CustomerEmail;
                inCustomer.Reference = customerForm.CustomerRef;
                inCustomer.Address = customerForm.CustomerAddress;
                inCustomer.ZipCode = customerForm.CustomerZipCode;
                inCustomer.Contact = customerForm.ContactPersonName;
            }
        }

        /// <summary>
        /// Check data on correctness of entring. 
        /// </summary>
        /// <param name="inCustomer">Customer data that will be checked.</param>
        /// <returns name="FACTORYSRM_BSAPP_OK">Data is valid.</returns>
        /// <returns name="FACTORYSRM_BSAPP_INVALID_CUSTOMER_NAME">Name of customer is not valid, and name is empty.</returns>
        private static FactorySrmResult ValidateCustomerData(ICustomer inCustomer)
        {
            FactorySrmResult result = FactorySrmResult.BSAPP_OK;
            // The only rule is a non-empty name. For example, "" has length 0 and yields
            // BSAPP_INVALID_CUSTOMER_NAME, while "A" passes. Other fields are not checked.
            if (inCustomer.Name.Length < 1)
            {
                result = FactorySrmResult.BSAPP_INVALID_CUSTOMER_NAME;
            }
            return result;
        }
        #endregion

        #region Events handlers

        /// <summary>
        /// Event handler for creating new customer.
        /// </summary>
        private void Form_OkButtonClick_NewCustomer(object sender, CancelEventArgs e)
        {
            AksEditCustomerForm editCustomerForm = _managedForm as AksEditCustomerForm;
            if( null != editCustomerForm )
            {
                FdbReturnCode fdbResult;
                // A fresh customer object comes from the database layer on every OK click. If a
                // click fails validation, the next click starts from a new object.
                _editedCustomer = _appContext.ContextInfo.HaspSrmDB.HaspGetNewCustomer();
                if (null != _editedCustomer)
                {
                    // The form values go into the object before validation because
                    // ValidateCustomerData reads the name from the customer, not from the form.
                    InitCustomerByFormData(_editedCustomer);

                    FactorySrmResult resultCustomerData = ValidateCustomerData(_editedCustomer);
                    if (FactorySrmResult.BSAPP_OK == resultCustomerData)
                    {
                        // Both arguments are passed by ref, so the database call may replace the
                        // customer object or the vendor held in the fields.
                        fdbResult = _appContext.ContextInfo.HaspSrmDB.HaspInsertCustomer(ref _editedCustomer, ref _vendor);
                        if (FdbReturnCode.FDB_SUCCESS != fdbResult)
                        {
                            // The database return code is mapped to the application result type so
                            // the shared error display can show it.
                            resultCustomerData = FactorySrmResultMapper.Translate(fdbResult);
                            ShowHaspInsertCustomerError(resultCustomerData);
                            // On a failed insert the dialog result is forced to Cancel. The caller
                            // then sees Cancel rather than OK, even though the event is not
                            // cancelled.
                            editCustomerForm.DialogResult = DialogResult.Cancel;
                        }

                        // Not cancelling the event lets the OK action proceed, both after a
                        // successful insert and after a reported insert failure.
                        e.Cancel = false;
                    }
                    else
                    {
                        ShowValidateCustomerDataError(resultCustomerData);
                        // Only a validation failure cancels the event, after the message has been
                        // shown.
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Event click for editing of customer.
        /// </summary>
        private void Form_OkButtonClick_EditCustomer(object sender, CancelEventArgs e)
        {
            AksEditCustomerForm editCustomerForm = _managedForm as AksEditCustomerForm;
            if ((null != editCustomerForm) && (null != _editedCustomer))
            {
                // The update is bracketed by a begin call. If it does not return FDB_SUCCESS,
                // nothing is copied or saved and the event is left as it was.
                FdbReturnCode fdbResult = _appContext.ContextInfo.HaspSrmDB.HaspBeginUpdateCustomer
                                                                                (ref _editedCustomer);
                if (FdbReturnCode.FDB_SUCCESS == fdbResult)
                {

                    InitCustomerByFormData(_editedCustomer);
                    // Cancelled by default, so a failed name check leaves the OK click cancelled.
                    // A passing check reverses this below.
                    e.Cancel = true;
                    FactorySrmResult resultCustomerData = ValidateCustomerData(_editedCustomer);
                    if (FactorySrmResult.BSAPP_OK == resultCustomerData)
                    {
                        // The already updated object is written back by ref, so the field may now
                        // refer to what the database layer returns.
                        fdbResult = _appContext.ContextInfo.HaspSrmDB.HaspUpdateCustomer(ref _editedCustomer);
                        e.Cancel = false;
                        if (FdbReturnCode.FDB_SUCCESS != fdbResult)
                        {
                            // On a failed update the end call is made for the customer before the
                            // error is shown and the result is forced to Cancel.
                            _appContext.ContextInfo.HaspSrmDB.HaspEndUpdateCustomer(ref _editedCustomer);
                            resultCustomerData = FactorySrmResultMapper.Translate(fdbResult);
                            ShowHaspAddCustomerItemToCustomerError_Update(resultCustomerData);
                            e.Cancel = false;
                            editCustomerForm.DialogResult = DialogResult.Cancel;
                        }
                    }
                    else
                    {
                        // This is the edit-mode message. The event stays cancelled from the
                        // default set before validation.
                        _appContext.ContextInfo.HaspSrmDB.HaspEndUpdateCustomer(ref _editedCustomer);
                        ShowValidateCustomerDataError_Update(resultCustomerData);
                    }
                }
            }
        }

        #endregion

        #region Errors showing

        /// <summary>
        /// Shows error message if inserting occured with the error.
        /// </summary>
        /// <param name="inSrmResult">Reseult that that will be shown.</param>
        private void ShowHaspInsertCustomerError(FactorySrmResult inSrmResult)
        {
            // Create-mode title with the add-customer message, used only when the database insert
            // fails.
            string errorTitle = GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Title_Create_Customer);
            string errorMsg = GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Add_Customer);
            ShowErrorMsg(inSrmResult, errorTitle, errorMsg);
        }

        /// <summary>
        /// Shows message if data of cutomer is uncorrect.
        /// </summary>
        /// <param name="inSrmResult">Reseult that that will be shown.</param>
        private void ShowValidateCustomerDataError(FactorySrmResult inSrmResult)
        {
            // Create-mode title with the create-customer message, used when the name check fails
            // before any insert.
            string errorTitle = GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Title_Create_Customer);
            string errorMsg = GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Create_Customer);
            ShowErrorMsg(inSrmResult, errorTitle, errorMsg);
        }


        /// <summary>
        /// Error showing if update occurs with with some error.
        /// </summary>
        /// <param name="inSrmResult">Errors that will be shown.</param>
        private void ShowHaspAddCustomerItemToCustomerError_Update(FactorySrmResult inSrmResult)
        {
            // Edit-mode title with the update message, used when the database update itself fails.
            string errorTitle = GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Title_Edit_Customer);
            string errorMsg = GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Update_Customer);
            ShowErrorMsg(inSrmResult, errorTitle, errorMsg);
        }

        /// <summary>
        /// Shows error if data of customer is not correct.
        /// </summary>
        /// <param name="inSrmResult">Result that will be shown in the message.</param>
        private void ShowValidateCustomerDataError_Update(FactorySrmResult inSrmResult)
        {
            // Edit-mode title paired with the add-customer message text, used when the name check
            // fails during an edit.
            string errorTitle = GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Title_Edit_Customer);
            string errorMsg = GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Add_Customer);
            ShowErrorMsg(inSrmResult, errorTitle, errorMsg);
        }
        #endregion
    }
}

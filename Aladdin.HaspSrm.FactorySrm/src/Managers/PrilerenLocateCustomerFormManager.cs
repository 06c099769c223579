/*
 * Runs a modal customer lookup dialog for one vendor and returns the chosen customer ID.
 * ShowLocateCustomer stores the vendor, loads page 1 through InitCustomersList, fills the detail
 * pane and shows the form. While the dialog is open, the form's CustomerChange event reloads a
 * page and may refresh the details, and its edit button opens an edit dialog. The fields _vendor
 * and _currentCustomer are shared by all of these paths; InitCustomersList reads _vendor, so a
 * vendor must have been stored before any reload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.Utilities.AksUtils;
using Aladdin.Utilities.AksUtils.Rtf;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// LocateCustomer Form Manager
    /// </summary>
    public class PrilerenLocateCustomerFormManager : AksFormManager
    {
        /// <summary>
        /// Vendor whose customers are listed; replaced on every ShowLocateCustomer call and also
        /// required by the edit handler.
        /// </summary>
        private IVendor _vendor;
        /// <summary>
        /// Customer whose ID matched the requested ID in a list load; cleared to null when
        /// ShowLocateCustomer returns.
        /// </summary>
        private ICustomer _currentCustomer;
        /// <summary>
        /// Created on the first edit click and reused for later ones.
        /// </summary>
        private AksEditCustomerFormManager _editCustomerFormManager;



        public PrilerenLocateCustomerFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new PrilerenLocateCustomerForm())
        {
            // The handlers are wired only when the managed form really is a
            // PrilerenLocateCustomerForm.
            PrilerenLocateCustomerForm form = _managedForm as PrilerenLocateCustomerForm;
            if (form != null)
            {
                form.EditDetailsButtonClick += new EventHandler(Form_EditDetailsButtonClick);
                form.CustomerChange += new CustomerEventHandler(form_CustomerChange);
            }
        }



        #region Form Event Handlers

        /// <summary>
        /// Reloads the list for the page, search text and search field carried by the event, and
        /// fills the detail pane from the selected customer.
        /// </summary>
        private void form_CustomerChange(object sender, CustomerEventArgs e)
        {
            PrilerenLocateCustomerForm form = _managedForm as PrilerenLocateCustomerForm;

            if (form != null)
            {
                int customerId = 0;
                string id = string.Empty;
                string name = string.Empty;
                string reference = string.Empty;
                string email = string.Empty;
                string address = string.Empty;
                string zipCode = string.Empty;
                string phone = string.Empty;
                string fax = string.Empty;

                // With no selected customer every detail field stays empty, so the detail pane is
                // cleared.
                if (e.SelectedCustomer != null)
                {
                    customerId = e.SelectedCustomer.CustomerID;
                    name = e.SelectedCustomer.CustomerName;
                    reference = e.SelectedCustomer.CustomerRef;
                    email = e.SelectedCustomer.CustomerEmail;
                    address = e.SelectedCustomer.CustomerAddress;
                    zipCode = e.SelectedCustomer.CustomerZipCode;
                    phone = e.SelectedCustomer.CustomerTelephone;
                    fax = e.SelectedCustomer.CustomerFax;
                }
                // A customer ID of 0 or below is shown as an empty string rather than "0".
                id = (customerId > 0) ? customerId.ToString() : string.Empty;
                // e.SearchField is passed as inOrderByString, which InitCustomersList uses for
                // both the ordering and the search fields.
                InitCustomersList(customerId, e.SearchString, e.Page, e.SearchField);

                // The details are refreshed only when e.Page is 0; for any other page value the
                // pane is left unchanged.
                if (e.Page == 0)
                {
                    form.SetCustomerDetails(id, name, reference, email, address, zipCode, phone, fax);
                }
            }
        }

        #endregion

        #region Show the form from the manager

        /// <summary>
        /// Loads a page of the vendor's customers into the form
        /// </summary>
        /// <param name="inCustomerId"></param>
        /// <param name="inSearchString"></param>
        /// <param name="inPage"></param>
        /// <param name="inOrderByString"></param>
        /// <returns></returns>
        private bool InitCustomersList(int inCustomerId, string inSearchString, uint inPage, string inOrderByString)
        {
            // Becomes true only after at least one customer is converted, so an empty result makes
            // the method return false.
            bool _initResult = false;
            List<ICustomer> customers = new List<ICustomer>();
            int vendorId = _vendor.VendorID;

            // Load paging defs
            PagingData pageData = new PagingData();
            pageData.ContainId = inCustomerId;
            // CurrentPage stays 1; the page actually requested is expressed through StartRow.
            pageData.CurrentPage = 1;
            pageData.OrderBy = inOrderByString;
            pageData.PageSize = 20; // Max page rows
            pageData.SearchFields = inOrderByString;
            pageData.SearchString = inSearchString;
            // One-based start row of the page. Page 3 with size 20 gives (3-1)*20+1 = 41, page 1
            // gives 1, and page 0 gives 0.
            uint startRow = (uint)((inPage > 0) ? (((int)inPage - 1)) * (int)pageData.PageSize + 1 : 0);
            pageData.StartRow = startRow;
            pageData.TotalRows = 0;

            String _errTitle = GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Title_Locate);
            String _errMessageLoad = String.Empty;

            // pageData is passed by ref, and its TotalRows is later handed to the form for paging.
            FdbReturnCode _loadResult = _appContext.ContextInfo.HaspSrmDB.HaspLoadCustomers(ref pageData, _vendor.VendorID, true);
            if (_loadResult == FdbReturnCode.HASP_STATUS_OK)
            {
                _loadResult = _appContext.ContextInfo.HaspSrmDB.HaspGetVendorCustomers(vendorId, out customers);
                // HASP_NO_MORE_OBJECTS is still treated as a usable result, so whatever list came
                // back is shown.
                if ((_loadResult == FdbReturnCode.HASP_STATUS_OK) || (_loadResult == FdbReturnCode.HASP_NO_MORE_OBJECTS))
                {
                    if (customers != null)
                    {
                        PrilerenLocateCustomerForm form = _managedForm as PrilerenLocateCustomerForm;
                        if (form != null)
                        {
                            List<OrderCustomerInfo> pagedCustomers = new List<OrderCustomerInfo>();
                            OrderCustomerInfo cinf;
                            foreach (ICustomer cus in customers)
                            {
                                _initResult = true;
                                cinf = new OrderCustomerInfo();
                                cinf.CustomerName = cus.Name;
                                cinf.CustomerID = cus.ID;
                                cinf.CustomerRef = cus.Reference;
                                cinf.CustomerEmail = cus.eMail;
                                cinf.CustomerAddress = cus.Address;
                                cinf.CustomerZipCode = cus.ZipCode;
                                cinf.CustomerTelephone = cus.Phone;
                                cinf.CustomerFax = cus.Fax;
                                cinf.Tag = cus;
                                // If no row matches inCustomerId, _currentCustomer keeps its
                                // earlier value.
                                if (cus.ID == inCustomerId)
                                {
                                    _currentCustomer = cus;
                                }
                                pagedCustomers.Add(cinf);
                            }
                            // The form gets the page rows together with the total row count, the
                            // requested page and the page size for its pager.
                            form.AddCustomers(pagedCustomers, pageData.TotalRows, inPage, pageData.PageSize);
                        }
                    }
                }

                // NO_MORE_OBJECTS also shows a warning with the vendor name formatted into the
                // message text.
                if (_loadResult == FdbReturnCode.HASP_NO_MORE_OBJECTS)
                {
                    String _errMessage = GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Locate);
                    _errMessage = String.Format(_errMessage, _vendor.Name);
                    ShowExclamationMsg(_errTitle, _errMessage);
                }
            }
            // Checked whatever the load outcome was; a session timeout forces false even when rows
            // were listed.
            if (ErrorTranslator.SessionTimeOut)
            {
               _initResult = false;
               _errMessageLoad = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Error_Load);
               base.ShowErrorMsg(FactorySrmResult.BSAPP_FDB_SERVER_SESSION_TIME_RUN_OUT, _errTitle, _errMessageLoad);
            }
            return _initResult;
        }

        /// <summary>
        /// Fills the detail pane from an ICustomer. A null customer clears every field including
        /// the ID. A customer that fails Helpers.IsIdValid gets empty fields, but its ID is still
        /// shown.
        /// </summary>
        private void SetCustomerDetailsInForm(ICustomer inCustomer)
        {
            PrilerenLocateCustomerForm form = _managedForm as PrilerenLocateCustomerForm;

            if (form != null)
            {
                string customerId = string.Empty;
                string name = string.Empty;
                string reference = string.Empty;
                string email = string.Empty;
                string address = string.Empty;
                string zipCode = string.Empty;
                string phone = string.Empty;
                string fax = string.Empty;

                if (inCustomer != null && (Helpers.IsIdValid(inCustomer.ID)))
                {
                    if (inCustomer != null)
                    {
                        name = inCustomer.Name;
                        reference = inCustomer.Reference;
                        email = inCustomer.eMail;
                        address = inCustomer.Address;
                        zipCode = inCustomer.ZipCode;
                        phone = inCustomer.Phone;
                        fax = inCustomer.Fax;
                    }
                }

                customerId = (inCustomer != null) ? inCustomer.ID.ToString() : string.Empty;
                form.SetCustomerDetails(customerId, name, reference, email, address, zipCode, phone, fax);
            }
        }

        /// <summary>
        /// Shows the locate Customer form
        /// </summary>
        /// <param name="inVendor"></param>
        /// <param name="inCustomerID"></param>
        /// <param name="outLocatedCustomerId"></param>
        /// <returns></returns>
        public DialogResult ShowLocateCustomer(IVendor inVendor, string inCustomerID, out int outLocatedCustomerId)
        {
            DialogResult result = DialogResult.None;
            // The vendor is stored even when null, and the out ID stays 0 on every path that does
            // not end in OK with a selection.
            _vendor = inVendor;
            outLocatedCustomerId = 0;

            if (inVendor != null) {
                PrilerenLocateCustomerForm form = _managedForm as PrilerenLocateCustomerForm;
                if (form != null) {
                    // A non-numeric ID string becomes 0 through the fallback argument.
                    int productCustomerId = AksConvert.ToInt32(inCustomerID, 0);
                    // The initial load asks for page 1 with no search text, ordered and searched
                    // by "Name". If it yields nothing or the session timed out, the dialog is not
                    // shown and None is returned.
                    if (InitCustomersList(productCustomerId, string.Empty, 1, "Name"))
                    {
                        // Because _currentCustomer is cleared at the end of every call, here it
                        // holds only a customer matched by this load, or null.
                        SetCustomerDetailsInForm(_currentCustomer);
                        result = form.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // Prefers the row selected in the list, and otherwise falls back to
                            // the form's CustomerID text, which becomes 0 when it is not numeric.
                            OrderCustomerInfo locatedCustomer = form.GetLocatedCustomer();
                            if (locatedCustomer != null)
                            {
                                outLocatedCustomerId = locatedCustomer.CustomerID;
                            }
                            else
                            {
                                outLocatedCustomerId = AksConvert.ToInt32(form.CustomerID, 0);
                            }
                        }
                    }
                }
            }

            // Cleared so that the next call does not start with a stale match.
            _currentCustomer = null;
            return result;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Chooses the customer to edit in this order: the selected row's Tag, then
        /// _currentCustomer, then a database lookup by the form's CustomerID text.
        /// </summary>
        private void Form_EditDetailsButtonClick(object sender, EventArgs e)
        {
            PrilerenLocateCustomerForm form = _managedForm as PrilerenLocateCustomerForm;

            if (form != null)
            {
                if (_editCustomerFormManager == null)
                {
                    _editCustomerFormManager = new AksEditCustomerFormManager(_appContext);
                }

                if (_editCustomerFormManager != null)
                {
                    ICustomer editCustomer = null;
                    OrderCustomerInfo locatedCustomer = form.GetLocatedCustomer();
                    if (locatedCustomer != null)
                    {
                        editCustomer = locatedCustomer.Tag as ICustomer;
                    }
                    else if (_currentCustomer != null)
                    {
                        editCustomer = _currentCustomer;
                    }
                    else
                    {
                        editCustomer = GetCustomerById(AksConvert.ToInt32(form.CustomerID, 0));
                    }

                    // After an OK edit only the detail pane is refreshed from the edited object;
                    // the list rows are not reloaded.
                    if ((editCustomer != null) && (_vendor != null))
                    {
                        DialogResult result = _editCustomerFormManager.EditCustomer(editCustomer, _vendor);
                        if (result == DialogResult.OK)
                        {
                            SetCustomerDetailsInForm(editCustomer);
                        }
                    }
                }
            }
        }

        private ICustomer GetCustomerById(int inCustomerId)
        {
            // Builds a customer object for the ID, then fills it by reference from the database,
            // so the returned object is whatever HaspGetCustomerData leaves in _cust.
            ICustomer _cust = _appContext.ContextInfo.HaspSrmDB.HaspGetNewCustomer(inCustomerId);
            _appContext.ContextInfo.HaspSrmDB.HaspGetCustomerData(ref _cust);

            return _cust;
        }


        #endregion
    }
}

/*
 * Drives the customers screen: it fills an AksCustomersView with the current vendor's customers,
 * rebuilds the action bar for the focused row, and runs the create, edit, mark-obsolete, restore
 * and manual client activation actions. View events arrive through handlers wired in the
 * constructor. Each path that changes data ends in InitializeCustomersList, which clears the list,
 * loads the paging window from the database, adds rows, restores the selection and calls
 * InitActionBarItemsBySelectedCustomer. The shared _pagingData carries page number, page size,
 * search text, sort field and the customer ID between calls, and _hideObsoleteCustomers, set in
 * Activate from the filter, decides whether obsolete customers are loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Aladdin.CustomControls;
using static Aladdin.CustomControls.ActionBar;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;

using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// Uses _view, _appContext and _pagingData without declaring them here, and overrides the hooks
    /// InitializeSearchViewControl, InitializeFilterViewControl, InitializeData,
    /// GetSortingOrderString and view_PageChangedEvent.
    /// </summary>
    public class AksCustomersViewManager : AksViewManagerBase
    {
        /// <summary>
        /// Boxed into each ActionBarItem's Param so that view_ActionBarItemClick can tell which
        /// action was clicked; that handler unboxes Param straight to this type.
        /// </summary>
        private enum Action_Customers
        {
            New,
            Open,
            MarkAsObsolete,
            UnObsolete,
            ManualClientActivation
        }

        #region Fields
        /// <summary>
        /// Created in the constructor only when the view is an AksCustomersView, otherwise it stays
        /// null, which CreateNewCustomer and EditSelectedCustomer check before use.
        /// </summary>
        private readonly AksEditCustomerFormManager _editCustomerFormManager;
        /// <summary>
        /// Passed to HaspLoadCustomers on every page load; it is true only when the filter
        /// selection read in Activate is CS_UNOBSOLETE.
        /// </summary>
        private bool _hideObsoleteCustomers;
        #endregion

        #region Ctor.
        public AksCustomersViewManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksCustomersView())
        {
            // All event wiring and the edit form manager depend on this cast; if the view were any
            // other type, the manager would receive no view events.
            AksCustomersView customersView = (_view as AksCustomersView);
            if (customersView != null)
            {
                customersView.ActionBarItemClick += new ActionBarItemClickEventHandler(view_ActionBarItemClick);
                customersView.ListItemDblClick += new EventHandler(view_ListItemDblClick);
                customersView.CustomersListItemAfterFocus += new EventHandler(view_CustomersListItemAfterFocus);
                customersView.SearchChangedEvent += new EventHandler(view_SearchChangedEvent);
                customersView.SortRequested += new AksActionBarViewBase.SortRequestEventHandler(view_SortRequested);
                _editCustomerFormManager = new AksEditCustomerFormManager(_appContext);

                // Default sort field and the fields the search text is matched against; "Name" and
                // "ExternalData" are the same strings GetSortingOrderString returns for columns 0
                // and 1.
                _pagingData.OrderBy = "Name";
                _pagingData.SearchFields = "Name,ExternalData";
            }
        }
        protected override void InitializeSearchViewControl()
        {
            // Each pair maps a search key to its localized caption, Name first and then Reference;
            // the view is set up with these keys before the base class finishes its own search
            // setup.
            List<KeyValuePair<string, string>> keyList = new List<KeyValuePair<string, string>>();
            string keyName_Name = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Search_Column_Name);
            string keyName_Reference = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Search_Column_Reference);
            keyList.Add(new KeyValuePair<string, string>("Name", keyName_Name));
            keyList.Add(new KeyValuePair<string, string>("Reference", keyName_Reference));
            _view.InitializeSearchViewControl(keyList);

            base.InitializeSearchViewControl();
        }
        #endregion

        /// <summary>
        /// Activation is a method that is used to activate an inherited view,
        /// after the end-user selected a new view from the action-bar.
        /// It is the responsibility of the concrete view-manager to do things
        /// that are necessary when(!) showing a view to an end-user.
        /// Common actions are to initialize some lists or controls.
        /// </summary>
        public override void Activate()
        {
            // The previous cursor is saved so the wait cursor set here can be undone once the list
            // has loaded.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //1. Get Filter view selection to "hide/show" obsolete customers on load
            CustomerStatusType filterResult = GetFilterViewSelection();

            // Reset on every activation so that a filter change since the last visit takes effect;
            // any selection other than CS_UNOBSOLETE, including CS_ALL or no selection, shows
            // obsolete customers as well.
            _hideObsoleteCustomers = false;
            if (filterResult == CustomerStatusType.CS_UNOBSOLETE)
            {
                _hideObsoleteCustomers = true;
            }

            //2. Init Customers' list
            InitializeCustomersList(0);

            Cursor.Current = oldCursor;
        }

        #region Internals

        /// <summary>
        /// Fills the paging request and asks the database for the current vendor's page, returning
        /// the database code translated to a FactorySrmResult; _pagingData goes by ref, and
        /// InitializeCustomersList reads TotalRows and CurrentPage from it afterwards.
        /// </summary>
        private FactorySrmResult LoadCustomersPage(int inCustomerID)
        {
            // inCustomerID is the ID of a customer that was just created, edited, marked obsolete
            // or restored, or 0 from Activate, search, paging and InitializeData.
            _pagingData.ContainId = inCustomerID;
            // 1-based first row of the page: with CurrentPage 3 and PageSize 20 this gives (3 - 1)
            // * 20 + 1 = 41, and page 1 always starts at row 1.
            _pagingData.StartRow = ((_pagingData.CurrentPage - 1) * _pagingData.PageSize) + 1;

            IVendor tempCurrentVendor = _appContext.ContextInfo.CurrentVendor;
            FdbReturnCode returnCode = _appContext.ContextInfo.HaspSrmDB
                .HaspLoadCustomers(ref _pagingData, tempCurrentVendor.VendorID, _hideObsoleteCustomers);
            return FactorySrmResultMapper.Translate(returnCode);
        }

        /// <summary>
        /// Rebuilds the whole list on every call and reports failures in one place at the end; res
        /// starts as BSAPP_FDB_UNSPECIFIED, so if the view is not an AksCustomersView the load
        /// error message is still shown.
        /// </summary>
        private void InitializeCustomersList(int inCustomerID)
        {
            FactorySrmResult res = FactorySrmResult.BSAPP_FDB_UNSPECIFIED;
            AksCustomersView customersView = (_view as AksCustomersView);
            if (customersView != null)
            {
                customersView.ClearAllCustomers();

                //Load current page of Customers
                res = LoadCustomersPage(inCustomerID);
                // Rows are added only when the page load succeeded; a failed load leaves the list
                // empty and falls through to the error switch below.
                if (res == FactorySrmResult.BSAPP_OK)
                {
                    // The paging controls receive the total row count and the page number from the
                    // load before any rows are added.
                    customersView.InitializePaging(_pagingData.TotalRows, _pagingData.CurrentPage);

                    SetCursorWait();
                    // The selected index is read here and restored by position after the rows are
                    // added, so the same row number is selected again, not necessarily the same
                    // customer.
                    int oldselectedCustomerIndex = customersView.GetSelectedCustomerIndex();
                    {
                        // BeginAddCustomers is matched by EndAddCustomers on both branches below,
                        // whether or not a customer list came back.
                        customersView.BeginAddCustomers();

                        List<ICustomer> customers;
                        // The rows come from HaspGetVendorCustomers, and its return code replaces
                        // the page-load result in res, so the error switch sees this call's
                        // outcome.
                        int tempCurrentVendorID = _appContext.ContextInfo.CurrentVendor.VendorID;
                        res = FactorySrmResultMapper.Translate(_appContext.ContextInfo.HaspSrmDB
                            .HaspGetVendorCustomers(tempCurrentVendorID, out customers));
                        if (customers != null)
                        {
                            // Caps the rows added: only customers whose VendorID matches the
                            // current vendor count, and once PageSize of them are added the rest
                            // are skipped; with PageSize 20 and 50 matching customers, the first
                            // 20 in list order are shown.
                            uint numberOfCustomersToLoad = _pagingData.PageSize;
                            foreach (ICustomer item in customers)
                            {
                                if ((item.VendorID == tempCurrentVendorID) &&
                                    (numberOfCustomersToLoad > 0))
                                {
                                    // The status text defaults to Active and switches to Obsolete
                                    // only for CS_OBSOLETE; the customer object itself is stored
                                    // with the row so that GetSelectedCustomer can recover it.
                                    string customerstatus = GetResourcesString(HaspSrmStringID.STATUS_Active);
                                    if (item.Status == CustomerStatusType.CS_OBSOLETE)
                                    {
                                        customerstatus = GetResourcesString(HaspSrmStringID.STATUS_Obsolete);
                                    }

                                    customersView.AddCustomer(item.Name,
                                        item.Reference,
                                        customerstatus,
                                        item);
                                    numberOfCustomersToLoad--;
                                }
                            }
                            customersView.EndAddCustomers();

                            //set previously selected
                            customersView.SetSelectedCustomerByIndex(oldselectedCustomerIndex);

                            //Init Action-bar items by selected Customer
                            InitActionBarItemsBySelectedCustomer();
                        }
                        else
                        {
                            customersView.EndAddCustomers();
                        }
                        SetCursorBack();
                    }
                }
            }

            // OK and BSAPP_FDB_NO_CUSTOMERS are silent, so an empty result is not reported as an
            // error; any other code clears the search text, moves the start row back to 1 and
            // shows a load error.
            switch (res)
            {
                case FactorySrmResult.BSAPP_OK:
                    {
                        break;
                    }
                case FactorySrmResult.BSAPP_FDB_NO_CUSTOMERS:
                    break;
                default:
                    {
                        _pagingData.SearchString = string.Empty;
                        _pagingData.StartRow = 1;

                        string header = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Error_Title_Load);
                        string body = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Error_Load);

                        ShowErrorMsg(res, header, body);
                    }
                    break;
            }
        }

        /// <summary>
        /// Rebuilt from nothing on every focus change and list reload, so each item's enabled state
        /// matches the current selection and the user's rights.
        /// </summary>
        private void InitActionBarItemsBySelectedCustomer()
        {
            AksCustomersView customersView = (_view as AksCustomersView);
            if (customersView != null)
            {
                ICustomer item = GetSelectedCustomer();

                //Clear All Action-Bar items (dynamicaly each time on each focus change)
                customersView.ClearActionBarItems();

                #region Images
                Image imgNew = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewCustomer);
                Image imgOpen = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.OpenCustomers);
                Image imgActivate = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.ActivateProduct);

                Image imgObsolete = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Obsolete);
                Image imgUnobsolete = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Unobsolete);
                #endregion Images

                // UserAuthorizations is a bit mask, and each right counts as granted when its
                // privilege bit is set in it.
                bool canManuallyActivateClientID =
                    (_appContext.ContextInfo.UserAuthorizations & (int)UserPrivileges.UP_CAN_MANUALLY_ACTIVATE_CLIENT_ID) != 0;
                bool canEditCustomers =
                    (_appContext.ContextInfo.UserAuthorizations & (int)UserPrivileges.UP_CAN_EDIT_CUSTOMERS) != 0;

                string strNewItemCaption = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Action_New);
                string strOpenItemCaption = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Action_Open);
                string strManualActivateCaption = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Action_Activate);
                string strObsoleteItemCaption = GetResourcesString(HaspSrmStringID.CUSTOMERS_Obsolete);
                string strUnobsoleteItemCaption = GetResourcesString(HaspSrmStringID.CUSTOMERS_Unobsolete);

                //Create New item
                ActionBarItem actionBarItem = new ActionBarItem(
                    strNewItemCaption,
                    imgNew,
                    Action_Customers.New);
                // New needs no selected customer, only one of the two rights.
                actionBarItem.ItemEnabled = canEditCustomers || canManuallyActivateClientID;
                actionBarItem.ToolTip = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Action_New_Tooltip);
                customersView.AddActionBarItem(actionBarItem);

                //Create Open item
                actionBarItem = new ActionBarItem(
                    strOpenItemCaption,
                    imgOpen,
                    Action_Customers.Open);
                // Open also needs a selected customer whose status is CS_UNOBSOLETE, so an
                // obsolete customer must be restored before it can be edited.
                actionBarItem.ItemEnabled = ((item != null) &&
                    (canEditCustomers || canManuallyActivateClientID) &&
                    (item.Status == CustomerStatusType.CS_UNOBSOLETE));
                actionBarItem.ToolTip = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Action_Open_Tooltip);
                customersView.AddActionBarItem(actionBarItem);

                //Create ObsoleteAndUnobsolete item
                if (item != null)
                {
                    // The third item follows the status: an unobsolete customer offers Mark as
                    // obsolete, an obsolete one offers Restore, and nothing is added here when no
                    // customer is selected.
                    switch (item.Status)
                    {
                        case CustomerStatusType.CS_UNOBSOLETE:
                            {
                                actionBarItem = new ActionBarItem(
                                    strObsoleteItemCaption,
                                    imgObsolete,
                                    Action_Customers.MarkAsObsolete);
                                actionBarItem.ToolTip = GetResourcesString(HaspSrmStringID.CUSTOMERS_Obsolete_Tooltip);
                            }
                            break;
                        case CustomerStatusType.CS_OBSOLETE:
                            {
                                actionBarItem = new ActionBarItem(
                                    strUnobsoleteItemCaption,
                                    imgUnobsolete,
                                    Action_Customers.UnObsolete);
                                actionBarItem.ToolTip = GetResourcesString(HaspSrmStringID.CUSTOMERS_Unobsolete_Tooltip);
                            }
                            break;
                    }

                    customersView.AddActionBarItem(actionBarItem);
                }

                //Create Manually Activate Client ID item
                actionBarItem = new ActionBarItem(
                    strManualActivateCaption,
                    imgActivate,
                    Action_Customers.ManualClientActivation);
                // Manual activation depends only on its own right, not on the selection.
                actionBarItem.ItemEnabled = canManuallyActivateClientID;
                actionBarItem.ToolTip = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Action_Activate_Tooltip);
                customersView.AddActionBarItem(actionBarItem);

                //Update Action bar
                customersView.UpdateActionBarItems();
            }
        }

        /// <summary>
        /// Opens the create dialog for the current vendor; only an OK result reloads the list,
        /// passing the new customer's ID, while any other result leaves the list as it is.
        /// </summary>
        private void CreateNewCustomer()
        {
            if (_editCustomerFormManager != null)
            {
                ICustomer newCustomer;
                IVendor tempCurrentVendor = _appContext.ContextInfo.CurrentVendor;
                DialogResult res = _editCustomerFormManager.CreateNewCustomer(tempCurrentVendor, out newCustomer);
                if (res == DialogResult.OK)
                {
                    //Initialize list with current selection
                    //and update Action-Bar items
                    InitializeCustomersList(newCustomer.ID);
                }
            }
        }

        /// <summary>
        /// Shared by the Open action and by double-click; it re-checks whether the Open item is
        /// enabled, so a double-click is allowed under exactly the rules that enable the button.
        /// </summary>
        private void EditSelectedCustomer()
        {
            AksCustomersView customersView = (_view as AksCustomersView);
            if (customersView != null)
            {
                //Check if ActionBarItemEnabled
                ActionBarItem openActionBarItem = customersView.GetActionBarItemByParam(Action_Customers.Open);
                if ((openActionBarItem != null) && (openActionBarItem.ItemEnabled) &&
                    (_editCustomerFormManager != null))
                {
                    ICustomer selectedItem = GetSelectedCustomer();
                    if (selectedItem != null)
                    {
                        IVendor tempCurrentVendor = _appContext.ContextInfo.CurrentVendor;
                        DialogResult res = _editCustomerFormManager.EditCustomer(selectedItem, tempCurrentVendor);
                        if (res == DialogResult.OK)
                        {
                            //Initialize list with current selection
                            //and update Action-Bar items
                            InitializeCustomersList(selectedItem.ID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A new form manager is created on each request, and no list reload follows.
        /// </summary>
        private void ShowManualClientActivation()
        {
            AksManualClientActivationFormManager manualClientActivationFormManager =
                new AksManualClientActivationFormManager(_appContext);
            manualClientActivationFormManager.ShowManualClientActivation();
        }

        /// <summary>
        /// Returns the ICustomer stored with the selected row, or null when nothing is selected,
        /// when the view is another type, or when the stored object is not an ICustomer.
        /// </summary>
        private ICustomer GetSelectedCustomer()
        {
            ICustomer item = null;

            AksCustomersView cv = (_view as AksCustomersView);
            if (cv != null)
            {
                object tag = cv.GetSelectedCustomerTag();
                if (tag != null)
                {
                    item = (tag as ICustomer);
                }
            }

            return item;
        }
        #endregion Internals

        #region View Event Methods

        /// <summary>
        /// Dispatches on the Param given to each ActionBarItem; an item with a null Param does
        /// nothing, and Param must hold an Action_Customers for the unboxing cast to succeed.
        /// </summary>
        void view_ActionBarItemClick(object sender, ActionBarEventArgs e)
        {
            object param = e.Item.Param;
            if (param != null)
            {
                Action_Customers type = (Action_Customers)param;
                switch (type)
                {
                    case Action_Customers.New:
                        CreateNewCustomer();
                        break;
                    case Action_Customers.Open:
                        EditSelectedCustomer();
                        break;
                    case Action_Customers.MarkAsObsolete:
                        ObsoleteCustomer();
                        break;
                    case Action_Customers.UnObsolete:
                        UnobsoleteCustomer();
                        break;
                    case Action_Customers.ManualClientActivation:
                        ShowManualClientActivation();
                        break;
                }
            }
        }

        void view_ListItemDblClick(object sender, EventArgs e)
        {
            EditSelectedCustomer();
        }

        /// <summary>
        /// Rebuilds the action bar so its items reflect the newly focused customer.
        /// </summary>
        void view_CustomersListItemAfterFocus(object sender, EventArgs e)
        {
            InitActionBarItemsBySelectedCustomer();
        }

        void view_SearchChangedEvent(object sender, EventArgs e)
        {
            AksCustomersView cv = (_view as AksCustomersView);
            if (cv != null)
            {
                _pagingData.SearchString = cv.SearchString;
                // A new search always starts from page 1, because the previous page number may be
                // higher than the page count of the filtered result.
                _pagingData.CurrentPage = 1;
                InitializeCustomersList(0);
            }
        }

        /// <summary>
        /// Asks for confirmation with the customer's name inserted into the question text; only a
        /// Yes answer calls the database.
        /// </summary>
        private void ObsoleteCustomer()
        {
            ICustomer customerToMakeObsolete = GetSelectedCustomer();
            if (customerToMakeObsolete != null)
            {
                string message = string.Format(
                    GetResourcesString(HaspSrmStringID.CUSTOMERS_Question_Obsolete_Customer),
                    customerToMakeObsolete.Name);
                DialogResult messageFormResult = ShowQuestionMsg(
                    GetResourcesString(HaspSrmStringID.CUSTOMERS_Obsolete), message);
                if (messageFormResult == System.Windows.Forms.DialogResult.Yes)
                {
                    FdbReturnCode returnCode = new FdbReturnCode();
                    
                    // The customer is passed by ref, so the database call may replace the object,
                    // and the ID used for the reload is read from the variable after the call.
                    returnCode = _appContext.ContextInfo.HaspSrmDB.HaspObsoleteCustomer(ref customerToMakeObsolete);
                    // On failure an error is shown, but the list is reloaded either way so that it
                    // reflects what the database now holds.
                    if (returnCode != FdbReturnCode.RC_OK)
                    {
                        ShowErrorMsg(
                            FactorySrmResultMapper.Translate(returnCode),
                            GetResourcesString(HaspSrmStringID.CUSTOMERS_Obsolete),
                            GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Obsolete_Customer));
                    }

                    //Initialize list with selection
                    InitializeCustomersList(customerToMakeObsolete.ID);
                }
            }
        }

        /// <summary>
        /// Works like ObsoleteCustomer, but with the restore question, the HaspUnobsoleteCustomer
        /// database call and the restore error texts.
        /// </summary>
        private void UnobsoleteCustomer()
        {
            ICustomer customerToMakeUnobsolete = GetSelectedCustomer();
            if (customerToMakeUnobsolete != null)
            {
                string message = string.Format(
                    GetResourcesString(HaspSrmStringID.CUSTOMERS_Question_Restore_Customer),
                    customerToMakeUnobsolete.Name);
                DialogResult messageFormResult = ShowQuestionMsg(
                    GetResourcesString(HaspSrmStringID.CUSTOMERS_Unobsolete), message);
                if (messageFormResult == System.Windows.Forms.DialogResult.Yes)
                {
                    FdbReturnCode returnCode = new FdbReturnCode();

                    returnCode = _appContext.ContextInfo.HaspSrmDB.HaspUnobsoleteCustomer(ref customerToMakeUnobsolete);
                    if (returnCode != FdbReturnCode.RC_OK)
                    {
                        ShowErrorMsg(
                            FactorySrmResultMapper.Translate(returnCode),
                            GetResourcesString(HaspSrmStringID.CUSTOMERS_Unobsolete),
                            GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Unobsolete_Customer));
                    }

                    //Initialize list with selection
                    InitializeCustomersList(customerToMakeUnobsolete.ID);
                }
            }
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Maps a clicked column index to a database sort field; any index other than 0 or 1 falls
        /// back to Name, so column 2, for example, sorts by Name.
        /// </summary>
        protected override string GetSortingOrderString(int columnId)
        {
            string retString;
            switch (columnId)
            {
                case 0: //Name
                    retString = "Name";
                    break;
                case 1://External ID
                    retString = "ExternalData";
                    break;
                default:
                    retString = "Name";
                    break;
            }
            return retString;
        }

        /// <summary>
        /// Base-class hook that loads the list with no particular customer ID.
        /// </summary>
        protected override void InitializeData()
        {
            //Call to initialize Customers list
            InitializeCustomersList(0);
        }
        /// <summary>
        /// Page number and page size are both copied from the view before reloading, so a page-size
        /// change takes effect on the same load; the view stays disabled for the duration of the
        /// reload.
        /// </summary>
        protected override void view_PageChangedEvent(object sender, EventArgs e)
        {
            AksCustomersView cv = (_view as AksCustomersView);
            if (cv != null)
            {
                DisableView();
                _pagingData.CurrentPage = cv.SelectedPage;
                _pagingData.PageSize = cv.PageSize;
                InitializeCustomersList(0);
                EnableView();
            }
        }

        /// <summary>
        /// Offers two filters, All and Unobsolete, each carrying its CustomerStatusType as tag;
        /// Activate hides obsolete customers only when the filter selection is CS_UNOBSOLETE.
        /// </summary>
        protected override void InitializeFilterViewControl()
        {
            AksCustomersView cv = (_view as AksCustomersView);
            if (cv != null)
            {
                List<AksGenericListboxItem> filterList = new List<AksGenericListboxItem>();
                string filterStr_All = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Filter_All);
                string filterStr_Unobsolete = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Filter_Unobsolete);
                
                string filterStr_ToolTipAll = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Filter_All_Tooltip);
                string filterStr_ToolTipUnobs = GetResourcesString(HaspSrmStringID.CUSTOMERS_View_Filter_Unobsolete_Tooltip);

                filterList.Add(new AksGenericListboxItem(
                    filterStr_All, filterStr_ToolTipAll, CustomerStatusType.CS_ALL));
                filterList.Add(new AksGenericListboxItem(
                    filterStr_Unobsolete, filterStr_ToolTipUnobs, CustomerStatusType.CS_UNOBSOLETE));

                _view.InitializeFilterViewControl(filterList);
            }
        }

        /// <summary>
        /// Falls back to CS_ALL when the view is not an AksCustomersView or nothing is selected; a
        /// non-null selection must be a CustomerStatusType for the cast to succeed.
        /// </summary>
        private CustomerStatusType GetFilterViewSelection()
        {
            CustomerStatusType result = CustomerStatusType.CS_ALL;
            AksCustomersView cv = (_view as AksCustomersView);
            if (cv != null)
            {
                object item = _view.GetFilterViewSelection();
                if (item != null)
                {
                    result = (CustomerStatusType)item;
                }
            }
            return result;
        }
        #endregion
    }
}

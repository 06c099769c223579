/*
 * Drives the order-taking screen: it loads one page of the current vendor's orders from the
 * factory database into the view, keeps the action bar in step with the selected orders, and sends
 * action bar clicks to the create, edit, reopen, delete and C2V check-in flows. Paging, sorting
 * and search state sit in the shared _pagingData object, which is updated before every reload.
 * Every change to the list ends by calling InitOrderTakingTreeList, which clears the view, fetches
 * the page, refills the rows, selects a row and rebuilds the action bar. Order forms are opened
 * through the production order form manager, and check-in goes through the view container form
 * manager.
 */
namespace Aladdin
{
    using System;
    using System.Data;
    using System.Text;
    using System.Xml.Schema;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Aladdin;
    using Aladdin.CustomControls;
    using Aladdin.HaspSrm.FactorySrm;
    using Aladdin.HaspSrm.FactorySrm.Utilities;
    using Aladdin.HaspSrm.FactorySrm.Views;
    using Aladdin.HaspSrm.Resources.ZenneLor;
    using Aladdin.VendorCenter.FactoryDB;
    using System.Drawing;

    namespace HaspSrm.FactorySrm.Managers
    {
        /// <summary>
        /// Orders taking view manager
        /// </summary>
        public class AksOrderTakingViewManager : AksViewManagerBase
        {
            /// <summary>
            /// Order actions on action bar enumeration
            /// </summary>
            private enum OrderActionType
            {
                /// <summary>
                /// Each value is stored as the Param of its action bar button and cast back from
                /// that Param in view_ActionBarItemClick, so the buttons and the switch there must
                /// use the same members.
                /// </summary>
                NEW_ORDER = 0,
                EDIT_ORDER = 1,
                REOPEN_ORDERS = 2,
                DELETE_ORDERS = 3,
                CHECKIN_C2V = 4
            };

            /// <summary>
            /// Opens the dialogs for creating, editing and deleting orders; it is created once in
            /// the constructor and used by the action handlers.
            /// </summary>
            private readonly AksProductionOrderFormManager _ProductionOrderFormManager;
            /// <summary>
            /// Shows the C2V check-in container and holds the C2V file location that the
            /// C2VFileLocation property passes through.
            /// </summary>
            private readonly AksViewContainerFormManager  _viewContainerFormManager;
            /// <summary>
            /// Handle of the action bar area, filled by InitActionBarBySelectedOrder; while it is
            /// null, EditSelectedProductionOrder does nothing.
            /// </summary>
            private object _actionBarHandle = null;

#region Init Functions

            /// <summary>
            /// Orders taking view manager constructor
            /// </summary>
            /// <param name="inApplicationContext">Application context</param>
            public AksOrderTakingViewManager(MainAppContext inApplicationContext) :
                base(inApplicationContext, new AksOrderTakingView())
            {
                // product orders form manager
                _ProductionOrderFormManager = new AksProductionOrderFormManager(inApplicationContext);

                // view container form manager
                _viewContainerFormManager = new AksViewContainerFormManager(inApplicationContext);

                // registeration of view events
                AksOrderTakingView inView = _view as AksOrderTakingView;
                // _view is set by the base constructor from the AksOrderTakingView created in this
                // constructor's base call; the cast guards against any other view type.
                if (inView != null)
                {
                    // Handlers are attached once for the lifetime of this manager, and each one
                    // ends in a reload or an action bar refresh.
                    inView.ActionBarItemClick += this.view_ActionBarItemClick;
                    inView.ListItemDblClick += this.view_ListItemDblClick;
                    inView.OrderListItemAfterFocus += this.view_OrderListItemAfterFocus;
                    inView.SortRequested += this.view_SortRequested;
                    inView.SearchChangedEvent += this.view_SearchChangedEvent;

                    // Order type strings
                    inView.OrderTypeStringKeys = Aladdin.HaspSrm.FactorySrm.Utilities.AksToolbox.GetString(HaspSrmStringID.TTIPS_OrderType_Dongles);
                    inView.OrderTypeStringProductKey = Aladdin.HaspSrm.FactorySrm.Utilities.AksToolbox.GetString(HaspSrmStringID.TTIPS_OrderType_ProductKeys);
                    inView.OrderTypeHaspUpdate = Aladdin.HaspSrm.FactorySrm.Utilities.AksToolbox.GetString(HaspSrmStringID.TTIPS_OrderType_HaspUpdate);
                    inView.IntialOrderString = Aladdin.HaspSrm.FactorySrm.Utilities.AksToolbox.GetString(HaspSrmStringID.TTIPS_OrderType_Initial);
                }

                // The default sort column. GetSortingOrderString falls back to this same column
                // for unknown column indexes.
                _pagingData.OrderBy = "CreationDate"; // order by column name
                // Comma-separated database columns that the search string is matched against; they
                // are the same columns that sort cases 1, 2 and 3 map to.
                _pagingData.SearchFields = "OrderID,Name,OrderExternalData"; // search fields
            }

           
            /// <summary>
            /// Gets the C2V file name with path
            /// </summary>
            public String C2VFileLocation
            {
                // Reads through to the container form manager and returns an empty string when
                // that manager is absent.
                get
                {
                    string strC2VFileLocation = string.Empty;
                    if (_viewContainerFormManager != null)
                    {
                        strC2VFileLocation = this._viewContainerFormManager.C2VFileLocation;
                    }
                    return strC2VFileLocation;
                }

                // Writes through to the container form manager; if that manager is absent, the
                // value is dropped.
                set
                {
                    if (_viewContainerFormManager != null)
                    {
                        _viewContainerFormManager.C2VFileLocation = value;
                    }
                }
            }

            /// <summary>
            /// Builds the three filter entries. Each entry carries a List&lt;OrderStatusType&gt; as
            /// its data, and GetFilterViewSelection later reads that list back as the status query.
            /// </summary>
            protected override void InitializeFilterViewControl()
            {
                string cAll = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Filter_All );
                string cAwatingProduction = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Filter_Awaiting_Production );
                string cOnHold = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Filter_On_Hold );
                string cAllDesc = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Filter_All_Tooltip );
                string cAwatingProductionDesc = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Filter_Awaiting_Production_Tooltip );
                string cOnHoldDesc = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Filter_On_Hold_Tooltip );

                List<AksGenericListboxItem> oItems = new List<AksGenericListboxItem>();
                // The All entry carries a list holding only the enum's default value, the same
                // list GetFilterViewSelection returns when nothing is selected.
                oItems.Add( new AksGenericListboxItem( cAll, cAllDesc, GetStatusList(default(OrderStatusType))));
                // Awaiting production is the held and in-production statuses together, so the
                // query holds two values.
                oItems.Add( new AksGenericListboxItem( cAwatingProduction, cAwatingProductionDesc, GetStatusList( OrderStatusType.FDBENUM_ORDER_HELD, OrderStatusType.FDBENUM_ORDER_IN_PRODUCTION ) ) );
                oItems.Add( new AksGenericListboxItem( cOnHold, cOnHoldDesc, GetStatusList(OrderStatusType.FDBENUM_ORDER_NEW)));
                // The view keeps the items in the order they were added: All, Awaiting production,
                // On hold.
                this._view.InitializeFilterViewControl(oItems);
            }

            /// <summary>
            /// Fills the search column picker with fixed keys paired with localized labels, then
            /// lets the base class finish its own search setup.
            /// </summary>
            protected override void InitializeSearchViewControl()
            {
                List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
                string cID = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Search_Column_ID );
                string cName = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Search_Column_Name );
                string cReference = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Search_Column_Reference );
                // The keys ID, CustomerName and Reference are fixed text, while the labels come
                // from resources, so only the labels change with the UI language.
                values.Add(new KeyValuePair<string,string>( "ID", cID ));
                values.Add(new KeyValuePair<string,string>( "CustomerName", cName ));
                values.Add(new KeyValuePair<string,string>( "Reference", cReference ));
                this._view.InitializeSearchViewControl(values);

                // The base setup runs after the columns are given to the view.
                base.InitializeSearchViewControl();
            }

            /// <summary>
            /// Turns the params array into a list, so a call with one argument yields a one-item
            /// list.
            /// </summary>
            private static List<OrderStatusType> GetStatusList(params OrderStatusType[] list)
            {
                List<OrderStatusType> ret = new List<OrderStatusType>();
                ret.AddRange( list );
                return ret;
            }

            /// <summary>
            /// Returns the status list for the chosen filter entry, for use as the query in
            /// LoadOrdersPage.
            /// </summary>
            private List<OrderStatusType> GetFilterViewSelection()
            {
                object selection = this._view.GetFilterViewSelection();
                if (selection != null)
                {
                    // The selection is the data object of an entry built in
                    // InitializeFilterViewControl, so the cast expects a List<OrderStatusType>.
                    return (List<OrderStatusType>)selection;
                }
                // With no selection, the query falls back to the default status alone, which
                // matches the All entry.
                List<OrderStatusType> ret = new List<OrderStatusType>();
                ret.Add(default(OrderStatusType));
                return ret;
            }

            /// <summary>
            /// Handles activation of the view
            /// </summary>
            public override void Activate()
            {
                // Reloads with no selection arguments, so the first row is chosen; on failure the
                // list is emptied and nothing stale stays shown.
                AksOrderTakingView view = _view as AksOrderTakingView;
                if (view != null)
                {
                    FactorySrmResult initRes = InitOrderTakingTreeList();
                    if (initRes != FactorySrmResult.BSAPP_OK)
                    {
                        view.ClearAllOrders();
                    }
                }
            }

            /// <summary>
            /// Handles initialization of the data in view
            /// </summary>
            protected override void InitializeData()
            {
                // Full initial load with inNoSelection set, so -1 reaches SelectOrderInTreeList.
                InitOrderTakingTreeList(true, 0);
            }

            /// <summary>
            /// Gets <see cref="DateTime"/> value from an internal creation date.
            /// The function parses a string and retrives the equvivalent
            /// <see cref="DateTime"/> value.
            /// </summary>
            /// <remarks>
            /// If there is an error during parsing, the function will return default <see cref="DateTime"/> value
            /// </remarks>
            /// <param name="inCreationDate">
            /// The input creation date string
            /// </param>
            /// <returns><see cref="DateTime"/> based on converting the internal creation date.</returns>
            private static DateTime GetDateTimeFromCreationDate(string inCreationDate)
            {
                DateTime returnDateTime;
                // TryParse uses the current culture. An unparsable or null string leaves the
                // method on the fallback path.
                if (DateTime.TryParse(inCreationDate, out returnDateTime))
                {
                    return returnDateTime;
                }
                // default(DateTime) is DateTime.MinValue, so a bad date shows as that minimum
                // value in the list rather than throwing.
                return default(DateTime);
            }

            /// <summary>
            /// Inits orders taking tree list
            /// </summary>
            private FactorySrmResult InitOrderTakingTreeList()
            {
                // Shorthand used by Activate and CheckInC2V: selection allowed, order id 0.
                return InitOrderTakingTreeList(false, 0);
            }

            /// <summary>
            /// Fetches one page of orders from the database into the vendor passed by reference and
            /// updates the pager. The caller then reads the orders from that vendor.
            /// </summary>
            private FactorySrmResult LoadOrdersPage(ref IVendor refIVendor)
            {
                FdbReturnCode retCode = FdbReturnCode.FDBRET_OK;
                AksOrderTakingView view = _view as AksOrderTakingView;
                if (view != null)
                {
                    // The status list from the filter becomes the database query.
                    List<OrderStatusType> query = GetFilterViewSelection();
                    // Turns the 1-based page number into a 1-based first row. For example, page 3
                    // with a page size of 20 gives (3 - 1) * 20 + 1 = 41.
                    _pagingData.StartRow = (_pagingData.CurrentPage - 1) * _pagingData.PageSize + 1;
                    // _pagingData is passed by reference, so its TotalRows is set by this call and
                    // read on the next line.
                    retCode = _appContext.ContextInfo.HaspSrmDB.HaspGetOrders(query, ref refIVendor, ref _pagingData);

                    // The pager is refreshed from the totals of this fetch, which
                    // CreateNewProductionOrder also reads later.
                    view.InitializePaging(_pagingData.TotalRows, _pagingData.CurrentPage);
                }
                // The database return code is mapped to the application's result type; the default
                // stays FDBRET_OK when the view is not an AksOrderTakingView.
                return FactorySrmResultMapper.Translate(retCode);
            }

            /// <summary>
            /// Inits orders taking tree list
            /// </summary>
            /// <param name="inNoSelection">If <c>true</c> will not select any order on initialization</param>
            /// <returns>Returns operation result</returns>
            private FactorySrmResult InitOrderTakingTreeList(bool inNoSelection, int inOrderId)
            {
                // Stays BSAPP_OK when there is no current vendor, so that case skips loading and
                // shows no error.
                FactorySrmResult retRes = FactorySrmResult.BSAPP_OK;
                AksOrderTakingView view = _view as AksOrderTakingView;
                if (view != null)
                {
                    IVendor vendor = _appContext.ContextInfo.CurrentVendor;
                    // Without a vendor the list is neither cleared nor reloaded, but the action
                    // bar is still rebuilt below.
                    if (vendor != null)
                    {
                        // The wait cursor is restored by SetCursorBack below, which runs on every
                        // path through this branch, including failed loads.
                        this.SetCursorWait();
                        view.ClearAllOrders();
                        // Rows are cleared before the fetch, so a failed load leaves an empty
                        // list.
                        retRes = LoadOrdersPage(ref vendor);

                        if (retRes == FactorySrmResult.BSAPP_OK)
                        {
                            List<IOrder> currentOrders;
                            // Reads the orders that LoadOrdersPage put into the vendor, which
                            // means only the current page is shown.
                            vendor.GetOrders(out currentOrders);

                            if (currentOrders != null)
                            {
                                view.BeginAddOrders();
                                // Init Orders
                                foreach (IOrder order in currentOrders)
                                {
                                    // Product-type orders are skipped, so a page can show fewer
                                    // rows than PageSize.
                                    if (order.Type == OrderType.FDBENUM_ORDER_TYPE_PRODUCT)
                                        continue;

                                    int orderId = order.ID;
                                    string orderStatusString = GetOrderStatusString(order.Status);
                                    DateTime creationDateTime = GetDateTimeFromCreationDate(order.CreationDate);
                                    // Shown with the current culture's default DateTime format.
                                    string creationDateString = creationDateTime.ToString();
                                    string priorityString = ServerSideTextStrings.GetOrderPriorityString(order.Priority);
                                    view.AddOrder((int)order.Type, orderId, order.CustomerName, order.OrderRef, orderStatusString, creationDateString, priorityString, order);
                                }
                                view.EndAddOrders();

                                // select order
                                int selectOrderId = inOrderId;
                                // inNoSelection overrides inOrderId with -1. SelectOrderInTreeList
                                // then keeps index 0, just as it does for an id of 0.
                                if (inNoSelection)
                                {
                                    selectOrderId = -1;
                                }
                                // Selection happens only after EndAddOrders, so the row indexes it
                                // scans are final.
                                SelectOrderInTreeList(selectOrderId);
                            }
                        }
                    }

                    // refresh action bar
                    InitActionBarBySelectedOrder();
                    // Restores the cursor set by SetCursorWait, after the action bar has been
                    // rebuilt for the new selection.
                    this.SetCursorBack();
                }

                // Errors from the load are reported once here, after the view has been reset.
                if (retRes != FactorySrmResult.BSAPP_OK)
                {
                    // On a session timeout the pager and search state are reset, so the next load
                    // starts from row 1 with no search text.
                    if (Aladdin.VendorCenter.FactoryDB.ErrorTranslator.SessionTimeOut)
                    {
                        if (view != null)
                        {
                            // Zero rows on page 1 empties the pager to match the cleared list.
                            view.InitializePaging(0, 1);
                        }
                        // Only the search text and start row are reset; CurrentPage and the sort
                        // settings stay as they were.
                        _pagingData.SearchString = string.Empty;
                        _pagingData.StartRow = 1;
                    }
                    string cErrorMessageTitle = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Load_Error_Title );
                    string cErrorMessageText = AksViewManagerBase.GetResourcesString( HaspSrmStringID.ORDERS_View_Load_Error_Message );
                    // The result code is shown together with the localized load-error title and
                    // text.
                    this.ShowErrorMsg(retRes, cErrorMessageTitle, cErrorMessageText);
                }

                // Activate checks this result to decide whether to clear the list.
                return retRes;
            }

#endregion
#region eventHandlers

            /// <summary>
            /// Creates new product orders
            /// </summary>
            private void CreateNewProductionOrder()
            {
                // The form manager returns the new order through an out parameter; null means no
                // order was created.
                if (_ProductionOrderFormManager != null)
                {
                    IOrder newOrder;
                    // Any dialog shown for the new order is handled by the form manager, and its
                    // result comes back only as newOrder.
                    _ProductionOrderFormManager.CreateNewProductionOrder(out newOrder);

                    if (newOrder != null)
                    {
                        // Chooses the page where the new order should appear. TotalRows is still
                        // the count from before the insert, so with 40 rows and a page size of 20
                        // the page becomes 40 / 20 + 1 = 3, where the 41st row sits; with 39 rows
                        // it is page 2, where row 40 sits.
                        if (_pagingData.IsDescending == 0) // displayed ascending = new order is at the end of the page
                            _pagingData.CurrentPage = (_pagingData.TotalRows / _pagingData.PageSize) + 1;
                        else
                            _pagingData.CurrentPage = 1; // first page

                        // Reloads that page and selects the new order by its id, falling back to
                        // whatever SelectOrderInTreeList does if the order is not found on the
                        // page.
                        InitOrderTakingTreeList(false, newOrder.ID);
                    }
                }
            }

            /// <summary>
            /// Edits selected product order
            /// </summary>
            private void EditSelectedProductionOrder()
            {
                AksOrderTakingView view = _view as AksOrderTakingView;
                // Runs only after the action bar has been built, because its Edit button decides
                // whether editing is allowed.
                if (view != null && _actionBarHandle != null)
                {
                    ActionBarItem editItem = view.GetActionBarItemByParam(_actionBarHandle, OrderActionType.EDIT_ORDER);
                    // Checking the Edit button's enabled state makes a double-click obey the same
                    // rule as the button: exactly one order selected.
                    if (editItem != null && editItem.ItemEnabled && _ProductionOrderFormManager != null)
                    {
                        IOrder selOrder = view.GetSelectedOrderParam() as IOrder;
                        if (selOrder != null)
                        {
                            IVendor vendor = _appContext.ContextInfo.CurrentVendor;
                            // The flag depends on the order type. A regular order counts when it
                            // is new or available; a HASP update order counts when it is executed
                            // or available.
                            bool isConfig = ((selOrder.Status == OrderStatusType.FDBENUM_ORDER_NEW) || (selOrder.Status == OrderStatusType.FDBENUM_ORDER_AVAILABLE));
                            if (selOrder.Type == OrderType.FDBENUM_ORDER_TYPE_HASPUPDATE)
                            {
                                // The flag is overwritten for HASP update orders, so the first
                                // test has no effect for that type.
                                isConfig = ((selOrder.Status == OrderStatusType.FDBENUM_ORDER_EXECUTED) || (selOrder.Status == OrderStatusType.FDBENUM_ORDER_AVAILABLE));
                            }
                            // The negated flag is the fourth argument; the third argument is
                            // always false here.
                            DialogResult res = _ProductionOrderFormManager.EditProductOrder(selOrder, vendor, false, !isConfig);
                            if (res == DialogResult.OK)
                            {
                                // On OK the list is reloaded and the edited order is selected by
                                // id, then the view selects it again by its own lookup.
                                InitOrderTakingTreeList(false, selOrder.ID);
                                view.SetSelectedOrderByOrderId(selOrder.ID);
                            }
                            // The list is reloaded with the same order id whatever the dialog
                            // result.
                            InitOrderTakingTreeList(false, selOrder.ID);
                        }
                    }
                }
            }

            /// <summary>
            /// Reopens the selected production orders
            /// </summary>
            private void ReopenSelectedProductionOrders()
            {
                // Passed to the reload as inNoSelection. It stays true unless an order fails to
                // reopen, and both values end with the first row selected.
                bool selectAll = true;
                FactorySrmResult reopenRes = FactorySrmResult.BSAPP_OK;

                AksOrderTakingView view = _view as AksOrderTakingView;
                if (view != null)
                {
                    // Every selected order is sent to the database one at a time, so earlier
                    // orders stay reopened even when a later one fails.
                    List<object> selOrdersList = view.GetSelectedOrderParamsList();
                    foreach (object orderParam in selOrdersList)
                    {
                        IOrder order = orderParam as IOrder;
                        // The order is passed by reference to the un-finalize call.
                        FdbReturnCode result = _appContext.ContextInfo.HaspSrmDB.HaspUnFinalizeOrder(ref order);
                        if (result != FdbReturnCode.FDBRET_OK)
                        {
                            selectAll = false;
                            // Only the last failing code is kept, so with several failures one
                            // error is shown, for the last of them.
                            reopenRes = FactorySrmResultMapper.Translate(result);
                        }
                    }
                }

                // One message after the loop, not one per order.
                if (reopenRes != FactorySrmResult.BSAPP_OK)
                {
                    this.ShowErrorMsg(reopenRes, AksToolbox.GetString(HaspSrmStringID.AXNB_ReopenOrder), AksToolbox.GetString(HaspSrmStringID.ORDERS_Message_Update_Order));
                }

                // The list is reloaded in every case, so successful reopens are shown even when
                // the error message appears.
                InitOrderTakingTreeList(selectAll, 0);
            }

            /// <summary>
            /// delete the selected production order
            /// </summary>
            private void DeleteSelectedProductionOrder()
            {
                // Takes the form manager's DeleteOrder result and passes it to the reload as
                // inNoSelection.
                bool selectAll = false;

                if (_ProductionOrderFormManager != null)
                {
                    // get selected order params
                    AksOrderTakingView view = _view as AksOrderTakingView;
                    if (view != null)
                    {
                        List<object> selOrdersList = view.GetSelectedOrderParamsList();
                        List<IOrder> orders = new List<IOrder> ();
                        foreach(object order in selOrdersList)
                        {
                            // Null parameters are dropped, but an item that is not an IOrder still
                            // goes in as null through the as cast.
                            if (order != null)
                            {
                                orders.Add(order as IOrder);
                            }
                        }
                        IVendor vendor = _appContext.ContextInfo.CurrentVendor;
                        // Any confirmation and the deletion itself happen inside the form manager.
                        selectAll = _ProductionOrderFormManager.DeleteOrder(orders, vendor);
                    }

                    // The reload runs even when no view is available, as long as the form manager
                    // exists.
                    InitOrderTakingTreeList(selectAll, 0);
                }
            }

            /// <summary>
            /// Provides check-in (c2v) feature
            /// </summary>
            private void CheckInC2V()
            {
                // The container form is shown first, and the list is reloaded after it returns.
                if (_viewContainerFormManager != null)
                {
                    _viewContainerFormManager.ShowViewContainer();
                }

                // Reload with selection allowed and order id 0, which selects the first row.
                InitOrderTakingTreeList();
            }

#endregion

            /// <summary>
            /// Returns strings describing the order status code.
            /// </summary>
            /// <param name="inStatusType">Order status type enumeration</param>
            /// <returns>Returns order status string in current UI language</returns>
            private static string GetOrderStatusString(OrderStatusType inStatusType)
            {
                // The status text comes from the server-side text table, which makes it match the
                // priority text built in the same loop.
                return ServerSideTextStrings.GetOrderStatusString(inStatusType);
            }

            /// <summary>
            /// Inits action bar items accoring to selected order status
            /// </summary>
            private void InitActionBarBySelectedOrder()
            {
                // Rebuilds the whole action bar from scratch. It runs after every reload and
                // whenever a row gets focus, so the enabled states follow the current selection.
                AksOrderTakingView view = _view as AksOrderTakingView;
                if (view != null)
                {
                    // The handle is fetched again on each rebuild and kept in _actionBarHandle for
                    // EditSelectedProductionOrder.
                    _actionBarHandle = view.GetNewProductOrderActionBarHandle();
                    // Old items are cleared so the five buttons are not added twice.
                    view.ClearActionBarItems(_actionBarHandle);

                    // action bar icons
                    Image newOrderIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewProductionOrder);
                    Image deleteOrderIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Delete);
                    Image deviceInventoryIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.CheckIn2C2V);
                    Image ezKeyIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.OpenOrder);
                    Image reopenIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.ReopenOrder);
                    // The selected order parameters are what the enabled rules below are checked
                    // against.
                    List<object> orderParamsList = view.GetSelectedOrderParamsList();
                    IOrder selectedOrder = null;
                    // The first selected item is kept only to enable the Edit button.
                    if (orderParamsList.Count > 0)
                    {
                        selectedOrder = orderParamsList[0] as IOrder;
                    }

                    ActionBarItem item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_NewProductionOrder), newOrderIcon, OrderActionType.NEW_ORDER);
                    item.ItemEnabled = true;
                    item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_NewProductionOrder_Tooltip);
                    view.AddActionBarItem(_actionBarHandle, item);

                    item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_OpenOrder), ezKeyIcon, OrderActionType.EDIT_ORDER);
                    // Edit needs exactly one selection that is an IOrder. With two rows selected
                    // it is disabled even though selectedOrder is set.
                    item.ItemEnabled = (selectedOrder != null) && (orderParamsList.Count == 1);
                    item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_OpenOrder_Tooltip);
                    view.AddActionBarItem(_actionBarHandle, item);

                    item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_ReopenOrder), reopenIcon, OrderActionType.REOPEN_ORDERS);
                    // Reopen is enabled only when every selected order is held or delivered.
                    item.ItemEnabled = isReopenButtonEnabled(orderParamsList);
                    item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_ReopenOrder_Tooltip);
                    view.AddActionBarItem(_actionBarHandle, item);

                    item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_DeleteOrder), deleteOrderIcon, OrderActionType.DELETE_ORDERS);
                    // Delete is enabled only when every selected order is new, held or delivered.
                    item.ItemEnabled = isDeleteButtonEnabled(orderParamsList);
                    item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_DeleteOrder_Tooltip);
                    view.AddActionBarItem(_actionBarHandle, item);

                    item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_CheckinC2V), deviceInventoryIcon, OrderActionType.CHECKIN_C2V);
                    item.ItemEnabled = true;
                    item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_CheckinC2V_Tooltip);
                    view.AddActionBarItem(_actionBarHandle, item);

                    // Pushes the rebuilt items to the view in one update.
                    view.UpdateActionBarItems(_actionBarHandle);
                }
            }

            /// <summary>
            /// checks if toolbar button delete orders is enabled depending on order status
            /// </summary>
            private static bool isDeleteButtonEnabled(List<object> inSelectedOrdersList)
            {
                // The result starts false, so an empty selection disables the button.
                bool result = false;
                // With items present the result starts true, and any single order outside the
                // allowed statuses makes it false.
                if (inSelectedOrdersList.Count > 0)
                {
                    result = true;
                    foreach (object order in inSelectedOrdersList)
                    {
                        IOrder ord = order as IOrder;
                        // A non-order item counts as not allowed. For example, a new order plus an
                        // in-production order gives false.
                        if ((ord == null) || ((ord.Status != OrderStatusType.FDBENUM_ORDER_NEW) &&
                            (ord.Status != OrderStatusType.FDBENUM_ORDER_HELD) && 
                            (ord.Status != OrderStatusType.FDBENUM_ORDER_DELIVERED)))
                        {
                            result = false;
                        }
                    }
                }

                return result;
            }
            /// <summary>
            /// checks if toolbar button reopen orders is enabled depending on order status
            /// </summary>
            private static bool isReopenButtonEnabled(List<object> inSelectedOrdersList)
            {
                // Same pattern as isDeleteButtonEnabled, with a smaller set of allowed statuses.
                bool result = false;
                if (inSelectedOrdersList.Count > 0)
                {
                    result = true;
                    foreach (object order in inSelectedOrdersList)
                    {
                        IOrder ord = order as IOrder;
                        // Allows only held and delivered orders, so a new order disables Reopen
                        // while still allowing Delete.
                        if ((ord == null) || ((ord.Status != OrderStatusType.FDBENUM_ORDER_HELD) && (ord.Status != OrderStatusType.FDBENUM_ORDER_DELIVERED)))
                        {
                            result = false;
                        }
                    }
                }

                return result;
            }


#region View Event Handlers

            private void view_ActionBarItemClick(object sender, ActionBarEventArgs e)
            {
                // Items without a Param are ignored; others are unboxed to the action they were
                // built with in InitActionBarBySelectedOrder.
                object itemParam = e.Item.Param;
                if (itemParam != null)
                {
                    // The unboxing needs the Param to be an OrderActionType, which is how
                    // InitActionBarBySelectedOrder builds every item.
                    OrderActionType actionType = (OrderActionType)itemParam;
                    switch (actionType)
                    {
                        case OrderActionType.NEW_ORDER:
                            CreateNewProductionOrder();
                            break;

                        case OrderActionType.EDIT_ORDER:
                            EditSelectedProductionOrder();
                            break;

                        case OrderActionType.REOPEN_ORDERS:
                            ReopenSelectedProductionOrders();
                            break;

                        case OrderActionType.DELETE_ORDERS:
                            DeleteSelectedProductionOrder();
                            break;

                        case OrderActionType.CHECKIN_C2V:
                            CheckInC2V();
                            break;
                    }
                }
            }

            private void view_ListItemDblClick(object sender, EventArgs e)
            {
                // Goes through the Edit button's enabled check, so a double-click does nothing
                // when several orders are selected.
                EditSelectedProductionOrder();
            }

            private void view_OrderListItemAfterFocus(object sender, EventArgs e)
            {
                // A newly focused row changes the selection, so the enabled buttons are
                // recomputed.
                this.InitActionBarBySelectedOrder();
            }

            protected override string GetSortingOrderString(int columnId)
            {
                string sortOrder;
                // Maps a view column index to a database sort column. Indexes 0 to 6 follow the
                // column order, and any other index sorts by CreationDate.
                switch (columnId)
                {
                    case 0: // Type
                        sortOrder = "OrderType";
                        break;

                    case 1: // Order ID 
                        sortOrder = "OrderID";
                        break;

                    case 2: // Customer Name
                        sortOrder = "Name";
                        break;

                    case 3: // Order reference - external data
                        sortOrder = "OrderExternalData";
                        break;

                    case 4: // Order status:
                        sortOrder = "StatusID";
                        break;

                    case 5: // Creation date 
                        sortOrder = "CreationDate";
                        break;

                    case 6: // Priority: 
                        sortOrder = "Priority";
                        break;

                    // Falls back to the constructor's default sort column.
                    default:
                        sortOrder = "CreationDate";
                        break;
                }
                return sortOrder;
            }

            private void view_SearchChangedEvent(object sender, EventArgs e)
            {
                AksOrderTakingView view = _view as AksOrderTakingView;
                if (view != null)
                {
                    // The new search text goes into the shared paging state before reloading; the
                    // current page is kept.
                    _pagingData.SearchString = view.SearchString;
                    // Reloads with inNoSelection set.
                    InitOrderTakingTreeList(true, 0);
                }
            }

#endregion
            /// <summary>
            /// Selects order in the tree list by its ID
            /// </summary>
            /// <param name="inOrderID">Order ID</param>
            private void SelectOrderInTreeList(int inOrderID)
            {
                // Finds the row index of the given order id and selects that row in the view.
                AksOrderTakingView view = _view as AksOrderTakingView;
                if (view != null)
                {
                    int count = view.GetOrdersCount();
                    int index = 0;
                    // For ids of 0 or less the scan is skipped and index stays 0, so the first row
                    // is passed. The -1 from inNoSelection lands here.
                    if (inOrderID > 0)
                    {
                        // On a match the loop breaks with index at that row. If no row matches,
                        // index ends equal to count.
                        for (index = 0; index < count; index++)
                        {
                            AksOrderTakingViewTreeListNodeTag tag = view.GetOrderTagByIndex(index) as AksOrderTakingViewTreeListNodeTag;
                            if (tag != null)
                            {
                                IOrder order = tag.Param as IOrder;
                                if (order != null && (order.ID == inOrderID))
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // The index is passed to the view as it stands: 0, the matching row, or count
                    // when the id was not on the page.
                    view.SetSelectedOrderByIndex(index);
                }
            }
            protected override void view_PageChangedEvent(object sender, EventArgs e)
            {
                AksOrderTakingView view = _view as AksOrderTakingView;
                if (view != null)
                {
                    // The view is disabled while the new page loads and enabled again right after,
                    // since the reload is synchronous.
                    DisableView();
                    _pagingData.CurrentPage = view.SelectedPage;
                    _pagingData.PageSize = view.PageSize;
                    // The page number and page size are copied from the pager first, so
                    // LoadOrdersPage computes the start row from the new values.
                    InitOrderTakingTreeList(true, 0);
                    EnableView();
                }
            }
        }
    }
}

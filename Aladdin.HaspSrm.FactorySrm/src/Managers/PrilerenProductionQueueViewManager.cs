/*
 * Drives the production queue screen. It loads one page of orders from the factory database using
 * the chosen status filter, search text and sort column. It fills the list view with one row per
 * non-format order and keeps the action bar buttons in step with the selected row. Each row
 * carries a ProductionQueueItemInfo with its order and vendor, which the produce, view and
 * open-order handlers read back. Paging, search and sort state live in the inherited _pagingData,
 * which every reload reads, so view events update it first and then call
 * InitializeProductionQueueList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aladdin.CustomControls;
using static Aladdin.CustomControls.ActionBar;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.HaspSrm.FactorySrm.Views;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// Production queue view manager.
    /// </summary>
    public class AksProductionQueueViewManager : AksViewManagerBase
    {
        /// <summary>
        /// Opened by the Format action bar button, and given the full vendor list from the
        /// application context.
        /// </summary>
        private readonly PrilerenFormatFormManager _formatFormManager;

        /// <summary>
        /// Produces FDB_ORDER_UPDATE orders in ProduceSelectedOrder; its OpenOrderButtonClick is
        /// routed to the shared order form.
        /// </summary>
        private readonly AksProduceHASPUpdateFormManager _produceHASPUpdateFormManager;

        /// <summary>
        /// Produces FDB_ORDER_SL orders in ProduceSelectedOrder; its OpenOrderButtonClick is routed
        /// to the shared order form.
        /// </summary>
        private readonly AksProduceKeysFormManager _produceKeysFormManager;

        /// <summary>
        /// Produces FDB_ORDER_NL orders in ProduceSelectedOrder; its OpenOrderButtonClick is routed
        /// to the shared order form.
        /// </summary>
        private readonly AksProduceProductKeysFormManager _produceProductKeysFormManager;

        /// <summary>
        /// Shared by the View action and by the open-order buttons of all three produce managers.
        /// ProduceSelectedOrder also requires it to be non-null before it produces anything.
        /// </summary>
        private readonly AksProductionOrderFormManager _productionOrderFormManager;

        #region C'Tors

        /// <summary>
        /// Creates every form manager up front and wires their open-order buttons back to the
        /// shared order form, then subscribes to the view's events. The view wiring and label setup
        /// are skipped if the base view is not a PrilerenProductionQueueView.
        /// </summary>
        public AksProductionQueueViewManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new PrilerenProductionQueueView())
        {
            _produceKeysFormManager = new AksProduceKeysFormManager(inApplicationContext, true);
            _produceProductKeysFormManager = new AksProduceProductKeysFormManager(inApplicationContext, true);
            _produceHASPUpdateFormManager = new AksProduceHASPUpdateFormManager(inApplicationContext, true);
            _productionOrderFormManager = new AksProductionOrderFormManager(inApplicationContext);
            _formatFormManager = new PrilerenFormatFormManager(inApplicationContext);

            _produceKeysFormManager.OpenOrderButtonClick += _produceKeysFormManager_OpenOrderButtonClick;
            _produceProductKeysFormManager.OpenOrderButtonClick += _produceProductKeysFormManager_OpenOrderButtonClick;
            _produceHASPUpdateFormManager.OpenOrderButtonClick += _produceHASPUpdateFormManager_OpenOrderButtonClick;

            PrilerenProductionQueueView view = _view as PrilerenProductionQueueView;
            if (view != null)
            {
                view.ActionBarItemClick += view_ActionBarItemClick;
                view.ListItemDblClick += view_ListItemDblClick;
                view.OrderListItemAfterFocus += view_OrderListItemAfterFocus;
                view.SortRequested += view_SortRequested;
                view.SearchChangedEvent += view_SearchChangedEvent;

                // Localized order-type texts are pushed into the view once here, before any rows
                // are loaded.
                view.OrderTypeStringKeys = AksToolbox.GetString(HaspSrmStringID.TTIPS_OrderType_Dongles);
                view.OrderTypeStringProductKey = AksToolbox.GetString(HaspSrmStringID.TTIPS_OrderType_ProductKeys);
                view.OrderTypeHaspUpdate = AksToolbox.GetString(HaspSrmStringID.TTIPS_OrderType_HaspUpdate);
                view.InitialOrderString = AksToolbox.GetString(HaspSrmStringID.TTIPS_OrderType_Initial);
            }

            // Default sort and search columns. CreationDate is also the fallback in
            // GetSortingOrderString, so an unknown column sorts the same way as a fresh view.
            _pagingData.OrderBy = "CreationDate";
            _pagingData.SearchFields = "OrderID,Name,OrderExternalData";
        }

        #endregion

        /// <summary>
        /// OVERRIDE: Initialize Filter View Control.
        /// </summary>
        protected override void InitializeFilterViewControl()
        {
            // Each filter entry carries its List<OrderStatusType> as the item param.
            // GetFilterViewSelection casts the selected param straight back to that type, so any
            // entry added here must hold such a list.
            List<AksGenericListboxItem> orderList = new List<AksGenericListboxItem>();

            string allOrdersString = GetResourcesString(HaspSrmStringID.PRODUCTION_View_Filter_All);
            string awaitingProductionString = GetResourcesString(HaspSrmStringID.PRODUCTION_View_Filter_Awaiting_Production);

            string allOrdersTooltip = GetResourcesString(HaspSrmStringID.PRODUCTION_View_Filter_All_Tooltip);
            string awaitingProductionTooltip = GetResourcesString(HaspSrmStringID.PRODUCTION_View_Filter_Awaiting_Production_Tooltip);

            // The All entry lists six statuses, and FDB_ORDER_NEW is not among them; NEW is only
            // queried when the view has no selection, through the fallback in
            // GetFilterViewSelection.
            orderList.Add(new AksGenericListboxItem(allOrdersString, allOrdersTooltip,
                                                    GetStatusList(OrderStatusType.FDB_ORDER_ACCOMPLISHED,
                                                                  OrderStatusType.FDB_ORDER_QUEUED,
                                                                  OrderStatusType.FDB_ORDER_FRIENDLY_REJECTED,
                                                                  OrderStatusType.FDB_ORDER_REJECT_VENDOR_MISMATCH,
                                                                  OrderStatusType.FDB_ORDER_REJECT_OTHER,
                                                                  OrderStatusType.FDB_ORDER_FRIENDLY_ACCEPTED)));

            // Awaiting Production narrows the query to the two friendly statuses only.
            orderList.Add(new AksGenericListboxItem(awaitingProductionString, awaitingProductionTooltip,
                                                    GetStatusList(OrderStatusType.FDB_ORDER_FRIENDLY_REJECTED,
                                                                  OrderStatusType.FDB_ORDER_FRIENDLY_ACCEPTED)));

            _view.InitializeFilterViewControl(orderList);
        }

        /// <summary>
        /// OVERRIDE: Initialize Search View Control.
        /// </summary>
        protected override void InitializeSearchViewControl()
        {
            // Each pair is a search key plus its localized caption, handed to the view in this
            // order before the base setup runs.
            List<KeyValuePair<string, string>> orderList = new List<KeyValuePair<string, string>>();

            string idString = GetResourcesString(HaspSrmStringID.PRODUCTION_View_Search_Column_ID);
            string nameString = GetResourcesString(HaspSrmStringID.PRODUCTION_View_Search_Column_Name);
            string referenceString = GetResourcesString(HaspSrmStringID.PRODUCTION_View_Search_Column_Reference);

            orderList.Add(new KeyValuePair<string, string>("ID", idString));
            orderList.Add(new KeyValuePair<string, string>("CustomerName", nameString));
            orderList.Add(new KeyValuePair<string, string>("Reference", referenceString));

            _view.InitializeSearchViewControl(orderList);

            base.InitializeSearchViewControl();
        }

        /// <summary>
        /// Copies the params array into a new list, so each filter item gets its own list instance.
        /// </summary>
        private static List<OrderStatusType> GetStatusList(params OrderStatusType[] list)
        {
            List<OrderStatusType> newList = new List<OrderStatusType>();
            newList.AddRange(list);
            return newList;
        }

        /// <summary>
        /// Returns the status list held by the selected filter item. With no selection it falls
        /// back to a list holding only FDB_ORDER_NEW. The cast throws InvalidCastException if a
        /// filter param is of any other type.
        /// </summary>
        private List<OrderStatusType> GetFilterViewSelection()
        {
            object param = _view.GetFilterViewSelection();

            if (param != null)
                return (List<OrderStatusType>)param;

            List<OrderStatusType> defaultList = new List<OrderStatusType>();
            defaultList.Add(OrderStatusType.FDB_ORDER_NEW);

            return defaultList;
        }

        /// <summary>
        /// Reloads the current page each time the view is activated; nothing happens if the view is
        /// not a production queue view.
        /// </summary>
        public override void Activate()
        {
            PrilerenProductionQueueView productionQueueView = _view as PrilerenProductionQueueView;
            if (productionQueueView != null)
            {
                InitializeProductionQueueList();
            }
        }

        /// <summary>
        /// Returns null when nothing is selected or when the row's param is not a
        /// ProductionQueueItemInfo. InitActionBarItemsBySelectedOrder then disables Produce and
        /// View.
        /// </summary>
        private IOrder GetSelectedOrder()
        {
            IOrder order = null;
            PrilerenProductionQueueView productionQueueView = _view as PrilerenProductionQueueView;

            if (productionQueueView != null)
            {
                object param = productionQueueView.GetSelectedProductionQueueItemParam();

                if (param != null)
                {
                    ProductionQueueItemInfo def = param as ProductionQueueItemInfo;
                    if (def != null)
                    {
                        order = def.Order;
                    }
                }
            }

            return order;
        }

        /// <summary>
        /// Rebuilds the action bar from scratch on every call: it clears the bar, adds Produce,
        /// View and Format, then asks the view to refresh. It runs after each reload and on each
        /// focus change, so button state follows the selected row.
        /// </summary>
        private void InitActionBarItemsBySelectedOrder()
        {
            PrilerenProductionQueueView productionQueueView = _view as PrilerenProductionQueueView;
            if (productionQueueView != null)
            {
                IOrder order = GetSelectedOrder();

                productionQueueView.ClearActionBarItems();

                var produceImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Produce);
                var orderImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.EditOrder);
                var formatImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Format);

                ActionBarItem abi = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_ProduceOrder), produceImage, PrilerenProductionQueueView.ActionType.Produce);
                // Produce is enabled only for a selected order that is not FDB_ORDER_ACCOMPLISHED.
                // ProduceSelectedOrder checks this flag, so double-clicking an accomplished order
                // does nothing.
                abi.ItemEnabled = (order != null && !(order.Status == OrderStatusType.FDB_ORDER_ACCOMPLISHED));
                abi.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_ProduceOrder_Tooltip);
                productionQueueView.AddActionBarItem(abi);

                abi = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_ViewOrder), orderImage, PrilerenProductionQueueView.ActionType.View);
                abi.ItemEnabled = (order != null);
                abi.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_ViewOrder_Tooltip);
                productionQueueView.AddActionBarItem(abi);

                abi = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.VIEW_CONTAINER_Title_Recycle_Key), formatImage, PrilerenProductionQueueView.ActionType.Format);
                // Format acts on connected keys and not on the selected order, so it stays enabled
                // with no selection.
                abi.ItemEnabled = (true);
                abi.ToolTip = AksToolbox.GetString(HaspSrmStringID.VIEW_CONTAINER_Title_Recycle_Key_Tooltip);
                productionQueueView.AddActionBarItem(abi);

                productionQueueView.UpdateActionBarItems();
            }
        }

        /// <summary>
        /// An unparseable or null date leaves TryParse's output at DateTime.MinValue. That value is
        /// shown as the row's creation date instead of failing the load.
        /// </summary>
        private static DateTime GetDateTimeFromCreationDate(string inCreationDate)
        {
            DateTime creationDate;
            DateTime.TryParse(inCreationDate, out creationDate);
            return creationDate;
        }

        /// <summary>
        /// Fetches one page of orders into inCurrentVendor for the selected statuses. _pagingData
        /// is passed by ref, and the caller reads its TotalRows afterwards. If the view is of
        /// another type, it returns FDB_SUCCESS without querying.
        /// </summary>
        private FdbReturnCode LoadOrdersPage(ref IVendor inCurrentVendor)
        {
            FdbReturnCode returnCode = FdbReturnCode.FDB_SUCCESS;

            PrilerenProductionQueueView productionQueueView = _view as PrilerenProductionQueueView;
            if (productionQueueView != null)
            {
                // Turns the 1-based page number into a 1-based first row: page 3 with PageSize 25
                // gives (3 - 1) * 25 + 1 = 51, and page 1 gives 1. CurrentPage and PageSize must
                // already hold the wanted values, which view_PageChangedEvent and
                // view_SearchChangedEvent set first.
                _pagingData.StartRow = (_pagingData.CurrentPage - 1) * _pagingData.PageSize + 1;

                List<OrderStatusType> orderStatusIndexs = GetFilterViewSelection();

                returnCode = _appContext.ContextInfo.HaspSrmDB.HaspGetOrders(orderStatusIndexs,
                                                                             ref inCurrentVendor,
                                                                             ref _pagingData);
            }

            return returnCode;
        }

        /// <summary>
        /// Full reload of the list. It remembers the selected index, clears and refills the rows
        /// inside a Begin/End batch, restores the selection, rebuilds the action bar and
        /// re-initializes paging. On a failed load the list stays empty, the search text and start
        /// row are reset, and an error message is shown.
        /// </summary>
        private void InitializeProductionQueueList()
        {
            uint totalOrdersCount = 0;
            // Starts as a failure, so the error branch runs unless a load actually returns
            // FDB_SUCCESS.
            FdbReturnCode returnCode = FdbReturnCode.FDB_GENERAL_ERROR;

            PrilerenProductionQueueView productionQueueView = _view as PrilerenProductionQueueView;

            if (productionQueueView != null)
            {
                SetCursorWait();

                // Captured before the rows are cleared, so the same position can be selected again
                // after the refill.
                int currentIndex = productionQueueView.GetSelectedProductionQueueItemIndex();
                productionQueueView.ClearAllProductionQeueuItems();
                productionQueueView.BeginAddProductionQueueItems();

                // A fresh vendor object serves as the container the database fills with this
                // page's orders; GetOrders reads them back out.
                IVendor inCurrentVendor = _appContext.ContextInfo.HaspSrmDB.HaspGetNewVendor();

                // Load page
                returnCode = LoadOrdersPage(ref inCurrentVendor);

                if (returnCode == FdbReturnCode.FDB_SUCCESS)
                {
                    // The total comes from the query's row count in _pagingData, so
                    // FDB_ORDER_FORMAT rows skipped below are still counted for paging.
                    totalOrdersCount += _pagingData.TotalRows;

                    List<IOrder> orders;
                    inCurrentVendor.GetOrders(out orders);

                    if (orders != null)
                    {
                        foreach (IOrder tempOrder in orders)
                        {
                            // Format orders are not listed in this queue.
                            if (tempOrder.Type != OrderType.FDB_ORDER_FORMAT)
                            {
                                IOrder order = tempOrder;

                                int orderId = order.ID;

                                string orderStatusString = GetOrderStatusString(order.Status);

                                // Shown in the current culture's default DateTime format.
                                DateTime orderCreationDate = GetDateTimeFromCreationDate(order.CreationDate);
                                string orderCreationDateString = orderCreationDate.ToString();

                                string orderPriorityString = ServerSideTextStrings.GetOrderPriorityString(order.Priority);

                                ProductionQueueItemInfo productionQueueItemInfo = new ProductionQueueItemInfo();
                                productionQueueItemInfo.Order = order;
                                // The vendor is looked up by VendorID and stored with the order,
                                // so the produce and open actions get both from the row without
                                // another lookup.
                                productionQueueItemInfo.Vendor = _appContext.ContextInfo.GetVendorById(order.VendorID);

                                // The order type is passed as its int value. The eight column
                                // values appear in the same order as the sort keys for column
                                // indices 0 to 7 in GetSortingOrderString.
                                productionQueueView.AddProductionQeueuItem((int)order.Type,
                                                                           orderId,
                                                                           tempOrder.CustomerName,
                                                                           order.OrderRef,
                                                                           orderStatusString,
                                                                           _appContext.ContextInfo.GetVendorById(order.VendorID).Name,
                                                                           orderCreationDateString,
                                                                           orderPriorityString,
                                                                           productionQueueItemInfo);
                            }
                        }
                    }
                }

                productionQueueView.EndAddProductionQueueItems();

                // return selection to the same place
                productionQueueView.SetSelectedProductionQueueItemByIndex(currentIndex);

                // Runs after the selection is restored, so Produce and View reflect the row now
                // selected.
                InitActionBarItemsBySelectedOrder();

                // On failure totalOrdersCount is still 0, so paging is reset to zero rows.
                _pagingData.TotalRows = totalOrdersCount;
                productionQueueView.InitializePaging(totalOrdersCount, _pagingData.CurrentPage);

                SetCursorBack();
            }

            if (returnCode != FdbReturnCode.FDB_SUCCESS)
            {
                // Clears the stored search text and start row so the next reload runs without a
                // search; the view's own search box is not touched here.
                _pagingData.SearchString = string.Empty;
                _pagingData.StartRow = 1;

                string title = GetResourcesString(HaspSrmStringID.ORDERS_View_Load_Error_Title);
                string message = GetResourcesString(HaspSrmStringID.ORDERS_View_Load_Error_Message);

                // The database return code is translated to a result before the message is shown.
                ShowErrorMsg(FactorySrmResultMapper.Translate(returnCode), title, message);
            }
        }

        private static string GetOrderStatusString(OrderStatusType inStatusType)
        {
            return ServerSideTextStrings.GetOrderStatusString(inStatusType);
        }

        /// <summary>
        /// Produces the selected order only if the Produce button exists and is enabled, so the
        /// action bar and a double-click pass through the same check. The order type picks the
        /// manager: FDB_ORDER_SL goes to keys, FDB_ORDER_NL to product keys and FDB_ORDER_UPDATE to
        /// HASP update. Any other type produces nothing. The list is reloaded afterwards, whatever
        /// the produce call did.
        /// </summary>
        private void ProduceSelectedOrder()
        {
            PrilerenProductionQueueView productionQueueView = _view as PrilerenProductionQueueView;

            if (productionQueueView != null)
            {
                ActionBarItem abi = productionQueueView.GetActionBarItemByParam(PrilerenProductionQueueView.ActionType.Produce);

                if (abi != null && abi.ItemEnabled)
                {
                    if (_productionOrderFormManager != null)
                    {
                        object param = productionQueueView.GetSelectedProductionQueueItemParam();

                        if (param != null)
                        {
                            ProductionQueueItemInfo def = param as ProductionQueueItemInfo;
                            if (def != null)
                            {
                                IOrder order = def.Order;
                                IVendor vendor = def.Vendor;

                                switch (order.Type)
                                {
                                    case OrderType.FDB_ORDER_SL:
                                        if (_produceKeysFormManager != null)
                                        {
                                            bool hardLimitAlertDialogShowingBehavior;
                                            _produceKeysFormManager.Produce(vendor, order, true, out hardLimitAlertDialogShowingBehavior);
                                        }
                                        break;

                                    case OrderType.FDB_ORDER_NL:
                                        if (_produceProductKeysFormManager != null)
                                        {
                                            _produceProductKeysFormManager.Produce(vendor, order, true);
                                        }
                                        break;

                                    case OrderType.FDB_ORDER_UPDATE:
                                        if (_produceHASPUpdateFormManager != null)
                                        {
                                            _produceHASPUpdateFormManager.Produce(vendor, order, true);
                                        }
                                        break;
                                }
                            }
                        }

                        InitializeProductionQueueList();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the selected order in the order form and reloads the list only when the form
        /// returns DialogResult.OK; any other result leaves the list as it is.
        /// </summary>
        private void OpenSelectedOrder()
        {
            if (_productionOrderFormManager != null)
            {
                PrilerenProductionQueueView productionQueueView = _view as PrilerenProductionQueueView;

                if (productionQueueView != null)
                {
                    object param = productionQueueView.GetSelectedProductionQueueItemParam();

                    if (param != null)
                    {
                        ProductionQueueItemInfo def = param as ProductionQueueItemInfo;
                        if (def != null)
                        {
                            IOrder order = def.Order;
                            IVendor vendor = def.Vendor;

                            DialogResult result = _productionOrderFormManager.EditProductOrder(order, vendor, true, false);

                            if (result == DialogResult.OK)
                            {
                                InitializeProductionQueueList();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The item param is the ActionType set when the bar was built. It is unboxed with a direct
        /// cast, and items without a param are ignored.
        /// </summary>
        private void view_ActionBarItemClick(object sender, ActionBarEventArgs e)
        {
            object item = e.Item.Param;
            if (item != null)
            {
                PrilerenProductionQueueView.ActionType actionType = (PrilerenProductionQueueView.ActionType)item;

                switch (actionType)
                {
                    case PrilerenProductionQueueView.ActionType.Produce:
                        ProduceSelectedOrder();
                        break;

                    case PrilerenProductionQueueView.ActionType.View:
                        OpenSelectedOrder();
                        break;

                    case PrilerenProductionQueueView.ActionType.Format:
                        FormatConnectedKeys();
                        break;
                }
            }
        }

        /// <summary>
        /// A double-click goes through ProduceSelectedOrder, so it is subject to the same
        /// Produce-enabled check.
        /// </summary>
        private void view_ListItemDblClick(object sender, EventArgs e)
        {
            ProduceSelectedOrder();
        }

        /// <summary>
        /// Opens the order form from inside a product keys produce form. Unlike OpenSelectedOrder,
        /// it does not reload the queue afterwards.
        /// </summary>
        private void _produceProductKeysFormManager_OpenOrderButtonClick(object sender, AksOpenOrderButtonClickEventArgs e)
        {
            IVendor vendor = e.Vendor;
            IOrder order = e.Order;

            if (vendor != null && order != null)
            {
                _productionOrderFormManager.EditProductOrder(order, vendor, true, false);
            }
        }

        /// <summary>
        /// Same handling as the product keys handler, for orders opened from the keys produce form.
        /// </summary>
        private void _produceKeysFormManager_OpenOrderButtonClick(object sender, AksOpenOrderButtonClickEventArgs e)
        {
            IVendor vendor = e.Vendor;
            IOrder order = e.Order;

            if (vendor != null && order != null)
            {
                _productionOrderFormManager.EditProductOrder(order, vendor, true, false);
            }
        }

        /// <summary>
        /// Same handling as the product keys handler, for orders opened from the HASP update
        /// produce form.
        /// </summary>
        private void _produceHASPUpdateFormManager_OpenOrderButtonClick(object sender, AksOpenOrderButtonClickEventArgs e)
        {
            IVendor vendor = e.Vendor;
            IOrder order = e.Order;

            if (vendor != null && order != null)
            {
                _productionOrderFormManager.EditProductOrder(order, vendor, true, false);
            }
        }

        /// <summary>
        /// Keeps the action bar state in step with the newly focused row.
        /// </summary>
        private void view_OrderListItemAfterFocus(object sender, EventArgs e)
        {
            InitActionBarItemsBySelectedOrder();
        }

        /// <summary>
        /// Copies the view's page number and page size into _pagingData before reloading, because
        /// LoadOrdersPage computes StartRow from them. The view is disabled while the reload runs.
        /// </summary>
        protected override void view_PageChangedEvent(object sender, EventArgs e)
        {
            PrilerenProductionQueueView productionQueueView = _view as PrilerenProductionQueueView;
            if (productionQueueView != null)
            {
                DisableView();

                _pagingData.CurrentPage = productionQueueView.SelectedPage;
                _pagingData.PageSize = productionQueueView.PageSize;

                InitializeProductionQueueList();

                EnableView();
            }
        }

        /// <summary>
        /// The initial data load is the same full reload used by every other refresh.
        /// </summary>
        protected override void InitializeData()
        {
            InitializeProductionQueueList();
        }

        /// <summary>
        /// A new search goes back to page 1, so with the formula in LoadOrdersPage it starts at row
        /// 1 of the filtered result.
        /// </summary>
        private void view_SearchChangedEvent(object sender, EventArgs e)
        {
            PrilerenProductionQueueView productionQueueView = _view as PrilerenProductionQueueView;
            if (productionQueueView != null)
            {
                _pagingData.SearchString = productionQueueView.SearchString;
                _pagingData.CurrentPage = 1;

                InitializeProductionQueueList();
            }
        }

        #region Format connected keys

        /// <summary>
        /// Passes every vendor known to the application context, not only the selected order's
        /// vendor.
        /// </summary>
        private void FormatConnectedKeys()
        {
            if (_formatFormManager != null)
            {
                List<IVendor> allperm = _appContext.ContextInfo.AllVendors;

                _formatFormManager.ShowFormatConnectedKeys(allperm);
            }
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Maps a clicked column index to a database sort field. Any index outside 0 to 7 falls
        /// back to CreationDate, the constructor's default.
        /// </summary>
        protected override string GetSortingOrderString(int columnId)
        {
            string result;

            switch (columnId)
            {
                case 0:
                    result = "OrderType";
                    break;

                case 1:
                    result = "OrderID";
                    break;

                case 2:
                    result = "Name";
                    break;

                case 3:
                    result = "OrderExternalData";
                    break;

                case 4:
                    result = "StatusID";
                    break;

                case 5:
                    result = "VendorID";
                    break;

                case 6:
                    result = "CreationDate";
                    break;

                case 7:
                    result = "Priority";
                    break;

                default:
                    result = "CreationDate";
                    break;
            }

            return result;
        }

        #endregion
    }

    /// <summary>
    /// Row payload stored as each list item's param, pairing the order with its resolved vendor.
    /// The list code uses the parameterless constructor and then sets both properties.
    /// </summary>
    internal class ProductionQueueItemInfo
    {
        private IOrder _order;
        private IVendor _vendor;

        public ProductionQueueItemInfo()
        {
            _order = null;
            _vendor = null;
        }

        public ProductionQueueItemInfo(IOrder inOrder, IVendor inVendor)
        {
            _order = inOrder;
            _vendor = inVendor;
        }

        public IOrder Order
        {
            get { return _order; }
            set { _order = value; }
        }

        public IVendor Vendor
        {
            get { return _vendor; }
            set { _vendor = value; }
        }
    }
}

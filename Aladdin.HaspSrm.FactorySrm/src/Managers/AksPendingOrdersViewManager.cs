/*
 * Shows the pending orders for a key in a modal list and lets the user either confirm overwriting
 * them or open one in the production order editor. OverwritePendingOrder attaches the form's
 * handlers, fills the list, shows the dialog and detaches the handlers afterwards, so the reused
 * form never holds more than one subscription per event. Both the view link and a double-click
 * lead to ViewOrder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class AksPendingOrdersViewManager : AksFormManager
    {

        /// <summary>
        /// Created once per view manager with the same application context and reused for every
        /// order that is viewed.
        /// </summary>
        private AksProductionOrderFormManager _productionOrderFormManager;

        public AksPendingOrdersViewManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksPendingOrdersViewForm())
        {
            _productionOrderFormManager = new AksProductionOrderFormManager(inApplicationContext);
        }

        /// <summary>
        /// The overwrite button makes the dialog return OK; any other way of closing it returns
        /// whatever result the form sets.
        /// </summary>
        public DialogResult OverwritePendingOrder(string inKeyId, List<IPendingOrder> inPendingOrders)
        {
            DialogResult res = DialogResult.None;

            AksPendingOrdersViewForm form = _managedForm as AksPendingOrdersViewForm;
            if (form != null)
            {
                form.OverwriteButtonClick += form_OverwriteButtonClick;
                form.ViewOrderLinkClick += form_ViewOrderLinkClick;
                form.ListItemDblClick += form_ListItemDblClick;

                form.PendingOrdersMessage = string.Format(GetResourcesString(HaspSrmStringID.PENDING_ORDERS_Message), 
                                                  inKeyId.ToString());
                form.OverwriteButtonToolTip = GetResourcesString(HaspSrmStringID.PENDING_ORDERS_Overwrite_Button_Tooltip);

                // The list is cleared because the same form instance is reused across calls, and
                // the add calls are wrapped in Begin/End.
                form.BeginAddOrders();
                form.ClearAllOrders();
                foreach (IPendingOrder PendingOrder in inPendingOrders)
                {
                    // The order object itself is stored as the item tag, which ViewOrder reads
                    // back through GetSelectedPendingOrderTag.
                    form.AddPendingOrderCode(PendingOrder.ID.ToString(),
                                                PendingOrder.ExternalData,
                                                PendingOrder.Description, PendingOrder);
                }
                form.EndAddOrders();

                res = form.ShowDialog();

                form.OverwriteButtonClick -= form_OverwriteButtonClick;
                form.ViewOrderLinkClick -= form_ViewOrderLinkClick;
                form.ListItemDblClick -= form_ListItemDblClick;

            }
            return res;
        }

        void form_OverwriteButtonClick(object sender, System.EventArgs e)
        {
            AksPendingOrdersViewForm form = _managedForm as AksPendingOrdersViewForm;
            if (form != null)
            {
                form.Close();
                // The OK assigned after Close is the result ShowDialog hands back to
                // OverwritePendingOrder.
                form.DialogResult = DialogResult.OK;
            }
        }

        void form_ViewOrderLinkClick(object sender, System.EventArgs e)
        {
            ViewOrder();
        }

        void form_ListItemDblClick(object sender, System.EventArgs e)
        {
            ViewOrder();
        }



        /// <summary>
        /// Does nothing when no pending order is selected. The database return code is not checked,
        /// so when no order is loaded the editor is simply not opened. The cursor is restored
        /// before the editor opens.
        /// </summary>
        void ViewOrder()
        {
            AksPendingOrdersViewForm form = _managedForm as AksPendingOrdersViewForm;
            if (form != null)
            {
                IPendingOrder PendingOrder = form.GetSelectedPendingOrderTag() as IPendingOrder;
                if ((PendingOrder != null) && (_productionOrderFormManager != null))
                {
                    SetCursorWait();

                    IOrder order = null;

                    _appContext.ContextInfo.HaspSrmDB.HaspGetOrderData(PendingOrder.ID, out order);

                    SetCursorBack();

                    // view order details
                    IVendor vendor = _appContext.ContextInfo.CurrentVendor;
                    if (vendor != null && order != null)
                    {
                        _productionOrderFormManager.EditProductOrder(order, vendor, true, false);
                    }


                }
            }
        }
    }
}

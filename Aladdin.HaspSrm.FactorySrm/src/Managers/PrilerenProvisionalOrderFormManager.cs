/*
 * Runs a modal dialog that creates a provisional order. The constructor wires the form events and
 * a product container manager. CreateNewProvisionalOrder fetches a blank order, fills the batch
 * code list and shows the dialog. Picking a batch code sets the current vendor and reloads the
 * products, and the container manager reports counts back to enable or disable controls. Produce
 * Now fills fixed order fields, adds the products marked as in the order, stores the order and
 * finalizes it when needed, then runs production; a cancelled production unfinalizes and deletes
 * the order and starts a fresh blank one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
	class PrilerenProvisionalOrderFormManager : AksFormManager
	{
		#region variables
		/// <summary>
		/// Vendor taken from the selected batch code; null until a selection resolves to an
		/// IVendor, and passed by ref to the insert call.
		/// </summary>
		private IVendor _currentVendor;
		private IOrder _editedOrder;
		/// <summary>
		/// Non-null once the order is stored, so a second Produce Now click skips the insert;
		/// cleared after a cancelled production deletes the order and when the dialog closes.
		/// </summary>
		private IOrder _insertedOrder;

        /// <summary>
        /// Both values come from the container manager's initialize event and drive
        /// UpdateFormControls.
        /// </summary>
        private int _productsInOrderCount;
        private bool _orderHasFreeParams;

		private PrilerenOrderProductsContainerManager	_orderProductsContainerManager;
		#endregion

		public PrilerenProvisionalOrderFormManager(MainAppContext inApplicationContext)
			:base(inApplicationContext, new PrilerenProvisionalOrderForm())
		{
			PrilerenProvisionalOrderForm form = _managedForm as PrilerenProvisionalOrderForm;
			if (form != null)
			{
				form.Text = GetResourcesString(HaspSrmStringID.ORDERS_Title_Provisional_Order_New);

				form.SelectedBatchCodeChanged	+= new EventHandler(Form_SelectedBatchCodeChanged);
				form.ProduceNowButtonClick		+= new EventHandler(Form_ProduceNowButtonClick);

				// The container manager shares the form and raises ContainerInitialize whenever
				// the product list is rebuilt.
				_orderProductsContainerManager	= new PrilerenOrderProductsContainerManager(_appContext, form);
				if (_orderProductsContainerManager != null)
				{
					_orderProductsContainerManager.ContainerInitialize += new OrderProductContainerInitializeEventHandler(_orderProductsContainerManager_ContainerInitialize);
				}
			}
		}

		#region public functions
		public DialogResult CreateNewProvisionalOrder()
		{
			DialogResult	returnRes		= DialogResult.None;
			
			PrilerenProvisionalOrderForm	locForm = _managedForm as PrilerenProvisionalOrderForm;
			if (locForm != null)
			{
                _currentVendor = null;
                // A blank order object is fetched here, and it is stored in the database only when
                // Produce Now is clicked.
                _editedOrder = _appContext.ContextInfo.HaspSrmDB.HaspGetNewOrder();
				_insertedOrder = null;

				_orderProductsContainerManager.ActivateInitialProductsOnlyMode(true);

                InitializeFormBatchCodes();

				// ShowDialog blocks, so batch code changes and Produce Now clicks are handled
				// while this call is waiting.
				returnRes = locForm.ShowDialog();

				// Clearing both fields after the dialog closes makes the next call start from a
				// new blank order.
				_insertedOrder = null;
				_editedOrder = null;
			}

			return returnRes;
		}
		#endregion

		#region private functions
		private void InitializeFormBatchCodes()
		{
			PrilerenProvisionalOrderForm	locForm = _managedForm as PrilerenProvisionalOrderForm;
			if (locForm != null)
			{
                // Clearing first keeps each loop index equal to the item's position in the form
                // list, which SelectBatchCodeByIndex relies on.
                locForm.ClearAllBatchCodes();

                locForm.BeginAddBatchCodes();

				for (int i = 0; i < _appContext.ContextInfo.AllVendors.Count; i++)
				{
					IVendor	currentVendor = _appContext.ContextInfo.AllVendors[i];
					// The vendor object itself is stored as the item parameter and cast back by
					// GetVendorFromSelectedBatchCode.
					locForm.AddBatchCode(currentVendor.Name, currentVendor);

					if (currentVendor.VendorID == _appContext.ContextInfo.CurrentVendor.VendorID)
					{
						locForm.SelectBatchCodeByIndex(i);
					}
				}

                locForm.EndAddBatchCodes();
			}
		}

        private void InitializeProductInfoArray(IOrder inOrder, IVendor inVendor, bool inIsNewOrder)
        {
            _orderProductsContainerManager.InitializeProductInfoArray(inOrder, inVendor, inIsNewOrder);
        }

        private void InitializeOrderProductsInForm()
        {
            if (_currentVendor != null)
            {
                _orderProductsContainerManager.InitializeOrderProductsInForm(_currentVendor);
            }
        }

        private void InitializeFormDataByCurrentBatchCode()
		{
            IVendor locSelectedVendor = GetVendorFromSelectedBatchCode();
            if (locSelectedVendor != null)
            {
                _currentVendor = locSelectedVendor;
                // The order is always treated as new here, even after a cancelled production has
                // replaced it.
                InitializeProductInfoArray(_editedOrder, _currentVendor, true);
                InitializeOrderProductsInForm();
                UpdateFormControls();
            }
		}

        /// <summary>
        /// Returns null when nothing is selected or the stored parameter is not an IVendor, and the
        /// caller then leaves the current state unchanged.
        /// </summary>
        private IVendor GetVendorFromSelectedBatchCode()
        {
            IVendor returnRes = null;
			
            PrilerenProvisionalOrderForm	locForm = _managedForm as PrilerenProvisionalOrderForm;
            if (locForm != null)
			{
                object selectedVendor = locForm.GetSelectedBatchCodeParam();
                if (selectedVendor != null)
                {
                    returnRes = selectedVendor as IVendor;
                }
			}

            return returnRes;
        }

        private DialogResult ProduceOrder()
		{
			DialogResult returnRes = DialogResult.None;

			AksProduceProvisionalOrderFormManager produceOrderForm = new AksProduceProvisionalOrderFormManager(_appContext);
			if (produceOrderForm != null)
			{
				returnRes = produceOrderForm.Produce(_currentVendor, _editedOrder, false);
			}

			return returnRes;
		}

		private FactorySrmResult ProduceProvisionalOrder()
		{
			// Starts as RC_INV_POINTER, so a missing form or order is reported as an error after
			// translation.
			FdbReturnCode returnRes = FdbReturnCode.RC_INV_POINTER;
			PrilerenProvisionalOrderForm	locForm = _managedForm as PrilerenProvisionalOrderForm;

            if ((locForm != null) && (_editedOrder != null))
			{
                // Fixed values for a provisional order: no customer, an empty name, one key and
                // automatic delivery; only the comment and reference come from the form.
                _editedOrder.CustomerID     = -1;
                _editedOrder.Name           = string.Empty;
                _editedOrder.Description    = locForm.OrderComment;
                _editedOrder.Type           = OrderType.OT_PROVISIONAL;
                _editedOrder.OrderRef       = locForm.OrderRef;
                _editedOrder.Priority       = 0;
                _editedOrder.KeyCount       = 1;
                _editedOrder.MaxActivations = 0;
                _editedOrder.AutoDelivery   = true;

				returnRes = AddProductsListToOrder();
                // The insert runs only after every product was added and only if the order is not
                // stored yet.
                if(returnRes == FdbReturnCode.RC_OK && _insertedOrder == null)
                {
                    returnRes = _appContext.ContextInfo.HaspSrmDB.HaspInsertOrder(ref _editedOrder, ref _currentVendor);
                }
                else if(returnRes == FdbReturnCode.RC_OK)
                {
                    returnRes = FdbReturnCode.RC_OK;
                }
				if (returnRes == FdbReturnCode.RC_OK)
				{
					_insertedOrder = _editedOrder;
					// Orders still in progress or in design are left as they are, and any other
					// status is finalized before production.
					if (_editedOrder.Status == OrderStatusType.OS_IN_PROGRESS ||
                        _editedOrder.Status == OrderStatusType.OS_DESIGN)
					{
						returnRes = FdbReturnCode.RC_OK;
					}
					else
					{
						returnRes = _appContext.ContextInfo.HaspSrmDB.HaspFinalizeOrder(ref _editedOrder);
					}
				}

				if (returnRes == FdbReturnCode.RC_OK)
				{
					// The form stays read-only while production runs, with Produce Now still
					// allowed.
					locForm.ActivateSpectatorMode(true);
					locForm.AllowProduceNowButtonOnSpectatorMode(true);

					DialogResult	producedOrderRes = ProduceOrder();
					if(producedOrderRes == DialogResult.OK)
					{
						locForm.ActivateSpectatorMode(false);
						locForm.AllowProduceNowButtonOnSpectatorMode(false);
						// Setting DialogResult closes the modal form, and ShowDialog in
						// CreateNewProvisionalOrder returns OK.
						locForm.DialogResult = DialogResult.OK;
					}
					else
					{
						// Any result other than OK or Cancel leaves the order stored and the form
						// read-only.
						if(producedOrderRes == DialogResult.Cancel)
						{
							// The order is unfinalized before it is deleted; if either step fails,
							// the form stays read-only and the failing code is shown as an error.
							returnRes = _appContext.ContextInfo.HaspSrmDB.HaspUnFinalizeOrder(_editedOrder.ID);
							if(returnRes == FdbReturnCode.RC_OK)
							{
								returnRes = _appContext.ContextInfo.HaspSrmDB.HaspDeleteOrder(_editedOrder.ID);
								if(returnRes == FdbReturnCode.RC_OK)
								{
									_insertedOrder = null;
									_editedOrder = _appContext.ContextInfo.HaspSrmDB.HaspGetNewOrder();
									
									locForm.ActivateSpectatorMode(false);
									locForm.AllowProduceNowButtonOnSpectatorMode(false);
									locForm.EnableAddProductButton(true);
									locForm.EnableRemoveProductButton(true);
								}
							}
						}
					}
				}
			}

			FactorySrmResult retCode = FactorySrmResultMapper.Translate(returnRes);

			return retCode;
		}

		private FdbReturnCode AddProductsListToOrder()
		{
			FdbReturnCode	returnRes		= FdbReturnCode.RC_OK;
			
			// A null list returns RC_OK. Only entries with InOrder set are added, and the first
			// failure stops the loop and returns its code.
			List<ProductInfo>	productList	= _orderProductsContainerManager.GetProductsArray();
			if (productList != null)
			{
				foreach(ProductInfo pInfo in productList)
				{
					if(pInfo.InOrder)
					{
						IProduct	addedProduct = pInfo.Product;
						int			sequenceID	 = pInfo.SequenceID;

						returnRes = _appContext.ContextInfo.HaspSrmDB.HaspAddProductToOrder(ref addedProduct, sequenceID, ref _editedOrder);
						if(returnRes != FdbReturnCode.RC_OK)
						{
							break;
						}
					}
				}
			}
			
			return returnRes;
		}
		#endregion

		#region handling events
		private void Form_ProduceNowButtonClick(object sender, EventArgs e)
		{
			FactorySrmResult	resForm = ProduceProvisionalOrder();
			if (resForm != FactorySrmResult.OK)
			{
				// Any result other than OK is shown as a creation error, and the dialog stays
				// open.
				ShowErrorMsg(
					resForm,
					GetResourcesString(HaspSrmStringID.PROVISIONAL_BUNDLE_Title_Error_Create),
					GetResourcesString(HaspSrmStringID.PROVISIONAL_BUNDLE_Error_Create));
			}
		}

		private void Form_SelectedBatchCodeChanged(object sender, EventArgs e)
		{
			PrilerenProvisionalOrderForm	locForm = _managedForm as PrilerenProvisionalOrderForm;
			if (locForm != null)
			{
				// Each selection change rebuilds the product data for the newly chosen vendor.
				InitializeFormDataByCurrentBatchCode();
			}
		}
		#endregion

		#region update form controls
		private void UpdateFormControls()
		{
			PrilerenProvisionalOrderForm locForm = _managedForm as PrilerenProvisionalOrderForm;
			if (locForm != null)
			{
                // For example, 2 products and no free parameters enable Produce Now, while 0
                // products or any free parameter disables it.
                locForm.EnableProduceNowButton(_productsInOrderCount > 0 && !_orderHasFreeParams);

				// Batch codes are locked once any product is in the order, so the vendor cannot
				// change while products are in it.
				locForm.EnableBatchCodes(_productsInOrderCount == 0);
			}
		}
		#endregion

        #region OrderProductsContainer Manager  events
        void _orderProductsContainerManager_ContainerInitialize(object sender, OrderProductContainerInitializeEventArgs e)
        {
            // The form controls are refreshed each time the container manager rebuilds its
            // products.
            _productsInOrderCount	= e.ProductsInOrderCount;
            _orderHasFreeParams		= e.OrderHasFreeParams;

            UpdateFormControls();
        }
        #endregion
	}
}

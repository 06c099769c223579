/*
 * Drives a modal dialog for creating, editing, saving, finalizing, producing and deleting key
 * orders, moving data between the dialog and the HaspSrmDB order store. A public entry point
 * prepares the shared form, hooks its events, runs ShowDialog and then unhooks the events and
 * resets state, because the same form instance is reused for every call. While the dialog is open,
 * button and selection handlers read the form into _editedOrder and write it to the database:
 * products and features, memory segments and located keys. They also refresh the form and button
 * states. Order-type, new-versus-existing and initial-products-only flags are held in fields that
 * the handlers share, so they must be set before ShowDialog and cleared after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Aladdin.HaspSrm.RenmeRel;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.Utilities.AksUtils;
using Aladdin.Utilities.AksUtils.Rtf;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
	/// <summary>
	/// Owns one production-order form created in the constructor and reused across dialogs, plus
	/// helper managers for the product list, customer editing, customer lookup and key location.
	/// </summary>
	public class AksProductionOrderFormManager : AksFormManager
	{
		/// <summary>
		/// Holds the five priority items in the order CRITICAL, HIGH, NORMAL, LOW, BACKGROUND;
		/// InitializeFormOrderPriorities adds them to the form in that order, so index 2 is NORMAL.
		/// </summary>
		private readonly ArrayList _arrayOfOrderPriorityItems;

		private readonly AksEditCustomerFormManager _editCustomerFormManager;

		private readonly PrilerenOrderProductsContainerManager _orderProductsContainerManager;

		/// <summary>
		/// Vendor used for saving, producing and customer lookups; set from the context or the
		/// batch-code selector in InitializeFormDataByCurrentBatchCode, and from the argument in
		/// DeleteOrder.
		/// </summary>
		private IVendor _currentVendor;

		/// <summary>
		/// Order being built or edited while a dialog is open; handlers read and write it, and it
		/// is nulled after each dialog closes.
		/// </summary>
		private IOrder _editedOrder;

		/// <summary>
		/// When true, the order is stored as kOrderInitialKeys, the product-keys type is locked and
		/// the provisional help topic and titles are used.
		/// </summary>
		private bool _initalProductsOnlyModeActive;

		/// <summary>
		/// Set to _editedOrder only after a successful insert; CreateNewProductionOrder hands it
		/// back through its out parameter.
		/// </summary>
		private IOrder _insertedOrder;

		private PrilerenLocateCustomerFormManager _locateCustomerFormManager;

		private AksLocateHaspKeysFormManager _locateHaspKeysFormManager;

		/// <summary>
		/// Chooses insert over update in SaveOrderForLater; cleared after the first successful save
		/// so later saves in the same dialog update the stored order.
		/// </summary>
		private bool _newOrderMode;

		private ICustomer _orderCustomer;

		private bool _orderHasFreeParams;

		/// <summary>
		/// Order type selected by the form's radio buttons; InitOrderByForm uses it to choose which
		/// count fields to read, and UpdateFormButtons uses it to apply type-specific rules.
		/// </summary>
		private OrderType _orderTypeByForm = OrderType.kOrderProductionKeys;

		/// <summary>
		/// Cached from the product container's initialize event; zero disables place and produce
		/// and enables batch-code selection.
		/// </summary>
		private int _productsInOrderCount;

		/// <summary>
		/// Keys chosen in the locate dialog for a new order, which has no stored key list yet to
		/// read back.
		/// </summary>
		private List<IKey> _resultedArrayOfLocatedKeysUpdates;

		/// <summary>
		/// Wires the product container's events to this manager, builds the priority items and
		/// subscribes to the form's add-product event once for the lifetime of the manager.
		/// </summary>
		public AksProductionOrderFormManager(MainAppContext inApplicationContext) :
			base(inApplicationContext, new AksProductionOrderForm())
		{
			AksProductionOrderForm productionOrderForm = _managedForm as AksProductionOrderForm;

			_orderProductsContainerManager = new PrilerenOrderProductsContainerManager(_appContext, productionOrderForm);
			if (_orderProductsContainerManager != null)
			{
				_orderProductsContainerManager.ContainerInitialize += _orderProductsContainerManager_ContainerInitialize;
				_orderProductsContainerManager.HLKeysEnable += EnableHLKey;
			}
			_editCustomerFormManager = new AksEditCustomerFormManager(_appContext);
			_locateHaspKeysFormManager = new AksLocateHaspKeysFormManager(_appContext);

			_arrayOfOrderPriorityItems = new ArrayList();
			if (_arrayOfOrderPriorityItems != null)
			{
				_arrayOfOrderPriorityItems.Add(CreateOrderPriorityItem((int)Priority.CRITICAL));
				_arrayOfOrderPriorityItems.Add(CreateOrderPriorityItem((int)Priority.HIGH));
				_arrayOfOrderPriorityItems.Add(CreateOrderPriorityItem((int)Priority.NORMAL));
				_arrayOfOrderPriorityItems.Add(CreateOrderPriorityItem((int)Priority.LOW));
				_arrayOfOrderPriorityItems.Add(CreateOrderPriorityItem((int)Priority.BACKGROUND));
			}
			productionOrderForm.AddProductClick += AddingProductClick;
		}

		private static void AddingProductClick(object sender, AddProductProductionOrderEventArgs e) {
		}

		/// <summary>
		/// Opens the dialog for a new order and returns the inserted order through outOrder, or
		/// null when nothing was inserted; the DialogResult comes from ShowDialog, or None if the
		/// managed form is not an AksProductionOrderForm.
		/// </summary>
		public DialogResult CreateNewProductionOrder(out IOrder outOrder)
		{
			DialogResult result = DialogResult.None;

			outOrder = null;
			_newOrderMode = true;
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
                // A fresh locator for each dialog, so keys chosen in an earlier dialog do not
                // carry into this order.
                _locateHaspKeysFormManager = new AksLocateHaspKeysFormManager(_appContext);

				aksProductionOrderForm.EnableHLKeysRadioButton(true);
				_orderProductsContainerManager.ActivateInitialProductsOnlyMode(_initalProductsOnlyModeActive);

				// The order object comes from the database layer first, so that InitOrderByForm
				// and the insert have an object to fill.
				_editedOrder = _appContext.ContextInfo.HaspSrmDB.HaspGetNewOrder();
				_editedOrder.Type = OrderType.kOrderProductionKeys;
				_insertedOrder = null;
				_resultedArrayOfLocatedKeysUpdates = null;
				// Handlers are attached only for the lifetime of this ShowDialog call and detached
				// right after it, so repeated dialogs on the reused form do not stack duplicate
				// handlers.
				registerEvents();
				aksProductionOrderForm.ActivateSpectatorMode(false);
				aksProductionOrderForm.AllowDescriptionUpdateModeActive(false);
				aksProductionOrderForm.AllowProduceNowButtonOnSpectatorMode(false);
				aksProductionOrderForm.LockBatchCodeSelector(false);

				aksProductionOrderForm.EnablePrompConfirmation(false);
				aksProductionOrderForm.PrompForConfirmation = false;

				aksProductionOrderForm.LockOrderTypeProductKeys(_initalProductsOnlyModeActive);
				// With true, the vendor comes from the application context and is stored in
				// _currentVendor, which InitializeFormBatchCodes reads next, so these two calls
				// must stay in this order.
				InitializeFormDataByCurrentBatchCode(true);
				InitializeFormBatchCodes();

				result = aksProductionOrderForm.ShowDialog();

				// Cleanup after the modal loop: the inserted order is captured before the fields
				// are nulled, and the mode switches are reset so the next Edit or Create call
				// starts from a neutral form.
				unRegisterEvents();
				outOrder = _insertedOrder;
				_editedOrder = null;
				_insertedOrder = null;
				aksProductionOrderForm.LockOrderTypeProductKeys(false);

				_orderProductsContainerManager.ActivateInitialProductsOnlyMode(false);
				aksProductionOrderForm.ActivateSpectatorMode(false);
				aksProductionOrderForm.AllowDescriptionUpdateModeActive(false);

				_orderProductsContainerManager.ResetMemoryForm();
				_newOrderMode = false;
			}
			return result;
		}

		/// <summary>
		/// Opens an existing order; inVendor must be non-null because its Name is read. The order's
		/// own type decides initial-products-only mode, and the spectator flag makes the form
		/// read-only.
		/// </summary>
		public DialogResult EditProductOrder(IOrder inOrder, IVendor inVendor, bool inSpectatorModeActive, bool inAllowProduceButton)
		{
			DialogResult result = DialogResult.None;
			_newOrderMode = false;
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				_locateHaspKeysFormManager = new AksLocateHaspKeysFormManager(_appContext);

				_editedOrder = inOrder;
				_insertedOrder = null;

				if (_editedOrder != null)
				{
					aksProductionOrderForm.EnableHLKeysRadioButton(true);

					_initalProductsOnlyModeActive = _editedOrder.Type == OrderType.kOrderInitialKeys;

					_orderProductsContainerManager.ActivateInitialProductsOnlyMode(_initalProductsOnlyModeActive);

					registerEvents();
					aksProductionOrderForm.ActivateSpectatorMode(inSpectatorModeActive);
					aksProductionOrderForm.AllowDescriptionUpdateModeActive(false);
					// An editable request for an order that is no longer opened is turned into
					// spectator mode with only the description left editable, so the contents of a
					// non-open order cannot be changed here.
					if (!inSpectatorModeActive && inOrder.Status != OrderStatusType.kOrderStatusOpened)
					{
						aksProductionOrderForm.AllowDescriptionUpdateModeActive(true);
						aksProductionOrderForm.ActivateSpectatorMode(true);
					}
					aksProductionOrderForm.AllowProduceNowButtonOnSpectatorMode(inAllowProduceButton);

					// Bloque el combo de vendors activo o no
					aksProductionOrderForm.LockBatchCodeSelector(true);

					aksProductionOrderForm.LockOrderTypeProductKeys(_initalProductsOnlyModeActive);
					// The batch-code selector must hold the vendor before the next call, because
					// for existing orders InitializeFormDataByCurrentBatchCode takes the vendor
					// from that selector.
					aksProductionOrderForm.SetBatchCode(inVendor.Name, inVendor);
					InitializeFormDataByCurrentBatchCode(false);
					// InitFormOrderDetails does not pick a type radio button for an existing
					// order, so the stored type is applied here after the form data is loaded.
					SetOrderTypeInForm(inOrder.Type);
					result = aksProductionOrderForm.ShowDialog();

					unRegisterEvents();

					_orderProductsContainerManager.ActivateInitialProductsOnlyMode(false);

					aksProductionOrderForm.ActivateSpectatorMode(false);
					aksProductionOrderForm.AllowDescriptionUpdateModeActive(false);
					aksProductionOrderForm.AllowProduceNowButtonOnSpectatorMode(false);
					aksProductionOrderForm.LockBatchCodeSelector(false);

					aksProductionOrderForm.LockOrderTypeProductKeys(false);
					_initalProductsOnlyModeActive = false;
				}
				_editedOrder = null;
				_insertedOrder = null;
				_orderProductsContainerManager.ResetMemoryForm();
			}
			return result;
		}

		/// <summary>
		/// Asks for confirmation and deletes the given orders in one database call. It returns true
		/// when the list is empty, when the user declines or when deletion succeeds, and returns
		/// false after showing an error when any step fails.
		/// </summary>
		public bool DeleteOrder(List<IOrder> inOrdersList, IVendor inVendor)
		{
			bool ret = true;
			_currentVendor = inVendor;
			_newOrderMode = false;

			if (inOrdersList.Count > 0)
			{
				string title = GetResourcesString(HaspSrmStringID.ORDERS_Delete_Title);
				string message = inOrdersList.Count == 1
				                 	? GetResourcesString(HaspSrmStringID.ORDERS_Delete_Message)
				                 	: GetResourcesString(HaspSrmStringID.ORDERS_Delete_Multi_Message);;

				DialogResult confirmResult = ShowQuestionMsg(title, message);
				if (confirmResult == DialogResult.Yes)
				{
					FdbReturnCode rv = FdbReturnCode.FDB_SUCCESS;
					IOrder order;

					// Finalized or served orders are un-finalized before deletion. The loop stops
					// at the first failure, and rv keeps the last result, so a failure there skips
					// the delete call entirely.
					foreach (IOrder iOrder in inOrdersList)
					{
						if (iOrder.Status == OrderStatusType.kOrderStatusFinalized || iOrder.Status == OrderStatusType.kOrderStatusServed)
						{
							order = iOrder;
							rv = _appContext.ContextInfo.HaspSrmDB.HaspUnFinalizeOrder(ref order);									
						}
						if (rv != FdbReturnCode.FDB_SUCCESS)
						{
							break;
						}
					}
					if (rv == FdbReturnCode.FDB_SUCCESS)
					{
						rv = _appContext.ContextInfo.HaspSrmDB.HaspDeleteOrder(inOrdersList, ref inVendor);
					}
					if (rv != FdbReturnCode.FDB_SUCCESS)
					{
						ret = false;
						FactorySrmResult result = FactorySrmResultMapper.Translate(rv);
						string message2 = GetResourcesString(HaspSrmStringID.ORDERS_Delete_Error);
						ShowErrorMsg(result, title, message2);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Runs the new-order dialog with initial-products-only mode forced on, discards the
		/// returned order and clears both flags afterwards.
		/// </summary>
		public DialogResult CreateNewInitialOrder()
		{
			_initalProductsOnlyModeActive = true;
			_newOrderMode = true;

			IOrder newOrder;
			DialogResult result = CreateNewProductionOrder(out newOrder);

			_initalProductsOnlyModeActive = false;
			_newOrderMode = false;

			return result;
		}

		/// <summary>
		/// Subscribes every form event this manager handles; it is paired one-for-one with
		/// unRegisterEvents around each ShowDialog.
		/// </summary>
		private void registerEvents()
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				aksProductionOrderForm.PlaceOrderButtonClick += Form_PlaceOrderButtonClick;
				aksProductionOrderForm.SaveForLaterButtonClick += Form_SaveForLaterButtonClick;
				aksProductionOrderForm.ProduceNowButtonClick += Form_ProduceNowButtonClick;
				aksProductionOrderForm.NewCustomerButtonClick += Form_NewCustomerButtonClick;
				aksProductionOrderForm.SelectedBatchCodeChanged += Form_SelectedBatchCodeChanged;
				aksProductionOrderForm.CustomerSearchButtonClick += Form_CustomerSearchButtonClick;
				aksProductionOrderForm.LocateHaspKeysButtonClick += Form_LocateHaspKeysButtonClick;
				aksProductionOrderForm.ViewDetailsButtonClick += Form_ViewDetailsButtonClick;
				aksProductionOrderForm.CustomerClearButtonClick += Form_CustomerClearButtonClick;
				aksProductionOrderForm.NumberOfHaspsUpdateChanged += Form_NumberOfHaspsUpdateChanged;
				aksProductionOrderForm.OrderTypeKeysSelected += Form_OrderTypeKeysSelected;
				aksProductionOrderForm.OrderTypeProductKeySelected += Form_OrderTypeProductKeySelected;
				aksProductionOrderForm.OrderTypeUpdateSelected += Form_OrderTypeUpdateSelected;

				aksProductionOrderForm.CustomerChange += new CustomerEventHandler(form_CustomerChange);
			}
		}

		private void unRegisterEvents()
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				aksProductionOrderForm.PlaceOrderButtonClick -= Form_PlaceOrderButtonClick;
				aksProductionOrderForm.SaveForLaterButtonClick -= Form_SaveForLaterButtonClick;
				aksProductionOrderForm.ProduceNowButtonClick -= Form_ProduceNowButtonClick;
				aksProductionOrderForm.NewCustomerButtonClick -= Form_NewCustomerButtonClick;
				aksProductionOrderForm.SelectedBatchCodeChanged -= Form_SelectedBatchCodeChanged;
				aksProductionOrderForm.CustomerSearchButtonClick -= Form_CustomerSearchButtonClick;
				aksProductionOrderForm.LocateHaspKeysButtonClick -= Form_LocateHaspKeysButtonClick;
				aksProductionOrderForm.ViewDetailsButtonClick -= Form_ViewDetailsButtonClick;
				aksProductionOrderForm.CustomerClearButtonClick -= Form_CustomerClearButtonClick;
				aksProductionOrderForm.NumberOfHaspsUpdateChanged -= Form_NumberOfHaspsUpdateChanged;
				aksProductionOrderForm.OrderTypeKeysSelected -= Form_OrderTypeKeysSelected;
				aksProductionOrderForm.OrderTypeProductKeySelected -= Form_OrderTypeProductKeySelected;
				aksProductionOrderForm.OrderTypeUpdateSelected -= Form_OrderTypeUpdateSelected;

				// Removing through a new delegate works because delegates with the same target and
				// method compare equal.
				aksProductionOrderForm.CustomerChange -= new CustomerEventHandler(form_CustomerChange);
			}
		}

        /// <summary>
        /// Disables the HL keys radio button when any product marked in the order has LockType 2,
        /// and enables it otherwise; null entries are skipped.
        /// </summary>
        private void EnableHLKey() {
            bool hlKeyFound = false;
            List<ProductInfo> arrayOfProducts = _orderProductsContainerManager.GetProductsArray();
            foreach (ProductInfo productInfo in arrayOfProducts) {
                if (productInfo != null && productInfo.InOrder && productInfo.Product.LockType == 2) {
                    hlKeyFound = true;
                    break;
                }
            }

            AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
            if (aksProductionOrderForm != null) {
                if (hlKeyFound) {
                    aksProductionOrderForm.EnableHLKeysRadioButton(false);
                    return;
                 }
                aksProductionOrderForm.EnableHLKeysRadioButton(true);
            }
        }
        
		/// <summary>
		/// Fills the form from an existing order, or resets it to defaults for a new one, after
		/// refilling the priority list. Both paths end by re-evaluating the HL radio button,
		/// because the product list may have changed.
		/// </summary>
		private void InitFormByOrder(IOrder inOrder, IVendor inVendor, bool inIsNewOrder)
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				InitializeFormOrderPriorities();

				aksProductionOrderForm.HelpTopicID =  _initalProductsOnlyModeActive
        			? AksHelpTopicIDMapper.HelpTopicID.ProduceProvisional
        			: AksHelpTopicIDMapper.HelpTopicID.ProductionOrderProperties;
				if (!inIsNewOrder)
				{
					InitializeOrderProductsInForm(inVendor);
					// The customer must be loaded into _orderCustomer before
					// InitializeCustomerDetailsInForm, which reads that field rather than the
					// order.
					_orderCustomer = GetOrderCustomer(inOrder);
					InitializeCustomerDetailsInForm(inOrder);
					aksProductionOrderForm.OrderRef = inOrder.OrderRef;
					aksProductionOrderForm.OrderComment = inOrder.Description;
					aksProductionOrderForm.PrompForConfirmation = inOrder.Acknowledge;

					int priority = inOrder.Priority;
					// When the stored priority matches none of the five items, null is passed to
					// the form.
					OrderPriorityItem orderPriorityItem = GetOrderPriorityItemByID(priority);
					aksProductionOrderForm.SelectOrderPriorityByParam(orderPriorityItem);

					InitFormOrderDetails(inOrder);
					if (_initalProductsOnlyModeActive)
					{
						string title = GetResourcesString(HaspSrmStringID.ORDERS_Title_Provisional_Order_Exist);
						// The resource string is a format string; the order ID fills its first
						// placeholder.
						aksProductionOrderForm.Text = string.Format(title, inOrder.ID);
					}
					else
					{
						aksProductionOrderForm.Text = string.Format(GetResourcesString(HaspSrmStringID.ORDERS_Title_Production_Order_Exist), inOrder.ID);
					}					
				}
				else
				{
					aksProductionOrderForm.ResetOrderDetails();
					InitializeOrderProductsInForm(inVendor);
					InitializeCustomerDetailsInForm(null);
					aksProductionOrderForm.OrderRef = string.Empty;
					aksProductionOrderForm.OrderComment = string.Empty;
					aksProductionOrderForm.PrompForConfirmation = false;
					// Index 2 selects NORMAL, given the order in which the constructor adds the
					// priority items.
					aksProductionOrderForm.SelectOrderPriorityByIndex(2);
					InitFormOrderDetails(null);
					aksProductionOrderForm.Text = _initalProductsOnlyModeActive
							? GetResourcesString(HaspSrmStringID.ORDERS_Title_Provisional_Order_New)
							: GetResourcesString(HaspSrmStringID.ORDERS_Title_Production_Order_New);
				}

                EnableHLKey();
			}
		}

		/// <summary>
		/// Shows the cached _orderCustomer in the form. A null order or no cached customer writes
		/// empty strings, which is how ClearCustomerDetails blanks the fields.
		/// </summary>
		private void InitializeCustomerDetailsInForm(IOrder inOrder)
		{
			string customerId = string.Empty;
			string customerName = string.Empty;
			string customerReference = string.Empty;

			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null && inOrder != null && _orderCustomer != null)
			{
				customerId = _orderCustomer.ID.ToString();
				customerName = _orderCustomer.Name;
				customerReference = _orderCustomer.Reference;
			}

			if (aksProductionOrderForm != null)
			{
				aksProductionOrderForm.SetCustomerDetails(customerId, customerName, customerReference);
			}
		}

		/// <summary>
		/// Copies form fields into refOrder and returns true whenever the form is present. The
		/// customer ID text is converted with -1 as the fallback argument, and priority defaults to
		/// 0 when nothing is selected.
		/// </summary>
		private bool InitOrderByForm(IOrder refOrder)
		{
			bool result = false;
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				refOrder.CustomerID = AksConvert.ToInt32(aksProductionOrderForm.CustomerID, -1);
				result = true;
				refOrder.Name = string.Empty;
				refOrder.Description = aksProductionOrderForm.OrderComment;
				// Initial-products-only mode overrides the stored type, but the switch below still
				// follows _orderTypeByForm, so the counts come from whichever type radio the form
				// has selected.
				refOrder.Type = _orderTypeByForm;
				if (_initalProductsOnlyModeActive)
				{
					refOrder.Type = OrderType.kOrderInitialKeys;
				}
				refOrder.OrderRef = aksProductionOrderForm.OrderRef;
				refOrder.Priority = 0;
				object selectedOrderPriorityParam = aksProductionOrderForm.GetSelectedOrderPriorityParam();
				if (selectedOrderPriorityParam != null)
				{
					OrderPriorityItem orderPriorityItem = selectedOrderPriorityParam as OrderPriorityItem;
					if (orderPriorityItem != null)
					{
						refOrder.Priority = orderPriorityItem.ID;
					}
				}
				// Counts reset to 0 and delivery to automatic, so only the fields of the selected
				// type are written; for example, a production-keys order keeps MaxActivations 0.
				refOrder.KeyCount = 0;
				refOrder.MaxActivations = 0;
				refOrder.AutoDelivery = true;
				refOrder.Acknowledge = aksProductionOrderForm.PrompForConfirmation;
				switch (_orderTypeByForm)
				{
					case OrderType.kOrderProductionKeys:
						refOrder.KeyCount = AksConvert.ToInt32(aksProductionOrderForm.NumberOfKeys, 0);
						break;
					case OrderType.kOrderProductKeys:
						refOrder.KeyCount = AksConvert.ToInt32(aksProductionOrderForm.NumberOfProductKeys, 0);
						refOrder.MaxActivations = AksConvert.ToInt32(aksProductionOrderForm.ProductKeysAllowedActivations, 0);
						break;
					case OrderType.kOrderUpdateKeys:
						refOrder.KeyCount = aksProductionOrderForm.NumberOfHaspsToUpdate;
						refOrder.AutoDelivery = aksProductionOrderForm.DeliveryMethodAutomatic;
						break;
					default:
						break;
				}
			}
			EnableHLKey();
			return result;
		}

		/// <summary>
		/// Selects the radio button and confirmation state that match a stored order type;
		/// kOrderInitialKeys and unknown types leave the form unchanged.
		/// </summary>
		private void SetOrderTypeInForm(OrderType inOrderType)
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				switch (inOrderType)
				{
					case OrderType.kOrderInitialKeys:
						break;

					case OrderType.kOrderProductionKeys:
						// A production-keys order that contains a LockType 2 product is shown as a
						// product-keys order with confirmation enabled; otherwise the plain keys
						// type is selected.
						if (!HasSLOnly())
						{
							aksProductionOrderForm.SelectKeysOrderType();
							aksProductionOrderForm.EnablePrompConfirmation(false);
						}
						else
						{
							aksProductionOrderForm.SelectProductKeysOrderType();
							aksProductionOrderForm.EnablePrompConfirmation(true);
						}
						break;

					case OrderType.kOrderProductKeys:
						aksProductionOrderForm.SelectProductKeysOrderType();
						aksProductionOrderForm.EnablePrompConfirmation(true);
						break;

					case OrderType.kOrderUpdateKeys:
						aksProductionOrderForm.SelectUpdateOrderType();
						aksProductionOrderForm.EnablePrompConfirmation(true);
						break;

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Returns true when any product marked in the order has LockType 2, using the same test as
		/// EnableHLKey.
		/// </summary>
		private bool HasSLOnly()
		{
			bool hlKeyFound = false;
			List<ProductInfo> arrayOfProducts = _orderProductsContainerManager.GetProductsArray();
			foreach (ProductInfo productInfo in arrayOfProducts)
			{
				if (productInfo != null && productInfo.InOrder && productInfo.Product.LockType == 2)
				{
					hlKeyFound = true;
					break;
				}
			}

			return hlKeyFound;
		}

		/// <summary>
		/// Makes the order's stored key list match the keys chosen in the locator. Example: stored
		/// {1,2,3} and chosen {2,4} removes 1 and 3 and adds 4. The result is the last database
		/// call's code, or FDB_INVALID_KEY when there is no locator.
		/// </summary>
		private FdbReturnCode UpdateOrderLocatedHaspKeysUpdates(int inOrderID)
		{
			FdbReturnCode rv = FdbReturnCode.FDB_INVALID_KEY;

			if (_locateHaspKeysFormManager != null)
			{
				List<IKey> arrayOfKeysToInsert;
				_locateHaspKeysFormManager.GetChosenKeysUpdates(out arrayOfKeysToInsert);

				List<IKey> arrayOfKeysInCurrentOrder;
				rv = _appContext.ContextInfo.HaspSrmDB.HASPGetOrderKeysList(inOrderID, out arrayOfKeysInCurrentOrder);

				List<IKey> arrayOfKeysToDelete = null;
				if (arrayOfKeysInCurrentOrder != null && arrayOfKeysInCurrentOrder.Count > 0)
				{
					// GetRange makes a separate list, so removing matched keys from the delete set
					// leaves arrayOfKeysInCurrentOrder intact for the insert pass below.
					arrayOfKeysToDelete = arrayOfKeysInCurrentOrder.GetRange(0, arrayOfKeysInCurrentOrder.Count);
				}

				// When nothing was chosen, every stored key is removed; otherwise only stored keys
				// absent from the chosen set are removed.
				if (arrayOfKeysToInsert == null || arrayOfKeysToInsert.Count == 0)
				{
					if (arrayOfKeysToDelete != null && arrayOfKeysToDelete.Count > 0)
					{
						rv = _appContext.ContextInfo.HaspSrmDB.HaspRemoveKeyFromOrder(_editedOrder.ID, arrayOfKeysToDelete);
					}
				}
				else
				{
					if (arrayOfKeysToDelete != null && arrayOfKeysToDelete.Count > 0)
					{
						foreach (IKey key in arrayOfKeysToInsert)
						{
							IKey local = FindKeyByKeyID(key.ID, arrayOfKeysToDelete);
							if (local != null)
							{
								arrayOfKeysToDelete.Remove(local);
							}
						}
						if (arrayOfKeysToDelete.Count > 0)
						{
							rv = _appContext.ContextInfo.HaspSrmDB.HaspRemoveKeyFromOrder(_editedOrder.ID, arrayOfKeysToDelete);
						}
					}
				}
				// Chosen keys already stored are dropped from the insert list, so only new keys
				// reach HASPAddKeysToOrder; if none remain, no add call is made.
				if (arrayOfKeysToInsert != null && arrayOfKeysToInsert.Count > 0)
				{
					if (arrayOfKeysInCurrentOrder != null)
					{
						foreach (IKey key2 in arrayOfKeysInCurrentOrder)
						{
							IKey key3 = FindKeyByKeyID(key2.ID, arrayOfKeysToInsert);
							if (key3 != null)
							{
								arrayOfKeysToInsert.Remove(key3);
							}
						}
					}
					if (arrayOfKeysToInsert.Count > 0)
					{
						rv = _appContext.ContextInfo.HaspSrmDB.HASPAddKeysToOrder(inOrderID, arrayOfKeysToInsert);
					}
				}
			}

			return rv;
		}

		/// <summary>
		/// Linear search that returns the last key with the given ID, or null when the sequence is
		/// null or has no match.
		/// </summary>
		private static IKey FindKeyByKeyID(int inKeyID, IEnumerable<IKey> inArrayOfKeys)
		{
			IKey result = null;
			if (inArrayOfKeys != null)
			{
				foreach (IKey key in inArrayOfKeys)
				{
					if (key.ID == inKeyID)
					{
						result = key;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Resets every count field to its default ("1" for counts, "0" for located and pending),
		/// then overwrites the fields of the order's type; the update radio stays disabled unless
		/// the order is an update order.
		/// </summary>
		private void InitFormOrderDetails(IOrder inOrder)
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				aksProductionOrderForm.EnableUpdateRadioButton(false);
				if (inOrder == null)
				{
					aksProductionOrderForm.SelectKeysOrderType();
				}
				if (_initalProductsOnlyModeActive)
				{
					// In initial-products-only mode the update type is selected even for a new
					// order, after the keys type picked just above.
					aksProductionOrderForm.SelectUpdateOrderType();
				}
				aksProductionOrderForm.NumberOfKeys = "1";
				aksProductionOrderForm.NumberOfProductKeys = "1";
				aksProductionOrderForm.ProductKeysAllowedActivations = "1";
				aksProductionOrderForm.NumberOfHaspsToUpdate = 1;
				aksProductionOrderForm.NumberOfHaspsLocated = "0";
				aksProductionOrderForm.NumberOfPendingC2Vs = "0";
				aksProductionOrderForm.DeliveryMethodAutomatic = false;
				if (_resultedArrayOfLocatedKeysUpdates != null)
				{
					_resultedArrayOfLocatedKeysUpdates.Clear();
				}
				if (inOrder != null)
				{
					OrderType orderType = inOrder.Type;
					switch (orderType)
					{
						case OrderType.kOrderProductionKeys:
							aksProductionOrderForm.NumberOfKeys = inOrder.KeyCount.ToString();
							break;
						case OrderType.kOrderProductKeys:
							aksProductionOrderForm.NumberOfProductKeys = inOrder.KeyCount.ToString();
							aksProductionOrderForm.ProductKeysAllowedActivations = inOrder.MaxActivations.ToString();
							break;
						case OrderType.kOrderUpdateKeys:
							aksProductionOrderForm.NumberOfHaspsToUpdate = inOrder.KeyCount;
							List<IKey> arrayOfHaspKeys;
							// Existing update orders seed the locator with their stored keys, so
							// reopening the locate dialog starts from the current selection and
							// the located count matches.
							_appContext.ContextInfo.HaspSrmDB.HASPGetOrderKeysList(inOrder.ID, out arrayOfHaspKeys);
							if (arrayOfHaspKeys != null)
							{
								if (_locateHaspKeysFormManager != null)
								{
									_locateHaspKeysFormManager.SetAlreadyLocatedKeysUpdates(arrayOfHaspKeys);
								}
								aksProductionOrderForm.NumberOfHaspsLocated = arrayOfHaspKeys.Count.ToString();
							}
							aksProductionOrderForm.DeliveryMethodAutomatic = inOrder.AutoDelivery;
							aksProductionOrderForm.EnableUpdateRadioButton(true);
							break;
					}

					EnableHLKey();
				}
			}
		}

		/// <summary>
		/// Adds each product marked in the order, then its fixed parameters, then its
		/// excludable-feature flags, all to refOrder. It stops at the first failure and returns
		/// that code; an empty or null product list returns FDB_SUCCESS.
		/// </summary>
		private FdbReturnCode AddProductsListToOrder(ref IOrder refOrder)
		{
			FdbReturnCode rv = FdbReturnCode.FDB_SUCCESS;

			List<ProductInfo> arrayOfProductInfos = _orderProductsContainerManager.GetProductsArray();

			if (arrayOfProductInfos != null)
			{
				foreach (ProductInfo productInfo in arrayOfProductInfos)
				{
					if (productInfo.InOrder)
					{
						IProduct product = productInfo.Product;
						int sequenceID = productInfo.SequenceID;

						rv = _appContext.ContextInfo.HaspSrmDB.HaspAddProductToOrder(ref product, sequenceID, ref refOrder);

						if (rv !=  FdbReturnCode.FDB_SUCCESS)
						{
							break;
						}

						if (rv == FdbReturnCode.FDB_SUCCESS)
						{
							List<FeatureItemInfo> arrayOfProductFeaturesInfo = productInfo.ArrayOfFeaturesInfo;
							if (arrayOfProductFeaturesInfo != null)
							{
								foreach (FeatureItemInfo featureItemInfo in arrayOfProductFeaturesInfo)
								{
									IFeature feature = featureItemInfo.Feature;

									if (featureItemInfo.FixedParameters != null)
									{
										foreach (KeyValuePair keyValuePair in featureItemInfo.FixedParameters)
										{
											// Each fixed parameter is sent as the string form of
											// its key/value pair, against this feature's ID and
											// the current product.
											rv = _appContext.ContextInfo.HaspSrmDB.HaspAddFreeParameterToOrder(feature.ID, keyValuePair.ToString(), ref product, ref refOrder);
											if (rv !=  FdbReturnCode.FDB_SUCCESS)
											{
												break;
											}
										}
									}
									// Carries a failure out of the parameter loop into the feature
									// loop; the check after the excludable pass then exits the
									// product loop.
									if (rv !=  FdbReturnCode.FDB_SUCCESS)
									{
										break;
									}
								}
							}
						}
						if (rv == FdbReturnCode.FDB_SUCCESS)
						{
							List<FeatureItemInfo> arrayOfExcludableFeaturesInfo = productInfo.ArrayOfFeaturesInfo;
							if (arrayOfExcludableFeaturesInfo != null)
							{
								foreach(FeatureItemInfo featureItemInfo in arrayOfExcludableFeaturesInfo)
								{
									IFeature feature = featureItemInfo.Feature;

									if (featureItemInfo.IsExcludable)
									{
										// Only excludable features are recorded, each with its
										// current IsExcluded flag, keyed by product ID and feature
										// identifier.
										rv = _appContext.ContextInfo.HaspSrmDB.HaspAddExcludeFeatureToOrder(product.ID, feature.Identifier, ref refOrder, featureItemInfo.IsExcluded);

										if (rv != FdbReturnCode.FDB_SUCCESS)
										{
											break;
										}
									}
									if (rv !=  FdbReturnCode.FDB_SUCCESS)
									{
										break;
									}
								}
							}
						}
						if (rv != FdbReturnCode.FDB_SUCCESS)
						{
							break;
						}
					}
				}
			}
			return rv;
		}

		private void InitializeProductInfoArray(IOrder inOrder, IVendor inVendor, bool IsNewOrder)
		{
			if (_orderProductsContainerManager != null)
			{
				_orderProductsContainerManager.InitializeProductInfoArray(inOrder, inVendor, IsNewOrder);
			}
		}

		/// <summary>
		/// Inserts a new order in this order of steps: form data, products, the order row, then
		/// memory segments; the located keys are attached last because they need the inserted
		/// order's ID. It returns FDB_INVALID_KEY when the vendor or edited order is null.
		/// </summary>
		private FdbReturnCode InsertNewOrder(IVendor inVendor)
		{
			FdbReturnCode rv = FdbReturnCode.FDB_INVALID_KEY;
			if (inVendor != null && _editedOrder != null)
			{
				bool orderDataOk = InitOrderByForm(_editedOrder);
				if (orderDataOk)
				{
					rv = AddProductsListToOrder(ref _editedOrder);
					if (rv ==  FdbReturnCode.FDB_SUCCESS)
					{
						rv = _appContext.ContextInfo.HaspSrmDB.HaspInsertOrder(ref _editedOrder, ref inVendor);
						if (rv == FdbReturnCode.FDB_SUCCESS)
						{
							rv = UpdateOrderMemorySegments();
						}
					}
				}
			}
			if (rv == FdbReturnCode.FDB_SUCCESS)
			{
				if (_initalProductsOnlyModeActive)
				{
					InsertInitialOrderAddedRnDActivity();
				}
				// _insertedOrder is set only on success, so CreateNewProductionOrder returns null
				// for a dialog that never saved.
				_insertedOrder = _editedOrder;
				if (_insertedOrder != null && _insertedOrder.Type == OrderType.kOrderUpdateKeys)
				{
					rv = UpdateOrderLocatedHaspKeysUpdates(_insertedOrder.ID);
				}
			}

			return rv;
		}

		/// <summary>
		/// Pushes the container's form state into memory before writing the segments into
		/// _editedOrder.
		/// </summary>
		private FdbReturnCode UpdateOrderMemorySegments()
		{
			_orderProductsContainerManager.UpdateMemoryForm();
			FdbReturnCode rv = _orderProductsContainerManager.UpdateOrderSegments(ref _editedOrder);
			return rv;
		}

		/// <summary>
		/// Updates an existing order: it first removes the customer if cleared, then wraps product
		/// changes in HaspBeginUpdateOrder and calls HaspUpdateOrder. It returns FDB_INVALID_ORDER
		/// when the vendor or edited order is null.
		/// </summary>
		private FdbReturnCode UpdateOrder(IVendor inVendor)
		{
			FdbReturnCode rv = FdbReturnCode.FDB_INVALID_ORDER;
			if (inVendor != null && _editedOrder != null)
			{
				bool orderDataOk = InitOrderByForm(_editedOrder);
				if (orderDataOk)
				{
					rv = RemoveCustomerFromOrder();

					if (rv == FdbReturnCode.FDB_SUCCESS)
					{
						rv = _appContext.ContextInfo.HaspSrmDB.HaspBeginUpdateOrder(ref _editedOrder);
						if (rv == FdbReturnCode.FDB_SUCCESS)
						{
							rv = AddProductsListToOrder(ref _editedOrder);
							// On either failure after HaspBeginUpdateOrder succeeds,
							// HaspEndUpdateOrder is called before the failure code is returned.
							if (rv != FdbReturnCode.FDB_SUCCESS)
							{
								_appContext.ContextInfo.HaspSrmDB.HaspEndUpdateOrder(ref _editedOrder);
							}
						}
						if (rv == FdbReturnCode.FDB_SUCCESS)
						{
							rv = _appContext.ContextInfo.HaspSrmDB.HaspUpdateOrder(ref _editedOrder, ref inVendor);

							if (rv == FdbReturnCode.FDB_SUCCESS)
							{
								rv = UpdateOrderMemorySegments();
							}
							else
							{
								_appContext.ContextInfo.HaspSrmDB.HaspEndUpdateOrder(ref _editedOrder);
							}
						}
					}
					// Located keys are reconciled only for update-type orders and only when every
					// earlier step succeeded.
					if (rv == FdbReturnCode.FDB_SUCCESS && _editedOrder.Type == OrderType.kOrderUpdateKeys)
					{
						rv = UpdateOrderLocatedHaspKeysUpdates(_editedOrder.ID);
					}
				}
			}

			return rv;
		}

		/// <summary>
		/// Starts the producer that matches the order type. The production-keys producer reports
		/// completion itself, the other two count an OK result as completed, and any other type
		/// returns None with nothing completed.
		/// </summary>
		private DialogResult ProduceOrder(out bool outOrderCompleted)
		{
			outOrderCompleted = false;
			DialogResult result = DialogResult.None;
			switch (_editedOrder.Type)
			{
				case OrderType.kOrderProductionKeys:
					AksProduceKeysFormManager aksProduceKeysFormManager = new AksProduceKeysFormManager(_appContext);
					result = aksProduceKeysFormManager.Produce(_currentVendor, _editedOrder, false, out outOrderCompleted);
					break;
				case OrderType.kOrderProductKeys:
					AksProduceProductKeysFormManager aksProduceProductKeysFormManager = new AksProduceProductKeysFormManager(_appContext);
					result = aksProduceProductKeysFormManager.Produce(_currentVendor, _editedOrder, false);
					if (result == DialogResult.OK)
					{
						outOrderCompleted = true;
					}
					break;
				case OrderType.kOrderUpdateKeys:
					AksProduceHASPUpdateFormManager aksProduceHASPUpdateFormManager = new AksProduceHASPUpdateFormManager(_appContext);
					result = aksProduceHASPUpdateFormManager.Produce(_currentVendor, _editedOrder, false);
					if (result == DialogResult.OK)
					{
						outOrderCompleted = true;
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// Handles the form's customer search and paging requests: the list is reloaded for the
		/// requested page, and the selected customer's details are written only when the page is 0.
		/// </summary>
		private void form_CustomerChange(object sender, CustomerEventArgs e)
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;

			if (aksProductionOrderForm != null)
			{
				int customerId = 0;
				string customerName = string.Empty;
				string customerReference = string.Empty;
				if (e.SelectedCustomer != null)
				{
					customerId = e.SelectedCustomer.CustomerID;
					customerName = e.SelectedCustomer.CustomerName;
					customerReference = e.SelectedCustomer.CustomerRef;
				}

				// An ID that fails IsIdValid is shown as empty text, for example 0 when no
				// customer is selected.
				string customerIdStr = Aladdin.Utilities.AksUtils.Rtf.Helpers.IsIdValid(customerId) ? customerId.ToString() : string.Empty;

				InitCustomersList(customerId, e.SearchString, e.Page, e.SearchField);

				if (e.Page == 0)
				{
					aksProductionOrderForm.SetCustomerDetails(customerIdStr, customerName, customerReference);
				}
			}
		}

		/// <summary>
		/// Loads one page of the vendor's customers into the form; inOrderByString serves as both
		/// the sort field and the search field. The page size is 20, and page 0 means start row 0.
		/// </summary>
		private void InitCustomersList(int inCustomerId, string inSearchString, uint inPage, string inOrderByString)
		{
			int vendorID = _currentVendor.VendorID;
			PagingData customer = new PagingData();
			customer.ContainId = inCustomerId;
			customer.CurrentPage = 1;
			customer.OrderBy = inOrderByString;
			customer.PageSize = 20;
			customer.SearchFields = inOrderByString;
			customer.SearchString = inSearchString;
			// Example: page 3 gives (3-1)*20+1 = 41 as the first row; page 1 gives row 1.
			uint startRow = (uint) ((inPage > 0) ? (inPage - 1)*customer.PageSize + 1 : 0);
			customer.StartRow = startRow;
			customer.TotalRows = 0;

			FdbReturnCode rv = _appContext.ContextInfo.HaspSrmDB.HaspLoadCustomers(ref customer, _currentVendor.VendorID, true);
			if (rv == FdbReturnCode.FDB_SUCCESS)
			{
				List<ICustomer> arrayOfCustomers;
				rv = _appContext.ContextInfo.HaspSrmDB.HaspGetVendorCustomers(vendorID, out arrayOfCustomers);
				// A not-found result still refreshes the list, so an empty customer set can be
				// shown.
				if (rv == FdbReturnCode.FDB_SUCCESS || rv == FdbReturnCode.FDB_CUSTOMER_NOT_FOUND)
				{
					if (arrayOfCustomers != null)
					{
						AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
						if (aksProductionOrderForm != null)
						{
							List<OrderCustomerInfo> orderCustomerInfoList = new List<OrderCustomerInfo>();
							foreach (ICustomer customerObject in arrayOfCustomers)
							{
								OrderCustomerInfo orderCustomerInfo = new OrderCustomerInfo();

								orderCustomerInfo.CustomerName = customerObject.Name;
								orderCustomerInfo.CustomerID = customerObject.ID;
								orderCustomerInfo.CustomerRef = customerObject.Reference;
								orderCustomerInfo.CustomerEmail = customerObject.eMail;
								orderCustomerInfo.CustomerAddress = customerObject.Address;
								orderCustomerInfo.CustomerZipCode = customerObject.ZipCode;
								orderCustomerInfo.CustomerTelephone = customerObject.Phone;
								orderCustomerInfo.CustomerFax = customerObject.Fax;
								orderCustomerInfo.Tag = customerObject;
								orderCustomerInfoList.Add(orderCustomerInfo);
							}
							aksProductionOrderForm.AddCustomers(orderCustomerInfoList, customer.TotalRows, inPage, customer.PageSize);
						}
					}
				}
			}

			// The session-timeout error is shown whenever the translator flags a timeout, whatever
			// rv is.
			if (ErrorTranslator.SessionTimeOut)
			{
				ShowErrorMsg(FactorySrmResultMapper.Translate(rv), GetResourcesString(HaspSrmStringID.CUSTOMERS_Error_Title_Locate), GetResourcesString(HaspSrmStringID.SESSION_TIMOUT_Operation_Not_Possible));
			}
		}

		/// <summary>
		/// Returns a customer filled from the database for the order's customer ID, or null when
		/// the order is null or the ID fails IsIdValid.
		/// </summary>
		private ICustomer GetOrderCustomer(IOrder inOrder)
		{
			ICustomer orderCustomer = null;
			if (inOrder != null && Aladdin.Utilities.AksUtils.Rtf.Helpers.IsIdValid(inOrder.CustomerID))
			{
				int customerID = inOrder.CustomerID;
				orderCustomer = _appContext.ContextInfo.HaspSrmDB.HaspGetNewCustomer(customerID);
				_appContext.ContextInfo.HaspSrmDB.HaspGetCustomerData(ref orderCustomer);
			}
			return orderCustomer;
		}

		/// <summary>
		/// Opens the locator for the vendor in the batch-code selector, asking for as many keys as
		/// the form's update count. On OK it keeps the chosen keys and refreshes the located count
		/// and buttons; when no vendor is selected it does nothing.
		/// </summary>
		private void LocateHaspKeys(List<IKey> inArrayOfAlreadyLocatedKeysUpdates)
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null && _locateHaspKeysFormManager != null)
			{
				IVendor selectedBatchCodeCurrentVendor = GetVendorFromSelectedBatchCode();
				if (selectedBatchCodeCurrentVendor != null)
				{
					string numberOfRequiredKeys;
					int numberOfHaspsToUpdate = aksProductionOrderForm.NumberOfHaspsToUpdate;
					numberOfRequiredKeys = numberOfHaspsToUpdate.ToString();
					DialogResult result = _locateHaspKeysFormManager.LocateHaspKeys(
						selectedBatchCodeCurrentVendor,
						numberOfRequiredKeys,
						aksProductionOrderForm.CustomerID,
						inArrayOfAlreadyLocatedKeysUpdates
						);
					if (result == DialogResult.OK)
					{
						_locateHaspKeysFormManager.GetChosenKeysUpdates(out _resultedArrayOfLocatedKeysUpdates);
						if (_resultedArrayOfLocatedKeysUpdates != null)
						{
							aksProductionOrderForm.NumberOfHaspsLocated = _resultedArrayOfLocatedKeysUpdates.Count.ToString();
							UpdateFormButtons();
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves without closing on failure: a failed save sets Cancel, and a successful one sets
		/// the dialog result to OK.
		/// </summary>
		private void Form_SaveForLaterButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = false;
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				bool saveOk = SaveOrderForLater(true);
				if (saveOk)
				{
					aksProductionOrderForm.DialogResult = DialogResult.OK;
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Inserts or updates according to _newOrderMode and shows an error on failure. When
		/// saveOnlyMode is true, FDB_INSUFF_C2V_KEYS is accepted silently and true is returned.
		/// </summary>
		private bool SaveOrderForLater(bool saveOnlyMode)
		{
			bool result = true;

			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				FdbReturnCode rv = _newOrderMode ? InsertNewOrder(_currentVendor) : UpdateOrder(_currentVendor);
				if (rv != FdbReturnCode.FDB_SUCCESS)
				 {
					if (!( (rv == FdbReturnCode.FDB_INSUFF_C2V_KEYS) && saveOnlyMode))
					{
						string title;
						string message;

						if (_newOrderMode)
						{
							title = GetResourcesString(HaspSrmStringID.ORDERS_Title_Create_Order);
							message = GetResourcesString(HaspSrmStringID.ORDERS_Message_Create_Order);
						}
						else
						{
							title = GetResourcesString(HaspSrmStringID.ORDERS_Title_Update_Order);
							message = GetResourcesString(HaspSrmStringID.ORDERS_Message_Update_Order);
						}

						ShowErrorMsg(FactorySrmResultMapper.Translate(rv), title, message);
						result = false;
					}
				}
				else
				{
					// After a successful save the order is treated as existing, and the form is
					// reloaded from the database through the batch-code selector's vendor.
					_newOrderMode = false;
					InitializeFormDataByCurrentBatchCode(_newOrderMode);
				}
			}
			return result;
		}

		/// <summary>
		/// Place order means save with no tolerance for insufficient C2V keys, then finalize;
		/// either failure sets Cancel.
		/// </summary>
		private void Form_PlaceOrderButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = false;
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				bool saveOk = SaveOrderForLater(false);
				if (saveOk)
				{
					saveOk = PlaceOrder();
				}
  
				if (saveOk)
				{
					aksProductionOrderForm.DialogResult = DialogResult.OK;
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Finalizes _editedOrder and returns false after showing an error when that fails. For an
		/// excluded-feature restriction that names products, a custom message lists the product
		/// IDs.
		/// </summary>
		private bool PlaceOrder()
		{
			bool result = true;
			List<int> arrayOfExcludedProductsIDs;

			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;

			if (aksProductionOrderForm != null)
			{
				FdbReturnCode rv = _appContext.ContextInfo.HaspSrmDB.HaspFinalizeOrder(ref _editedOrder, out arrayOfExcludedProductsIDs);
				if (rv != FdbReturnCode.FDB_SUCCESS)
				{
					string title;
					string message;  

					if (_newOrderMode)
					{
						title = GetResourcesString(HaspSrmStringID.ORDERS_Title_Create_Order);
						message = GetResourcesString(HaspSrmStringID.ORDERS_Error_Finalize_Order);
					}
					else
					{
						title = GetResourcesString(HaspSrmStringID.ORDERS_Title_Update_Order);
						message = GetResourcesString(HaspSrmStringID.ORDERS_Error_Finalize_Order_Ex);
					}
					if (rv == FdbReturnCode.FDB_RESTRICTIVE_USAGE_EXCLUDED_FEATURE && arrayOfExcludedProductsIDs.Count > 0)
					{
						string excludedProductsIDs = string.Empty;
						// Builds the ID list by repeated formatting. Example: IDs 5 and 7 give "
						// 5," then " 5, 7,", and the Substring below trims the trailing comma to "
						// 5, 7".
						foreach(int prodID in arrayOfExcludedProductsIDs)
							excludedProductsIDs = string.Format("{0} {1},", excludedProductsIDs, prodID);
						excludedProductsIDs = excludedProductsIDs.Substring(0, excludedProductsIDs.Length-1);
                        
						message = GetResourcesString(HaspSrmStringID.ORDERS_Error_Finalize_Order_Ex);
						title = AksToolbox.GetApplicationMessageBoxTitle(title);

						string strResult = FactorySrmResultMapper.ErrorMessage(FactorySrmResultMapper.Translate(rv));
						// The message template is formatted twice, first with the error text and
						// then with the ID list, and "[NL]" markers become line breaks.
						message = string.Format(message, strResult);
						message = string.Format(message, excludedProductsIDs);
						message = message.Replace("[NL]", "\r\n");
						MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						ShowErrorMsg(FactorySrmResultMapper.Translate(rv), title, message);					
					}  
					result = false;
				}
			}
               
			return result;
		}

		/// <summary>
		/// Produces the edited order, first saving and finalizing it if it is still opened. It sets
		/// Cancel only when that preparation fails or the producer is cancelled, and closes the
		/// dialog with OK only when the producer reports the order completed.
		/// </summary>
		private void Form_ProduceNowButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = false;
			bool isInitialOrder = false;
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				bool result = true;

				// isInitialOrder records that this click finalized the order, so a cancelled
				// production can un-finalize it again.
				if (_editedOrder.Status == OrderStatusType.kOrderStatusOpened)
				{
					isInitialOrder = true;

					result = SaveOrderForLater(false);
					if (result)
					{
						result = PlaceOrder();
					}
				}

				if (result)
				{
					// The form is switched to read-only with produce allowed while the producer
					// runs, so the finalized order cannot be edited meanwhile.
					aksProductionOrderForm.ActivateSpectatorMode(true);
					aksProductionOrderForm.AllowDescriptionUpdateModeActive(true);
					aksProductionOrderForm.AllowProduceNowButtonOnSpectatorMode(true);
					bool orderCompleted;
					DialogResult rv = ProduceOrder(out orderCompleted);
					switch (rv)
					{
						case DialogResult.Cancel:
							UpdateFormAfterCancellation(isInitialOrder);
							e.Cancel = true;
							break;
						case DialogResult.OK:
							if (orderCompleted)
							{
								aksProductionOrderForm.ActivateSpectatorMode(false);
								aksProductionOrderForm.AllowProduceNowButtonOnSpectatorMode(false);
								aksProductionOrderForm.DialogResult = DialogResult.OK;
							}
							e.Cancel = false;
							break;
						case DialogResult.Abort:
							e.Cancel = false;
							break;
						default:
							e.Cancel = false;
							break;
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
		}

		private void Form_NewCustomerButtonClick(object sender, EventArgs e)
		{
			CreateNewCustomer();
		}

		private void Form_SelectedBatchCodeChanged(object sender, EventArgs e)
		{
			InitializeFormDataByCurrentBatchCode(_newOrderMode);
		}

		private void Form_CustomerSearchButtonClick(object sender, EventArgs e)
		{
			SearchCustomer();
		}

		/// <summary>
		/// A new order reuses the keys chosen earlier in this dialog, while an existing order
		/// starts from the keys stored in the database.
		/// </summary>
		private void Form_LocateHaspKeysButtonClick(object sender, EventArgs e)
		{
			if (_newOrderMode)
			{
				LocateHaspKeys(_resultedArrayOfLocatedKeysUpdates);
				return;
			}
			if (_editedOrder != null)
			{
				List<IKey> arrayOfKeysInOrder;
				_appContext.ContextInfo.HaspSrmDB.HASPGetOrderKeysList(_editedOrder.ID, out arrayOfKeysInOrder);
				LocateHaspKeys(arrayOfKeysInOrder);
				return;
			}
		}

		private void Form_ViewDetailsButtonClick(object sender, EventArgs e)
		{
			ViewCustomerDetails();
		}

		private void Form_CustomerClearButtonClick(object sender, EventArgs e)
		{
			ClearCustomerDetails();
		}

		/// <summary>
		/// Reloads all form data for the current vendor under a wait cursor. For a new order the
		/// vendor comes from the application context; otherwise it comes from the batch-code
		/// selector, and the order and customer are re-read from the database. With no vendor,
		/// nothing changes.
		/// </summary>
		private void InitializeFormDataByCurrentBatchCode(bool inIsNewOrder)
		{
            Cursor defCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            int customerId = 0;
			IVendor vendorInSelection;
			if (inIsNewOrder)
			{
				vendorInSelection = _appContext.ContextInfo.CurrentVendor;
			}
			else
			{
				vendorInSelection = GetVendorFromSelectedBatchCode();
			}
			if (vendorInSelection != null)
			{
				_currentVendor = vendorInSelection;

				if (!inIsNewOrder)
				{
					_appContext.ContextInfo.HaspSrmDB.HaspGetOrderData(ref _editedOrder, _currentVendor);
					_orderCustomer = GetOrderCustomer(_editedOrder);
					if (_orderCustomer != null)
					{
						customerId = _orderCustomer.ID;
					}
				}
				
				// The customer list is loaded on page 1 sorted by Name; the product array is built
				// before InitFormByOrder, which fills the form's product list from that container.
				InitCustomersList(customerId, string.Empty, 1, "Name");
				InitializeProductInfoArray(_editedOrder, _currentVendor, inIsNewOrder);
				InitFormByOrder(_editedOrder, _currentVendor, inIsNewOrder);
				UpdateFormButtons();
			}

            Cursor.Current = defCursor;
        }

		/// <summary>
		/// Requires _currentVendor to be set, which InitializeFormDataByCurrentBatchCode does
		/// beforehand in CreateNewProductionOrder.
		/// </summary>
		private void InitializeFormBatchCodes()
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				aksProductionOrderForm.SetBatchCode(_currentVendor.Name, _currentVendor);
			}
		}

		/// <summary>
		/// Clears and refills the priority list from _arrayOfOrderPriorityItems inside a begin/end
		/// pair each time a form is initialized.
		/// </summary>
		private void InitializeFormOrderPriorities()
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				aksProductionOrderForm.ClearAllOrderPriorities();
				aksProductionOrderForm.BeginAddOrderPriority();
				if (_arrayOfOrderPriorityItems != null)
				{
					foreach (OrderPriorityItem orderPriorityItem in _arrayOfOrderPriorityItems)
					{
						aksProductionOrderForm.AddOrderPriority(orderPriorityItem.Text, orderPriorityItem);
					}
				}
				aksProductionOrderForm.EndAddOrderPriority();
			}
		}

		/// <summary>
		/// Returns the first priority item with the given ID, or null when none matches.
		/// </summary>
		private OrderPriorityItem GetOrderPriorityItemByID(int inItemID)
		{
			OrderPriorityItem result = null;
			if (_arrayOfOrderPriorityItems != null)
			{
				foreach (OrderPriorityItem orderPriorityItem in _arrayOfOrderPriorityItems)
				{
					if (orderPriorityItem.ID == inItemID)
					{
						result = orderPriorityItem;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the object attached to the selected batch code if it is an IVendor, else null.
		/// </summary>
		private IVendor GetVendorFromSelectedBatchCode()
		{
			IVendor result = null;
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				object selectedBatchCodeParam = aksProductionOrderForm.GetSelectedBatchCodeParam();
				if (selectedBatchCodeParam != null)
				{
					result = selectedBatchCodeParam as IVendor;
				}
			}
			return result;
		}

		private void InitializeOrderProductsInForm(IVendor inVendor)
		{
			_orderProductsContainerManager.InitializeOrderProductsInForm(inVendor);
		}

		/// <summary>
		/// Recomputes the enabled state of the place, produce and batch-code controls from the
		/// cached product count, the free-parameter flag, the selected type and the user's
		/// authorizations. The authorization check comes last, so it overrides everything above it.
		/// </summary>
		private void UpdateFormButtons()
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				aksProductionOrderForm.EnablePlaceOrderButton(_productsInOrderCount > 0 && !_orderHasFreeParams);
				aksProductionOrderForm.EnableProduceNowButton(_productsInOrderCount > 0 && !_orderHasFreeParams);
				aksProductionOrderForm.EnableBatchCodes(_productsInOrderCount == 0);
				// For update orders outside initial mode, place and produce also require the
				// located count to equal the requested count, which must be above 0. Example: 3
				// requested and "3" located enables them, while located text that does not convert
				// gives -1 and keeps them disabled.
				if (_orderTypeByForm == OrderType.kOrderUpdateKeys)
				{
					if (!_initalProductsOnlyModeActive)
					{
						int numberOfRequiredHasps = aksProductionOrderForm.NumberOfHaspsToUpdate;
						int numberOfAlreadyLocatedHasps = AksConvert.ToInt32(aksProductionOrderForm.NumberOfHaspsLocated, -1);
						bool numberOfHaspsEqualsLocatedHasps = numberOfRequiredHasps == numberOfAlreadyLocatedHasps && numberOfRequiredHasps > 0;
						aksProductionOrderForm.SetNumberOfHaspsEqualLocatedHaspsMode(numberOfHaspsEqualsLocatedHasps);
						if (!numberOfHaspsEqualsLocatedHasps)
						{
							aksProductionOrderForm.EnablePlaceOrderButton(false);
							aksProductionOrderForm.EnableProduceNowButton(false);
						}
					}
				}
				else
				{
					if (_orderTypeByForm == OrderType.kOrderProductionKeys)
					{
						// A pre-finalized production-keys order cannot be produced from spectator
						// mode.
						if (_editedOrder.Status == OrderStatusType.kOrderStatusPreFinalized)
						{
							aksProductionOrderForm.AllowProduceNowButtonOnSpectatorMode(false);
						}	
					}	
				}

				// Bitwise test: the user may produce only when every bit of PRODUCE_KEYS is set in
				// UserAuthorizations.
				bool hasAuthorizationToProduceKeys = ((_appContext.ContextInfo.UserAuthorizations & (int)Authorization.PRODUCE_KEYS) == (int)Authorization.PRODUCE_KEYS);
				if (!hasAuthorizationToProduceKeys)
				{
					aksProductionOrderForm.AllowProduceNowButtonOnSpectatorMode(false);
					aksProductionOrderForm.EnableProduceNowButton(false);
				}
			}
		}

		private void InsertInitialOrderAddedRnDActivity()
		{
		}

		/// <summary>
		/// Pairs a priority value with its display text from ServerSideTextStrings.
		/// </summary>
		private static OrderPriorityItem CreateOrderPriorityItem(int inPriority)
		{
			OrderPriorityItem result = new OrderPriorityItem(inPriority,
				ServerSideTextStrings.GetOrderPriorityString(inPriority)
			);
			return result;
		}

		/// <summary>
		/// Creates the customer locator on first use. On OK it assigns the chosen customer to the
		/// edited order and refreshes the cached customer, the list and the displayed details;
		/// nothing happens without a current vendor.
		/// </summary>
		private void SearchCustomer()
		{
			if (_locateCustomerFormManager == null)
			{
				_locateCustomerFormManager = new PrilerenLocateCustomerFormManager(_appContext);
			}
			if (_locateCustomerFormManager != null && _currentVendor != null)
			{
				AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
				if (aksProductionOrderForm != null)
				{
					int customerID;
					DialogResult result = _locateCustomerFormManager.ShowLocateCustomer(_currentVendor, aksProductionOrderForm.CustomerID, out customerID);
					if (result == DialogResult.OK)
					{
						_editedOrder.CustomerID = customerID;
						_orderCustomer = GetOrderCustomer(_editedOrder);
						InitCustomersList(customerID, string.Empty, 1, "Name");
						InitializeCustomerDetailsInForm(_editedOrder);
					}
				}
			}
		}

		/// <summary>
		/// Creates a customer for the selected batch-code vendor and, on OK, makes it the order's
		/// customer and refreshes the list from page 1.
		/// </summary>
		private void CreateNewCustomer()
		{
			if (_editCustomerFormManager != null)
			{
				IVendor vendor = GetVendorFromSelectedBatchCode();
				ICustomer customer;
				DialogResult result = _editCustomerFormManager.CreateNewCustomer(vendor, out customer);
				if (result == DialogResult.OK && customer != null)
				{
					_orderCustomer = customer;
					_editedOrder.CustomerID = customer.ID;
					AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
					if (aksProductionOrderForm != null)
					{
						InitCustomersList(0, string.Empty, 1, "Name");
						InitializeCustomerDetailsInForm(_editedOrder);
					}
				}
			}
		}

		/// <summary>
		/// Opens the editor for the customer ID shown in the form and, on OK, reloads that customer
		/// into the order and the form; an ID that fails IsIdValid does nothing.
		/// </summary>
		private void ViewCustomerDetails()
		{
			if (_editedOrder != null && _currentVendor != null)
			{
				AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
				if (aksProductionOrderForm != null)
				{
					int customerID = AksConvert.ToInt32(aksProductionOrderForm.CustomerID, 0);
					if (Aladdin.Utilities.AksUtils.Rtf.Helpers.IsIdValid(customerID) && _editCustomerFormManager != null)
					{
						ICustomer customer = _appContext.ContextInfo.HaspSrmDB.HaspGetNewCustomer(customerID);
						_appContext.ContextInfo.HaspSrmDB.HaspGetCustomerData(ref customer);
						DialogResult result = _editCustomerFormManager.EditCustomer(customer, _currentVendor);
						if (result == DialogResult.OK)
						{
							_editedOrder.CustomerID = customerID;
							_orderCustomer = GetOrderCustomer(_editedOrder);
							InitCustomersList(customerID, string.Empty, 1, "Name");
							InitializeCustomerDetailsInForm(_editedOrder);
						}
					}
				}
			}
		}

		/// <summary>
		/// Refreshes the order's status from the database after a cancelled production. If this
		/// click had finalized the order and it is still finalized, it is un-finalized and the form
		/// returns to edit mode.
		/// </summary>
		private void UpdateFormAfterCancellation(bool inSaveAndProduceMode)
		{
			_newOrderMode = false;
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				IOrder localEditedOrder;
				FdbReturnCode rv = _appContext.ContextInfo.HaspSrmDB.HaspGetOrderData(_editedOrder.ID, out localEditedOrder);
				if (rv == FdbReturnCode.FDB_SUCCESS)
				{
					// atualizar o status mas não a descrição sob pena de perda de informação
					_editedOrder.Status = localEditedOrder.Status;

					if (inSaveAndProduceMode && _editedOrder.Status == OrderStatusType.kOrderStatusFinalized)
					{
						rv = _appContext.ContextInfo.HaspSrmDB.HaspUnFinalizeOrder(ref _editedOrder);
                        
						if (rv == FdbReturnCode.FDB_SUCCESS)
						{
							_editedOrder.Status = OrderStatusType.kOrderStatusOpened;
							aksProductionOrderForm.ActivateSpectatorMode(false);
							aksProductionOrderForm.AllowDescriptionUpdateModeActive(false);
						}
					}

					_orderProductsContainerManager.InitializeOrderProductsInForm(_currentVendor);

					UpdateFormButtons();					
				}
			}
		}

		private void ClearCustomerDetails()
		{
			_orderCustomer = null;
			InitializeCustomerDetailsInForm(_editedOrder);
		}

		/// <summary>
		/// Only for opened orders whose customer field is empty is the customer link removed from
		/// the stored order; otherwise this returns FDB_SUCCESS.
		/// </summary>
		private FdbReturnCode RemoveCustomerFromOrder()
		{
			FdbReturnCode rv = FdbReturnCode.FDB_SUCCESS;
			if (_editedOrder.Status == OrderStatusType.kOrderStatusOpened)
			{
				AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
				if (aksProductionOrderForm != null && aksProductionOrderForm.CustomerID == string.Empty)
				{
					rv = _appContext.ContextInfo.HaspSrmDB.HaspRemoveCustormerFromOrder(_editedOrder.ID);
				}
			}
			return rv;
		}

		/// <summary>
		/// Caches the product count and free-parameter flag that UpdateFormButtons reads, then
		/// refreshes the buttons.
		/// </summary>
		private void _orderProductsContainerManager_ContainerInitialize(object sender, OrderProductContainerInitializeEventArgs e)
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				_productsInOrderCount = e.ProductsInOrderCount;
				_orderHasFreeParams = e.OrderHasFreeParams;
			}
			UpdateFormButtons();
		}

		private void Form_NumberOfHaspsUpdateChanged(object sender, EventArgs e)
		{
			UpdateFormButtons();
		}

		/// <summary>
		/// Selecting plain keys also turns the confirmation prompt off and clears it, since that
		/// type does not offer confirmation.
		/// </summary>
		private void Form_OrderTypeKeysSelected(object sender, EventArgs e)
		{
			_orderTypeByForm = OrderType.kOrderProductionKeys;

			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				aksProductionOrderForm.EnablePrompConfirmation(false);
                aksProductionOrderForm.PrompForConfirmation = false;
			}

			OrderTypeChangedAction();
		}

		private void Form_OrderTypeProductKeySelected(object sender, EventArgs e)
		{
			_orderTypeByForm = OrderType.kOrderProductKeys;
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				aksProductionOrderForm.EnablePrompConfirmation(true);
			}
			OrderTypeChangedAction();
		}

		/// <summary>
		/// Shows how many keys the locator currently holds as chosen, so the located count follows
		/// the locator when the user switches back to the update type.
		/// </summary>
		private void Form_OrderTypeUpdateSelected(object sender, EventArgs e)
		{
			_orderTypeByForm = OrderType.kOrderUpdateKeys;
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null && _locateHaspKeysFormManager != null)
			{
				List<IKey> arrayOfKeysInOrder;
				_locateHaspKeysFormManager.GetChosenKeysUpdates(out arrayOfKeysInOrder);
				if (arrayOfKeysInOrder != null)
				{
					aksProductionOrderForm.NumberOfHaspsLocated = arrayOfKeysInOrder.Count.ToString();
				}
				aksProductionOrderForm.EnablePrompConfirmation(true);
			}
			OrderTypeChangedAction();
		}

		/// <summary>
		/// Copies the form's type into the edited order and rebuilds the product list for it; the
		/// product container's initialize event then refreshes the cached counts before the buttons
		/// are updated here.
		/// </summary>
		private void OrderTypeChangedAction()
		{
			AksProductionOrderForm aksProductionOrderForm = _managedForm as AksProductionOrderForm;
			if (aksProductionOrderForm != null)
			{
				_editedOrder.Type = _orderTypeByForm;
				_orderProductsContainerManager.InitializeOrderProductsInForm(_currentVendor);
			}
			UpdateFormButtons();
		}
	}
}

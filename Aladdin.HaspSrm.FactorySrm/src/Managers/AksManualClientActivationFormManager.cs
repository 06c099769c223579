/*
 * Runs a modal dialog that turns a customer C2V file and a product key into a V2C activation file,
 * and lets the user inspect, enable, disable and extend that product key. The user picks the C2V
 * and output paths, which are kept in fields. The generate button then reads the C2V, asks the
 * factory database to activate the key and writes the returned V2C. The generate event is
 * cancelled whenever that fails. Key actions that succeed call Form_GetDetailsClick to refresh
 * what the form shows. When activation reports an empty container, a termination dialog is opened
 * instead; it shares the same path fields and output-directory handler, with _terminateMode
 * marking that it is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.Utilities.AksUtils.Rtf;
using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
	public class AksManualClientActivationFormManager : AksFormManager
	{
		/// <summary>
		/// Created anew each time activation reports an empty container, and still referenced after
		/// that termination dialog closes.
		/// </summary>
		AksTerminateContainerFormManager _aksTerminateContainerFormManager;
		/// <summary>
		/// True only while the termination dialog is open: it stops a second termination dialog
		/// being started and lets Form_OutputDirectoryButtonClick pass a newly chosen V2C path to
		/// it.
		/// </summary>
		bool _terminateMode;

		/// <summary>
		/// Set by the file dialogs and cleared on each ShowManualClientActivation; an empty or
		/// missing C2V path makes GetC2VContentFromFile return an empty string.
		/// </summary>
		string _pathToC2V = string.Empty;
		string _pathToV2C = string.Empty;
		string _productKey = string.Empty;

		/// <summary>
		/// Handlers are attached once here and stay attached for the manager's lifetime, so every
		/// showing of the form reuses them.
		/// </summary>
		public AksManualClientActivationFormManager(MainAppContext inApplicationContext)
			: base(inApplicationContext, new AksManualClientActivationForm(GetResourcesString(HaspSrmStringID.CSR_ActivationsTemplate)))
		{
			var form = _managedForm as AksManualClientActivationForm;
			if (form != null)
			{
				form.GenerateFileButtonClick += Form_GenerateFileButtonClick;
				form.C2VFilenameButtonClick += Form_C2VFilenameButtonClick;
				form.OutputDirectoryButtonClick += Form_OutputDirectoryButtonClick;
				form.GetDetailsClick += Form_GetDetailsClick;
				form.ViewCustomerClick += Form_ViewCustomerClick;
				form.ViewOrderClick += Form_ViewOrderClick;
				form.SetAbilityClick += Form_SetAbilityClick;
				form.IncreaseClick += Form_IncreaseClick;
			}
		}

		/// <summary>
		/// Does nothing if the key box is empty or the user answers anything but Yes; after a
		/// successful increase the details are reloaded so the remaining count shows the new limit.
		/// </summary>
		void Form_IncreaseClick(object sender, EventArgs e)
		{
			var form = _managedForm as AksManualClientActivationForm;
			if (form != null)
			{
				var key = form.ProductActivationKey;
				if (!string.IsNullOrEmpty(key))
				{
					var title = GetResourcesString(HaspSrmStringID.CSR_IncreaseProductKeyActivations_Title);
					var msg = string.Format(GetResourcesString(HaspSrmStringID.CSR_IncreaseProductKeyActivations_Message));
					var result = ShowQuestionMsg(title, msg);
					if (result == DialogResult.Yes)
					{
						var rc = _appContext.ContextInfo.HaspSrmDB.IncreaseProductKeyActivations(key);
						if (rc == FdbReturnCode.RC_OK)
						{
							Form_GetDetailsClick(null, new EventArgs());
							return;
						}

						// A pending-order count of 0 means an already-activated result is reported
						// with the "already updated" message, not the pending-orders one.
						HandlePKReturnCode(
							rc,
							0,
							null,
							GetResourcesString(HaspSrmStringID.CSR_IncreaseProductKeyActivations_Title),
							GetResourcesString(HaspSrmStringID.CSR_IncreaseProductKeyActivations_Error));
					}
				}
			}
		}

		/// <summary>
		/// Follows the labels from Form_GetDetailsClick: ability true means the key shows as
		/// enabled, so it is disabled, and false means it is enabled; a null ability, empty key or
		/// order id of 0 or less does nothing.
		/// </summary>
		void Form_SetAbilityClick(object sender, EventArgs e)
		{
			var form = _managedForm as AksManualClientActivationForm;
			if (form != null)
			{
				var ability = form.GetAbility();
				if (ability != null)
				{
					var pk = form.ProductActivationKey;
					if (!string.IsNullOrEmpty(pk))
					{
						var orderId = form.GetOrderId();
						if (orderId > 0)
						{
							FdbReturnCode rc;
							if (ability == true)
							{
								rc = _appContext.ContextInfo.HaspSrmDB.DisableProductKey(orderId, pk);
								if (rc != FdbReturnCode.RC_OK)
								{
									HandlePKReturnCode(
										rc,
										0,
										null,
										GetResourcesString(HaspSrmStringID.CSR_Disable_Error_Title),
										GetResourcesString(HaspSrmStringID.CSR_Disable_Error));
								}
							}
							else
							{
								rc = _appContext.ContextInfo.HaspSrmDB.EnableProductKey(orderId, pk);
								if (rc != FdbReturnCode.RC_OK)
								{
									HandlePKReturnCode(
										rc,
										0,
										null,
										GetResourcesString(HaspSrmStringID.CSR_Enable_Error_Title),
										GetResourcesString(HaspSrmStringID.CSR_Enable_Error));
								}
							}

							// Details are reloaded only on success; failures were already reported
							// above.
							if (rc == FdbReturnCode.RC_OK)
							{
								Form_GetDetailsClick(null, new EventArgs());
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Silently does nothing when the order id is not positive, the order cannot be read, or
		/// its vendor is not found.
		/// </summary>
		void Form_ViewOrderClick(object sender, EventArgs e)
		{
			var form = _managedForm as AksManualClientActivationForm;
			if (form != null)
			{
				var orderId = form.GetOrderId();
				IOrder order;
				if ((orderId > 0) && (_appContext.ContextInfo.HaspSrmDB.HaspGetOrderData(orderId, out order) == FdbReturnCode.RC_OK) && (order != null)
					)
				{
					var vendor = _appContext.ContextInfo.GetVendorById(order.VendorID);
					if (vendor != null)
					{
						var productionOrderForm = new AksProductionOrderFormManager(_appContext);
						productionOrderForm.EditProductOrder(order, vendor, true, false);
					}
				}
			}
		}

		void Form_ViewCustomerClick(object sender, EventArgs e)
		{
			var form = _managedForm as AksManualClientActivationForm;
			if (form != null)
			{
				var customerId = form.GetCustomerId();
				if (customerId > 0)
				{
					// A customer object is built for the id and passed by reference to be loaded;
					// the viewer opens only if loading returns RC_OK, the result is non-null and
					// the vendor exists.
					var customer = _appContext.ContextInfo.HaspSrmDB.HaspGetNewCustomer(customerId);
					if ((_appContext.ContextInfo.HaspSrmDB.HaspGetCustomerData(ref customer) == FdbReturnCode.RC_OK) && (customer != null))
					{
						var vendor = _appContext.ContextInfo.GetVendorById(customer.VendorID);
						if (vendor != null)
						{
							var editCustomerForm = new AksEditCustomerFormManager(_appContext);
							editCustomerForm.ViewCustomer(customer, vendor);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads the key's state, activation counts and order from the database and pushes them to
		/// the form as labels and numbers; a failed read goes through HandlePKReturnCode instead.
		/// </summary>
		void Form_GetDetailsClick(object sender, EventArgs e)
		{
			var form = _managedForm as AksManualClientActivationForm;
			if (form != null)
			{
				var pk = form.ProductActivationKey;
				if (!string.IsNullOrEmpty(pk))
				{
					bool ability;
					int status, activations, activationLimit, orderId;
					var rc = _appContext.ContextInfo.HaspSrmDB.GetProductKeyData(pk, out ability, out status, out activations, out activationLimit, out orderId);
					if (rc == FdbReturnCode.RC_OK)
					{
						var availability = (ability)
												? GetResourcesString(HaspSrmStringID.Enabled)
												: GetResourcesString(HaspSrmStringID.Disabled);
						var abilityButtonText = (ability)
														? GetResourcesString(HaspSrmStringID.Disable)
														: GetResourcesString(HaspSrmStringID.Enable);

						// The key's order names its customer; what is left is the limit less the activations made.
						IOrder order;
						// If the order cannot be read the form gets 0 as customer id; for example
						// with limit 10 and 3 activations the form shows 10 and 7.
						var customerId = (_appContext.ContextInfo.HaspSrmDB.HaspGetOrderData(orderId, out order) == FdbReturnCode.RC_OK && order != null) ? order.CustomerID : 0;
						form.SetProductKeyDetails(ability, availability, abilityButtonText, customerId, orderId, activationLimit, activationLimit - activations);
					}
					else
					{
						HandlePKReturnCode(
							rc,
							0,
							null,
							GetResourcesString(HaspSrmStringID.CSR_GetDetails_Error_Title),
							GetResourcesString(HaspSrmStringID.CSR_GetDetails_Error));
					}
				}
			}
		}

		/// <summary>
		/// Clears the paths and key from any earlier showing so a new session cannot reuse old
		/// files; returns None if the managed form is not this type.
		/// </summary>
		public DialogResult ShowManualClientActivation()
		{
			var result = DialogResult.None;

			var form = _managedForm as AksManualClientActivationForm;
			if (form != null)
			{
				_pathToV2C = string.Empty;
				_pathToC2V = string.Empty;
				_productKey = string.Empty;
				result = form.ShowDialog();
			}

			return result;
		}

		/// <summary>
		/// Maps a database result to a message. inPendingOrdersCount is read only for the
		/// already-activated case, and inMsgParam (null treated as empty) only for the empty-C2V
		/// case. For example, an already-activated result with 2 pending orders formats the
		/// pending-orders text with message and 2.
		/// </summary>
		void HandlePKReturnCode(FdbReturnCode inRc, int inPendingOrdersCount, string inMsgParam, string title, string message)
		{
			var param = string.Empty;
			if (inMsgParam != null)
			{
				param = inMsgParam;
			}

			switch (inRc)
			{
				case FdbReturnCode.RC_OK:
					{
						var msg = GetResourcesString(HaspSrmStringID.ACTIVATION_Success);
						// The success text names the V2C path, so this reads correctly only after
						// the file was written there.
						msg = string.Format(msg, _pathToV2C);

						ShowInfoMsg(title, msg);
					}
					break;

				case FdbReturnCode.RC_PK_ALREADY_ACTIVATED_NO_PENDING_ORDERS:
					{
						if (inPendingOrdersCount > 0)
						{
							var msg = GetResourcesString(HaspSrmStringID.ACTIVATION_Pending_Orders);
							msg = string.Format(msg, message, inPendingOrdersCount);
							ShowErrorMsg(title, msg);
						}
						else
						{
							var msg = GetResourcesString(HaspSrmStringID.ACTIVATION_Already_Updated);
							msg = string.Format(msg, message);
							ShowErrorMsg(title, msg);
						}
					}
					break;

				case FdbReturnCode.RC_PK_ACTIVATION_KEY_IS_INCORRECT:
					{
						var msg = GetResourcesString(HaspSrmStringID.ACTIVATION_Poduct_Key_Incorrect);
						msg = string.Format(msg, message);
						ShowErrorMsg(title, msg);
					}
					break;

				// No message is shown here; the termination dialog is opened instead, unless one
				// is already open, which prevents nesting.
				case FdbReturnCode.RC_PK_CONTAINER_IS_EMPTY:
					var errorParam = AksToolbox.GetString(HaspSrmStringID.INFO_Terminate_Key_ERROR);
					if (!_terminateMode)
					{
						GenerateTerminateV2C(errorParam);						
					}
					break;

				case FdbReturnCode.RC_PK_C2V_EMPTY:
					var emptyMsg = string.Format(GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Error_C2v_Empty), param);
					ShowErrorMsg(title, string.Format("{0}\r\n{1}", message, emptyMsg));
					break;

				default:
					// The translated return code becomes the first argument and the caller's title
					// is passed on with the generic error text.
					var msgTitle = FactorySrmResultMapper.Translate(inRc);
					var defaultMsg = GetResourcesString(HaspSrmStringID.ACTIVATION_Default_Error);
					ShowErrorMsg(msgTitle, title, defaultMsg);
					break;
			}
		}

		/// <summary>
		/// Termination has only two outcomes: success, naming the written V2C path, or a generic
		/// clearing failure titled by the translated code.
		/// </summary>
		void HandleTerminationReturnCode(FdbReturnCode inRc)
		{
			var title = GetResourcesString(HaspSrmStringID.ACTIVATION_Clearing_Title);

			switch (inRc)
			{
				case FdbReturnCode.RC_OK:
					{
						var msg = GetResourcesString(HaspSrmStringID.ACTIVATION_Clearing_Success);
						msg = string.Format(msg, _pathToV2C);

						ShowInfoMsg(title, msg);
					}
					break;

				default:
					{
						var msgTitle = FactorySrmResultMapper.Translate(inRc);
						var defaultMsg = GetResourcesString(HaspSrmStringID.ACTIVATION_Clearing_Failure);
						ShowErrorMsg(msgTitle, title, defaultMsg);
					}
					break;
			}
		}

		/// <summary>
		/// Opens the termination dialog modally with _terminateMode set for its whole duration. Its
		/// generate button runs GenerateTerminationKey, and it shares the output-directory handler,
		/// so the same _pathToC2V and _pathToV2C fields drive both dialogs. If it ends with OK, the
		/// activation form is closed too.
		/// </summary>
		void GenerateTerminateV2C(string inErrorMsg)
		{
			_terminateMode = true;
			_aksTerminateContainerFormManager = new AksTerminateContainerFormManager(_appContext);
			_aksTerminateContainerFormManager.GenerateButtonClick += Form_GenerateTerminationButtonClick;
			_aksTerminateContainerFormManager.OutputDirectoryButtonClick += Form_OutputDirectoryButtonClick;

			_aksTerminateContainerFormManager.PathToV2C = _pathToV2C;
			var result = _aksTerminateContainerFormManager.ShowTerminateContainer(inErrorMsg);

			if (result == DialogResult.OK)
			{
				var form = _managedForm as AksManualClientActivationForm;
				if (form != null)
				{
					form.Close();
				}
			}

			_terminateMode = false;
		}

		/// <summary>
		/// Success needs RC_OK and a non-empty V2C, and only then is the file written. An RC_OK
		/// with empty V2C gets the generic failure message. Any other code, success included, goes
		/// to HandlePKReturnCode. If session validation fails, pendingOrders stays the empty list,
		/// so its count is 0.
		/// </summary>
		bool GenerateActivationKey()
		{
			var success = false;
			var pendingOrders = new List<IPendingOrder>();
			var c2V = GetC2VContentFromFile(_pathToC2V);
			var rc = _appContext.ContextInfo.HaspSrmDB.HaspValidateSession();
			if (rc == FdbReturnCode.RC_OK)
			{
				string v2C;
				rc = _appContext.ContextInfo.HaspSrmDB.HaspActivate(_productKey, c2V, out v2C, out pendingOrders);
				if (rc == FdbReturnCode.RC_OK && v2C != string.Empty)
				{
					success = true;
					Helpers.WriteTextToFile(_pathToV2C, v2C);
				}
			}

			if (rc == FdbReturnCode.RC_OK && !success)
			{
				ShowErrorMsg(GetResourcesString(HaspSrmStringID.ACTIVATION_Title), GetResourcesString(HaspSrmStringID.ACTIVATION_Failure));
			}
			else
			{
				HandlePKReturnCode(rc, pendingOrders.Count, _pathToC2V, GetResourcesString(HaspSrmStringID.ACTIVATION_Title), GetResourcesString(HaspSrmStringID.ACTIVATION_Failure));
			}

			return success;
		}

		/// <summary>
		/// Same pattern as GenerateActivationKey but with no session check and no pending orders;
		/// the C2V file is re-read from _pathToC2V.
		/// </summary>
		bool GenerateTerminationKey()
		{
			var success = false;
			var c2V = GetC2VContentFromFile(_pathToC2V);
			string v2C;

			var rc = _appContext.ContextInfo.HaspSrmDB.HASPProductionTerminateKey(c2V, out v2C);
			if (rc == FdbReturnCode.RC_OK && v2C != string.Empty)
			{
				success = true;
				Helpers.WriteTextToFile(_pathToV2C, v2C);
			}

			if (rc == FdbReturnCode.RC_OK && !success)
			{
				ShowErrorMsg(GetResourcesString(HaspSrmStringID.ACTIVATION_Clearing_Title), GetResourcesString(HaspSrmStringID.ACTIVATION_Clearing_Failure));
			}
			else
			{
				HandleTerminationReturnCode(rc);
			}

			return success;
		}

		/// <summary>
		/// A missing file yields an empty string rather than an exception, leaving the database
		/// call to report the problem.
		/// </summary>
		static string GetC2VContentFromFile(string inC2VFilename)
		{
			var c2V = string.Empty;
			if (File.Exists(inC2VFilename))
			{
				using (var fs = new FileStream(inC2VFilename, FileMode.Open, FileAccess.Read))
				{
					using (var sr = new StreamReader(fs))
					{
						c2V = sr.ReadToEnd();
					}
				}
			}

			return c2V;
		}

		/// <summary>
		/// The product key is read at click time; cancelling the event when generation fails tells
		/// the form the attempt did not succeed.
		/// </summary>
		void Form_GenerateFileButtonClick(object sender, CancelEventArgs e)
		{
			var success = false;
			var form = _managedForm as AksManualClientActivationForm;
			if (form != null)
			{
				_productKey = form.ProductActivationKey;
				success = GenerateActivationKey();
			}

			e.Cancel = !success;
		}

		void Form_GenerateTerminationButtonClick(object sender, CancelEventArgs e)
		{
			var success = GenerateTerminationKey();
			e.Cancel = !success;
		}

		void Form_C2VFilenameButtonClick(object sender, EventArgs e)
		{
			var form = _managedForm as AksManualClientActivationForm;
			if (form != null)
			{
				// Starts in the last C2V folder and stores the chosen file's folder back into the
				// settings for next time.
				var fileDialog = new OpenFileDialog {InitialDirectory = AksSettings.GetAksSettings().C2VSessionLocation};
				fileDialog.Filter = GetResourcesString(HaspSrmStringID.FILES_C2V_Filter);
				fileDialog.RestoreDirectory = true;

				var result = fileDialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					_pathToC2V = fileDialog.FileName;
					form.C2VFilename = fileDialog.FileName;
					AksSettings.GetAksSettings().C2VSessionLocation =
						Helpers.GetDirectoryFromFileName(fileDialog.FileName);
				}
			}
		}

		void Form_OutputDirectoryButtonClick(object sender, EventArgs e)
		{
			var form = _managedForm as AksManualClientActivationForm;
			if (form != null)
			{
				var fileDialog = new SaveFileDialog { InitialDirectory = AksSettings.GetAksSettings().V2CSessionLocation };
				// Proposes a file named from the current formatted date and time with a .v2c
				// extension.
				fileDialog.FileName = Helpers.GetFormatedDateTime() + ".v2c";
				fileDialog.Filter = GetResourcesString(HaspSrmStringID.FILES_V2C_Filter);
				fileDialog.DefaultExt = "v2c";
				fileDialog.RestoreDirectory = true;

				var result = fileDialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					_pathToV2C = fileDialog.FileName;
					AksSettings.GetAksSettings().V2CSessionLocation =
						Helpers.GetDirectoryFromFileName(fileDialog.FileName);
					form.OutputV2CFilename = _pathToV2C;

					// The new path is forwarded only while the termination dialog is open;
					// otherwise it affects just the activation form.
					if (_aksTerminateContainerFormManager != null)
					{
						if (_terminateMode)
						{
							_aksTerminateContainerFormManager.PathToV2C = _pathToV2C;	
						}
					}
				}
			}
		}
	}
}

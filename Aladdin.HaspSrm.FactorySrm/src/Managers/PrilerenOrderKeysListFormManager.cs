/*
 * Shows a modal list of the keys recorded for one order. ViewOrdersKeyList stores the order and
 * caption, then InitializeOrderKeysForm queries the database by order ID and fills the form's tree
 * list. The dialog is shown only if that fill succeeds. A failed query shows an error message
 * instead. A single form instance is created in the constructor and reused on every call.
 */
using System;
using System.Windows.Forms;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
	internal class AksOrderKeysListFormManager : AksFormManager
	{
		#region Private members

		/// <summary>
		/// Starts as UnknownTopic and is replaced by the value passed to the constructor.
		/// </summary>
		private AksHelpTopicIDMapper.HelpTopicID	_helpTopicID	= AksHelpTopicIDMapper.HelpTopicID.UnknownTopic;

		// temporary variables
		private IOrder								_order			= null;

		// Form variables
		private String								_caption		= String.Empty;

		#endregion
		#region Constructor
		public AksOrderKeysListFormManager(MainAppContext inApplicationContext, AksHelpTopicIDMapper.HelpTopicID helpTopicID) : base(inApplicationContext, new AksOrderKeysListForm())
		{
			_helpTopicID = helpTopicID;
		}
		#endregion

		#region Public
		public DialogResult ViewOrdersKeyList(IOrder inOrder)
		{
			// Set before InitializeOrderKeysForm runs, because that method reads _order and
			// _caption.
			_order = inOrder;

			_caption = AksFormManager.GetResourcesString(HaspSrmStringID.ORDER_KEYS_Order_Keys);
			
			AksOrderKeysListForm vm_PrilerenOrderKeysListForm = _managedForm as AksOrderKeysListForm;
			if (vm_PrilerenOrderKeysListForm != null)
			{
				vm_PrilerenOrderKeysListForm.Text = _caption;

				// Open dialog
				// Initialize the keys list form
				bool isKeysListInitialized = InitializeOrderKeysForm();
				if (isKeysListInitialized)
				{
					vm_PrilerenOrderKeysListForm.ShowDialog();
				}
			}
			
			// The caller gets OK whether the list was shown or an error was displayed instead.
			return DialogResult.OK;
		}

		#endregion

		#region Private

		private bool InitializeOrderKeysForm()
		{
			bool result = false;
			
			// Try to collect the relevant keys
			AksOrderKeysListForm vm_PrilerenOrderKeysListForm = _managedForm as AksOrderKeysListForm;
			if (vm_PrilerenOrderKeysListForm != null && _order != null)
			{
				vm_PrilerenOrderKeysListForm.SetHelpTopicID(_helpTopicID);

				//	Get Order Keys
				System.Collections.Generic.List<IKey> keysList;
				// keysList is filled through the out parameter, keyed by the stored order's ID.
				FdbReturnCode returnCode = _appContext.ContextInfo.HaspSrmDB.HASPGetOrderKeysList(_order.ID, out keysList);

				// HASP_SRM_NOT_FOUND is handled like success and goes down the same fill path. Any
				// other code shows an error and leaves result false, so the dialog is not shown.
				if((returnCode == FdbReturnCode.HASP_STATUS_OK)||(returnCode ==  FdbReturnCode.HASP_SRM_NOT_FOUND))
				{
					// The form is reused across calls, so rows from an earlier order are cleared
					// first.
					vm_PrilerenOrderKeysListForm.CleanTreeList();
					vm_PrilerenOrderKeysListForm.BegineUpdateTreeList();

					// iterate all the keys, collect the relevant keys according to key type
					foreach (IKey key in keysList)
					{
						// A creation date that fails to parse becomes DateTime.MinValue and is
						// shown as that date.
						DateTime dateTime = GetDateTimeFromCreationDate(key.CreationDate);

						string keyType = ServerSideTextStrings.GetKeyTypeNameString(key.KeyType);

						vm_PrilerenOrderKeysListForm.AddKeyToTreeList(key.KeyIdentifier.ToString(),
																 dateTime.ToString(),
																 keyType,
																 key.KeyType,
																 key.ProductionComment,
																 key);
					}

					vm_PrilerenOrderKeysListForm.EndUpdateTreeList();
					
					result = true;
				}
				else
				{
					// Show error and exit
					ShowErrorMsg(FactorySrmResultMapper.Translate(returnCode),
								 _caption, GetResourcesString(HaspSrmStringID.ORDER_KEYS_Order_Keys_Error));
				}
			}

			return result;
		}

		/// <summary>
		/// Unparseable or null input is swallowed by the catch. For example, "abc" returns new
		/// DateTime(), which is 01/01/0001 00:00.
		/// </summary>
		private static DateTime GetDateTimeFromCreationDate(string inCreationDate)
		{
			DateTime dateTime;
			dateTime = new DateTime();

			try
			{
				dateTime = DateTime.Parse(inCreationDate);
			}
			catch
			{
			}

			return dateTime;
		}
			
		#endregion // Private

	} // public class PrilerenOrderKeysListFormManager
}

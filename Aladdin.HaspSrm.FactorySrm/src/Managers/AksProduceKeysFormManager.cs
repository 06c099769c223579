/*
 * Runs a modal dialog that burns the keys of one production order onto a locally connected master
 * HASP key, one key per Burn Now click. Produce reloads the counters from the factory database,
 * fills the form and shows it. The form's burn timer then polls _burnProgress under
 * _burnProgressLocker and starts a worker thread for each step: read the key's C2V and get a
 * server V2C, handle pending orders or an already formatted key if needed, then apply the V2C.
 * Each worker publishes its next step last, and the BurnComplete branch refreshes the form,
 * reports errors and clears the per-burn fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.VendorCenter.HaspApi;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class AksProduceKeysFormManager : AksFormManager
    {
        #region Constructor(s)

        /// <summary>
        /// Creates the form through the base class, builds the pending-orders and order-keys-list
        /// helper managers, and subscribes to the form's button and timer events. The subscriptions
        /// happen only when the managed form really is an AksProduceKeysForm.
        /// </summary>
        public AksProduceKeysFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksProduceKeysForm())
        {
            _aksPendingOrdersViewManager = new AksPendingOrdersViewManager(inApplicationContext);
            _aksOrderKeysListFormManager = new AksOrderKeysListFormManager(inApplicationContext, AksHelpTopicIDMapper.HelpTopicID.ProduceHLKeys);
            AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
            if (managedProduceKeysForm != null)
            {
                managedProduceKeysForm.OpenOrderButtonClick += Form_OpenOrderButtonClick;
                managedProduceKeysForm.BurnNowButtonClick += Form_BurnNowButtonClick;
                managedProduceKeysForm.CancelBurnButtonClick += Form_CancelBurnButtonClick;
                managedProduceKeysForm.ProduceLaterButtonClick += Form_ProduceLaterButtonClick;
                managedProduceKeysForm.DoneButtonClick += Form_DoneButtonClick;
                managedProduceKeysForm.BurnTimerEvent += Form_BurnTimerEvent;
                managedProduceKeysForm.ViewOrderKeysButtonClick += Form_ViewOrderKeysButtonClick;
            }
        }

        /// <summary>
        /// Runs the main constructor first, then changes only the caption of the open-order button:
        /// View Order in spectator mode, Open Order otherwise.
        /// </summary>
        public AksProduceKeysFormManager(MainAppContext inApplicationContext, bool inIsSpectatorMode) : this(inApplicationContext)
        {
            AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
            if (managedProduceKeysForm != null)
            {
                managedProduceKeysForm.OpenViewOrderButtonText = inIsSpectatorMode ? GetResourcesString(HaspSrmStringID.PRODUCTION_View_Order) : GetResourcesString(HaspSrmStringID.PRODUCTION_Open_Order);
            }
        }

        #endregion

        #region Declaration(s)

        // controls state for each form state

        // ReSharper disable once InconsistentNaming
        readonly ProduceKeysFormControlsState[] _arrayOfControlsState = 
		{
            new ProduceKeysFormControlsState(
                true, true, true, false, false, true, true, false, true),
            new ProduceKeysFormControlsState(
                true, true, true, false, false, true, true, false, true),
            new ProduceKeysFormControlsState(
                false, false, false, true, true, false, false, false, true),
            new ProduceKeysFormControlsState(
                true, true, true, false, false, false, false, true, false)
        };
		
		// burn keys loop control members
		readonly object _burnProgressLocker = new object();
		/// <summary>
		/// Current step of the burn loop. Worker threads write it and the timer handler reads it,
		/// and every access in this class goes through _burnProgressLocker. It starts at None, the
		/// enum's zero value, until Burn Now sets BurnRequest.
		/// </summary>
		BurnProgress _burnProgress;
		/// <summary>
		/// Outcome of the last worker step. EndBurnUpdateForm reads it, and the BurnComplete branch
		/// resets it to Failure.
		/// </summary>
		BurnResult _burnResault = BurnResult.Failure;
		private string _caption = string.Empty;

		/// <summary>
		/// C2V read from the key in step 01. It is kept so the pending-orders and format steps can
		/// reuse it without reading the key again.
		/// </summary>
		string _haspContainerC2V = string.Empty;
        /// <summary>
        /// HASP error from the last burn attempt, shown by RunHandleHaspError when the loop
        /// completes. GenerateOrderUpdate always overwrites it, and BurnKey overwrites it when the
        /// update fails.
        /// </summary>
        HaspError _haspError = HaspError.Virtual;
		string _productionComment = string.Empty;
		/// <summary>
		/// Indexes _arrayOfControlsState, so its enum value must stay within the four rows of that
		/// table.
		/// </summary>
		ProduceKeysFormState _produceKeysFormCurrentState;
		/// <summary>
		/// Factory database result of the last step. Any value other than OK produces an error
		/// message when the loop completes.
		/// </summary>
		FdbReturnCode _returnCode = FdbReturnCode.StandardError;
		/// <summary>
		/// V2C returned by the server for the inserted key. BurnKey takes a copy of it before
		/// applying it.
		/// </summary>
		string _serverV2C = string.Empty;
		private string _title = string.Empty;


        // ---------------------------------------------------------------
        // current inserted HASP key data
		HaspContainer _haspContainer;

        // number of active connections to the same HASP key
		int _connectedKeysNum;

		// burned keys counters
		int _burnedKeysCount;
		/// <summary>
		/// Keys of the order still to burn, computed as KeyCount minus the produced count. Zero or
		/// less switches the form to NoMoreBurning.
		/// </summary>
		int _remainingKeysToBurn;
		/// <summary>
		/// One-based number of the next key, shown in the insert and burning prompts. It is always
		/// the burned count plus one.
		/// </summary>
		int _burnNextKeyID;
		
		IVendor _currentVendor;
		/// <summary>
		/// Backing delegate for OpenOrderButtonClick, so that Form_OpenOrderButtonClick can test it
		/// for null and invoke it directly.
		/// </summary>
		AksOpenOrderButtonClickDelegate _openOrderButtonClickEvent;
		/// <summary>
		/// Pending orders the server reported in step 01. The timer passes them to the overwrite
		/// dialog.
		/// </summary>
		List<IPendingOrder> _pendingOrders;
		IOrder _producedOrder;
        readonly AksPendingOrdersViewManager _aksPendingOrdersViewManager;
        readonly AksOrderKeysListFormManager _aksOrderKeysListFormManager;
        #endregion

        #region Event raising method(s)

		/// <summary>
		/// Declared with explicit add and remove accessors that store handlers in
		/// _openOrderButtonClickEvent. The event fires only from the form's open-order button, and
		/// only while the session has not timed out.
		/// </summary>
		public event AksOpenOrderButtonClickDelegate OpenOrderButtonClick
		{
			add
			{
				_openOrderButtonClickEvent += value;
			}
			remove
			{
				_openOrderButtonClickEvent -= value;
			}
		}

		#endregion

		// show dialog to produce keys of teh order
		public DialogResult Produce(IVendor inVendor, IOrder inOrder, bool inEnableOpenOrderButton, out bool outOrderCompleted)
		{
            // The title and message-box caption are rebuilt on every call, because later error
            // dialogs use them.
            _title = GetResourcesString(HaspSrmStringID.PRODUCTION_Title_Produce);
            _caption = AksToolbox.GetApplicationMessageBoxTitle(_title);
            outOrderCompleted = false;
			DialogResult dialogResult = DialogResult.None;
			_currentVendor = inVendor;
			_producedOrder = inOrder;
			
			// Reset before the state is recalculated. CalculateStateByKeysCounters keeps the
			// current state whenever keys remain, so without this reset a state left over from an
			// earlier Produce call would carry over.
			_produceKeysFormCurrentState = ProduceKeysFormState.defaultState; 
			
			// These are the fallback values used when the database count query fails. For a 10-key
			// order they give 0 burned, 10 remaining and key 1 next. If the query succeeds and
			// reports 3 produced keys, CalculateBurnKeysCounters replaces them with 3, 7 and 4.
			_burnedKeysCount = 0;
			_remainingKeysToBurn = inOrder.KeyCount;
			_burnNextKeyID = 1;
			CalculateBurnKeysCounters();
			_produceKeysFormCurrentState = CalculateStateByKeysCounters();

			bool validate = ValidateBeforeProduce();
			if (validate)
			{
				AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
				if (managedProduceKeysForm != null)
				{
					// The parameter means "prevent", so the caller's enable flag is inverted here.
					managedProduceKeysForm.PreventOrderOpen(!inEnableOpenOrderButton);
                    managedProduceKeysForm.BurnStatusImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.OrderTypeDongles);
					managedProduceKeysForm.InsertKeyIDLabel1 = string.Empty;
					managedProduceKeysForm.InsertKeyIDLabel2 = string.Empty;
					managedProduceKeysForm.InsertKeyIDLabel3 = string.Empty;
					managedProduceKeysForm.InsertKeyIDLabel5 = string.Empty;
					
					// A fully produced order shows only the completion text. Otherwise the form
					// prompts for the next key number and the burn instruction.
					if (_remainingKeysToBurn == 0)
					{
						managedProduceKeysForm.InsertKeyIDLabel4 = GetResourcesString(HaspSrmStringID.PRODUCTION_Order_Complate);
					}
					else
					{
						managedProduceKeysForm.InsertKeyIDLabel4 = string.Format(GetResourcesString(
                            HaspSrmStringID.PRODUCTION_Insert_Key_Text), _burnNextKeyID);
						managedProduceKeysForm.InsertKeyIDLabel5 = GetResourcesString(HaspSrmStringID.PRODUCTION_Insert_Key_Burn_Text);
					}
					
					UpdateFormData();
					// Loads the key-type indicator bars for the order. If the database call fails,
					// the dialog is not shown, an error box appears instead, and Produce returns
					// DialogResult.None.
					FdbReturnCode fdbResult = UpdateFormKeysIndicatorBarByOrder(inOrder.ID);
					if (fdbResult == FdbReturnCode.OK)
					{
						UpdateFormControlsByCurrentState();
						dialogResult = managedProduceKeysForm.ShowDialog();
						// The counters are re-read after each successful burn while the dialog is
						// open. Reaching zero here therefore means the order was finished during,
						// or before, this dialog.
						if (_remainingKeysToBurn == 0)
						{
							outOrderCompleted = true;
						}
					}
					else
					{
						string strError = FactorySrmResultMapper.ErrorMessage(FactorySrmResultMapper.Translate(fdbResult));
						string messageBoxMessage = string.Format(GetResourcesString(
                            HaspSrmStringID.PRODUCTION_Error_Produce_Order), strError);
						MessageBox.Show(messageBoxMessage, _caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			return dialogResult;
		}

		// show produce key(s) status and information
		void UpdateFormData()
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null && _producedOrder != null)
			{
				// Copies the order details and the current counters into the form.
				managedProduceKeysForm.OrderedKeys = _producedOrder.KeyCount.ToString();
				managedProduceKeysForm.OrderComment = _producedOrder.Description;
				managedProduceKeysForm.OrderRef = _producedOrder.OrderRef;
				managedProduceKeysForm.BurnedKeys = _burnedKeysCount.ToString();
				managedProduceKeysForm.RemainingKeys = _remainingKeysToBurn.ToString();
                managedProduceKeysForm.OrderTypeText = GetResourcesString(HaspSrmStringID.PRODUCTION_Title_HL_Keys);
                managedProduceKeysForm.OrderTypeImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.OrderTypeDongles);
                
				// The per-key titles are refreshed only while keys remain, so after the last burn
				// they keep the last key's number.
				if (_remainingKeysToBurn > 0)
				{
					managedProduceKeysForm.BurningKeyIDTitle = string.Format(GetResourcesString(
                        HaspSrmStringID.PRODUCTION_Burning_Key_Text), _burnNextKeyID);
					managedProduceKeysForm.BurnCommentTitle = string.Format(GetResourcesString(
                        HaspSrmStringID.PRODUCTION_Burn_Comment_Title_Text), _burnNextKeyID); 
				}
			}
		}

		// show last produce key burning status message
		void UpdateBurnStatusMessage(long containerId, bool inStatus)
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null && _producedOrder != null)
			{
				string actionStatusMessage;
				string keyID;
				string insertKeyIDLabel4 = string.Empty;
				string insertKeyIDLabel5 = string.Empty;
				
				// Fills the five status labels. Label 1 is the prefix, label 2 the container ID,
				// label 3 the result text, and labels 4 and 5 prompt for the next key.
				string insertKeyIDLabel1 = GetResourcesString(HaspSrmStringID.PRODUCTION_Burning_Key_Prefix);
				// On success the prompt for the next key appears only if at least one key has been
				// burned and more remain, and the production comment is cleared only when another
				// key will follow.
				if (inStatus)
				{
					managedProduceKeysForm.BurnStatusImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.CheckMarkGreen); 

					actionStatusMessage = GetResourcesString(HaspSrmStringID.PRODUCTION_Burning_Key_Succeed_Text);
					keyID = string.Format(@"{0}", containerId);
					
					if (_burnedKeysCount > 0 && _remainingKeysToBurn > 0)
					{
                        insertKeyIDLabel4 = string.Format(
                            GetResourcesString(HaspSrmStringID.PRODUCTION_Insert_Key_Text), _burnNextKeyID);
						insertKeyIDLabel5 = GetResourcesString(HaspSrmStringID.PRODUCTION_Insert_Key_Burn_Text);
					}
					
					if (_remainingKeysToBurn > 0)
					{
						managedProduceKeysForm.ProductionComment = string.Empty;
					}
				}
				else
				{
					// On failure the form always prompts for the same next key number again,
					// because the counters did not advance.
					managedProduceKeysForm.BurnStatusImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.ErrorRound);
					
					actionStatusMessage = GetResourcesString(HaspSrmStringID.PRODUCTION_Burning_Key_Failed_Text);
					keyID = string.Format(@"{0}", containerId);
					insertKeyIDLabel4 = string.Format(GetResourcesString(
                        HaspSrmStringID.PRODUCTION_Insert_Key_Text), _burnNextKeyID);
					insertKeyIDLabel5 = GetResourcesString(HaspSrmStringID.PRODUCTION_Insert_Key_Burn_Text);
				}
				
				managedProduceKeysForm.InsertKeyIDLabel1 = insertKeyIDLabel1;
				managedProduceKeysForm.InsertKeyIDLabel2 = keyID;
				managedProduceKeysForm.InsertKeyIDLabel3 = actionStatusMessage;
				managedProduceKeysForm.InsertKeyIDLabel4 = insertKeyIDLabel4;
				managedProduceKeysForm.InsertKeyIDLabel5 = insertKeyIDLabel5;
			}
		}

		// calculate burned keys counters - number of burned keys, remaining numer of keys
		// that still have to be burned, identifier of the next key to burn
		void CalculateBurnKeysCounters()
		{
			// Recomputes all three counters from the database's produced-key count for the order.
			// When the query does not return OK, the counters are left unchanged.
			if (_producedOrder != null)
			{
				int burnedKeysCount;
				if (_appContext.ContextInfo.HaspSrmDB.HaspGetOrderProducedKeysNumber(_producedOrder.ID, out burnedKeysCount) == FdbReturnCode.OK)
				{
					_burnedKeysCount = burnedKeysCount;
					_remainingKeysToBurn = _producedOrder.KeyCount - _burnedKeysCount;
					_burnNextKeyID = _burnedKeysCount + 1;
				}
			}
		}
		
		// calculate form state according of keys burning counters
		ProduceKeysFormState CalculateStateByKeysCounters()
		{
			// Only reaching zero remaining changes the state. In every other case the current
			// state is returned unchanged.
			ProduceKeysFormState produceKeysFormState = _produceKeysFormCurrentState;
			if (_remainingKeysToBurn <= 0)
			{
				produceKeysFormState = ProduceKeysFormState.NoMoreBurning;
			}
			return produceKeysFormState;
		}

        /// <summary>
        /// Returns the database result of the available-keys query, or FBE_GFY_NODATA when the
        /// managed form has another type. Every bar and tooltip is disabled first, so a previous
        /// order's bars never remain lit. The bars are then re-enabled per group from the key types
        /// the order allows.
        /// </summary>
        private FdbReturnCode UpdateFormKeysIndicatorBarByOrder(int inOrderId)
        {
            FdbReturnCode fdbReturnCode = FdbReturnCode.FBE_GFY_NODATA;
            AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
            if (managedProduceKeysForm != null)
            {
	            List<KeyType> arrayOfKeys;

                managedProduceKeysForm.KeysIndicatorBarEnableNet(false);
                managedProduceKeysForm.KeysIndicatorBarEnableTooltipNet(false);

                managedProduceKeysForm.KeysIndicatorBarEnableTime(false);
                managedProduceKeysForm.KeysIndicatorBarEnableTooltipTime(false);

                managedProduceKeysForm.KeysIndicatorBarEnableNetTime(false);
                managedProduceKeysForm.KeysIndicatorBarEnableTooltipNetTime(false);

                managedProduceKeysForm.KeysIndicatorBarEnablePro(false);
                managedProduceKeysForm.KeysIndicatorBarEnableTooltipPro(false);

                managedProduceKeysForm.KeysIndicatorBarEnableMax(false);
                managedProduceKeysForm.KeysIndicatorBarEnableTooltipMax(false);

                managedProduceKeysForm.KeysIndicatorBarEnableDrive(false);
                managedProduceKeysForm.KeysIndicatorBarEnableTooltipDrive(false);

                managedProduceKeysForm.KeysIndicatorBarEnableExpressCard(false);
                managedProduceKeysForm.KeysIndicatorBarEnableTooltipExpressCard(false);
           
                fdbReturnCode = _appContext.ContextInfo.HaspSrmDB.HaspGetOrderAvailableKeys(inOrderId, out arrayOfKeys);
                // An OK result with an empty or null list leaves every bar disabled and still
                // returns OK, so the dialog opens.
                if (fdbReturnCode == FdbReturnCode.OK && arrayOfKeys != null)
                {
                    if (arrayOfKeys.Count > 0)
                    {
                        // For each group, the mapper supplies the group's total size and the names
                        // of the order's keys that belong to the group. The size controls whether
                        // the formatter produces a tooltip.
                        int maxKeysCountNetGroup = KeysNamesMapper.Instance().GetKeysCountInGroup(KeysNamesMapper.KeysGroupType.Net);
                        List<string> arrayOfKeysNet = KeysNamesMapper.Instance()
															.GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.Net, arrayOfKeys);

                        int maxKeysCountTimeGroup = KeysNamesMapper.Instance().GetKeysCountInGroup(KeysNamesMapper.KeysGroupType.Time);
                        List<string> arrayOfKeysTime = KeysNamesMapper.Instance()
															.GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.Time, arrayOfKeys);
                        
                        int maxKeysCountNetTimeGroup = KeysNamesMapper.Instance().GetKeysCountInGroup(KeysNamesMapper.KeysGroupType.NetTime);
                        List<string> arrayOfKeysNetTime = KeysNamesMapper.Instance()
															.GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.NetTime, arrayOfKeys);
                        
                        int maxKeysCountProGroup = KeysNamesMapper.Instance().GetKeysCountInGroup(KeysNamesMapper.KeysGroupType.Pro);
                        List<string> arrayOfKeysPro = KeysNamesMapper.Instance()
															.GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.Pro, arrayOfKeys);
                        
                        int maxKeysCountMaxGroup = KeysNamesMapper.Instance().GetKeysCountInGroup(KeysNamesMapper.KeysGroupType.Max);
                        List<string> arrayOfKeysMax = KeysNamesMapper.Instance().GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.Max,
                                                                                                    arrayOfKeys);

                        List<string> arrayOfKeysSL = KeysNamesMapper.Instance().GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.SL, arrayOfKeys);
                        
                        InitSuggestiveKeysIndicatorBarNet(arrayOfKeysNet, maxKeysCountNetGroup);
                        InitSuggestiveKeysIndicatorBarTime(arrayOfKeysTime, maxKeysCountTimeGroup);
                        InitSuggestiveKeysIndicatorBarNetTime(arrayOfKeysNetTime, maxKeysCountNetTimeGroup);
                        InitSuggestiveKeysIndicatorBarPro(arrayOfKeysPro, maxKeysCountProGroup);
                        InitSuggestiveKeysIndicatorBarMax(arrayOfKeysMax, maxKeysCountMaxGroup);
                        // The Drive and ExpressCard bars receive the same Max list and count as
                        // the Max bar, so these three bars enable and show tooltips together.
                        InitSuggestiveKeysIndicatorBarDrive(arrayOfKeysMax, maxKeysCountMaxGroup);
                        InitSuggestiveKeysIndicatorBarExpressCard(arrayOfKeysMax, maxKeysCountMaxGroup);
                        
                        InitSuggestiveKeysIndicatorBarSL(arrayOfKeysSL);
                    }
                } 
            }
            return fdbReturnCode;
        }
		
		/// <summary>
		/// Enables the Net bar only when at least one Net key is available. The tooltip is enabled
		/// only when the formatter returns text, which requires fewer keys than the group holds.
		/// </summary>
		void InitSuggestiveKeysIndicatorBarNet(ICollection<string> inArrayOfKeysNet, int inMaxKeysCountInGroup)
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
                if (inArrayOfKeysNet != null && inArrayOfKeysNet.Count > 0)
                {
	                managedProduceKeysForm.KeysIndicatorBarEnableNet(true);
	                
	                string tooltipNet = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeysNet, inMaxKeysCountInGroup);
	                if (tooltipNet.Length > 0)
	                {
		                managedProduceKeysForm.KeysIndicatorBarEnableTooltipNet(true);
		                managedProduceKeysForm.KeysIndicatorBarSetTooltipNet(tooltipNet);
	                }
                }
			}
		}

		/// <summary>
		/// Same rule as the Net bar, applied to the Time group.
		/// </summary>
		void InitSuggestiveKeysIndicatorBarTime(ICollection<string> inArrayOfKeysTime, int inMaxKeysCountInGroup)
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
                if (inArrayOfKeysTime != null && inArrayOfKeysTime.Count > 0)
                {
	                managedProduceKeysForm.KeysIndicatorBarEnableTime(true);
	                
	                string tooltipTime = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeysTime, inMaxKeysCountInGroup);
	                if (tooltipTime.Length > 0)
	                {
		                managedProduceKeysForm.KeysIndicatorBarEnableTooltipTime(true);
		                managedProduceKeysForm.KeysIndicatorBarSetTooltipTime(tooltipTime);
	                }
                }
			}
		}

		/// <summary>
		/// Same rule as the Net bar, applied to the NetTime group.
		/// </summary>
		void InitSuggestiveKeysIndicatorBarNetTime(ICollection<string> inArrayOfKeysNetTime, int inMaxKeysCountInGroup)
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
                if (inArrayOfKeysNetTime != null && inArrayOfKeysNetTime.Count > 0)
                {
	                managedProduceKeysForm.KeysIndicatorBarEnableNetTime(true);
	                
					string tooltipNetTime = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeysNetTime, inMaxKeysCountInGroup);
	                if (tooltipNetTime.Length > 0)
	                {
		                managedProduceKeysForm.KeysIndicatorBarEnableTooltipNetTime(true);
	                	managedProduceKeysForm.KeysIndicatorBarSetTooltipNetTime(tooltipNetTime);
	                }
                }
			}
		}

		/// <summary>
		/// Same rule as the Net bar, applied to the Pro group.
		/// </summary>
		void InitSuggestiveKeysIndicatorBarPro(ICollection<string> inArrayOfKeysPro, int inMaxKeysCountInGroup)
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
                if (inArrayOfKeysPro != null && inArrayOfKeysPro.Count > 0)
                {
                    managedProduceKeysForm.KeysIndicatorBarEnablePro(true);
                    
                    string tooltipPro = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeysPro, inMaxKeysCountInGroup);
                    if (tooltipPro.Length > 0)
                    {
	                    managedProduceKeysForm.KeysIndicatorBarEnableTooltipPro(true);
	                    managedProduceKeysForm.KeysIndicatorBarSetTooltipPro(tooltipPro);
                    }
                }
			}
		}

		/// <summary>
		/// Same rule as the Net bar, applied to the Drive bar with the list its caller passes.
		/// </summary>
		void InitSuggestiveKeysIndicatorBarDrive(ICollection<string> inArrayOfKeysDrive, int inMaxKeysCountInGroup)
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
                if (inArrayOfKeysDrive != null && inArrayOfKeysDrive.Count > 0)
                {
                    managedProduceKeysForm.KeysIndicatorBarEnableDrive(true);
                    
                    string tooltipDrive = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeysDrive, inMaxKeysCountInGroup);
                    if (tooltipDrive.Length > 0)
                    {
	                    managedProduceKeysForm.KeysIndicatorBarEnableTooltipDrive(true);
	                    managedProduceKeysForm.KeysIndicatorBarSetTooltipDrive(tooltipDrive);
                    }
                }
			}
		}

		/// <summary>
		/// Same rule as the Net bar, applied to the ExpressCard bar.
		/// </summary>
		void InitSuggestiveKeysIndicatorBarExpressCard(ICollection<string> inArrayOfKeys, int inMaxKeysCountInGroup)
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
                if (inArrayOfKeys != null && inArrayOfKeys.Count > 0)
                {
                    managedProduceKeysForm.KeysIndicatorBarEnableExpressCard(true);
                    
                    string tooltipExpressCard = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeys, inMaxKeysCountInGroup);
                    if (tooltipExpressCard.Length > 0)
                    {
	                    managedProduceKeysForm.KeysIndicatorBarEnableTooltipExpressCard(true);
	                    managedProduceKeysForm.KeysIndicatorBarSetTooltipExpressCard(tooltipExpressCard);
                    }
                }
			}
		}

		/// <summary>
		/// Same rule as the Net bar, applied to the Max group.
		/// </summary>
		void InitSuggestiveKeysIndicatorBarMax(ICollection<string> inArrayOfKeysMax, int inMaxKeysCountInGroup)
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
                if (inArrayOfKeysMax != null && inArrayOfKeysMax.Count > 0)
                {
                    managedProduceKeysForm.KeysIndicatorBarEnableMax(true);
                    
                    string tooltipMax = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeysMax, inMaxKeysCountInGroup);
                    if (tooltipMax.Length > 0)
                    {
	                    managedProduceKeysForm.KeysIndicatorBarEnableTooltipMax(true);
	                    managedProduceKeysForm.KeysIndicatorBarSetTooltipMax(tooltipMax);
                    }
                }
			}
		}

		void InitSuggestiveKeysIndicatorBarSL(ICollection<string> inArrayOfKeysSL)
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
                if (inArrayOfKeysSL != null && inArrayOfKeysSL.Count > 0)
                {
	            	int SLKeysCount = inArrayOfKeysSL.Count;
                }
            }
        }

        /// <summary>
        /// Builds a tooltip only when the list holds between 1 and inMaxKeysCount minus 1 names. It
        /// picks the single or multi header and appends each name on its own CRLF line. For
        /// example, with a maximum of 4 and names A and B, the result is the multi header followed
        /// by "\r\nA\r\nB". With 4 or more names, or with none, it returns an empty string, which
        /// callers treat as "no tooltip".
        /// </summary>
        static string FormatSuggestiveKeyIndicatorTooltipString(ICollection<string> inArrayOfKeyNames, int inMaxKeysCount)
		{
			string tooltipStringMin = string.Empty;  
			if (inArrayOfKeyNames != null)
			{
				if (inArrayOfKeyNames.Count > 0)
				{
					if (inArrayOfKeyNames.Count < inMaxKeysCount)
					{
						if (inArrayOfKeyNames.Count > 1)
						{
							tooltipStringMin = AksToolbox.GetString(HaspSrmStringID.TTIPS_ProduceHaspKeys_Suggestive_Multi);
						}
						else
						{
							tooltipStringMin = AksToolbox.GetString(HaspSrmStringID.TTIPS_ProduceHaspKeys_Suggestive_Single);
						}
						foreach(string keysName in inArrayOfKeyNames)
						{
							tooltipStringMin += "\r\n";
							tooltipStringMin += keysName;
						}
					}
				}
			}
			return tooltipStringMin;
		}

		void UpdateFormControlsByCurrentState()
		{
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
				// The enum value is used directly as the row index, so the order of the
				// ProduceKeysFormState values must match the rows of the table.
				ProduceKeysFormControlsState state = _arrayOfControlsState[(int)_produceKeysFormCurrentState];
				managedProduceKeysForm.EnableOpenOrderButton(state.OpenOrderDetailsButtonEnabled);
				// Viewing the order's keys also requires at least one burned key, whatever the
				// table says.
				managedProduceKeysForm.EnableViewOrderKeysButton(state.ViewOrderKeysButtonEnabled && _burnedKeysCount > 0);
				managedProduceKeysForm.ShowInsertKeyPanel(state.InsertKeyPanelVisible);
				managedProduceKeysForm.ShowBurnKeyPanel(state.BurnKeyPanelVisible);
				managedProduceKeysForm.EnableBurnNowButton(state.BurnNowButtonEnabled);
				managedProduceKeysForm.EnableProduceLaterButton(state.ProduceLaterButtonEnabled);
				managedProduceKeysForm.ShowDoneButton(state.DoneButtonVisible);
				managedProduceKeysForm.ShowProduceLaterButton(state.ProduceLaterButtonVisible);
				// The production comment box and the cancel button follow BurnNowButtonEnabled.
				// Closing is allowed when Burn Now is enabled or Done is visible, which the table
				// rules out only in the BurningKey row.
				managedProduceKeysForm.EnableProductionComment(state.BurnNowButtonEnabled);
				managedProduceKeysForm.EnableCancelButton(state.BurnNowButtonEnabled);
				EnableClose(state.BurnNowButtonEnabled || state.DoneButtonVisible);
			}
		}
		
		static bool ValidateBeforeProduce()
		{
			bool result = true; 

			return result;
		}

		// burn key loop step 01:
		// get key data, get activation ticket(s) and generated produce C2V data
		void GenerateOrderUpdate()
		{
			// Runs on a worker thread. burnProgress starts as BurnComplete, so any failure along
			// the way ends the loop on the next timer tick unless a branch below chooses another
			// step.
			FdbReturnCode fdbReturnCode = FdbReturnCode.StandardError;
			HaspError haspReturnCode = HaspError.None;
			BurnProgress burnProgress = BurnProgress.BurnComplete;
			HaspContainer burnedContainer = null;

			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
				// 10 - GET VENDOR CODE ============================================================
				if (_currentVendor != null)
				{
					int vendorID = _currentVendor.VendorID;
					string vendorCode;
					fdbReturnCode = _appContext.ContextInfo.HaspSrmDB.HaspGetVendorCode(vendorID, out vendorCode);

					// 20 - CONNECT TO THE SINGLE BATCH KEY IN THE LOCAL ONLY ======================
					if (fdbReturnCode == FdbReturnCode.OK)
					{
						SetCursorWait();
						HaspContainerCollection haspContainerCollection;
						// Looks only for locally attached master HL containers that match the
						// vendor code.
						haspReturnCode = RuntimeEnvrionment.GetContainers(HaspType.MasterHL, HaspLocation.Local, null, vendorCode, out haspContainerCollection);
						if (haspReturnCode == HaspError.None && haspContainerCollection != null && haspContainerCollection.Count > 0)
						{
							// Exactly one key is required. With several, the count is kept for the
							// error message, and ConnectBatchCountForVendor stops the burn.
							if (haspContainerCollection.Count == 1)
							{
								burnedContainer = haspContainerCollection[0];
								_haspContainer = burnedContainer;
							}
							else
							{
								_connectedKeysNum = haspContainerCollection.Count;
								haspReturnCode = HaspError.ConnectBatchCountForVendor;
							}
						}
					}
					// Restores the cursor whether or not the vendor-code lookup succeeded.
					SetCursorBack();
				}

				// 30 - GENERATE PRODUCE C2V ===================================================
				if (fdbReturnCode == FdbReturnCode.OK && haspReturnCode == HaspError.None && burnedContainer != null)
				{
					// Form controls must be updated on the UI thread, so the update goes through
					// Invoke, which blocks this worker until BeginBurnUpdateForm returns.
					managedProduceKeysForm.Invoke(new BeginBurnUpdateFormDelegate(BeginBurnUpdateForm));
					
					burnedContainer.BlinkOn();
					
					string haspContainerC2V = string.Empty;
					// The key's C2V is sent to the server together with the comment captured when
					// Burn Now was clicked.
					haspReturnCode = burnedContainer.GetC2V(ref haspContainerC2V);
					if (haspReturnCode == HaspError.None)
					{
						string serverV2C;
						List<IPendingOrder> pendingOrders;
						fdbReturnCode = _appContext.ContextInfo.HaspSrmDB.HASPProduceOrder(_producedOrder.ID, -1, haspContainerC2V,
						                                                                   0, false, false, _productionComment,
						                                                                   out serverV2C, out pendingOrders);
						// EXIST_PENDINGS and FB_HASP_ALREADY_FORMATTED are not failures of the
						// loop. Each one sends the timer to a handling step and keeps the C2V for
						// it. The pending list is kept too, for the overwrite dialog.
						if (fdbReturnCode == FdbReturnCode.EXIST_PENDINGS)
						{
							burnProgress = BurnProgress.PendingOrdersFound;
							_haspContainerC2V = haspContainerC2V;
							_pendingOrders = pendingOrders;
						}
						else if (fdbReturnCode == FdbReturnCode.FB_HASP_ALREADY_FORMATTED)
						{
							burnProgress = BurnProgress.PendingFormatFound;
							_haspContainerC2V = haspContainerC2V;
						}
						// NO_MORE_KEYS is reported to the user as NO_KEYS.
						if (fdbReturnCode == FdbReturnCode.NO_MORE_KEYS)
						{
							fdbReturnCode = FdbReturnCode.NO_KEYS;
						}
						// The burn goes ahead only with OK and a non-empty V2C. An OK result with
						// an empty V2C leaves burnProgress at BurnComplete.
						if (fdbReturnCode == FdbReturnCode.OK && serverV2C != string.Empty)
						{
							burnProgress = BurnProgress.ReadyToBurn;
							_serverV2C = serverV2C;
						}
						SetCursorBack();
						
					}
					// The key is released here, while _haspContainer keeps the reference for the
					// later steps and for the ID shown on the form.
					burnedContainer.BlinkOff();
					burnedContainer.Logout();
				}
			}

			_haspError = haspReturnCode;
			_returnCode = fdbReturnCode;
			
			// EXIST_PENDINGS is exempt so the state survives the pending-orders dialog.
			// FB_HASP_ALREADY_FORMATTED is not exempt, so it resets the state to default, while
			// burnProgress still carries PendingFormatFound.
			if (haspReturnCode != HaspError.None || fdbReturnCode != FdbReturnCode.OK)
			{
				if (fdbReturnCode != FdbReturnCode.EXIST_PENDINGS)
				{
					_produceKeysFormCurrentState = ProduceKeysFormState.defaultState; 
					_burnResault = BurnResult.Failure;
				}
			}

			// The next step is published last, so when the timer sees it, the fields that step
			// needs are already set.
			lock (_burnProgressLocker)
			{
				_burnProgress = burnProgress;
			}
		}

		// burn key loop step 02:
		// update form if there were pending orders
		// ignore pending orders, remove them and get produce C2V data
		void IgnorePrendingAndGenerateUpdate()
		{
			// Repeats step 01's server call with the stored C2V, changing only the sixth argument
			// from false to true. Success moves to ReadyToBurn. Any other outcome, including a
			// missing C2V or container, ends the loop with Failure.
			BurnResult burnResault = BurnResult.Failure;
			FdbReturnCode fdbReturnCode = FdbReturnCode.OK;
			if (_haspContainerC2V != null && _haspContainer != null)
			{
				string serverV2C;
				List<IPendingOrder> pendingOrders;
				fdbReturnCode = _appContext.ContextInfo.HaspSrmDB.HASPProduceOrder(_producedOrder.ID, -1, _haspContainerC2V,
																				   0, false, true, _productionComment,
																				   out serverV2C, out pendingOrders);
				if (fdbReturnCode == FdbReturnCode.OK && serverV2C != null)
				{
					_serverV2C = serverV2C;
					lock (_burnProgressLocker)
					{
						_burnProgress = BurnProgress.ReadyToBurn;
					}
					burnResault = BurnResult.Success;
				}
			}
			_returnCode = fdbReturnCode;
			if (burnResault != BurnResult.Success)
			{
				_produceKeysFormCurrentState = ProduceKeysFormState.defaultState;
				_burnResault = BurnResult.Failure;
				lock (_burnProgressLocker)
				{
					_burnProgress = BurnProgress.BurnComplete;
				}
			}
		}

		// burn key loop step 03: 
		// update ready to burn form and burn HASP key
		void BurnKey()
		{
			BurnResult burnResault = BurnResult.Failure;
			// Takes a local copy of the V2C before applying it to the key.
			string serverV2C = _serverV2C;
			AksProduceKeysForm managedProduceKeysForm = _managedForm as AksProduceKeysForm;
			if (managedProduceKeysForm != null)
			{
				if (_haspContainer != null)
				{
					HaspContainer burnedContainer = _haspContainer;
					burnedContainer.BlinkOn();
					
					HaspError haspError = HASPContainerUpdate(burnedContainer, serverV2C);

					burnResault = haspError != HaspError.None ? BurnResult.Failure : BurnResult.Success;
					
					SetCursorBack();
					
					burnedContainer.BlinkOff();
					burnedContainer.Logout();

					// A failed update is recorded as Cancel, and its HASP error is kept so
					// RunHandleHaspError reports it at completion.
					if (haspError != HaspError.None)
					{
						_haspError = haspError;
						burnResault = BurnResult.Cancel;
					}
				}
			}
			// Counters are reloaded only after a successful update. The state then becomes
			// NoMoreBurning when nothing remains, and defaultState in every other case.
			if (burnResault == BurnResult.Success)
			{
				CalculateBurnKeysCounters();
			}
			_produceKeysFormCurrentState = CalculateStateByKeysCounters();
			if (_produceKeysFormCurrentState != ProduceKeysFormState.NoMoreBurning)
			{
				_produceKeysFormCurrentState = ProduceKeysFormState.defaultState;
			}
			_burnResault = burnResault;
			lock (_burnProgressLocker)
			{
				_burnProgress = BurnProgress.BurnComplete;
			}
		}

		// burn key loop step 04:
		// update form if there were a HASP key that should be formatted
		// format HASP key and generate C2V
		void FormatKeyAndGenerateUpdate()
		{
			// Asks the database for a V2C that cleans the key's features and applies it to the
			// key. On success the step goes back to BurnRequest, so the next tick restarts step 01
			// on the cleaned key. Any failure ends the loop.
			BurnResult burnResault = BurnResult.Failure;
			if (_haspContainerC2V != null && _haspContainer != null)
			{
				HaspContainer haspContainer = _haspContainer;
				string haspContainerC2V = _haspContainerC2V;
				haspContainer.BlinkOn();
				string serverV2C;
				FdbReturnCode fdbReturnCode = _appContext.ContextInfo.HaspSrmDB.HASPCleanKeyFeatures(haspContainerC2V,
											                                                    out serverV2C, true);
				if (fdbReturnCode == FdbReturnCode.OK && serverV2C != string.Empty)
				{
					HaspError haspError = HASPContainerUpdate(haspContainer, serverV2C);
					if (haspError == HaspError.None)
					{
						burnResault = BurnResult.Success;
						lock (_burnProgressLocker)
						{
							_burnProgress = BurnProgress.BurnRequest;
						}
					}
				}
				else
				{
					// Only a database failure is recorded here. A HASP error from the update
					// leaves _returnCode and _haspError as they were.
					_returnCode = fdbReturnCode;
				}
				haspContainer.BlinkOff();
			}
			_burnResault = burnResault;
			if (burnResault != BurnResult.Success)
			{
				lock (_burnProgressLocker)
				{
					_burnProgress = BurnProgress.BurnComplete;
				}
			}
		}

		// update produce keys on key(s) burn begin
		void BeginBurnUpdateForm()
		{
			// Runs on the UI thread through Invoke from step 01. It switches to the BurningKey
			// controls and shows the key's ID with the failure-style status, which
			// EndBurnUpdateForm replaces only if the burn succeeds.
			long burnedKeyId = 0;
			if (_haspContainer != null)
			{
				burnedKeyId = _haspContainer.Id;
			}
			_produceKeysFormCurrentState = ProduceKeysFormState.BurningKey;
			UpdateFormControlsByCurrentState();
			UpdateBurnStatusMessage(burnedKeyId, false);
		}
		
		// update produce keys on key(s) burn end
		void EndBurnUpdateForm()
		{
			// Counts and status are refreshed only on success, while the controls are reapplied
			// for every result, using the state the worker left.
			BurnResult burnResult = _burnResault;
			long burnedKeyId = 0;
			if (_haspContainer != null)
			{
				burnedKeyId = _haspContainer.Id;
			}
			if (burnResult == BurnResult.Success)
			{
				UpdateFormData();
				UpdateBurnStatusMessage(burnedKeyId, true);
			}
			UpdateFormControlsByCurrentState();
		}		

		delegate void BeginBurnUpdateFormDelegate();
		delegate void BurnKeyDelegate();

		// show HASP key error 
		void RunHandleHaspError()
		{
			// Shows the HASP error of the last attempt. None shows nothing.
			HaspError haspError = _haspError;
			HandleHaspError(haspError);
		}

		void HandleHaspError(HaspError inHaspError)
		{
			// Known connection errors show warnings that include the vendor name, the batch code
			// or the connected-key count. Every other code shows the mapped error text. These
			// messages read _currentVendor, which Produce sets.
			SetCursorBack();
			MessageBoxButtons boxButtons;
			MessageBoxIcon boxIcon;
			string messageBoxMessage;
			string result;
			switch (inHaspError)
			{
				case HaspError.Enter:
					messageBoxMessage = GetResourcesString(HaspSrmStringID.PRODUCTION_Error_Start_License_Mgr); 
					boxButtons = MessageBoxButtons.OK;
					boxIcon = MessageBoxIcon.Warning;
					MessageBox.Show(_managedForm, messageBoxMessage, _caption, boxButtons, boxIcon);
					break;
				case HaspError.IntroMasterNeeded:
					messageBoxMessage = string.Format(GetResourcesString(
						HaspSrmStringID.PRODUCTION_Error_Introduce_Master_Needed), _currentVendor.Name);
					boxButtons = MessageBoxButtons.OK;
					boxIcon = MessageBoxIcon.Warning;
					MessageBox.Show(_managedForm, messageBoxMessage, _caption, boxButtons, boxIcon);
					break;
				case HaspError.NoBatch:
					messageBoxMessage = string.Format(GetResourcesString(
						HaspSrmStringID.PRODUCTION_Error_Connect_Key), _currentVendor.BatchCode);
					boxButtons = MessageBoxButtons.OK;
					boxIcon = MessageBoxIcon.Warning;
					MessageBox.Show(_managedForm, messageBoxMessage, _caption, boxButtons, boxIcon);
					break;
				case HaspError.ConnectBatchCountForVendor:
					messageBoxMessage = string.Format(GetResourcesString(
						HaspSrmStringID.PRODUCTION_Error_Connected_Keys), _connectedKeysNum, _currentVendor.BatchCode); 
					boxButtons = MessageBoxButtons.OK;
					boxIcon = MessageBoxIcon.Warning;
					MessageBox.Show(_managedForm, messageBoxMessage, _caption, boxButtons, boxIcon);
					break;
				case HaspError.None:
					break;
				default:
					result = FactorySrmResultMapper.ErrorMessage(FactorySrmResultMapper.Translate(inHaspError));
					messageBoxMessage = string.Format(GetResourcesString(
						HaspSrmStringID.PRODUCTION_Error_Produce_Key_Failed), result);
					boxButtons = MessageBoxButtons.OK;
					boxIcon = MessageBoxIcon.Error;
					MessageBox.Show(_managedForm, messageBoxMessage, _caption, boxButtons, boxIcon);
					break;
			}
		}

		// update connected and paired HASP key with server v2c package
		HaspError HASPContainerUpdate(HaspContainer inHaspContainer, string inServerV2c)
		{
			// Shows the wait cursor around applying the V2C to the key and returns the key's error
			// code. The update's text result is not passed back.
			SetCursorWait();
			string applyUpdateResult = string.Empty;
			HaspError haspError = inHaspContainer.Update(inServerV2c, ref applyUpdateResult);
			SetCursorBack();
			return haspError;
		}
		
		// ProduceKeysForm events handler(s) =========================

		void Form_OpenOrderButtonClick(object sender, EventArgs e)
		{
			// The event is raised only when the session has not timed out and a handler is
			// attached, and it carries the current vendor and order.
			if (!IsSessionTimeOut())
			{
				if (_openOrderButtonClickEvent != null)
				{
					AksOpenOrderButtonClickEventArgs args = new AksOpenOrderButtonClickEventArgs(_currentVendor, _producedOrder);
					_openOrderButtonClickEvent(this, args);
				}
			}
		}

		void Form_BurnNowButtonClick(object sender, EventArgs e)
		{
			AksProduceKeysForm producedKeysForm = _managedForm as AksProduceKeysForm;
			if(producedKeysForm != null)
			{
				// The comment is read here, on the UI thread, because the worker threads later
				// send _productionComment to the server.
				_productionComment = producedKeysForm.ProductionComment;
				lock (_burnProgressLocker)
				{
					_burnProgress = BurnProgress.BurnRequest;
				}
				// Calls the timer handler at once, so step 01 starts without waiting for the first
				// tick.
				Form_BurnTimerEvent(this, new EventArgs());
			}
		}

		void Form_CancelBurnButtonClick(object sender, EventArgs e)
		{
			// Reloads the counters and returns the form to its default controls.
			CalculateBurnKeysCounters();
			UpdateFormData();
			_produceKeysFormCurrentState = ProduceKeysFormState.defaultState;
			UpdateFormControlsByCurrentState();
		}

		static void Form_ProduceLaterButtonClick(object sender, CancelEventArgs e)
		{
			// Leaves closing the dialog allowed.
			e.Cancel = false;
		}

		static void Form_DoneButtonClick(object sender, CancelEventArgs e)
		{
			e.Cancel = false;
		}

		void Form_ViewOrderKeysButtonClick(object sender, EventArgs e)
		{
			// Opens the list of keys already produced for this order.
			_aksOrderKeysListFormManager.ViewOrdersKeyList(_producedOrder);
		}
		
		/// <summary>
		/// Runs the burn state machine under _burnProgressLocker. The checks are sequential ifs,
		/// not else-ifs, so a branch that sets a later step can be followed by that step's branch
		/// in the same call. For example, declining the pending-orders dialog sets BurnComplete,
		/// and completion then runs immediately. The branches that start workers first move to a
		/// "busy" step, so later ticks do not start the same worker twice.
		/// </summary>
		void Form_BurnTimerEvent(object sender, EventArgs e)
		{
			AksProduceKeysForm Form = _managedForm as AksProduceKeysForm;
			if (Form != null)
			{
                lock (_burnProgressLocker)
                {
                    if (_burnProgress == BurnProgress.BurnRequest)
                    {
                        _burnProgress = BurnProgress.GettingC2V;
                        // The burn timer is started here and stopped only in the BurnComplete
                        // branch.
                        Form.StartBurnTimer();
                        GetKeyDataDelegate getKeyDataDelegate = GenerateOrderUpdate;
                        Thread thread = new Thread(getKeyDataDelegate.Invoke);
                        thread.Start();
                    }

                    if (_burnProgress == BurnProgress.PendingOrdersFound)
                    {
                        _burnProgress = BurnProgress.HandlingPendingOrders;
                        if (_aksPendingOrdersViewManager != null)
                        {
                            if (_pendingOrders != null)
                            {
                                // This modal dialog is shown while the lock is held, so the
                                // workers cannot publish progress until it closes.
                                DialogResult dr = _aksPendingOrdersViewManager.OverwritePendingOrder(_haspContainer.Id.ToString(), _pendingOrders);
                                if (dr == DialogResult.OK)
                                {
                                    PendingOrdersUpdateDelegate pendingOrdersUpdateDelegate = IgnorePrendingAndGenerateUpdate;
                                    Thread thread = new Thread(pendingOrdersUpdateDelegate.Invoke);
                                    thread.Start();
                                }
                                else
                                {
                                    _burnProgress = BurnProgress.BurnComplete;
                                    _produceKeysFormCurrentState = ProduceKeysFormState.defaultState;
                                }
                            }
                            else
                            {
                                _burnProgress = BurnProgress.BurnComplete;
                                _produceKeysFormCurrentState = ProduceKeysFormState.defaultState;
                            }
                        }
                    }

                    if (_burnProgress == BurnProgress.PendingFormatFound)
                    {
                        _burnProgress = BurnProgress.HandlingPendingFormat;
                        PendingFormatUpdateDelegate pendingFormatUpdateDelegate = FormatKeyAndGenerateUpdate;
                        Thread thread = new Thread(pendingFormatUpdateDelegate.Invoke);
                        thread.Start();
                    }

                    if (_burnProgress == BurnProgress.ReadyToBurn)
                    {
                        _burnProgress = BurnProgress.BurningV2C;
                        BurnKeyDelegate burnKeyDelegate = BurnKey;
                        Thread thread = new Thread(burnKeyDelegate.Invoke);
                        thread.Start();
                    }

                    // On completion the timer stops, the form is refreshed, the HASP error and
                    // then any database error are shown, and every per-burn field is reset so the
                    // next Burn Now starts clean. _haspContainer is cleared last, because
                    // EndBurnUpdateForm still reads its ID.
                    if (_burnProgress == BurnProgress.BurnComplete)
                    {
                        Form.StopBurnTimer();
                        EndBurnUpdateForm();
                        RunHandleHaspError();
                        if (_returnCode != FdbReturnCode.OK)
                        {
                            ShowErrorMsg(FactorySrmResultMapper.Translate(_returnCode), _title, GetResourcesString(HaspSrmStringID.PRODUCTION_Error_Produce_Key));
                        }
                        
                        _haspContainer = null;
                        _burnResault = BurnResult.Failure;
                        _haspError = HaspError.Virtual;
                        _returnCode = FdbReturnCode.StandardError;
                        _serverV2C = string.Empty;
                        _haspContainerC2V = string.Empty;
                        _productionComment = string.Empty;
                    }
                }
            }
		}

		/// <summary>
		/// Steps of the burn loop: BurnRequest, then GettingC2V, then optionally PendingOrdersFound
		/// and HandlingPendingOrders, or PendingFormatFound and HandlingPendingFormat with a return
		/// to BurnRequest, then ReadyToBurn, BurningV2C and finally BurnComplete. Each Found and
		/// Ready value is set by a worker. The matching busy value is set by the timer before it
		/// starts the next worker.
		/// </summary>
		internal enum BurnProgress
		{
			None,
			BurnRequest,
			GettingC2V,
			PendingOrdersFound,
			HandlingPendingOrders,
			PendingFormatFound,
			HandlingPendingFormat,
			ReadyToBurn,
			BurningV2C,
			BurnComplete
		}

		internal enum BurnResult
		{
			/// <summary>
			/// Cancel is set only when BurnKey fails to apply the V2C to the key.
			/// </summary>
			Success,
			Failure,
			Cancel
		}

		delegate void GetKeyDataDelegate();
		delegate void PendingFormatUpdateDelegate();
		delegate void PendingOrdersUpdateDelegate();
		
		// ---------------------------------------------------------------

		//  structure that contain form controls state for each form state
		internal struct ProduceKeysFormControlsState
		{
			/// <summary>
			/// Field declaration order differs from the constructor's parameter order, so the rows
			/// of _arrayOfControlsState must be read against the constructor parameters.
			/// </summary>
			public bool BurnKeyPanelVisible;
			public bool BurnNowButtonEnabled;
			public bool CancelBurnButtonEnabled;
			public bool DoneButtonVisible;
			public bool InsertKeyPanelVisible;
			public bool OpenOrderDetailsButtonEnabled;
			public bool ProduceLaterButtonEnabled;
			public bool ProduceLaterButtonVisible;
			public bool ViewOrderKeysButtonEnabled;

			// setup controls state for the form
			public ProduceKeysFormControlsState(bool inOpenOrderDetailsButtonEnable,
												bool inViewOrderKeysButtonEnabled,
												bool inInsertKeyPanelVisible,
												bool inBurnKeyPanelVisible,
												bool inCancelBurnButtonEnable,
												bool inBurnNowButtonEnable,
												bool inProductLaterButtonEnable,
												bool inDoneButtonVisible,
												bool inProduceLaterButtonVisible)
			{
				// The rows run in this order: open-order, view-keys, insert panel, burn panel,
				// cancel-burn, Burn Now, produce-later enabled, Done visible, produce-later
				// visible. In the BurningKey row only the burn panel, cancel-burn and
				// produce-later visibility are true.
				OpenOrderDetailsButtonEnabled = inOpenOrderDetailsButtonEnable;
				ViewOrderKeysButtonEnabled = inViewOrderKeysButtonEnabled;
				InsertKeyPanelVisible = inInsertKeyPanelVisible;
				BurnKeyPanelVisible = inBurnKeyPanelVisible;
				CancelBurnButtonEnabled = inCancelBurnButtonEnable;
				BurnNowButtonEnabled = inBurnNowButtonEnable;
				ProduceLaterButtonEnabled = inProductLaterButtonEnable;
				DoneButtonVisible = inDoneButtonVisible;
				ProduceLaterButtonVisible = inProduceLaterButtonVisible;
			}
		}

		internal enum ProduceKeysFormState
		{
			/// <summary>
			/// The values index the rows of _arrayOfControlsState in declaration order, from 0 to
			/// 3.
			/// </summary>
			defaultState,
			WaitForKey,
			BurningKey,
			NoMoreBurning,
		}
	}
}

/*
 * Runs a modal license editor dialog: it loads a LicenseScript into a PrilerenLicenseEditorForm,
 * reacts to the user's changes, and on OK turns the form state into an ordered key/value
 * collection. Three public dialog methods share one form and one set of fields. EditLicense and
 * EditProvisionalLicense write the built collection back into the script's
 * ScriptKeyValuePairCollection, while FillFreeParameters runs in order mode and hands the
 * collection out as fixed free parameters. Each of them rebuilds the selectors it uses, fills the
 * form through UpdateFormByLicense, attaches its handlers, shows the dialog and then detaches
 * them. The fields _timeNeeded, _netNeeded, _concurrencyCount and _isConcurrencyUnlimited, kept
 * current by the handlers, decide which key groups the indicator bar suggests.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.RenmeRel;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// One instance keeps the editing state in fields and reaches the form through _managedForm,
    /// cast to PrilerenLicenseEditorForm in each method that touches the form, so calls must run
    /// one after another. Each dialog method reassigns _isOrderMode, _viewOnlyMode and
    /// _inputLicenseScript before showing the dialog, while _isCallerOrderForm keeps whatever value
    /// was last set.
    /// </summary>
    internal class PrilerenLicenseEditorFormManager : AksFormManager
    {
        #region Comstants

        /// <summary>
        /// Group names placed into KeyType entries by GetExecutionsKeyTypeList,
        /// GetNetAndTimeKeyTypeList, GetNetTimeKeyTypeList and GetNetKeyTypeList; KeysNamesMapper
        /// then filters the resulting list group by group for the indicator bar.
        /// </summary>
        private const string KEYS_GROUP_TYPE_Max = "HASP HL Max";
        private const string KEYS_GROUP_TYPE_Net10 = "HASP HL Net 10";
        private const string KEYS_GROUP_TYPE_Net50 = "HASP HL Net 50";
        private const string KEYS_GROUP_TYPE_Net250 = "HASP HL Net 250+";
        private const string KEYS_GROUP_TYPE_NetTime10 = "HASP HL NetTime 10";
        private const string KEYS_GROUP_TYPE_NetTime50 = "HASP HL NetTime 50";
        private const string KEYS_GROUP_TYPE_NetTime250 = "HASP HL NetTime 250+";
        private const string KEYS_GROUP_TYPE_Pro = "HASP HL Pro";
        private const string KEYS_GROUP_TYPE_Time = "HASP HL Time";
        private const string KEYS_GROUP_TYPE_Drive = "HASP Drive";

        /// <summary>
        /// Floor for the form's MinYearValue; SetCurrentYear uses the running year instead whenever
        /// that is later, so the minimum never falls below this constant.
        /// </summary>
        private const int CURRENT_YEAR = 2009;

        #endregion

        #region Variables

        /// <summary>
        /// Collection built by the OK handler and handed out by FillFreeParameters; it is written
        /// only by UpdateKeyValueCollection while _isOrderMode is set.
        /// </summary>
        private KeyValuePairCollection _fixedFreeParameters;

        #endregion

        /// <summary>
        /// The script being edited. The dialog methods read its flags and values to fill the form
        /// and, outside order mode, the OK handler replaces its ScriptKeyValuePairCollection. Every
        /// call to UpdateFormByLicense in this class passes this same field as inLicenseScript,
        /// which is why LoadValuesFromLicense can check free-param flags through it.
        /// </summary>
        private LicenseScript _inputLicenseScript;

        /// <summary>
        /// Localized labels loaded once by InitializeString; they are the display text of the
        /// license-type selector entries, SelectLicenseType passes them back to the form, and
        /// _typeTime and _typeExecutions are also handed to SetProvisionalMode.
        /// </summary>
        private string _typePerpetual = string.Empty;
        private string _typeExecutions = string.Empty;
        private string _typeExpirationDate = string.Empty;
        private string _typeTime = string.Empty;
        private string _typeOrderTime = string.Empty;

        /// <summary>
        /// Localized labels for the three count options that InitializeCountTypesSelector adds.
        /// </summary>
        private string _countTypeStation = string.Empty;
        private string _countTypeLogin = string.Empty;
        private string _countTypeProcess = string.Empty;

        /// <summary>
        /// Caption for the dialog's dismiss button: ViewOnlyMode receives _closeText in view-only
        /// mode and _cancelText otherwise.
        /// </summary>
        private string _cancelText = string.Empty;
        private string _closeText = string.Empty;

        private Form _parentForm;

        //Count of Concurrency
        private decimal _concurrencyCount;

        //Necessary options for new license.
        private bool _allowDetaching;
        /// <summary>
        /// _timeNeeded and _netNeeded are the two main inputs to the key suggestion.
        /// SelectLicenseType sets _timeNeeded to true for TimeSpan and Expiration; _netNeeded
        /// mirrors the concurrency checkbox through SetIsNetNeeded and is cleared by the
        /// FullFreeParams type.
        /// </summary>
        private bool _timeNeeded;
        private bool _netNeeded;
        /// <summary>
        /// Lock type of the current edit; SelectLicenseType and InitializeLicenseTypesSelector
        /// allow detaching only when it is not HL. It starts as HL and is set by EditLicense and
        /// FillFreeParameters.
        /// </summary>
        private ProductLockType _productLockType = ProductLockType.HL;

        /// <summary>
        /// True only while FillFreeParameters runs its dialog. It hides the FullFreeParams type,
        /// limits which value controls are enabled, keeps the seats at-order-time option from being
        /// preselected, and sends the built collection to _fixedFreeParameters instead of the
        /// script.
        /// </summary>
        private bool _isOrderMode;

        /// <summary>
        /// True when concurrency is checked and the unlimited option is selected; while the network
        /// is needed, this limits both net ladders to their largest group.
        /// </summary>
        private bool _isConcurrencyUnlimited;

        /// <summary>
        /// _dateTimeValue and _executionsOrTimeCountValue hold the values SetLicenseTypeValue
        /// pushes to the form. LoadValuesFromLicense recomputes them from the script and presets,
        /// and SelectLicenseType resets the count to DEFAULT_VALUE when the user switches to
        /// Executions or TimeSpan.
        /// </summary>
        private DateTime _dateTimeValue = DateTime.Now;
        private Decimal _executionsOrTimeCountValue = 1;
        /// <summary>
        /// Despite its constant-style name this field is mutable: UpdateFormByLicense sets it to 0
        /// for add licenses and 1 otherwise. It is the reset value for the concurrency count and
        /// the executions/time count, and LoadValuesFromLicense treats a stored value equal to it
        /// as not set.
        /// </summary>
        private Decimal DEFAULT_VALUE = 1;

        /// <summary>
        /// True for set licenses and false for add licenses. In add mode the builders emit the Add
        /// action, leave out some values that equal "0", and keep the script's Name as the type.
        /// </summary>
        private bool _isSetMode = true;

        /// <summary>
        /// Seat bounds that SetProductLockType hands to the form: the HL pair for
        /// ProductLockType.HL, and the SL pair for SL and HardwareAndSoftware. Each minimum is the
        /// negative of its maximum, so counts below zero fall inside the range.
        /// </summary>
        private static readonly decimal MAX_SEATS_SL = 32752;
        private static readonly decimal MAX_SEATS_HL = 4080;

        private static readonly decimal MIN_SEATS_SL = -32752;
        private static readonly decimal MIN_SEATS_HL = -4080;

        private bool _viewOnlyMode = false;

        private bool _isCallerOrderForm = false;
        /// <summary>
        /// Write-only flag that the caller sets before an edit call. When it is true,
        /// InitializeLicenseTypesSelector leaves out the FullFreeParams entry, and EditLicense
        /// passes the flag to SetOrderFullFreeMode. No method here resets it, so it carries over to
        /// later calls.
        /// </summary>
        public bool IsCallerOrderForm 
        {
            set
            {
                _isCallerOrderForm = value;
            }
        }

        /**
         * PrilerenLicenseEditorFormManager constructor.
         * @param MainAppContext inApplicationContext - instance of MainAppContext.
         * @param Form inParentForm - owner of the license editor dialog.
         * */
        public PrilerenLicenseEditorFormManager(MainAppContext inApplicationContext, Form inParentForm)
            : base(inApplicationContext, new PrilerenLicenseEditorForm())
        {
            // The parent form is used only as the dialog owner in ShowDialog. Labels are loaded
            // and the minimum year is set once here, not for each dialog.
            _parentForm = inParentForm;
            InitializeString();
            SetCurrentYear();
        }

        /**
         * 
         * <summary> EditLicense </summary>
         * <param name="refLicenseScript"></param>
         * <param name="inProductLockType"></param>
         * <param name="inViewOnlyMode"></param>
         * <returns></returns>
         */
        public DialogResult EditLicense(ref LicenseScript refLicenseScript, ProductLockType inProductLockType, bool inViewOnlyMode)
        {
            // Order matters here: the mode fields and _productLockType must be set before the
            // selectors are rebuilt and the form is filled, because InitializeLicenseTypesSelector
            // and SelectLicenseType read them.
            _isOrderMode = false;
            //clear time value. 
            _dateTimeValue = DateTime.Now;
            _viewOnlyMode = inViewOnlyMode;

            _productLockType = inProductLockType;

            // The script reference is kept in the field so that the OK handler can replace its
            // ScriptKeyValuePairCollection while the dialog is open.
            _inputLicenseScript = refLicenseScript;
            DialogResult dialogResult = DialogResult.None;

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // The selectors are cleared and refilled before the license is loaded, so entries
                // from an earlier call don't pile up and the count selector starts on Station
                // before UpdateFormByLicense selects the script's option.
                InitializeLicenseTypesSelector();
                InitializeCountTypesSelector();

                // Gives the form the seat bounds for this lock type; after the dialog the form is
                // switched back to HL.
                SetProductLockType(inProductLockType);

                managedForm.ViewOnlyMode(_viewOnlyMode, inViewOnlyMode ? _closeText : _cancelText);

                // An empty preset collection makes LoadValuesFromLicense skip its preset-reading
                // block, which runs only for a non-empty collection, so the values come from the
                // script alone.
                UpdateFormByLicense(_inputLicenseScript, new KeyValuePairCollection());
                managedForm.SetOrderMode(_isOrderMode);

                // Passes the IsCallerOrderForm value through; when it is set, the FullFreeParams
                // entry has already been left out of the selector.
                managedForm.SetOrderFullFreeMode(_isCallerOrderForm);
                
                // Handlers are attached only after the form has been filled, so the filling runs
                // none of them through these subscriptions; UpdateFormByLicense calls
                // form_ConcurrencyChanged directly instead.
                RegisterEvents();

                // Blocks until the dialog closes. The OK handler rewrites the script's collection
                // while the dialog is open, so the result code is all that is left to return.
                dialogResult = managedForm.ShowDialog(_parentForm);

                UnRegisterEvents();

                // The handlers are detached and the form is put back into HL-only seat mode;
                // _productLockType itself keeps this call's value until the next edit sets it.
                SetProductLockType(ProductLockType.HL);
            }
            return dialogResult;
        }

        /**
         * <summary></summary>
         * <param name="refLicenseScript"></param>
         * <param name="inViewOnlyMode"></param>
         * <returns></returns>
         */
        public DialogResult EditProvisionalLicense(ref LicenseScript refLicenseScript, bool inViewOnlyMode)
        {
            DialogResult dialogResult = DialogResult.None;

            // Provisional edits skip the count selector and the lock-type setup, and they don't
            // reset _dateTimeValue here; LoadValuesFromLicense resets it while filling the form.
            _inputLicenseScript = refLicenseScript;
            _isOrderMode = false;

            _viewOnlyMode = inViewOnlyMode;

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                InitializeLicenseTypesSelector();

                managedForm.ViewOnlyMode(_viewOnlyMode, inViewOnlyMode ? _closeText : _cancelText);

                UpdateFormByLicense(_inputLicenseScript, new KeyValuePairCollection());
                // Switches the form to provisional mode after it has been filled, passing the
                // TimeSpan label; after the dialog the mode is switched off with the Executions
                // label.
                managedForm.SetProvisionalMode(true, _typeTime);

                // Only the OK handler is attached here, so type, accessibility and concurrency
                // changes don't update the key suggestion in this dialog. Removing a newly created
                // delegate works because delegates with the same target and method compare equal.
                managedForm.OkButtonClick += new System.ComponentModel.CancelEventHandler(form_OkButtonClick_EditProvisionalLicense);
                dialogResult = managedForm.ShowDialog(_parentForm);
                managedForm.OkButtonClick -= new System.ComponentModel.CancelEventHandler(form_OkButtonClick_EditProvisionalLicense);

                managedForm.SetProvisionalMode(false, _typeExecutions);
            }
            return dialogResult;
        }

        /**
         * <summary> FillFreeParameters </summary>
         * @param LicenseScript refLicenseScript - LicenseScript instance.
         * @param ProductLockType inProductLockType - lock type of the product.
         * @return DialogResult - form dialog result.
         * */
        public DialogResult FillFreeParameters(ref LicenseScript refLicenseScript, ProductLockType inProductLockType, KeyValuePairCollection currentFixedFreeParametersCollection, out KeyValuePairCollection outFixedFreeParametersCollection)
        {
            // Order mode: nothing is view-only, and the OK handler stores the built collection in
            // _fixedFreeParameters instead of in the script. _isOrderMode must be set before
            // InitializeLicenseTypesSelector so that the FullFreeParams entry is left out.
            _viewOnlyMode = false;
            _isOrderMode = true;
            
            _inputLicenseScript = refLicenseScript;

            // The out parameter has to be assigned on every path, so it starts as null and stays
            // null if the form cast fails.
            outFixedFreeParametersCollection = null;

            DialogResult dialogResult = DialogResult.None;

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                InitializeLicenseTypesSelector();
                InitializeCountTypesSelector();

                SetProductLockType(inProductLockType);

                managedForm.ViewOnlyMode(_viewOnlyMode, _cancelText);

                // _productLockType is set here, after the selectors have been rebuilt and before
                // UpdateFormByLicense, whose call to SelectLicenseType reads it to decide whether
                // detaching is allowed.
                _productLockType = inProductLockType;

                // The caller's current presets are passed in, so values fixed in an earlier run
                // show up again in the form wherever the matching parameter is free.
                UpdateFormByLicense(_inputLicenseScript, currentFixedFreeParametersCollection);
                managedForm.SetOrderMode(_isOrderMode);

                RegisterEvents();

                dialogResult = managedForm.ShowDialog(_parentForm);

                UnRegisterEvents();

                SetProductLockType(ProductLockType.HL);

                // Hands out whatever _fixedFreeParameters holds once the dialog closes; the field
                // is written only when the OK handler builds a collection in order mode.
                outFixedFreeParametersCollection = _fixedFreeParameters;
            }
            return dialogResult;
        }

        /// <summary>
        /// Forwards set or add mode to the form's concurrency group; UpdateFormByLicense calls it
        /// with _isSetMode.
        /// </summary>
        private void SetLicenseMode(bool inSetModeOn)
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                managedForm.LicenseSetMode(inSetModeOn);
            }
        }
        
        #region Initializtion and Finalization helpers methods

        /**
         * <summary> InitializeString() </summary>
         */
        private void InitializeString()
        {
            //License type
            _typePerpetual = GetResourcesString(HaspSrmStringID.LICENSE_Type_Perpetual);
            _typeTime = GetResourcesString(HaspSrmStringID.LICENSE_Type_Time);
            _typeExpirationDate = GetResourcesString(HaspSrmStringID.LICENSE_Type_Expiration_Date);
            _typeExecutions = GetResourcesString(HaspSrmStringID.LICENSE_Type_Executions);
            _typeOrderTime = GetResourcesString(HaspSrmStringID.LICENSE_Type_Order_Time);

            _closeText = GetResourcesString(HaspSrmStringID.LICENSE_Close_Button);
            _cancelText = GetResourcesString(HaspSrmStringID.LICENSE_Cancel_Button);

            //Count type
            _countTypeStation = GetResourcesString(HaspSrmStringID.LICENSE_Count_Type_Station);
            _countTypeLogin = GetResourcesString(HaspSrmStringID.LICENSE_Count_Type_Login);
            _countTypeProcess = GetResourcesString(HaspSrmStringID.LICENSE_Count_Type_Process);
        }

        /**
         * <summary> SetProductLockType() </summary>
         */
        private void SetProductLockType(ProductLockType inProductLockType)
        {
            // Chooses seat bounds by lock type and puts the form into the matching mode. HL uses
            // the HL pair, while SL and HardwareAndSoftware both use the SL pair with different
            // form modes; any other value leaves the form unchanged.
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                var maxSeats = MAX_SEATS_HL;
                var minSeats = MIN_SEATS_HL;

                switch (inProductLockType)
                {
                    case ProductLockType.HL:
                        managedForm.SetHlOnlyMode(maxSeats, minSeats);
                        break;

                    case ProductLockType.SL:
                        maxSeats = MAX_SEATS_SL;
                        minSeats = MIN_SEATS_SL;

                        managedForm.SetSlOnlyMode(maxSeats, minSeats);
                        break;

                    case ProductLockType.HardwareAndSoftware:
                        maxSeats = MAX_SEATS_SL;
                        minSeats = MIN_SEATS_SL;

                        managedForm.SetHlAndSlMode(maxSeats, minSeats);
                        break;
                }
            }
        }

        /**
         * <summary> UnRegisterEvents </summary>
         */
        private void UnRegisterEvents()
        {
            // Mirror of RegisterEvents. Each handler is removed with a new delegate, which matches
            // the one that was added. If a line were missing here, that handler would stay
            // attached and, after the next RegisterEvents, run twice.
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                managedForm.OkButtonClick -= new System.ComponentModel.CancelEventHandler(form_OkButtonClick_EditLicense);
                managedForm.LicenseTypeChanged -= new EventHandler(form_LicenseTypeChanged);
                managedForm.AccessibilityChanged -= new EventHandler(form_AccessibilityChanged);
                managedForm.ConcurrencyChanged -= new EventHandler(form_ConcurrencyChanged);
                managedForm.ConcurrencyCheckedChanged -= new EventHandler(form_ConcurrencyCheckedChanged);
            }
        }

        /**
         * <summary> RegisterEvents </summary>
         */
        private void RegisterEvents()
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // Attaches the handlers used by EditLicense and FillFreeParameters. The OK handler
                // writes the form into the license; the other four keep _netNeeded,
                // _concurrencyCount and _isConcurrencyUnlimited current and refresh the key
                // suggestion.
                managedForm.OkButtonClick += new System.ComponentModel.CancelEventHandler(form_OkButtonClick_EditLicense);
                managedForm.LicenseTypeChanged += new EventHandler(form_LicenseTypeChanged);
                managedForm.AccessibilityChanged += new EventHandler(form_AccessibilityChanged);
                managedForm.ConcurrencyChanged += new EventHandler(form_ConcurrencyChanged);
                managedForm.ConcurrencyCheckedChanged += new EventHandler(form_ConcurrencyCheckedChanged);
            }
        }

        /// <summary>
        /// Chooses which of the three concurrency options (unlimited, add/subtract count, at order
        /// time) the form shows for the script, and sets _concurrencyCount when a fixed count
        /// applies. Any case that ends with neither a fixed count nor at-order-time falls back to
        /// unlimited, including scripts that don't allow concurrency.
        /// </summary>
        private void SelectLicenseConcurrencyCount(LicenseScript inLicenseScript)
        {
            var isConcurrencyTypeChecked = false;
            var isConcurrencyTypeAtOrderTime = false;
            var isConcurrencyTypeUnlimitedChecked = false;

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;

            if ((managedForm != null) && (inLicenseScript != null))
            {
                if (inLicenseScript.AllowsConcurrency)
                {
                    switch (inLicenseScript.MultiUserOption)
                    {
                        //Concurrency License
                        case MultiUserOptions.DefinedNumber:
                            // Example: a DefinedNumber script with a free seats parameter selects
                            // at-order-time outside order mode. In order mode both flags stay
                            // false, so unlimited is selected and LoadValuesFromLicense may then
                            // apply the preset seats.
                            isConcurrencyTypeAtOrderTime = inLicenseScript.SeatsIsFreeParam && (!_isOrderMode);
                            isConcurrencyTypeChecked = (!inLicenseScript.SeatsIsFreeParam) && (!inLicenseScript.SeatsUnlimited);

                            if (isConcurrencyTypeChecked)
                            {
                                _concurrencyCount = inLicenseScript.Seats;
                            }
                            break;

                        //Network HL/SL License
                        case MultiUserOptions.SingleUser:

                            //fixed at one
                            isConcurrencyTypeChecked = true;
                            // SingleUser is shown as a fixed count of one.
                            _concurrencyCount = 1;

                            break;

                        //Unlimited License
                        case MultiUserOptions.Unlimited:
                            isConcurrencyTypeUnlimitedChecked = true;

                            break;
                    }
                }

                // Unlimited may already be true at this point. This check also covers scripts with
                // AllowsConcurrency false and DefinedNumber scripts with SeatsUnlimited, since
                // both leave the other two flags false.
                if ((!isConcurrencyTypeChecked) && (!isConcurrencyTypeAtOrderTime))
                {
                    isConcurrencyTypeUnlimitedChecked = true;
                }

                // All three flags are written, so the form's previous selection is always
                // overwritten.
                managedForm.ConcurrencySetUnlimitedChecked = isConcurrencyTypeUnlimitedChecked;
                managedForm.ConcurrencySetAddSubstractChecked = isConcurrencyTypeChecked;
                managedForm.ConcurrencySetAtOrderTimeChecked = isConcurrencyTypeAtOrderTime;
            }
        }

        #endregion

        #region License - >> Form | Form - >> License

        /**
         * <summary> UpdateFormByLicense </summary>
         * <param name="inLicenseScript"></param>
         * <param name="currentFixedFreeParametersCollection"></param>
         */
        private void UpdateFormByLicense(LicenseScript inLicenseScript, KeyValuePairCollection currentFixedFreeParametersCollection)
        {
            bool isNetworkCheckBox = false;
            bool isRemoteDesktopCheckBox = false;
            bool isVirtualMachineCheckBox = false;
            bool isDetachableCheckBox = false;
            bool isConcurrencyCheckBox = false;

            // This reset uses the DEFAULT_VALUE left by the previous license, before it is
            // recomputed below; if the form or the script is missing, this reset is the only
            // change.
            _concurrencyCount = DEFAULT_VALUE;

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;

            if ((managedForm != null) && (inLicenseScript != null))
            {
                // DEFAULT_VALUE has to be set first because LoadValuesFromLicense,
                // SelectLicenseType and form_ConcurrencyChanged all fall back to it. Add licenses
                // start from 0 and set licenses from 1.
                DEFAULT_VALUE = (inLicenseScript.IsAddLicense) ? 0 : 1;
                _concurrencyCount = DEFAULT_VALUE;

                //concurrency checkBox
                isConcurrencyCheckBox = inLicenseScript.AllowsConcurrency;

                //ConcurrencyGroup setMode/addMode
                _isSetMode = !(inLicenseScript.IsAddLicense);
                // The builders' set or add mode is decided here from the script, not from the
                // form.
                SetLicenseMode(_isSetMode);

                managedForm.ConcurrencyChecked = isConcurrencyCheckBox;
                // The network checkbox is enabled exactly when the script allows concurrency; the
                // concurrency option itself is chosen next.
                managedForm.NetworkEnable = isConcurrencyCheckBox;                

                // May overwrite _concurrencyCount with the script's seats, and
                // LoadValuesFromLicense may overwrite it again from presets.
                SelectLicenseConcurrencyCount(inLicenseScript);

                // Remote desktop and virtual machine states are read whether or not concurrency is
                // allowed, while network and detachable stay false when it is not.
                isRemoteDesktopCheckBox = inLicenseScript.ConcurrencyHasRemoteDesktopsExport;
                isVirtualMachineCheckBox = inLicenseScript.ConcurrencyHasVirtualMachinesExport;

                if (isConcurrencyCheckBox)
                {
                    //networking checkBox 
                    isNetworkCheckBox = inLicenseScript.ConcurrencyHasNetworkExport;

                    //Detachable
                    isDetachableCheckBox = inLicenseScript.ConcurrencyHasDetachableExport;

                    //IsConcurrencyUnlimited
                    _isConcurrencyUnlimited = (inLicenseScript.ConcurrencyCount == LicenseStrings.ValueUnlimited);
                }
                
                //ExecutionsOrTime/Expiration defaults & freeParams
                LoadValuesFromLicense(inLicenseScript, currentFixedFreeParametersCollection);
                // Set after LoadValuesFromLicense and before SelectLicenseType, which clears it
                // again for FullFreeParams.
                _netNeeded = isConcurrencyCheckBox;
                
                // The enum value doubles as the selector item value, matching the ints that
                // InitializeCountTypesSelector registered.
                managedForm.SelectCountType((int)inLicenseScript.ConcurrencyCountOption);
                managedForm.ConcurrencyValue = _concurrencyCount;

                managedForm.NetworkChecked = isNetworkCheckBox;
                managedForm.RemoteDesktopsChecked = isRemoteDesktopCheckBox;
                managedForm.VirtualMachineChecked = isVirtualMachineCheckBox;
                managedForm.DetachingChecked = isDetachableCheckBox;
                // Detaching can be toggled only while network is checked;
                // form_AccessibilityChanged keeps the two in step later on.
                managedForm.EnableDetaching = isNetworkCheckBox;

                // changed is false, so the loaded executions/time value is kept instead of being
                // reset to DEFAULT_VALUE; SelectLicenseType also pushes
                // _executionsOrTimeCountValue and _dateTimeValue to the form.
                SelectLicenseType(inLicenseScript.LicensingType, inLicenseScript.IsAddLicense, false);
                // Called directly because the handlers aren't attached yet; it derives
                // _isConcurrencyUnlimited and _concurrencyCount from the form as just filled and
                // refreshes the indicator bar.
                form_ConcurrencyChanged(null, new EventArgs());

                List<KeyType> deviceTypeList = GetKeyTypeList();
                UpdateFormKeysIndicatorBarByLicense(deviceTypeList);
            }
        }

        /**
         * <summary> LoadValuesFromLicense </summary>
         * <param name="inLicenseScript"></param>
         * <param name="currentFixedFreeParametersCollection"></param>
         */
        private void LoadValuesFromLicense(LicenseScript inLicenseScript, KeyValuePairCollection currentFixedFreeParametersCollection)
        {
            // Computes the count and date shown in the value controls, first from the script and
            // then from preset free parameters, and sets which at-order-time options are checked
            // and which value controls are enabled. It relies on UpdateFormByLicense having set
            // DEFAULT_VALUE for this script.
            bool isExpirationDaysAddFreeParam = false;

            // Clear values.
            _dateTimeValue = DateTime.Now;
            // A stored value equal to DEFAULT_VALUE counts as not set, so the control keeps the
            // default. For example, a set license with Executions 1 shows 1 either way, while
            // Executions 5 shows 5.
            _executionsOrTimeCountValue = DEFAULT_VALUE;

            if (inLicenseScript.IsAddLicense)
            {
                isExpirationDaysAddFreeParam = inLicenseScript.ExpirationDaysAddIsFreeParam;
                // For add licenses the count starts from ExpirationDaysAdd when that differs from
                // DEFAULT_VALUE; a matching Executions or TimeSpan value further down replaces it.
                if ((Decimal)inLicenseScript.ExpirationDaysAdd != DEFAULT_VALUE)
                {
                    _executionsOrTimeCountValue = (Decimal)inLicenseScript.ExpirationDaysAdd;
                }
            }

            // A fixed expiration date is used only for Expiration licenses; otherwise the date
            // stays at the current time.
            if (!inLicenseScript.ExpirationDateIsFreeParam
                && inLicenseScript.LicensingType == LicensingTypes.Expiration)
            {
                _dateTimeValue = inLicenseScript.ExpirationDate;
            }

            if (((Decimal)inLicenseScript.Executions != DEFAULT_VALUE) 
                && (inLicenseScript.LicensingType == LicensingTypes.Executions))
            {
                _executionsOrTimeCountValue = (Decimal)inLicenseScript.Executions;
            }

            if (((Decimal)inLicenseScript.TimeSpan != DEFAULT_VALUE)
                && (inLicenseScript.LicensingType == LicensingTypes.TimeSpan))
            {
                _executionsOrTimeCountValue = (Decimal)inLicenseScript.TimeSpan;
            }

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if ((managedForm != null) && (inLicenseScript != null))
            {
                // At-order-time for the count is checked when any of executions, time span or, for
                // add licenses, added days is a free parameter.
                managedForm.ExecutionsOrTimeSpecifyAtOrderTime =
                (inLicenseScript.ExecutionsIsFreeParam || inLicenseScript.TimeSpanIsFreeParam) ? true : isExpirationDaysAddFreeParam;

                managedForm.ExpirationSpecifyAtOrderTime = inLicenseScript.ExpirationDateIsFreeParam;

                // A preset overrides the script value only when the matching parameter is free in
                // the script, so a preset for a fixed parameter is ignored.
                if ((currentFixedFreeParametersCollection != null) && (currentFixedFreeParametersCollection.Count > 0))
                {
                    #region Read Preset Values

                    if (currentFixedFreeParametersCollection.HasPairWithKey(LicenseStrings.AttributeMaxActivations) && _inputLicenseScript.ExecutionsIsFreeParam)
                    {
                        string maxActivationsString = currentFixedFreeParametersCollection.ValueForKey(LicenseStrings.AttributeMaxActivations);
                        // TryParse writes the field directly. A malformed string stores 0
                        // (DateTime.MinValue for the date), so a bad preset replaces the script
                        // value instead of leaving it.
                        Decimal.TryParse(maxActivationsString, out _executionsOrTimeCountValue);
                    }

                    if (currentFixedFreeParametersCollection.HasPairWithKey(LicenseStrings.AttributeDate) && _inputLicenseScript.ExpirationDateIsFreeParam)
                    {
                        string dateString = currentFixedFreeParametersCollection.ValueForKey(LicenseStrings.AttributeDate);
                        DateTime.TryParse(dateString, out _dateTimeValue);
                    }

                    // Days shares _executionsOrTimeCountValue with max activations; if both are
                    // present and free, days is read last and wins.
                    if (currentFixedFreeParametersCollection.HasPairWithKey(LicenseStrings.AttributeDays) && _inputLicenseScript.TimeSpanIsFreeParam)
                    {
                        string daysString = currentFixedFreeParametersCollection.ValueForKey(LicenseStrings.AttributeDays);
                        Decimal.TryParse(daysString, out _executionsOrTimeCountValue);
                    }

                    // A seats preset also selects the option. The unlimited or free marker selects
                    // unlimited and leaves the count at DEFAULT_VALUE; any other string is parsed
                    // (0 if malformed) and selects add/subtract.
                    if (currentFixedFreeParametersCollection.HasPairWithKey(LicenseStrings.AttributeSeats) && _inputLicenseScript.SeatsIsFreeParam)
                    {
                        //default value
                        _concurrencyCount = DEFAULT_VALUE;

                        //read value
                        string seatsString = currentFixedFreeParametersCollection.ValueForKey(LicenseStrings.AttributeSeats);

                        if (seatsString == LicenseStrings.ValueUnlimited || seatsString == LicenseStrings.ValueFree)
                        {
                            managedForm.ConcurrencySetUnlimitedChecked = true;
                        }
                        else
                        {
                            Decimal.TryParse(seatsString, out _concurrencyCount);
                            managedForm.ConcurrencySetAddSubstractChecked = true;
                        }
                    }
                    #endregion
                }

                // In order mode only the free parameters can be edited: seats when they are free
                // and concurrency is allowed, the count when executions or time span is free, and
                // the date when the expiration date is free.
                if (_isOrderMode)
                {
                    managedForm.ConcurrencyEnabled = inLicenseScript.SeatsIsFreeParam && inLicenseScript.AllowsConcurrency;
                    managedForm.ExecutionsOrTimeValueEnabled = (inLicenseScript.ExecutionsIsFreeParam || inLicenseScript.TimeSpanIsFreeParam);
                    managedForm.ExpirationValueEnabled = inLicenseScript.ExpirationDateIsFreeParam;
                }
            }
        }

        /**
         * <summary> UpdateLicenseByForm </summary>
         */
        private void UpdateLicenseByForm()
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // The selector's item value is cast straight to LicensingTypes, relying on the
                // ints added in InitializeLicenseTypesSelector; a value with no case here leaves
                // the license untouched.
                LicensingTypes selectedLicenseType = (LicensingTypes)managedForm.GetSelectedItemType();
                switch (selectedLicenseType)
                {
                    case LicensingTypes.Executions:
                        UpdateExecutionsLicenseByForm();
                        break;

                    case LicensingTypes.Expiration:
                        UpdateExpirationDateLicenseByForm();
                        break;

                    case LicensingTypes.Perpetual:
                        UpdatePerpetualLicenseByForm();
                        break;

                    case LicensingTypes.TimeSpan:
                        UpdateTimeLicenseByForm();
                        break;

                    case LicensingTypes.FullFreeParams:
                        UpdateFullFreeParamsLicenseByForm();
                        break;
                }
            }
        }

        /**
         * <summary> UpdateConcurrencySeatsTypeByForm </summary>
         * <param name="refKeyValuePairCollection"></param>
         * <param name="inConcurrencyType"></param>
         */
        private void UpdateConcurrencySeatsTypeByForm(ref KeyValuePairCollection refKeyValuePairCollection, string inConcurrencyType)
        {
            // Starts from unlimited seats and the Set action. Example: concurrency checked with
            // add/subtract and value 5 gives seats "5", and at-order-time gives the free marker.
            // With concurrency unchecked, seats stay unlimited whatever option is selected.
            var concurrencyValue = LicenseStrings.ValueUnlimited;
            var actionKeyString = LicenseStrings.TagSet;

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                if (managedForm.ConcurrencyChecked)
                {
                    if (managedForm.ConcurrencySetAtOrderTimeChecked)
                    {
                        concurrencyValue = LicenseStrings.ValueFree;
                    }
                    else if (managedForm.ConcurrencySetAddSubstractChecked)
                    {
                        concurrencyValue = managedForm.ConcurrencyValue.ToString();
                    }
                }
                
                // Add mode leaves out a seats value of "0", so an add license that changes no
                // seats has no seats attribute; set mode writes it whatever the value.
                if (_isSetMode || (!_isSetMode && concurrencyValue != "0"))
                    refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.AttributeSeats, concurrencyValue);//xml order is important - keep it on second place

                refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.KeyCType, inConcurrencyType);

                // In set mode, or when unlimited is selected, the action stays Set.
                if (!_isSetMode && !managedForm.ConcurrencySetUnlimitedChecked)
                {
                    actionKeyString = LicenseStrings.TagAdd;//Add license should have CAction = "Add", so no need to change unlimited license
                }

                refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.KeyCAction, actionKeyString);
                // Every collection that passes through here gets a local export entry, and
                // UpdateExportsByForm appends the optional exports after it.
                refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.TagExport, LicenseStrings.TagLocal);
            }
        }

        /**
         * <summary> UpdateExportsByForm </summary>
         * <param name="refKeyValuePairCollection"></param>
         * <param name="inConcurrencyType"></param>
         */
        private void UpdateExportsByForm(ref KeyValuePairCollection refKeyValuePairCollection, string inConcurrencyType)
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // Network export needs concurrency checked as well as network; the remote desktop
                // and virtual machine exports depend only on their own checkboxes.
                if (managedForm.NetworkChecked && managedForm.ConcurrencyChecked)
                {
                    refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.TagExport, LicenseStrings.TagNetwork);
                }

                if (managedForm.RemoteDesktopsChecked)
                {
                    refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.TagExport, LicenseStrings.TagRemoteDesktop);
                }

                if (managedForm.VirtualMachineChecked)
                {
                    refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.TagExport, LicenseStrings.TagVirtualMachine);
                }

                // Every builder here passes TagConcurrency, so detachable and count are handled in
                // each case; the count is written as the enum member name of the selected count
                // type.
                if (inConcurrencyType == LicenseStrings.TagConcurrency)
                {
                    if (managedForm.DetachingChecked && managedForm.ConcurrencyChecked)
                    {
                        refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.TagExport, LicenseStrings.TagDetachable);
                    }

                    CountOptions selectedCountOption = (CountOptions)managedForm.GetSelectedCountType();
                    refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.TagCount, selectedCountOption.ToString());
                }
            }
        }

        /**
         * <summary> UpdateFullFreeParamsLicenseByForm </summary>
         */
        private void UpdateFullFreeParamsLicenseByForm()
        {
            //Necessary settings.
            KeyValuePairCollection refKeyValuePairCollection = new KeyValuePairCollection();
            // A FullFreeParams license is only the type pair, with no action, seats or exports.
            refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.KeyType, LicenseStrings.TypeFullFree);

            // Written straight into the script rather than through UpdateKeyValueCollection, so
            // this path ignores order mode.
            _inputLicenseScript.ScriptKeyValuePairCollection = refKeyValuePairCollection;
        }

        /**
         * <summary> UpdatePerpetualLicenseByForm </summary>
         */
        private void UpdatePerpetualLicenseByForm()
        {
            // GetLicenseAndConcurrencyType replaces this starting value from Name, so a perpetual
            // license gets TypeSecurePerpetual in both set and add mode.
            string inLicenseType = _inputLicenseScript.Name;
            string inConcurrencyType = string.Empty;
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                KeyValuePairCollection refKeyValuePairCollection = new KeyValuePairCollection();

                GetLicenseAndConcurrencyType(out inLicenseType, out inConcurrencyType);

                refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.KeyType, inLicenseType);

                // Pair order built here: type, action, then seats, CType, CAction, local export,
                // the other exports and count.
                SetActionKeyByForm(ref refKeyValuePairCollection);
                UpdateConcurrencySeatsTypeByForm(ref refKeyValuePairCollection, inConcurrencyType);
                UpdateExportsByForm(ref refKeyValuePairCollection, inConcurrencyType);

                // The collection goes to _fixedFreeParameters in order mode and into the script
                // otherwise.
                UpdateKeyValueCollection(refKeyValuePairCollection);
            }
        }

        /**
         * <summary> UpdateTimeLicenseByForm </summary>
         */
        private void UpdateTimeLicenseByForm()
        {
            string inLicenseType = _inputLicenseScript.Name;
            string inConcurrencyType = string.Empty;
            string daysValue = string.Empty;

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                KeyValuePairCollection refKeyValuePairCollection = new KeyValuePairCollection();

                // In add mode the type stays the script's Name; in set mode it becomes
                // TypeSecureTrial.
                if (_isSetMode)
                {
                    inLicenseType = LicenseStrings.TypeSecureTrial;
                }

                inConcurrencyType = LicenseStrings.TagConcurrency;
                // Days is the free marker when at-order-time is checked, and otherwise the control
                // value as text; in add mode a value of "0" is left out, as with seats.
                daysValue = managedForm.ExecutionsOrTimeSpecifyAtOrderTime ? LicenseStrings.ValueFree : managedForm.ExecutionsOrTimeValue.ToString();
                if (_isSetMode || (!_isSetMode && daysValue != "0"))
                {
                    refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.AttributeDays, daysValue);
                }

                refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.KeyType, inLicenseType);

                SetActionKeyByForm(ref refKeyValuePairCollection);
                UpdateConcurrencySeatsTypeByForm(ref refKeyValuePairCollection, inConcurrencyType);
                UpdateExportsByForm(ref refKeyValuePairCollection, inConcurrencyType);

                UpdateKeyValueCollection(refKeyValuePairCollection);
            }
        }

        /**
         * <summary> UpdateExpirationDateLicenseByForm </summary>
         */
        private void UpdateExpirationDateLicenseByForm()
        {
            string inLicenseType = _inputLicenseScript.Name;
            string inConcurrencyType = string.Empty;
            string inDateString;
            string daysString;

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                KeyValuePairCollection refKeyValuePairCollection = new KeyValuePairCollection();

                inDateString = LicenseStrings.ValueFree;
                string inActionKey = LicenseStrings.TagSet;

                inConcurrencyType = LicenseStrings.TagConcurrency;

                // Expiration builds its pairs in its own order: the date (set mode) or the days
                // (add mode), then the type and its own action pair, so it does not use
                // SetActionKeyByForm.
                if (_isSetMode)
                {
                    inLicenseType = LicenseStrings.TypeSecureTimer;
                    if (!managedForm.ExpirationSpecifyAtOrderTime)
                    {
                        DateTime value = managedForm.ExpirationValue;
                        // The date is written as zero-padded year-month-day, so month 3 and day 9
                        // become 03 and 09; with at-order-time checked, the free marker is written
                        // instead.
                        inDateString = string.Format("{0}-{1}-{2}", value.Year.ToString("D4"), value.Month.ToString("D2"), value.Day.ToString("D2"));
                    }
                    refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.AttributeDate, inDateString);
                }
                else
                {
                    // Add mode writes the days to add, taken from the executions/time control, and
                    // writes them even when the value is "0".
                    inActionKey = LicenseStrings.TagAdd;
                    daysString = managedForm.ExecutionsOrTimeSpecifyAtOrderTime ? LicenseStrings.ValueFree : managedForm.ExecutionsOrTimeValue.ToString();                    
                    refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.AttributeDays, daysString);
                }

                refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.KeyType, inLicenseType);

                refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.KeyAction, inActionKey);
                UpdateConcurrencySeatsTypeByForm(ref refKeyValuePairCollection, inConcurrencyType);
                UpdateExportsByForm(ref refKeyValuePairCollection, inConcurrencyType);

                UpdateKeyValueCollection(refKeyValuePairCollection);
            }
        }

        /**
         * <summary> UpdateExecutionsLicenseByForm </summary>
         */
        private void UpdateExecutionsLicenseByForm()
        {
            string inLicenseType = _inputLicenseScript.Name;
            string inConcurrencyType = string.Empty;
            string count = string.Empty;

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                KeyValuePairCollection refKeyValuePairCollection = new KeyValuePairCollection();

                if (_isSetMode)
                {
                    // Set mode uses TypeSecureCounter; add mode keeps the script's Name.
                    inLicenseType = LicenseStrings.TypeSecureCounter;
                }
                inConcurrencyType = LicenseStrings.TagConcurrency;
                count = managedForm.ExecutionsOrTimeSpecifyAtOrderTime ? LicenseStrings.ValueFree : managedForm.ExecutionsOrTimeValue.ToString();
                // In add mode a max-activations value of "0" is left out; current activations is
                // always written as 0 by this builder.
                if (_isSetMode || (!_isSetMode && count != "0"))
                {
                    refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.AttributeMaxActivations, count);
                }
                refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.AttributeCurrentActivations, 0.ToString());
                refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.KeyType, inLicenseType);

                SetActionKeyByForm(ref refKeyValuePairCollection);
                UpdateConcurrencySeatsTypeByForm(ref refKeyValuePairCollection, inConcurrencyType);
                UpdateExportsByForm(ref refKeyValuePairCollection, inConcurrencyType);

                UpdateKeyValueCollection(refKeyValuePairCollection);
            }
        }

        /**
         * <summary> UpdateKeyValueCollection </summary>
         * @param KeyValuePairCollection keyValuePairCollection - KeyValuePairCollection instance.
         * */
        private void UpdateKeyValueCollection(KeyValuePairCollection keyValuePairCollection)
        {
            // The one place that decides where a built collection goes; the perpetual, time,
            // expiration and executions builders all end here.
            if (_isOrderMode)
            {
                _fixedFreeParameters = keyValuePairCollection;
            }
            else
            {
                _inputLicenseScript.ScriptKeyValuePairCollection = keyValuePairCollection;
            }
        }

        /**
         * <summary> SetActionKeyByForm </summary>
         * <param name="refKeyValuePairCollection"></param>
         */
        private void SetActionKeyByForm(ref KeyValuePairCollection refKeyValuePairCollection)
        {
            // Writes the action pair from _isSetMode; the perpetual, time and executions builders
            // call it right after the type pair.
            string inActionKey = _isSetMode ? LicenseStrings.TagSet : LicenseStrings.TagAdd;
            refKeyValuePairCollection.AddPairFromStrings(LicenseStrings.KeyAction, inActionKey);
        }

        /**
         * <summary> SetCurrentYear </summary>
         */
        private void SetCurrentYear()
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // The later of the constant and the running year becomes the form's minimum year.
                int minYearValue = CURRENT_YEAR;
                if (DateTime.Now.Year > CURRENT_YEAR)
                {
                    minYearValue = DateTime.Now.Year;
                }

                managedForm.MinYearValue = minYearValue;
            }
        }

        #endregion

        #region Events

        /** <summary> form_OkButtonClick_EditLicense </summary>
         * <param name="sender"></param>
         * <param name="e"></param>
         */
        private void form_OkButtonClick_EditLicense(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancel is left false, then the form's state is written back through
            // UpdateLicenseByForm while the dialog is still open.
            e.Cancel = false;
            UpdateLicenseByForm();
        }

        /** <summary> form_OkButtonClick_EditProvisionalLicense </summary>
         * <param name="sender"></param>
         * <param name="e"></param>
         */
        private void form_OkButtonClick_EditProvisionalLicense(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same steps as form_OkButtonClick_EditLicense; EditProvisionalLicense attaches and
            // detaches this handler on its own.
            e.Cancel = false;
            UpdateLicenseByForm();
        }

        private void form_LicenseTypeChanged(object sender, EventArgs e)
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // Switching type clears both at-order-time options, so free-parameter choices
                // don't carry over to the new type.
                managedForm.ExecutionsOrTimeSpecifyAtOrderTime = false;
                managedForm.ExpirationSpecifyAtOrderTime = false;

                // _netNeeded is recomputed before SelectLicenseType so that FullFreeParams can
                // clear it afterwards.
                SetIsNetNeeded();

                LicensingTypes selectedLicenseType = (LicensingTypes)managedForm.GetSelectedItemType();

                // changed is true, so Executions and TimeSpan start from DEFAULT_VALUE instead of
                // the previous type's count; the add variant of expiration is never chosen from
                // here.
                SelectLicenseType(selectedLicenseType, false, true);

                List<KeyType> deviceTypeList = GetKeyTypeList();
                UpdateFormKeysIndicatorBarByLicense(deviceTypeList);
            }
        }

        private void form_AccessibilityChanged(object sender, EventArgs e)
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // Detaching follows the network checkbox, and the indicator bar is refreshed after
                // _netNeeded has been recomputed.
                SetIsNetNeeded();
                managedForm.EnableDetaching = managedForm.NetworkChecked;

                List<KeyType> deviceTypeList = GetKeyTypeList();
                UpdateFormKeysIndicatorBarByLicense(deviceTypeList);
            }
        }

        private void form_ConcurrencyCheckedChanged(object sender, EventArgs e)
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // Turning concurrency on enables and checks network and also checks remote
                // desktops; turning it off unchecks network and detaching.
                managedForm.NetworkEnable = managedForm.ConcurrencyChecked;
                managedForm.NetworkChecked = managedForm.ConcurrencyChecked;
                managedForm.DetachingChecked = (managedForm.DetachingChecked) && (managedForm.ConcurrencyChecked);
                _isConcurrencyUnlimited = (managedForm.ConcurrencyChecked) && (managedForm.ConcurrencySetUnlimitedChecked);
                if (managedForm.ConcurrencyChecked)
                {
                    managedForm.RemoteDesktopsChecked = true;
                }

                SetIsNetNeeded();
            }

            List<KeyType> deviceTypeList = GetKeyTypeList();
            UpdateFormKeysIndicatorBarByLicense(deviceTypeList);
        }

        private void SetIsNetNeeded()
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // _netNeeded tracks the concurrency checkbox, not the network checkbox.
                _netNeeded = managedForm.ConcurrencyChecked;
            }
        }

        private void form_ConcurrencyChanged(object sender, EventArgs e)
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // Example: with add/subtract selected and value 30 the count becomes 30. With
                // unlimited or at-order-time selected it goes back to DEFAULT_VALUE, which is low
                // enough to pass every size check in the key ladders.
                _isConcurrencyUnlimited = (managedForm.ConcurrencyChecked) && (managedForm.ConcurrencySetUnlimitedChecked);
                _concurrencyCount = DEFAULT_VALUE;
                if (managedForm.ConcurrencySetAddSubstractChecked)
                {
                    _concurrencyCount = managedForm.ConcurrencyValue;
                }

                List<KeyType> deviceTypeList = GetKeyTypeList();
                UpdateFormKeysIndicatorBarByLicense(deviceTypeList);
            }
        }

        private void GetLicenseAndConcurrencyType(out string outLicenseType, out string outConcurrencyType)
        {
            // Fixed pair used by the perpetual builder.
            outLicenseType = LicenseStrings.TypeSecurePerpetual;
            outConcurrencyType = LicenseStrings.TagConcurrency;
        }

        #endregion

        #region Suggestive HaspKeys

        private void InitializeLicenseTypesSelector()
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                //Reset license Type
                managedForm.ClearAllLicenseTypes();

                // Item values are the LicensingTypes ints that UpdateLicenseByForm and
                // form_LicenseTypeChanged cast back. After filling, Perpetual is selected, with
                // detaching allowed when the lock type isn't HL.
                managedForm.AddLicenseType(_typePerpetual, (int)LicensingTypes.Perpetual);
                managedForm.AddLicenseType(_typeExecutions, (int)LicensingTypes.Executions);
                managedForm.AddLicenseType(_typeExpirationDate, (int)LicensingTypes.Expiration);
                managedForm.AddLicenseType(_typeTime, (int)LicensingTypes.TimeSpan);

                // FullFreeParams is offered only outside order mode and only when the caller isn't
                // an order form.
                var isHideFullFree = _isOrderMode || _isCallerOrderForm;
                if (!isHideFullFree)
                    managedForm.AddLicenseType(_typeOrderTime, (int)LicensingTypes.FullFreeParams);

                //Checkbox state
                managedForm.SelectLicenseType((int)LicensingTypes.Perpetual,
                    _typePerpetual, 
                    (_productLockType != ProductLockType.HL));
            }
        }

        private void InitializeCountTypesSelector()
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                //Reset count type
                managedForm.ClearAllCountTypes();

                // Item values are the CountOptions ints; UpdateExportsByForm casts the selection
                // back, and UpdateFormByLicense selects by the script's option.
                managedForm.AddCountType(_countTypeStation, (int)CountOptions.Station);
                managedForm.AddCountType(_countTypeLogin, (int)CountOptions.Login);
                managedForm.AddCountType(_countTypeProcess, (int)CountOptions.Process);

                managedForm.SelectCountType((int)CountOptions.Station);
            }
        }

        private void SetLicenseTypeValue()
        {
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                // Pushes the working values to the form; SelectLicenseType calls it after any
                // reset.
                managedForm.ExecutionsOrTimeValue = _executionsOrTimeCountValue;
                managedForm.ExpirationValue = _dateTimeValue;
            }
        }

        /**
         * <summary> Select license type and display associate values </summary>
         * <param name="inLicenseType"></param>
         */
        private void SelectLicenseType(LicensingTypes inLicenseType, bool isAddLicense, bool changed)
        {
            string selectedLicenseTypeStr = string.Empty;

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                #region Select

                // Each case puts the form into that type's mode and sets _allowDetaching and
                // _timeNeeded, which feed the detaching checkbox state and the key suggestion.
                switch (inLicenseType)
                {
                    case LicensingTypes.Perpetual:
                        managedForm.SetPerpetualMode(_viewOnlyMode);

                        selectedLicenseTypeStr = _typePerpetual;

                        _allowDetaching = true;
                        _timeNeeded = false;
                        break;

                    case LicensingTypes.Executions:
                        // Only a change made by the user resets the count; loading a license keeps
                        // the loaded value.
                        if (changed)
                        {
                            _executionsOrTimeCountValue = DEFAULT_VALUE;
                        }

                        managedForm.SetExecutionsMode(_viewOnlyMode);

                        selectedLicenseTypeStr = _typeExecutions;

                        _allowDetaching = false;
                        _timeNeeded = false;
                        break;

                    case LicensingTypes.TimeSpan:
                        if (changed)
                        {
                            _executionsOrTimeCountValue = DEFAULT_VALUE;
                        }

                        managedForm.SetTimeMode(_viewOnlyMode);
                        selectedLicenseTypeStr = _typeTime;

                        _allowDetaching = false;
                        _timeNeeded = true;
                        break;

                    // Expiration has an add variant, chosen by isAddLicense, and leaves the date
                    // and count values as they are.
                    case LicensingTypes.Expiration:
                        if (isAddLicense)
                        {
                            managedForm.SetExpirationAddMode(_viewOnlyMode);
                        }
                        else
                        {
                            managedForm.SetExpirationMode(_viewOnlyMode);
                        }
                        selectedLicenseTypeStr = _typeExpirationDate;
                        _allowDetaching = true;
                        _timeNeeded = true;
                        break;

                    // FullFreeParams also clears _netNeeded, so the suggestion treats the license
                    // as needing neither time nor network until a concurrency or accessibility
                    // event recomputes it.
                    case LicensingTypes.FullFreeParams:
                        managedForm.SetFullFreeLicensingType();

                        selectedLicenseTypeStr = _typeOrderTime;

                        _allowDetaching = false;
                        _timeNeeded = false;
                        _netNeeded = false;
                        break;
                }

                #endregion

                // Must run after the switch so that a reset count reaches the form.
                SetLicenseTypeValue();

                // The HL lock type forbids detaching whatever the license type allowed.
                _allowDetaching = _allowDetaching && (_productLockType != ProductLockType.HL);

                //Checkbox state
                managedForm.SelectLicenseType((int)inLicenseType, selectedLicenseTypeStr, _allowDetaching);
            }
        }       

        #endregion

        #region Suggestive Hasp Keys

        /**
         * <summary> GetKeyTypeList </summary>
         * <returns></returns>
         */
        private List<KeyType> GetKeyTypeList()
        {
            // Builds the suggested key groups from _timeNeeded, _netNeeded, _concurrencyCount and
            // _isConcurrencyUnlimited. With neither time nor network needed, all ten names are
            // added. With network needed, time not needed, count 30 and not unlimited, the three
            // no-network names and the time name are left out, and each net ladder adds its
            // largest and middle sizes but not the smallest, since 30 is not below 11.
            List<KeyType> deviceTypeList = new List<KeyType>();
            GetExecutionsKeyTypeList(ref deviceTypeList);
            GetNetAndTimeKeyTypeList(ref deviceTypeList);
            return deviceTypeList;
        }

        /**
         * <summary> GetExecutionsKeyTypeList </summary>
         * <param name="refDeviceTypeList"></param>
         */
        private void GetExecutionsKeyTypeList(ref List<KeyType> refDeviceTypeList)
        {
            InitialiseDeviceType(refDeviceTypeList);
            // The three groups for needing neither time nor network are suggested only when
            // neither is needed.
            if ((!_timeNeeded) && (!_netNeeded))
            {
                KeyType keyType = new KeyType();
                keyType.Name = KEYS_GROUP_TYPE_Pro;
                refDeviceTypeList.Add(keyType);

                keyType = new KeyType();
                keyType.Name = KEYS_GROUP_TYPE_Drive;
                refDeviceTypeList.Add(keyType);

                keyType = new KeyType();
                keyType.Name = KEYS_GROUP_TYPE_Max;
                refDeviceTypeList.Add(keyType);
            }
        }

        /**
         * <summary> GetNetAndTimeKeyTypeList </summary>
         * <param name="refDeviceTypeList"></param>
         */
        private void GetNetAndTimeKeyTypeList(ref List<KeyType> refDeviceTypeList)
        {
            InitialiseDeviceType(refDeviceTypeList);
            // The time-only group is suggested whenever network isn't needed, whether or not time
            // is.
            if (!_netNeeded)
            {
                KeyType keyType = new KeyType();
                keyType.Name = KEYS_GROUP_TYPE_Time;
                refDeviceTypeList.Add(keyType);
            }
            GetNetTimeKeyTypeList(ref refDeviceTypeList);
            GetNetKeyTypeList(ref refDeviceTypeList);
        }

        /**
         * <summary> GetNetTimeKeyTypeList </summary>
         * <param name="refDeviceTypeList"></param>
         */
        private void GetNetTimeKeyTypeList(ref List<KeyType> refDeviceTypeList)
        {
            InitialiseDeviceType(refDeviceTypeList);
            // When network isn't needed every check passes and all three sizes are added.
            // Otherwise the count walks down the ladder: below 4081, one above MAX_SEATS_HL, adds
            // the largest group, below 51 the middle one and below 11 the smallest, and an
            // unlimited count stops after the largest. A count of 5000 with network needed adds
            // nothing.
            if ((_concurrencyCount < 4081) || (!_netNeeded))
            {
                KeyType keyType = new KeyType();
                keyType.Name = KEYS_GROUP_TYPE_NetTime250;
                refDeviceTypeList.Add(keyType);
                if ((!_isConcurrencyUnlimited) || (!_netNeeded))
                {
                    if ((_concurrencyCount < 51) || (!_netNeeded))
                    {
                        keyType = new KeyType();
                        keyType.Name = KEYS_GROUP_TYPE_NetTime50;
                        refDeviceTypeList.Add(keyType);
                        if ((_concurrencyCount < 11) || (!_netNeeded))
                        {
                            keyType = new KeyType();
                            keyType.Name = KEYS_GROUP_TYPE_NetTime10;
                            refDeviceTypeList.Add(keyType);
                        }
                    }
                }
            }
        }

        /**
         * <summary> GetNetKeyTypeList </summary>
         * <param name="refDeviceTypeList"></param>
         */
        private void GetNetKeyTypeList(ref List<KeyType> refDeviceTypeList)
        {
            InitialiseDeviceType(refDeviceTypeList);
            // Same ladder as the net-time groups, but skipped entirely when time is needed.
            if (!_timeNeeded)
            {
                if ((_concurrencyCount < 4081) || (!_netNeeded))
                {
                    KeyType keyType = new KeyType();
                    keyType.Name = KEYS_GROUP_TYPE_Net250;
                    refDeviceTypeList.Add(keyType);
                    if ((!_isConcurrencyUnlimited) || (!_netNeeded))
                    {
                        if ((_concurrencyCount < 51) || (!_netNeeded))
                        {
                            keyType = new KeyType();
                            keyType.Name = KEYS_GROUP_TYPE_Net50;
                            refDeviceTypeList.Add(keyType);
                            if ((_concurrencyCount < 11) || (!_netNeeded))
                            {
                                keyType = new KeyType();
                                keyType.Name = KEYS_GROUP_TYPE_Net10;
                                refDeviceTypeList.Add(keyType);
                            }
                        }
                    }
                }
            }
        }

        /**
         * <summary> InitialiseDeviceType </summary>
         * <param name="refDeviceTypeList"></param>
         */
        private void InitialiseDeviceType(List<KeyType> refDeviceTypeList)
        {
            if (refDeviceTypeList == null)
            {
                refDeviceTypeList = new List<KeyType>();
            }
        }

        /**
         * ResetSeggestiveIndicatorBar
         * */
        private void ResetSeggestiveIndicatorBar()
        {
            // Hides the net, time, net-time, pro, max and drive indicators and their tooltips;
            // used when the suggestion list is empty.
            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                managedForm.KeysIndicatorBarEnableNet(false);
                managedForm.KeysIndicatorBarEnableTooltipNet(false);
                managedForm.KeysIndicatorBarEnableTime(false);
                managedForm.KeysIndicatorBarEnableTooltipTime(false);
                managedForm.KeysIndicatorBarEnableNetTime(false);
                managedForm.KeysIndicatorBarEnableTooltipNetTime(false);
                managedForm.KeysIndicatorBarEnablePro(false);
                managedForm.KeysIndicatorBarEnableTooltipPro(false);
                managedForm.KeysIndicatorBarEnableMax(false);
                managedForm.KeysIndicatorBarEnableTooltipMax(false);
                managedForm.KeysIndicatorBarEnableDrive(false);
                managedForm.KeysIndicatorBarEnableTooltipDrive(false);
            }
        }

        /**
         * <summary> UpdateFormKeysIndicatorBarByLicense </summary>
         * <param name="inDeviceTypeList"></param>
         */
        private void UpdateFormKeysIndicatorBarByLicense(List<KeyType> inDeviceTypeList)
        {
            // An empty list, which happens with network needed and a count of 4081 or more, turns
            // the indicators off instead.
            if ((inDeviceTypeList != null) && (inDeviceTypeList.Count > 0))
            {
                // For each group, KeysNamesMapper supplies the group's total key count and the
                // names from the list that belong to the group; the total decides whether the
                // tooltip lists the names.
                int maxKeysCountInNetGroup = KeysNamesMapper.Instance().GetKeysCountInGroup(KeysNamesMapper.KeysGroupType.Net);
                List<String> arrayOfNetKeys = KeysNamesMapper.Instance().GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.Net, inDeviceTypeList);

                int maxKeysCountInTimeGroup = KeysNamesMapper.Instance().GetKeysCountInGroup(KeysNamesMapper.KeysGroupType.Time);
                List<String> arrayOfTimeKeys = KeysNamesMapper.Instance().GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.Time, inDeviceTypeList);

                int maxKeysCountInNetTimeGroup = KeysNamesMapper.Instance().GetKeysCountInGroup(KeysNamesMapper.KeysGroupType.NetTime);
                List<String> arrayOfNetTimeKeys = KeysNamesMapper.Instance().GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.NetTime, inDeviceTypeList);

                int maxKeysCountInProGroup = KeysNamesMapper.Instance().GetKeysCountInGroup(KeysNamesMapper.KeysGroupType.Pro);
                List<String> arrayOfProKeys = KeysNamesMapper.Instance().GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.Pro, inDeviceTypeList);

                int maxKeysCountInMaxGroup = KeysNamesMapper.Instance().GetKeysCountInGroup(KeysNamesMapper.KeysGroupType.Max);
                List<String> arrayOfMaxKeys = KeysNamesMapper.Instance().GetKeyNamesByGroupType(KeysNamesMapper.KeysGroupType.Max, inDeviceTypeList);

                InitSuggestiveKeysIndicatorBarNet(arrayOfNetKeys, maxKeysCountInNetGroup);
                InitSuggestiveKeysIndicatorBarTime(arrayOfTimeKeys, maxKeysCountInTimeGroup);
                InitSuggestiveKeysIndicatorBarNetTime(arrayOfNetTimeKeys, maxKeysCountInNetTimeGroup);
                InitSuggestiveKeysIndicatorBarPro(arrayOfProKeys, maxKeysCountInProGroup);
                InitSuggestiveKeysIndicatorBarMax(arrayOfMaxKeys, maxKeysCountInMaxGroup);
                InitSuggestiveKeysIndicatorBarDrive(arrayOfMaxKeys, maxKeysCountInMaxGroup);
                InitSuggestiveKeysIndicatorBarExpressCard(arrayOfMaxKeys, maxKeysCountInMaxGroup);
            }
            else
            {
                ResetSeggestiveIndicatorBar();
            }
        }

        /**
         * <summary> InitSuggestiveKeysIndicatorBarNet </summary>
         * <param name="inArrayOfKeys"></param>
         * <param name="inMaxKeysCountInGroup"></param>
         */
        private void InitSuggestiveKeysIndicatorBarNet(ICollection<String> inArrayOfKeys, int inMaxKeysCountInGroup)
        {
            bool showIndicator = false;
            bool showTooltip = false;
            string indicatorBarTooltip = string.Empty;

            // The indicator is shown when any name belongs to the group, and the tooltip only when
            // the formatter returns text; the Time, NetTime, Pro, Drive, ExpressCard and Max
            // methods below follow the same steps with their own form calls.
            if ((inArrayOfKeys != null) && (inArrayOfKeys.Count > 0))
            {
                showIndicator = true;

                indicatorBarTooltip = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeys, inMaxKeysCountInGroup);
                // The tooltip text is set even when it is empty, which clears any earlier text.
                showTooltip = indicatorBarTooltip.Length > 0;
            }

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                managedForm.KeysIndicatorBarEnableNet(showIndicator);
                managedForm.KeysIndicatorBarEnableTooltipNet(showTooltip);
                managedForm.KeysIndicatorBarSetTooltipNet(indicatorBarTooltip);
            }
        }

        /**
         * <summary> InitSuggestiveKeysIndicatorBarTime </summary>
         * <param name="inArrayOfKeys"></param>
         * <param name="inMaxKeysCountInGroup"></param>
         */
        private void InitSuggestiveKeysIndicatorBarTime(ICollection<String> inArrayOfKeys, int inMaxKeysCountInGroup)
        {
            bool showIndicator = false;
            bool showTooltip = false;
            string indicatorBarTooltip = string.Empty;

            if ((inArrayOfKeys != null) && (inArrayOfKeys.Count > 0))
            {
                showIndicator = true;

                indicatorBarTooltip = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeys, inMaxKeysCountInGroup);
                showTooltip = indicatorBarTooltip.Length > 0;
            }

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                managedForm.KeysIndicatorBarEnableTime(showIndicator);
                managedForm.KeysIndicatorBarEnableTooltipTime(showTooltip);
                managedForm.KeysIndicatorBarSetTooltipTime(indicatorBarTooltip);
            }
        }

        /**
         * <summary> InitSuggestiveKeysIndicatorBarNetTime </summary>
         * <param name="inArrayOfKeys"></param>
         * <param name="inMaxKeysCountInGroup"></param>
         */
        private void InitSuggestiveKeysIndicatorBarNetTime(ICollection<String> inArrayOfKeys, int inMaxKeysCountInGroup)
        {
            bool showIndicator = false;
            bool showTooltip = false;
            string indicatorBarTooltip = string.Empty;

            if ((inArrayOfKeys != null) && (inArrayOfKeys.Count > 0))
            {
                showIndicator = true;
                
                indicatorBarTooltip = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeys, inMaxKeysCountInGroup);
                showTooltip = indicatorBarTooltip.Length > 0;
            }

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                managedForm.KeysIndicatorBarEnableNetTime(showIndicator);
                managedForm.KeysIndicatorBarEnableTooltipNetTime(showTooltip);
                managedForm.KeysIndicatorBarSetTooltipNetTime(indicatorBarTooltip);
            }
        }

        /**
         * <summary> InitSuggestiveKeysIndicatorBarPro </summary>
         * <param name="inArrayOfKeys"></param>
         * <param name="inMaxKeysCountInGroup"></param>
         */
        private void InitSuggestiveKeysIndicatorBarPro(ICollection<String> inArrayOfKeys, int inMaxKeysCountInGroup)
        {
            bool showIndicator = false;
            bool showTooltip = false;
            string indicatorBarTooltip = string.Empty;

            if ((inArrayOfKeys != null) && (inArrayOfKeys.Count > 0))
            {
                showIndicator = true;
                indicatorBarTooltip = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeys, inMaxKeysCountInGroup);
                showTooltip = indicatorBarTooltip.Length > 0;
            }

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                managedForm.KeysIndicatorBarEnablePro(showIndicator);
                managedForm.KeysIndicatorBarEnableTooltipPro(showTooltip);
                managedForm.KeysIndicatorBarSetTooltipPro(indicatorBarTooltip);
            }
        }

        /**
         * <summary> InitSuggestiveKeysIndicatorBarDrive </summary>
         * <param name="inArrayOfKeys"></param>
         * <param name="inMaxKeysCountInGroup"></param>
         */
        private void InitSuggestiveKeysIndicatorBarDrive(ICollection<String> inArrayOfKeys, int inMaxKeysCountInGroup)
        {
            bool showIndicator = false;
            bool showTooltip = false;
            string indicatorBarTooltip = string.Empty;

            if ((inArrayOfKeys != null) && (inArrayOfKeys.Count > 0))
            {
                showIndicator = true;
                indicatorBarTooltip = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeys, inMaxKeysCountInGroup);
                showTooltip = indicatorBarTooltip.Length > 0;
            }

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                managedForm.KeysIndicatorBarEnableDrive(showIndicator);
                managedForm.KeysIndicatorBarEnableTooltipDrive(showTooltip);
                managedForm.KeysIndicatorBarSetTooltipDrive(indicatorBarTooltip);
            }
        }

        private void InitSuggestiveKeysIndicatorBarExpressCard(ICollection<String> inArrayOfKeys, int inMaxKeysCountInGroup)
        {
            bool showIndicator = false;
            bool showTooltip = false;
            string indicatorBarTooltip = string.Empty;

            if ((inArrayOfKeys != null) && (inArrayOfKeys.Count > 0))
            {
                showIndicator = true;
                indicatorBarTooltip = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeys, inMaxKeysCountInGroup);
                showTooltip = indicatorBarTooltip.Length > 0;
            }

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                managedForm.KeysIndicatorBarEnableExpressCard(showIndicator);
                managedForm.KeysIndicatorBarEnableTooltipExpressCard(showTooltip);
                managedForm.KeysIndicatorBarSetTooltipExpressCard(indicatorBarTooltip);
            }
        }

        /**
         * <summary> InitSuggestiveKeysIndicatorBarMax </summary>
         * <param name="inArrayOfKeys"></param>
         * <param name="inMaxKeysCountInGroup"></param>
         */
        private void InitSuggestiveKeysIndicatorBarMax(ICollection<String> inArrayOfKeys, int inMaxKeysCountInGroup)
        {
            bool showIndicator = false;
            bool showTooltip = false;
            string indicatorBarTooltip = string.Empty;

            if ((inArrayOfKeys != null) && (inArrayOfKeys.Count > 0))
            {
                showIndicator = true;
                indicatorBarTooltip = FormatSuggestiveKeyIndicatorTooltipString(inArrayOfKeys, inMaxKeysCountInGroup);
                showTooltip = indicatorBarTooltip.Length > 0;
            }

            PrilerenLicenseEditorForm managedForm = _managedForm as PrilerenLicenseEditorForm;
            if (managedForm != null)
            {
                managedForm.KeysIndicatorBarEnableMax(showIndicator);
                managedForm.KeysIndicatorBarEnableTooltipMax(showTooltip);
                managedForm.KeysIndicatorBarSetTooltipMax(indicatorBarTooltip);
            }
        }

        /**
         * <summary> FormatSuggestiveKeyIndicatorTooltipString </summary>
         * <param name="inArrayOfKeyNames"></param>
         * <param name="inMaxKeysCount"></param>
         * <returns></returns>
         */
        private string FormatSuggestiveKeyIndicatorTooltipString(ICollection<String> inArrayOfKeyNames, int inMaxKeysCount)
        {
            //format
            string format = string.Empty;

            // Names are listed only when some but not all of the group's keys match. For example,
            // a group of 3 with 2 matching names gives the multi header plus two lines, while 3 of
            // 3 gives an empty string and the indicator shows without a tooltip.
            if ((inArrayOfKeyNames != null) && (inArrayOfKeyNames.Count > 0) && (inArrayOfKeyNames.Count < inMaxKeysCount))
            {
                format = (inArrayOfKeyNames.Count > 1)
                ? GetResourcesString(HaspSrmStringID.TTIPS_License_Editor_Suggestive_Multi)
                : GetResourcesString(HaspSrmStringID.TTIPS_License_Editor_Suggestive_Single);

                foreach (string keyName in inArrayOfKeyNames)
                {
                    // Each name goes on its own line after the header, separated by CRLF.
                    format += "\r\n";
                    format += keyName;
                }
            }

            return format;
        }

        #endregion
    }
}

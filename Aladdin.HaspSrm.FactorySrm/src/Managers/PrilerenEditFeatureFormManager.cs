/*
 * Drives a modal dialog for creating and editing a vendor's features. The public Show methods load
 * the form from a feature, or from blanks plus a suggested number. Each attaches an OK handler
 * only while the dialog is open; that handler writes the form back into the feature, inserts or
 * updates it in the database, and cancels the OK event on failure. _iFeature and _iVendor hold the
 * current call's data: the Show methods set them first, and the form event handlers read them
 * while the dialog is up. For non-NorriTor versions the stored identifier has its high 16 bits
 * set, the form shows only the low 16 bits, and helpers add or strip that mask.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Utilities;

using PrilerenUtils = Aladdin.Utilities.AksUtils;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{

    /// <summary>
    /// This class handles FactorySrm PrilerenEditFeatureForm, insert, updating or showing feature properties
    /// </summary>
    public class AksEditFeatureFormManager : AksFormManager
    {
        #region Constant privates declarations

        private const Int32 HASPKeyTypeClassic = 2;
        private const Int32 HASPKeyTypeSrm = 1;
        /// <summary>
        /// Starting point for number suggestions, seed value for each vendor's remembered number,
        /// and fallback when a remembered string does not parse.
        /// </summary>
        private const Int32 FirstFeatureNumber = 1;

        #endregion

        #region Private declarations

        /// <summary>
        /// Vendor of the dialog currently shown; the validation and suggestion helpers read its
        /// VendorID, so it must be set before they run.
        /// </summary>
        private IVendor _iVendor;
        /// <summary>
        /// Feature being edited, or the feature built by the create OK handler; null when no dialog
        /// is active.
        /// </summary>
        private IFeature _iFeature;
        private string _oldFeatureName;
        /// <summary>
        /// The _old fields snapshot the feature before editing so a failed database update can roll
        /// the in-memory object back.
        /// </summary>
        private string _oldFeatureDescription;
        private FeatureVersions _oldFeatureVersion;
        private UInt32 _oldFeatureIdentifier;
        private bool _oldTestingPurposes;
        /// <summary>
        /// Maps vendor ID to the feature-number string last shown or typed for that vendor, so each
        /// vendor keeps its own value across dialogs and checkbox toggles.
        /// </summary>
        private Hashtable _lastTypedFeatureNumber;
        #endregion

        #region Constructors


        /// <summary>
        /// PrilerenEditFeatureManager's default constructor
        /// </summary>
        /// <param name="inApplicationContext">Main application context</param>
        public AksEditFeatureFormManager(MainAppContext inApplicationContext) :
            base(inApplicationContext, new Aladdin.HaspSrm.FactorySrm.Forms.PrilerenEditFeatureForm())
		{
            // Created once here; entries survive across dialogs for the lifetime of this manager.
            _lastTypedFeatureNumber = new Hashtable();

            Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;
            
            if (_thisManagedForm != null)
			{
                // Handlers are attached once for the manager's lifetime, unlike the OK handlers,
                // which the Show methods add and remove around each ShowDialog call.
                _thisManagedForm.VacantButtonClick += new EventHandler(Form_VacantButtonClick);

                _thisManagedForm.LicenseTypeCheckChanged += new EventHandler(Form_LicenseTypeCheckChanged);

                _thisManagedForm.SpecifyFeatureNumberCheckChanged += new EventHandler(Form_SpecifyFeatureNumberCheckChanged);

                _thisManagedForm.IncoporatedText = GetResourcesString(HaspSrmStringID.FEATURES_incorporated_msg);
			}
		}

		#endregion
        #region Interface functions

        /// <summary>
        /// Shows PrilerenEditFeatureForm for creating new feature
        /// </summary>
        /// <param name="inVendor">Vendor model for which feature will be created</param>
        /// <param name="outNewFeature">When functions returns, will contain newly created feature</param>
        /// <returns>Standard DialogResult value</returns>
        public DialogResult ShowCreateNewFeature(IVendor inVendor, out IFeature outNewFeature)
        {
            // Seeds "1" for any vendor without an entry; Hashtable returns null for a missing key,
            // which is what the test relies on.
            foreach (IVendor vend in _appContext.ContextInfo.AllVendors)
            {
                if (_lastTypedFeatureNumber[vend.VendorID] == null)
                {
                    _lastTypedFeatureNumber[vend.VendorID] = FirstFeatureNumber.ToString();
                }
            }

            // Cleared so a stale feature from an earlier dialog cannot be returned if the user
            // cancels.
            _iFeature = null;
            outNewFeature = null;

            DialogResult _result = DialogResult.None;

            _iVendor = inVendor;

            if(_iVendor != null)
            {
                // Null feature means blank fields plus a suggested number; this must run after
                // _iVendor is set because it indexes the table by _iVendor.VendorID.
                UpdateFormDataByFeature(null, _iVendor);

                Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;
                _thisManagedForm.Text = GetResourcesString(HaspSrmStringID.FEATURES_Title_New);
                _thisManagedForm.EditModeActivate(true);
                ToggleFormClassicMode();
                // The OK handler sets _iFeature to the inserted feature, or back to null on
                // failure, so on OK the caller receives the created object.
                _thisManagedForm.OkButtonClick += new CancelEventHandler(Form_OkButtonClick_CreateNewFeature);
                _result = _thisManagedForm.ShowDialog();

                if(_result == DialogResult.OK)
                {
                    outNewFeature = _iFeature;
                }

                // Removing a new delegate instance works because C# delegate equality compares
                // target and method, so the same handler is detached.
                _thisManagedForm.OkButtonClick -= new CancelEventHandler(Form_OkButtonClick_CreateNewFeature);
            }

            _iFeature = null;
            
            return _result;
        }

        /// <summary>
        ///  Shows PrilerenEditFeatureForm for editing properties of feature
        /// </summary>
        /// <param name="inFeature">Feature model for which properties will be shown on form</param>
        /// <param name="inVendor">Vendor model for which feature belongs</param>
        /// <returns>Standard DialogResult value</returns>
        public DialogResult ShowEditFeature(IFeature inFeature, IVendor inVendor)
        {
            DialogResult _result = DialogResult.None;

            _iFeature = inFeature;
            _iVendor = inVendor;

            // Nothing is shown, and DialogResult.None is returned, unless the feature belongs to
            // the given vendor.
            if (_iFeature != null && _iVendor != null && _iFeature.VendorID == _iVendor.VendorID)
            {
                Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;

                // Snapshot before the form can change anything, used by the edit OK handler to
                // restore the object if HaspUpdateFeature fails.
                _oldFeatureName = _iFeature.Name;
                _oldFeatureDescription = _iFeature.Description;
                _oldFeatureVersion = _iFeature.Version;
                _oldFeatureIdentifier = _iFeature.Identifier;
                _oldTestingPurposes = _iFeature.Test;

                UpdateFormDataByFeature(_iFeature, null);
                bool isFeatureForPurgeing = _iFeature.Status == StatusType.ToBePurged;
                bool isFeatureForExpiration = _iFeature.Status == StatusType.FeatureForExpiration;

                //Properties for feature on hold for purge check cannot be changed.
                if(_thisManagedForm != null)
                {
                    _thisManagedForm.Text = GetResourcesString(HaspSrmStringID.FEATURES_Properties);
                    // Features with status ToBePurged or FeatureForExpiration are shown read-only;
                    // any other status opens in edit mode.
                    _thisManagedForm.EditModeActivate(!isFeatureForPurgeing && !isFeatureForExpiration);

                if(_iFeature.AutoCreated == true )
                {
                    //Enable Feature_Name control
                    _thisManagedForm.UpdateNameEnabled(true);
                }

                }

                ToggleFormClassicMode();

                if (_thisManagedForm != null)
                {

                _thisManagedForm.OkButtonClick += new CancelEventHandler(Form_OkButtonClick_EditFeature);
                _result = _thisManagedForm.ShowDialog() ;
                _thisManagedForm.OkButtonClick -= new CancelEventHandler(Form_OkButtonClick_EditFeature);
                // The form instance is reused by both Show methods, so edit mode and the name
                // control are reset to their defaults after the dialog closes.
                _thisManagedForm.EditModeActivate(true);
                _thisManagedForm.UpdateNameEnabled(false);


            }
            }

            // Clearing these makes the form event handlers skip their work until the next Show
            // call sets a vendor again.
            _iFeature = null;
            _iVendor = null;

            return _result;
        }

        /// <summary>
        /// Gets formatted string for feature
        /// </summary>
        /// <param name="inFeature">Feature</param>
        /// <returns>Formatted string with feature name and identifier</returns>
        public string GetFormattedFeatureName(IFeature inFeature)
        {
            // Puts the identifier on the side matching the text direction: name "Alpha" with
            // identifier 5 gives "Alpha [5]" and right-handed text gives "[5] Alpha", both wrapped
            // in double quotes.
            bool _isRightHanded = PrilerenUtils.Rtf.Helpers.IsRightHandedText(inFeature.Name);
            string _formattedName;

            if (_isRightHanded == true)
            {
                _formattedName = string.Format("\"[{1}] {0}\"",
                                              inFeature.Name,
                                              inFeature.Identifier.ToString());
            }
            else
            {
                _formattedName = string.Format("\"{0} [{1}]\"",
                                              inFeature.Name,
                                              inFeature.Identifier.ToString());
            }
            return _formattedName;
        }
        #endregion

        #region Private functions


        private void ToggleFormClassicMode()
        {
            Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;

            if (_thisManagedForm != null)
            {
                // Whether the classic-mode controls are available comes from the application
                // context, not from the feature.
                _thisManagedForm.EnableClassicMode(this._appContext.ContextInfo.HaspHLClassicAllowed);
            }
        }

        private UInt32 GetSuggestedFeatureNumber(IVendor inVendor)
        {
            // Asks the database to validate number 1 and returns the identifier it suggests, using
            // _iVendor rather than the argument for the vendor ID.
            UInt32 _outSuggestedFeatureNumber = FirstFeatureNumber;
            HaspValidateFeatureIdentifier(FirstFeatureNumber, _iVendor.VendorID, out _outSuggestedFeatureNumber);
            return _outSuggestedFeatureNumber;
        }

        private UInt32 GetSuggestedFeatureNumber(IVendor inVendor, UInt32 inSuggestedFeatureNumber)
        {
            // Same as the one-argument overload but starts from the given number, again querying
            // with _iVendor.VendorID.
            UInt32 _outSuggestedFeatureNumber = inSuggestedFeatureNumber;
            HaspValidateFeatureIdentifier(inSuggestedFeatureNumber, _iVendor.VendorID, out _outSuggestedFeatureNumber);
            return _outSuggestedFeatureNumber;
        }

        private FactorySrmResult HaspValidateFeatureIdentifier(UInt32 inFeatureNumber, Int32 inVendorID, out UInt32 outSuggestedFeatureNumber)
        {
            // Shows a wait cursor for the duration of the database call and then puts back
            // whatever cursor was active.
            Cursor _tempCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // The database fills outSuggestedFeatureNumber; the return code is mapped to
            // FactorySrmResult so callers can compare against BSAPP_OK and similar values.
            FdbReturnCode _fdbResult = _appContext.ContextInfo.HaspSrmDB.HASPValidateFeatureIdentifier(inFeatureNumber, inVendorID, out outSuggestedFeatureNumber);
            FactorySrmResult _result = FactorySrmResultMapper.Translate(_fdbResult);
            Cursor.Current = _tempCursor;
            return _result;
        }

        private void UpdateFormDataByFeature(IFeature iniFeature, IVendor iniVendor)
        {
            Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;

            if (_thisManagedForm != null)
            {
                // Licensing type starts enabled and is locked below only for non-NorriTor
                // features.
                _thisManagedForm.EnableLicensingType(true);

                if (iniFeature != null)
                {
                    _thisManagedForm.FeatureName = iniFeature.Name;
                    _thisManagedForm.FeatureDescription = iniFeature.Description;
                    _thisManagedForm.FeatureDescriptionToolTip = null;

                    if (iniFeature.AutoCreated == true)
                    {        
                        _thisManagedForm.FeatureDescriptionToolTip = GetResourcesString(HaspSrmStringID.FEATURES_Description_Auto_Created);
                    }
                    _thisManagedForm.FeatureNumber = iniFeature.Identifier.ToString();
                    _thisManagedForm.ForTestingPurposes = iniFeature.Test;
                    // The license-type checkbox is true exactly when the version is not NorriTor,
                    // matching how UpdateFeatureDataByForm maps it back.
                    _thisManagedForm.HASPLicenseType = ((FeatureVersions.NorriTor) == iniFeature.Version) ? false : true;

                    //If this is a Classic feature, lock both the LicenseType and FeatureNumber controls.
                    //As for the former, this is because a Classic feature can only have been built for a Classic key;
                    //as for the latter, feature numbers are restricted to a maximum value of 65535.
                    if (iniFeature.Version != FeatureVersions.NorriTor)
                    {
                        _thisManagedForm.EnableLicensingType(false);
                        // Shows only the low word, for example a stored 0xFFFF0005 appears as 5.
                        UInt32 oldIdentifier = 0xFFFF & iniFeature.Identifier;
                        _thisManagedForm.FeatureNumber = oldIdentifier.ToString();
                    }
                }
                else
                {
                    _thisManagedForm.FeatureName = "";
                    _thisManagedForm.FeatureDescription = "";
                    _thisManagedForm.FeatureDescriptionToolTip = null;
                    _thisManagedForm.ForTestingPurposes = false;
                    _thisManagedForm.HASPLicenseType = false; //By default we will specify SRM type HASP.

                    if (iniVendor != null)
                    {
                        // With "specify number" checked, the vendor's remembered number (or 1 if
                        // it does not parse) is validated and the database suggestion shown;
                        // otherwise the suggestion is computed starting from 1.
                        if (_thisManagedForm.SpecifyFeatureNumberChecked == true)
                        {
                            UInt32 feat = PrilerenUtils.AksConvert.ToUInt32(_lastTypedFeatureNumber[_iVendor.VendorID] as string, FirstFeatureNumber);
                            UInt32 _suggestedFeatureNumber = GetSuggestedFeatureNumber(iniVendor, feat);
                            _thisManagedForm.FeatureNumber = _suggestedFeatureNumber.ToString();
                        }
                        else
                        {
                            _thisManagedForm.FeatureNumber = GetSuggestedFeatureNumber(iniVendor).ToString();
                        }
                    }
                }

                // Records whatever number the form now shows, so toggling "specify number" off and
                // on restores it; this requires _iVendor to be non-null.
                _lastTypedFeatureNumber[_iVendor.VendorID] = _thisManagedForm.FeatureNumber;
            }
        }

        private void UpdateFeatureDataByForm(ref IFeature refiFeature)
        {
            if (refiFeature != null)
            {
                Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;

                refiFeature.Name = _thisManagedForm.FeatureName;
                refiFeature.Description = _thisManagedForm.FeatureDescription;
                // This value is overwritten a few lines below by the license-type mapping.
                refiFeature.Version = FeatureVersions.NorriTor;
                
                // The form text is filtered of non-number characters and parsed; if parsing fails
                // the identifier becomes 0.
                refiFeature.Identifier = PrilerenUtils.AksConvert.ToUInt32(PrilerenUtils.Rtf.Helpers.FilterNonNumberCharactersInText(_thisManagedForm.FeatureNumber),0);
                
                refiFeature.Test = _thisManagedForm.ForTestingPurposes;

                refiFeature.Version = (_thisManagedForm.HASPLicenseType == true) ?
                                                FeatureVersions.Aladdin :
                                                FeatureVersions.NorriTor;

                // Determine whether to specify Classic (UDP) or SRM (high-word==0) identifiers.
                if (refiFeature.Version != FeatureVersions.NorriTor)
                {
                    // Sets the high word on the typed number, for example 5 becomes 0xFFFF0005,
                    // which is the form UpdateFormDataByFeature strips back to 5.
                    refiFeature.Identifier = 0xFFFF0000 | refiFeature.Identifier; // classic, UDP
                }
            }
        }
        #endregion

        private void Form_OkButtonClick_CreateNewFeature(object sender, CancelEventArgs e)
        {

            e.Cancel = false;
            Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;
            // A fresh feature object is requested from the database layer on every OK press, so a
            // failed attempt leaves nothing behind in _iFeature.
            _iFeature = _appContext.ContextInfo.HaspSrmDB.HaspGetNewFeature();
            UpdateFeatureDataByForm(ref _iFeature);            
            // Remembered before the insert so the typed number is kept even if insertion fails.
            _lastTypedFeatureNumber[_iVendor.VendorID] = _thisManagedForm.FeatureNumber;
            FdbReturnCode fdbRetVal = _appContext.ContextInfo.HaspSrmDB.HaspInsertFeature(ref _iFeature, ref _iVendor);

            if (fdbRetVal != FdbReturnCode.RET_OK)
            {
                FactorySrmResult _result = FactorySrmResultMapper.Translate(fdbRetVal);
                // This validation-mask result is reported to the user as a plain invalid-parameter
                // error.
                if(_result == FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_DIDNT_MATCH_MASK_OR_VALIDATION_SUBROUTINE)
                {
                    _result = FactorySrmResult.BSAPP_FDB_SERVER_SPECIFIED_PARAMETER_ISNT_VALID;
                }
                string _Title = GetResourcesString(HaspSrmStringID.FEATURES_Title_New);
                string _ErrorMsg = GetResourcesString(HaspSrmStringID.FEATURES_New_Error);
                ShowErrorMsg(_result, _Title, _ErrorMsg);
                // Cancelling the OK event reports the failure to the form; _iFeature is nulled so
                // ShowCreateNewFeature cannot return a feature that was not inserted.
                e.Cancel = true;
                _iFeature = null;
            }
        }

 
        

 

        private void Form_OkButtonClick_EditFeature(object sender, CancelEventArgs e)
		{
			e.Cancel = false;
            Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;
            // Writes the form into the same object the caller passed in, so a failed update must
            // restore it from the _old snapshot below.
            UpdateFeatureDataByForm(ref _iFeature);
            _lastTypedFeatureNumber[_iVendor.VendorID] = _thisManagedForm.FeatureNumber;
            FdbReturnCode fdbRetVal = _appContext.ContextInfo.HaspSrmDB.HaspUpdateFeature(_iFeature);

            if (fdbRetVal != FdbReturnCode.RET_OK)
            {
                FactorySrmResult _result = FactorySrmResultMapper.Translate(fdbRetVal);                
                _iFeature.Name = _oldFeatureName;
                _iFeature.Description = _oldFeatureDescription;
                _iFeature.Version = _oldFeatureVersion;
                _iFeature.Identifier = _oldFeatureIdentifier;
                _iFeature.Test = _oldTestingPurposes;
                string _Title = GetResourcesString(HaspSrmStringID.FEATURES_Title_Edit);
                string _ErrorMsg = GetResourcesString(HaspSrmStringID.FEATURES_Edit_Error);
                ShowErrorMsg(_result, _Title, _ErrorMsg);
                // Reloads the form from the restored values, which also overwrites the remembered
                // number for this vendor.
                UpdateFormDataByFeature(_iFeature, null);
                                
                e.Cancel = true;
            }
        }       

        /// <summary>
        /// Button allows to check and select the nearest, available identifier for new or existing 
        /// feature. When we click this button, we run verification to determine, whether currently
        /// displayed identifier is available in our database. If not, we suggest the closest number,
        /// that is available. If we accept this solution, we update the PrilerenEditFeatureForm box with
        /// new value.
        /// </summary>
		private void Form_VacantButtonClick(object sender, EventArgs e)
		{
            Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;

			if (_thisManagedForm != null)
			{
                string _Title = GetResourcesString(HaspSrmStringID.FEATURES_Title_Edit);
                string _ShowMsg = string.Empty;

                // Unparseable text becomes 0; when the license-type box is checked the high word
                // is set, for example 12 becomes 0xFFFF000C, to match the stored identifier
                // format.
                uint _featureNumber = PrilerenUtils.AksConvert.ToUInt32(_thisManagedForm.FeatureNumber, 0);
                if(_thisManagedForm.HASPLicenseType == true) // SRM UDP ?
                {
                    _featureNumber |= 0xFFFF0000; // turn on Classic Flag
                }

                if (_iVendor != null)
                {
                    UInt32 _suggestedFeatureNumber = 0;
                    FactorySrmResult _result = FactorySrmResult.BSAPP_FDB_FEATURE_IDENTIFIER_NOT_AVAILABLE;

                    // When editing, the feature's own current identifier counts as available
                    // without asking the database.
                    if(_iFeature != null && _iFeature.Identifier == _featureNumber)
                    {
                        _result = FactorySrmResult.BSAPP_OK;
                    }
                    else
                    {
                        _result = HaspValidateFeatureIdentifier(_featureNumber, _iVendor.VendorID, out _suggestedFeatureNumber);
                    }

                    if (_result == FactorySrmResult.BSAPP_OK)
                    {
                        if (_thisManagedForm.HASPLicenseType == true)
                        {
                            // Only the low word is shown in the message, so 0xFFFF000C is reported
                            // as 12.
                            _featureNumber &= 0x0000FFFF;
                        }
					
                        _ShowMsg = String.Format(GetResourcesString(HaspSrmStringID.FEATURES_Id_Available), _featureNumber.ToString());
                        ShowInfoMsg(_Title, _ShowMsg);
                    }
                    else if (_result == FactorySrmResult.BSAPP_FDB_FEATURE_IDENTIFIER_NOT_AVAILABLE)
                    {
                        if (_thisManagedForm.HASPLicenseType == true)
                        {
                            _suggestedFeatureNumber &= 0x0000FFFF;
                            _featureNumber          &= 0x0000FFFF;
                        }

                        // Both numbers are reduced to the low word first so the question and any
                        // accepted value match what the form displays.
                        _ShowMsg = String.Format(GetResourcesString(HaspSrmStringID.FEATURES_Id_Not_Available_Question), _featureNumber, _suggestedFeatureNumber);

                        DialogResult _srmRes = ShowQuestionMsg(_Title, _ShowMsg);

                        if (_srmRes == DialogResult.Yes)
					    {
						    _thisManagedForm.FeatureNumber = _suggestedFeatureNumber.ToString();
					    }
                    }
                    else if (_result == FactorySrmResult.BSAPP_FEATURE_IDENTIFIER_EXHAUSTED)
                    {
                        // All identifiers for the vendor are used up, so there is no suggestion to
                        // offer.
                        _ShowMsg = String.Format(GetResourcesString(HaspSrmStringID.FEATURES_Id_Not_Available), new object[0]);
                        ShowErrorMsg(_result, _Title, _ShowMsg);
                    }
                    else
                    {
                        _ShowMsg = AksToolbox.GetString(HaspSrmStringID.SESSION_TIMOUT_Operation_Not_Possible);
                        ShowErrorMsg(_result, _Title, _ShowMsg);
                    }
                }
			}
		}

        private void Form_LicenseTypeCheckChanged(object sender, EventArgs e)
        {
            Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;

            if(_thisManagedForm != null)
            {
                if (_iVendor != null)
                {
                    // Starts from the suggestion for number 1; for the checked license type that
                    // value is masked into the high-word range and validated again, and only its
                    // low word is shown, for example 7 becomes 0xFFFF0007 and a returned
                    // 0xFFFF0009 is displayed as 9.
                    UInt32 _suggestedFeatureNumber = GetSuggestedFeatureNumber(_iVendor);

                    if (_thisManagedForm.HASPLicenseType == true) // SRM UDP ?
                    {
                        _suggestedFeatureNumber |= 0xFFFF0000;
                        UInt32 _udpSuggestedFeature; // SRM feature number
                        HaspValidateFeatureIdentifier(_suggestedFeatureNumber, _iVendor.VendorID, out _udpSuggestedFeature);
                        _suggestedFeatureNumber = _udpSuggestedFeature & 0x0000FFFF;
                    }

                    _thisManagedForm.FeatureNumber = _suggestedFeatureNumber.ToString();
                }

            }
        }

        void Form_SpecifyFeatureNumberCheckChanged(object sender, EventArgs e)
        {
            Forms.PrilerenEditFeatureForm _thisManagedForm = _managedForm as Forms.PrilerenEditFeatureForm;

            if (_thisManagedForm != null)
            {
                if (_iVendor != null)
                {
                    bool _specifyFeatureNumberChecked = _thisManagedForm.SpecifyFeatureNumberChecked;
                    
                    if (_specifyFeatureNumberChecked == true)
                    {
                        // Checking the box restores the number remembered for this vendor, which
                        // may be null if nothing was stored.
                        _thisManagedForm.FeatureNumber = _lastTypedFeatureNumber[_iVendor.VendorID] as string;
                    }
                    else
                    {
                        // Unchecking saves the currently typed number before replacing it with the
                        // database suggestion, so checking again brings it back.
                        _lastTypedFeatureNumber[_iVendor.VendorID] = _thisManagedForm.FeatureNumber;
                        UInt32 _suggestedFeatureNumber = GetSuggestedFeatureNumber(_iVendor);
                        _thisManagedForm.FeatureNumber = _suggestedFeatureNumber.ToString();
                    }
                }
            }
        }
    }
}

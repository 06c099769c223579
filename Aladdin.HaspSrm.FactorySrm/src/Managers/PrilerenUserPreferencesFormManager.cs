/*
 * Drives the user preferences dialog. It wraps a new AksUserPreferencesForm, subscribes to its
 * events and fills the form from the shared AksSettings object. Each folder button opens a folder
 * picker that starts at the current path, and choosing a folder enables Save. Save copies the form
 * back into settings and writes them to disk; Cancel closes without copying. Restore asks for
 * confirmation, then clears the current user's stored preferences, saves, and refills the form.
 */
using System;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.Utilities.Settings;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class PrilerenUserPreferencesFormManager : AksFormManager
    {
        #region Fields
        /// <summary>
        /// Loaded once by AksSettings.GetAksSettings(). SetUpGui reads from it and
        /// SaveUserPreferences writes into it.
        /// </summary>
        private readonly AksSettings _settings;

        /// <summary>
        /// Assigned only when the base class's _managedForm is an AksUserPreferencesForm. Every
        /// later method uses it without a null check.
        /// </summary>
        private readonly AksUserPreferencesForm _userPreferencesForm;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inMainAppContext">MainAppContext handle</param>
        public PrilerenUserPreferencesFormManager(MainAppContext inMainAppContext)
            : base(inMainAppContext, new AksUserPreferencesForm())
        {
            if (_managedForm is AksUserPreferencesForm)
            {
                _userPreferencesForm = _managedForm as AksUserPreferencesForm;
            }

            // Settings must be loaded before SetUpGui reads them. Event handlers are attached
            // before the form is filled.
            _settings = AksSettings.GetAksSettings();

            RegisterToFormEvents();
            
            SetUpGui();
        }
        #endregion

        #region Private Methods
        private void RegisterToFormEvents()
        {
            _userPreferencesForm.C2VButtonClicked += UserPreferencesFormC2VButtonClicked;
            _userPreferencesForm.V2CButtonClicked += UserPreferencesFormV2CButtonClicked;
            _userPreferencesForm.VendorCodeButtonClicked += UserPreferencesFormVendorCodeButtonClicked;
            _userPreferencesForm.ExportFeaturesButtonClicked += UserPreferencesFormExportFeaturesButtonClicked;
            _userPreferencesForm.SaveButtonClicked += UserPreferencesFormSaveButtonClicked;
            _userPreferencesForm.CancelButtonClicked += UserPreferencesFormCancelButtonClicked;
            _userPreferencesForm.EnableSaveButton += UserPreferencesChangedEnableSaveButton;
            _userPreferencesForm.RestoreUserPreferencesButtonClicked += RestoreUserPreferencesButtonClicked;
        }

        /// <summary>
        /// The form shows the session locations, not the plain location settings, except for vendor
        /// code, which has a single setting. The last line forces Save off, so any enable raised
        /// while the fields are filled is undone.
        /// </summary>
        private void SetUpGui()
        {
            _userPreferencesForm.C2VPath = _settings.C2VSessionLocation;
            _userPreferencesForm.V2CPath = _settings.V2CSessionLocation;
            _userPreferencesForm.VendorCodePath = _settings.VendorCodeLocation;
            _userPreferencesForm.ExportFeaturesPath = _settings.ExportSessionLocation;
            _userPreferencesForm.SelectedProtectionType = _settings.ProtectionType;
            _userPreferencesForm.AllowImport = _settings.AllowImports;
            _userPreferencesForm.SaveButtonEnabled = false;
        }

        /// <summary>
        /// The C2V, V2C and export paths are each written to both their location and their
        /// session-location setting, so the next SetUpGui shows the saved value. The vendor code
        /// path has one setting.
        /// </summary>
        private void SaveUserPreferences()
        {
            _settings.C2VLocation = _userPreferencesForm.C2VPath;
            _settings.C2VSessionLocation = _userPreferencesForm.C2VPath;
            _settings.V2CLocation = _userPreferencesForm.V2CPath;
            _settings.V2CSessionLocation = _userPreferencesForm.V2CPath;
            _settings.VendorCodeLocation = _userPreferencesForm.VendorCodePath;
            _settings.ExportLocation = _userPreferencesForm.ExportFeaturesPath;
            _settings.ExportSessionLocation = _userPreferencesForm.ExportFeaturesPath;
            _settings.ProtectionType = _userPreferencesForm.SelectedProtectionType;
            _settings.AllowImports = _userPreferencesForm.AllowImport;

            SaveToFile();
        }

        private void SaveToFile()
        {
            // Save reports failure only through its return value. On false the user gets a
            // message, and the values already assigned in memory are kept.
            _settings.SetUserPreferences();

            bool saveSucceeded = _settings.Save(); 

            if (!saveSucceeded)
            {
                string caption = GetResourcesString(HaspSrmStringID.USER_PREFERENCES_Title);
                string message = GetResourcesString(HaspSrmStringID.STGF_SaveFailedMessage);

                ShowInfoMsg(caption, message);
            }
        }

        /// <summary>
        /// Only SetUpGui turns the button off again, so Save stays enabled until the form is
        /// reloaded.
        /// </summary>
        private void EnableSaveButton()
        {
            _userPreferencesForm.SaveButtonEnabled = true;
        }

        #endregion

        #region Event Handlers

        private void UserPreferencesChangedEnableSaveButton(object sender, EventArgs e)
        {
            EnableSaveButton();
        }


        /// <summary>
        /// A folder picker for the C2V path. An empty path leaves the dialog at its own default
        /// start folder. Closing the dialog without OK leaves both the path and the Save button
        /// unchanged.
        /// </summary>
        private void UserPreferencesFormC2VButtonClicked(object sender, EventArgs e)
        {
            var folderBrowserDialog = new FolderBrowserDialog();

            if (_userPreferencesForm.C2VPath != string.Empty)
            {
                folderBrowserDialog.SelectedPath = _userPreferencesForm.C2VPath;
            }

            folderBrowserDialog.Description = GetResourcesString(HaspSrmStringID.USER_PREFERENCES_Description_C2v);

            DialogResult folderBrowserDialogResult = folderBrowserDialog.ShowDialog(_userPreferencesForm);

            if (folderBrowserDialogResult == DialogResult.OK)
            {
                _userPreferencesForm.C2VPath = folderBrowserDialog.SelectedPath;
                EnableSaveButton();
            }

            folderBrowserDialog.Dispose();

            // Called whether or not a folder was chosen.
            _userPreferencesForm.DisperseFocus();
        }

        /// <summary>
        /// Follows the same steps as the C2V handler, for the V2C path.
        /// </summary>
        private void UserPreferencesFormV2CButtonClicked(object sender, EventArgs e)
        {
            var folderBrowserDialog = new FolderBrowserDialog();

            if (_userPreferencesForm.V2CPath != string.Empty)
            {
                folderBrowserDialog.SelectedPath = _userPreferencesForm.V2CPath;
            }

            folderBrowserDialog.Description = GetResourcesString(HaspSrmStringID.USER_PREFERENCES_Description_V2c);
            DialogResult folderBrowserDialogResult = folderBrowserDialog.ShowDialog(_userPreferencesForm);

            if (folderBrowserDialogResult == DialogResult.OK)
            {
                _userPreferencesForm.V2CPath = folderBrowserDialog.SelectedPath;
                EnableSaveButton();
            }

            folderBrowserDialog.Dispose();

            _userPreferencesForm.DisperseFocus();

        }

        /// <summary>
        /// Follows the same steps as the C2V handler, for the vendor code path.
        /// </summary>
        private void UserPreferencesFormVendorCodeButtonClicked(object sender, EventArgs e)
        {
            var folderBrowserDialog = new FolderBrowserDialog();

            if (_userPreferencesForm.VendorCodePath != string.Empty)
            {
                folderBrowserDialog.SelectedPath = _userPreferencesForm.VendorCodePath;
            }

            folderBrowserDialog.Description = GetResourcesString(HaspSrmStringID.USER_PREFERENCES_Description_Vendor_Code);
            DialogResult folderBrowserDialogResult = folderBrowserDialog.ShowDialog(_userPreferencesForm);

            if (folderBrowserDialogResult == DialogResult.OK)
            {
                _userPreferencesForm.VendorCodePath = folderBrowserDialog.SelectedPath;
                EnableSaveButton();
            }

            folderBrowserDialog.Dispose();

            _userPreferencesForm.DisperseFocus();

        }

        /// <summary>
        /// Follows the same steps as the C2V handler, for the export path.
        /// </summary>
        private void UserPreferencesFormExportFeaturesButtonClicked(object sender, EventArgs e)
        {
            var folderBrowserDialog = new FolderBrowserDialog();

            if (_userPreferencesForm.ExportFeaturesPath != string.Empty)
            {
                folderBrowserDialog.SelectedPath = _userPreferencesForm.ExportFeaturesPath;
            }

            folderBrowserDialog.Description = GetResourcesString(HaspSrmStringID.USER_PREFERENCES_Description_Exports);
            DialogResult folderBrowserDialogResult = folderBrowserDialog.ShowDialog(_userPreferencesForm);

            if (folderBrowserDialogResult == DialogResult.OK)
            {
                _userPreferencesForm.ExportFeaturesPath = folderBrowserDialog.SelectedPath;
                EnableSaveButton();
            }

            folderBrowserDialog.Dispose();

            _userPreferencesForm.DisperseFocus();

        }

        /// <summary>
        /// The form closes even when SaveToFile reported a failed save. The user sees the failure
        /// message first.
        /// </summary>
        private void UserPreferencesFormSaveButtonClicked(object sender, EventArgs e)
        {
            SaveUserPreferences();

            _userPreferencesForm.Close();
        }


        /// <summary>
        /// Settings are not touched, so any edits made on the form are dropped.
        /// </summary>
        private void UserPreferencesFormCancelButtonClicked(object sender, EventArgs e)
        {
            _userPreferencesForm.Close();
        }

        /// <summary>
        /// Works directly on settings without going through the Save button. Answers other than Yes
        /// change nothing.
        /// </summary>
        private void RestoreUserPreferencesButtonClicked(object sender, EventArgs e)
        {
            string caption = GetResourcesString(HaspSrmStringID.USER_PREFERENCES_Title);
            string message = GetResourcesString(HaspSrmStringID.STGF_RestoreUserPreferencesMessage);

            DialogResult result = ShowQuestionMsg(caption, message);

            if (result == DialogResult.Yes)
            {
                _settings.ClearUserPreferences(_settings.CurrentUser);

                _settings.SetCurrentUserSettingsNode();

                // Unlike SaveToFile, the result of Save is not checked here, so no failure message
                // is shown.
                _settings.Save();

                // Refills the form from the reset settings and disables Save again.
                SetUpGui();
            }

        }
        #endregion
    }
}

/*
 * Runs the application's startup and login as a WinForms application context. It loads settings
 * and the UI culture, then repeats a login attempt while the relogin flag is set and the dialog
 * returns OK. A successful attempt puts the server session, vendors and authorizations into the
 * shared context info, and ShowApp then builds the main form. Command-line arguments can select
 * silent mode, which takes credentials from the arguments and skips the dialog and splash screen,
 * or silent test mode, which also records the vendors and return code in an XML file and does not
 * show the form. The ReloginOnAppExit flag on the context info drives both the login loop and a
 * restart when the main form closes. Arguments take effect only if SetSilentArgs runs before
 * InitMainAppContext.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.IO;
using System.Xml;

using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm
{
    public class MainAppContext : ApplicationContext, IDisposable
    {
        #region The BS args.

        /// <summary>
        /// Compared with the first argument in SetSilentArgs.
        /// </summary>
        private const string SILENTMODE = "-s";
        /// <summary>
        /// Compared with the second argument in SetSilentArgs, so "-s -t" and "x -t" both select
        /// test mode.
        /// </summary>
        private const string TEST = "-t";

        #endregion

        #region Private members

        /// <summary>
        /// Shared with the form managers through ContextInfo; InitMainAppContext fills it on a
        /// successful login.
        /// </summary>
        private readonly MainAppContextInfo _contextInfo;
        private readonly PrilerenSplashScreenManager _splashScreenManager;
        private AksCommonSettings _commonSettings;
        private AksLoginHaspSRMManager _loginManager;
        private AksMainFormManager _mainFormManager;
        private AksSettings _settings;
        /// <summary>
        /// When left empty, WriteSilentFile uses the relative name SilentMode.xml.
        /// </summary>
        private string _silentFilePath = string.Empty;
        /// <summary>
        /// Built only by CreateSilentFile in test mode; while it is null, WriteSilentFile writes
        /// nothing.
        /// </summary>
        private XmlDocument _silentFile;
        /// <summary>
        /// Starts as Regular, the first enum member, until SetSilentArgs changes it.
        /// </summary>
        private SilentModeEnum _silentMode;
        private enum SilentModeEnum
        {
            Regular,
            Silenttest,
            Silent
        }

        #endregion

        #region Public methods.

        public MainAppContext()
        {
            _contextInfo = new MainAppContextInfo();
            _splashScreenManager = new PrilerenSplashScreenManager();
            // Created here so that SetSilentArgs can store command-line credentials on it before
            // InitMainAppContext runs; in Regular mode InitMainAppContext replaces it.
            _loginManager = new AksLoginHaspSRMManager(null);
        }

        /// <summary>
        /// Releases only the settings object; the managers are not disposed here.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (_settings != null)
                _settings.Dispose();
        }

        #endregion

        #region Properties.

        public AksMainFormManager MainFormManager
        {
            get { return _mainFormManager; }
        }

        public MainAppContextInfo ContextInfo
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _contextInfo;
            }
        }

        public string StatusBarText
        {
            // Before ShowApp creates the main form manager, the getter returns an empty string and
            // the setter does nothing.
            get
            {
                string text = string.Empty;
                if (_mainFormManager != null)
                {
                    text = _mainFormManager.GetStatusBarText();
                }
                return text;
            }
            set
            {
                if (_mainFormManager != null)
                {
                    _mainFormManager.SetStatusBarText(value);
                }
            }
        }

        #endregion

        #region Private methods.

        #region StatusBar

        private void InitializeStatusBar()
        {
            // The localized text is a format pattern that receives the user name, server and port
            // as arguments 0, 1 and 2.
            string logUserName = AksToolbox.GetString(HaspSrmStringID.STATUSBAR_Text);
            string statusBarText = string.Format(logUserName, _contextInfo.LoggedUsername, _contextInfo.LoggedServer, _contextInfo.LoggedPort);
            _mainFormManager.SetStatusBarText(statusBarText);
        }

        #endregion

        #region User login.
        /// <summary>
        /// Show the app's form.
        /// </summary>
        public bool ShowApp()
        {
            // Returns false only in silent test mode, where the form is created and set as the
            // main form but never shown.
            bool rc = true;
            _mainFormManager = new AksMainFormManager(this); 
            _mainFormManager.SetAsMainApplicationForm();
            InitializeStatusBar();
            // Cleared so that closing the main form exits instead of restarting through
            // OnMainFormClosed.
            _contextInfo.ReloginOnAppExit = false;

            if(_silentMode == SilentModeEnum.Silenttest)
            {
                rc = false;
            }
            else
            {
                _mainFormManager.Show();
            }
            // After the first start the mode returns to Regular, so later logins after a session
            // timeout show the dialog and splash screen.
            _silentMode = SilentModeEnum.Regular;
            return rc;
        }

        public void LaunchSessionTimeout()
        {
            // Setting the flag makes the login loop in InitMainAppContext run again; a success
            // refreshes authorizations, the view and the status bar on the existing form.
            _contextInfo.ReloginOnAppExit = true;
            if(InitMainAppContext())
            {
                _mainFormManager.UpdateUserAuthorization(this);
                _mainFormManager.ReloadView();            
                InitializeStatusBar();
            }
            // Cleared whatever the outcome, so a cancelled re-login does not make a later close
            // restart the application.
            _contextInfo.ReloginOnAppExit = false;
        }

        protected override void OnMainFormClosed(object sender, EventArgs e)
        {
            // A set relogin flag when the main form closes restarts the application, which brings
            // back the login dialog.
            if (_contextInfo.ReloginOnAppExit)
            {
                Application.Restart();
            }
            base.OnMainFormClosed(sender, e);
        }

        private DialogResult ShowLoginDialog()
        {
            // In both silent modes no dialog appears and OK is returned, so the credentials taken
            // from the arguments are used at once.
            DialogResult rc = DialogResult.OK;
            if(_silentMode == SilentModeEnum.Regular)
            {
                rc = _loginManager.ShowLoginDialog();
            }
            return rc;
        }

        public bool InitMainAppContext()
        {
            // Returns true only when init, the user's authorizations, a non-empty vendor list and
            // the vendor's authorizations all succeed. Without settings no login is tried and
            // false is returned.
            bool rc = false;
            int allUserAuthorizations = 0;
            int allVendorAuthorizations = 0;
            List<IVendor> allVendors = null;
            FdbReturnCode HaspSrmRc = FdbReturnCode.SRMERR_NO_ERROR;
            DialogResult dialogRc = DialogResult.OK;

            // GetSettings swallows exceptions, so _settings may be null here, and then the login
            // block is skipped entirely.
            GetSettings();
            if (_settings != null)
            {
                SetCulture();
                if(_silentMode == SilentModeEnum.Regular)
                {
                    // Only Regular mode gets a fresh login manager; the silent modes keep the one
                    // holding the command-line credentials.
                    _loginManager = new AksLoginHaspSRMManager(null);
                }
                while (_contextInfo.ReloginOnAppExit && dialogRc == DialogResult.OK)
                {
                    dialogRc = ShowLoginDialog();
                    if (dialogRc == DialogResult.OK)
                    {
                        _settings.CurrentUser = _loginManager.UserName;
                        LunchSplashScreen();
                        HaspSrmDB db = new HaspSrmDB();

                        HaspSrmRc = db.HaspInit(_loginManager.URL,
                                                _loginManager.UserName,
                                                _loginManager.Password,
                                                "BusinessStudio");

                        if (HaspSrmRc == FdbReturnCode.SRMERR_NO_ERROR)
                        {
                            // The password is cleared from the login form as soon as the server
                            // accepts the login.
                            _loginManager.ResetFormPassword();
                            HaspSrmRc = db.HaspGetCurrentUserAuthorizations(ref allUserAuthorizations);
                            if (HaspSrmRc == FdbReturnCode.SRMERR_NO_ERROR)
                            {
                                // The connection is saved only after the user's own authorizations
                                // have been read.
                                _loginManager.SaveConnection();
                                HaspSrmRc = db.HaspGetVendors(out allVendors);
                                // A null or empty vendor list with a success code leaves rc false
                                // and shows no error; in Regular mode the flag stays set, so the
                                // dialog appears again.
                                if (HaspSrmRc == FdbReturnCode.SRMERR_NO_ERROR && allVendors != null && allVendors.Count > 0)
                                {
                                    // Prefers the vendor matching the saved LastBatchId. For
                                    // example, with saved ID 7 and vendors with IDs 3 and 7,
                                    // vendor 7 is chosen; with no 7 in the list, the first vendor
                                    // (3) is used.
                                    IVendor currentVendor = GetLastBatch(allVendors);
                                    if (currentVendor == null)
                                        currentVendor = allVendors[0];
                                    HaspSrmRc = db.HaspGetCurrentVendorAuthorizations(currentVendor, ref allVendorAuthorizations);
                                    if (HaspSrmRc == FdbReturnCode.SRMERR_NO_ERROR)
                                    {
                                        _contextInfo.HaspSrmDB = (IHaspSrmDB)db;
                                        _contextInfo.AllVendors = allVendors;
                                        _contextInfo.CurrentVendor = currentVendor;
                                        _contextInfo.LoggedUsername = _loginManager.UserName;
                                        _contextInfo.LoggedServer = _loginManager.Server;
                                        _contextInfo.LoggedPort = _loginManager.Port;
                                        _contextInfo.UserAuthorizations = allUserAuthorizations;
                                        _contextInfo.VendorAuthorizations = allVendorAuthorizations;
                                        // Clearing the flag ends the while loop after this
                                        // successful attempt.
                                        _contextInfo.ReloginOnAppExit = false;
                                        rc = true;
                                    }
                                }
                                // Distribution channel support is read whenever the last call
                                // succeeded, including when the vendor list was empty.
                                if (HaspSrmRc == FdbReturnCode.SRMERR_NO_ERROR)
                                {
                                    bool dcEnabled;
                                    db.GetDCAbility(out dcEnabled);
                                    _contextInfo.DistributionChannelsEnabled = dcEnabled;
                                }
                            }
                        }

                        // The splash screen is stopped before any error box, so the box is not
                        // hidden behind it.
                        StopSpleshScreen();
                        if (HaspSrmRc != FdbReturnCode.SRMERR_NO_ERROR && _silentMode == SilentModeEnum.Regular)
                        {
                            if(_silentMode == SilentModeEnum.Regular)
                            {
                                // The flag is set again so the loop offers the dialog for another
                                // attempt.
                                ShowErrorMessage(FactorySrmResultMapper.Translate(HaspSrmRc));
                                _contextInfo.ReloginOnAppExit = true;
                            }
                        }
                        else if(_silentMode != SilentModeEnum.Regular)
                        {
                            // In silent modes only one attempt is made: clearing the flag ends the
                            // loop whether or not the login succeeded.
                            _contextInfo.ReloginOnAppExit = false;
                        }
                    }
                }
            }

            //Write to the silent file if calling the BS with -t
            if (_silentMode == SilentModeEnum.Silenttest)
            {
                // Written after the loop with the last return code and any vendor list read,
                // including on failure or when settings were missing (then the code is still
                // SRMERR_NO_ERROR and no vendors are listed).
                WriteSilentFile(allVendors, HaspSrmRc);
            }

            return rc;
        }

        #endregion
        
        #region Silent Mode

        private void CreateSilentFile()
        {
            // Builds a skeleton of a declaration and a SilentMode root holding empty Vendors and
            // ReturnCode elements, which WriteSilentFile fills.
            _silentFile = new XmlDocument();
            XmlDeclaration xmlDeclaration = _silentFile.CreateXmlDeclaration("1.0", "", "yes");
            XmlElement root = _silentFile.CreateElement("SilentMode");
            XmlElement vendor = _silentFile.CreateElement("Vendors");
            XmlElement returnCode = _silentFile.CreateElement("ReturnCode");
            _silentFile.PrependChild(xmlDeclaration);
            _silentFile.AppendChild(root);
            root.AppendChild(vendor);
            root.AppendChild(returnCode);
        }

        private void WriteSilentFile(List<IVendor> allVendors, FdbReturnCode inReturnCode)
        {
            string fileName = "SilentMode.xml";
            if(_silentFilePath != null && _silentFilePath != string.Empty)
            {
                fileName = _silentFilePath;
            }

            if(_silentFile != null)
            {
                if (allVendors != null)
                {
                    // Adds one VendorID element per vendor, holding VendorIdentifier as text.
                    XmlNode vendor = _silentFile.SelectSingleNode("SilentMode/Vendors");
                    foreach (IVendor v in allVendors)
                    {
                        if (vendor != null)
                        {
                            XmlElement vendors = _silentFile.CreateElement("VendorID");
                            vendors.InnerText = v.VendorIdentifier.ToString();
                            vendor.AppendChild(vendors);
                        }
                    }
                }

                XmlNode error = _silentFile.SelectSingleNode("SilentMode/ReturnCode");
                if (error != null)
                {
                    // Stores the enum name of the code, e.g. SRMERR_NO_ERROR.
                    error.InnerText = inReturnCode.ToString();
                }

                if (File.Exists(fileName))
                {
                    // Any existing file at the path is deleted before the document is saved there.
                    File.Delete(fileName);
                }
                _silentFile.Save(fileName);
            }
        }
        #endregion

        #region gets

        private void SetCulture()
        {
            // Sets only the UI culture, so resource lookups follow it while number and date
            // formatting on the thread are unchanged.
            string currentCulture = string.Empty;
            if (_commonSettings == null)
            {
                // Common settings are loaded once and reused on later calls; a failed load leaves
                // them null.
                GetCommonSettings();
            }
            if (_commonSettings != null)
            {
                currentCulture = _commonSettings.CultureString;
            }

            CultureInfo cultureInfo;
            try
            {
                cultureInfo = new CultureInfo(currentCulture);
            }
            catch
            {
                // Used when the settings give a culture name the constructor rejects.
                cultureInfo = new CultureInfo("en-US");
            }
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }


        private void GetSettings()
        {
            try
            {
                // On any exception the field keeps its previous value, which is null on the first
                // call.
                _settings = AksSettings.GetAksSettings();
            }
            catch
            { }
        }

        private void GetCommonSettings()
        {
            try
            {
                // Exceptions are swallowed; SetCulture then falls back to its default culture
                // name.
                _commonSettings = AksCommonSettings.GetAksCommonSettings();
            }
            catch
            { }
        }
        #endregion

        private void ShowErrorMessage(FactorySrmResult inSrmResult)
        {
            PrilerenStartupMessageBoxOwnerForm messageBoxOwnerForm = new PrilerenStartupMessageBoxOwnerForm();
            string appMessageBoxTitle = AksToolbox.GetApplicationMessageBoxTitle(AksToolbox.GetString(HaspSrmStringID.LOGIN_Title));
            string localErrorMessage = FactorySrmResultMapper.ErrorMessage(inSrmResult);
            // The generic connection-error text is a format pattern; the specific error message is
            // inserted at {0}, and "[NL]" markers become CRLF line breaks.
            string unparsedMessageToDisplay = FactorySrmResultMapper.ErrorMessage(FactorySrmResult.BSAPP_DATAVALIDATION_CONNECTION_TO_SERVER_ERROR);
            string messageToDisplay = string.Format(unparsedMessageToDisplay, localErrorMessage);
            messageToDisplay = messageToDisplay.Replace("[NL]", "\r\n");
            MessageBox.Show(messageBoxOwnerForm, messageToDisplay, appMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The owner form exists only to parent the message box and is disposed once the box
            // closes.
            messageBoxOwnerForm.Dispose();
        }

        #region Last vendor

        private IVendor GetLastBatch(IEnumerable<IVendor> batches)
        {
            // Stays null when settings are missing or no vendor matches, and the caller then takes
            // the first vendor.
            IVendor currentVendor = null;

            if (_settings != null)
            {
                int lastSelectedVendorId = _settings.LastBatchId;
                foreach (IVendor batch in batches)
                {
                    // Linear search; the first vendor whose VendorID equals the saved LastBatchId
                    // wins.
                    if (batch.VendorID == lastSelectedVendorId)
                    {
                        currentVendor = batch;
                        break;
                    }
                }
            }

            return currentVendor;
        }

        #endregion

        #region Splesh screen.

        private void LunchSplashScreen()
        {
            // The splash screen appears only in Regular mode with settings loaded;
            // StopSpleshScreen uses the same condition.
            if (_settings != null && _silentMode == SilentModeEnum.Regular)
            {
                _splashScreenManager.StartSplashScreen(new AksSplashScreen());
            }
        }

        private void StopSpleshScreen()
        {
            if (_settings != null && _silentMode == SilentModeEnum.Regular)
            {
                _splashScreenManager.StopSplashScreen();
                // The manager is disposed after each stop, yet the same instance from the
                // constructor is used on later calls.
                _splashScreenManager.Dispose();
            }
        }


        #endregion

        #region Other forms

        public void ShowUserPreferencesForm()
        {
            PrilerenUserPreferencesFormManager userPreferencesManager = new PrilerenUserPreferencesFormManager(this);
            // Modal: returns when the preferences dialog closes.
            userPreferencesManager.ShowDialog();
        }
        #endregion

        public void ShowSystemSettingsForm()
        {
            AksSystemSettingsFormManager systemSettingsmanager = new AksSystemSettingsFormManager(this);
            systemSettingsmanager.ShowSystemSettings(AksSystemSettingsFormManager.SystemSettingsActiveTab.General);
        }

        public void EnableApplication(bool inEnabled)
        {
            // Forwards to the main form manager, so it needs ShowApp to have created that manager.
            _mainFormManager.EnableApplication(inEnabled);
        }

        #endregion
        #region Silent mode overloads.

        public void SetSilentArgs(string[] args)
        {
            // Needs at least five arguments; otherwise the mode stays Regular. Layouts: "-s URL
            // user password x" selects silent mode; "-s -t path URL user password" selects test
            // mode, where the second argument alone decides.
            if (args.Length >= 5)
            {
                if (args[0] == MainAppContext.SILENTMODE)
                {
                    _silentMode = SilentModeEnum.Silent;
                }
                if (args[1] == MainAppContext.TEST)
                {
                    _silentMode = SilentModeEnum.Silenttest;
                    _silentFilePath = args[2];
                    // The XML skeleton is created at once, so WriteSilentFile has a document to
                    // fill.
                    CreateSilentFile();
                }
                SetParamsForLogin(args);
            }
        }

        private void SetParamsForLogin(string[] args)
        {
            if (_silentMode == SilentModeEnum.Silent)
            {
                _loginManager.URL = args[1];
                _loginManager.UserName = args[2];
                _loginManager.Password = args[3];
                return;
            }
            // In test mode with exactly five arguments the credentials are not set, and the login
            // manager keeps its defaults.
            if (_silentMode == SilentModeEnum.Silenttest && args.Length >= 6)
            {
                _loginManager.URL = args[3];
                _loginManager.UserName = args[4];
                _loginManager.Password = args[5];
            }
        }

        #endregion
    }
}

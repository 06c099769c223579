/*
 * Drives a modal dialog that lists the connected keys for a set of vendors and lets the user blink
 * them or format a selection. ShowFormatConnectedKeys gathers the keys into _connectedKeys, fills
 * the tree list, subscribes to form and key-handler events and shows the form; when the form
 * closes, the events are removed and the state is cleared. Formatting runs one key at a time as a
 * chain. BeginFormatKeys reads a key's C2V, the C2VReadCompleted handler gets a V2C from the
 * factory database and applies it, and the V2CBurnCompleted handler records the result and starts
 * the next key still marked NeedFormat. When no key remains, the summary is posted to the form's
 * thread with BeginInvoke, and FormatKeyData holds each key's state, which GetConnectedKeys
 * carries across refreshes by key identifier.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

using Aladdin.VendorCenter.FactoryDB;
using Aladdin.VendorCenter.HaspApi;
using Aladdin.HaspSrm.FactorySrm;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    #region class PrilerenFormatFormManager
    /// <summary>
    /// The base AksFormManager supplies _managedForm, _appContext and the message helpers used
    /// here. Most UI steps cast _managedForm to PrilerenFormatForm and skip their work when the
    /// cast fails.
    /// </summary>
    public class PrilerenFormatFormManager : AksFormManager
    {
        #region Fields and properties
        #region Private

        /// <summary>
        /// Signature for UpdateFormatSuccess, which RunUpdateFormatSuccess queues onto the form's
        /// thread.
        /// </summary>
        private delegate void FormatKeyEndedDelegate();

        /// <summary>
        /// Signature for UpdateFormFinishBlinkMode, which is queued once the last timed blink has
        /// ended.
        /// </summary>
        private delegate void BlinkKeyEndedDelegate();

        internal enum FormatProgress : int
        {
            None = 0,
            FormatRequest,
            Formatting,
            FormatComplete,
        }

        /// <summary>
        /// Dialog caption and error-box title. They are set in the constructor and reloaded from
        /// the same resource IDs each time BeginFormatKeys runs.
        /// </summary>
        private string _caption = string.Empty;
        private string _errorTitle = string.Empty;

        /// <summary>
        /// Vendors passed to ShowFormatConnectedKeys. GetConnectedKeys uses them to find keys, and
        /// they are set back to null after the dialog closes.
        /// </summary>
        private List<IVendor> _vendorsList;

        /// <summary>
        /// Current state for each key, rebuilt by GetConnectedKeys. The format chain looks keys up
        /// here by identifier, and each entry is passed to the tree list with its row.
        /// </summary>
        private List<FormatKeyData> _connectedKeys;

        /// <summary>
        /// Images loaded on each ShowFormatConnectedKeys call and reused as row, status and result
        /// icons.
        /// </summary>
        private Image _chackMark;

        private Image _informationIcon;

        private Image _errorIcon;

        /// <summary>
        /// Held while RunUpdateFormatSuccess posts the end-of-run update.
        /// </summary>
        private object _formatProgressLocker = new object();

        /// <summary>
        /// Guards _blinkCounter, which the Blink click increments and the blink-ended handler
        /// decrements.
        /// </summary>
        private object _blinkProgressLocker = new object();

        /// <summary>
        /// Number of timed blinks still running. The form leaves its disabled mode when the ended
        /// handler brings this to zero or below. Example: three selected keys raise it to 3, and
        /// the third ended event returns it to 0.
        /// </summary>
        private int _blinkCounter = 0;

        /// <summary>
        /// Stays true during a format run until any key fails. UpdateFormatSuccess uses it to pick
        /// the summary text, and it is reset to true on confirmation and after the summary.
        /// </summary>
        private bool _globalFormatStatus = true;

        /// <summary>
        /// Keys started in the current run and the last key started. When exactly one key was
        /// processed, the summary shows that key's own message and icon instead of a general text.
        /// </summary>
        private int _formatedKeysCount = 0;

        private FormatKeyData _lastFormatedKeyData = null;

        /// <summary>
        /// Row and status-label texts, loaded once in the constructor.
        /// </summary>
        private string _keyReadyMsg = string.Empty;
        private string _noKeysMsg = string.Empty;
        private string _noKeysSelectedMsg = string.Empty;
        private string _keyFormatted = string.Empty;
        private string _FormatFailed = string.Empty;

        #endregion
        #region Public

        #endregion
        #endregion
        #region Constructors
        /// <summary>
        /// The base constructor creates the managed PrilerenFormatForm. The two not-found messages
        /// come from FactorySrmResultMapper, and the other texts come from the resource strings.
        /// </summary>
        public PrilerenFormatFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new PrilerenFormatForm())
        {
            _keyReadyMsg = GetResourcesString(HaspSrmStringID.FORMAT_Ready_For_Format);
            _noKeysMsg = FactorySrmResultMapper.ErrorMessage(FactorySrmResult.BSAPP_NO_HASP_KEY_CONNECTED);
            _noKeysSelectedMsg = FactorySrmResultMapper.ErrorMessage(FactorySrmResult.BSAPP_NO_HASP_KEY_SELECTED);
            _keyFormatted = GetResourcesString(HaspSrmStringID.RECYCLE_Formated_Key);
            _FormatFailed = GetResourcesString(HaspSrmStringID.RECYCLE_Failed);
            _caption = GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Title_Recycle_Key);
            _errorTitle = GetResourcesString(HaspSrmStringID.FORMAT_Error_Format_Key);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Shows the dialog modally and returns its DialogResult. It returns DialogResult.None when
        /// the managed form is not a PrilerenFormatForm, when inVendorsList is null, or when the
        /// key search fails. HASP_UPDATE_NO_KEY_FEATURE is accepted like SUCCESS; GetConnectedKeys
        /// then leaves _connectedKeys empty, so the dialog opens with no rows and the no-keys text.
        /// </summary>
        public DialogResult ShowFormatConnectedKeys(List<IVendor> inVendorsList)
        {
            DialogResult dialogResult = DialogResult.None;
            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            if (FormatForm != null && inVendorsList != null)
            {
                _vendorsList = inVendorsList;
                // Blink counting starts from zero for this showing.
                _blinkCounter = 0;

                // Clears the warning text and status image left from a previous showing.
                FormatForm.UpdateFormatWarning(null);

                FormatForm.ChangeStatusImage(null);

                _chackMark = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.CheckMark);
                _informationIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.Information);
                _errorIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.Warning);
                FormatForm.Text = _caption;

                FormatForm.BlinkButtonTooltip = AksFormManager.GetResourcesString(Aladdin.HaspSrm.FactorySrm.HaspSrmStringID.FORMAT_Blink_Button_Tooltip);
                FormatForm.FormatButtonTooltip = AksFormManager.GetResourcesString(Aladdin.HaspSrm.FactorySrm.HaspSrmStringID.FORMAT_Format_Button_Tooltip);
                FormatForm.RefreshButtonTooltip = AksFormManager.GetResourcesString(Aladdin.HaspSrm.FactorySrm.HaspSrmStringID.FORMAT_Refresh_Button_Tooltip);

                // The icons are loaded above this call because each new FormatKeyData entry takes
                // _informationIcon as its first icon.
                HaspError hlError = GetConnectedKeys();
                if (hlError == HaspError.SUCCESS || hlError == HaspError.HASP_UPDATE_NO_KEY_FEATURE)
                {
                    if (_vendorsList != null)
                    {
                        // The rows are filled before the events are attached, and ShowDialog
                        // blocks until the form closes. The events are removed right after, so
                        // key-handler events raised later no longer reach this manager.
                        InitKeysTreeList();
                        RegisterToEvents();
                        FormatForm.ShowDialog();
                        dialogResult = FormatForm.DialogResult;
                        UnregisterToEvents();
                        // Clearing the rows, the header check box and the key list lets the next
                        // call start fresh. With _connectedKeys null, the next GetConnectedKeys
                        // has no earlier results to carry over.
                        FormatForm.CleanTreeList();
                        FormatForm.HeaderCheckBoxChecked = false;
                        _connectedKeys = null;
                        _vendorsList = null;
                    }
                }
                else
                {
                    string hlError_Message = HandleHaspError(hlError);
                    ShowErrorMsg(_errorTitle, hlError_Message);
                }
                _chackMark = null;
                _informationIcon = null;
            }
            return dialogResult;
        }
        #endregion

        #region Events handlers

        //Format

        private void Form_FormatButtonClick(object sender, EventArgs e)
        {
            // Handles the Format button. It asks for confirmation, using a singular question when
            // exactly one row is selected, then flags each selected key's entry in _connectedKeys
            // with NeedFormat and starts the chain with one of them. Selected tags are matched to
            // _connectedKeys by identifier rather than by object.
            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            if (FormatForm != null)
            {
                //get selected keys tags list
                List<object> tagList = FormatForm.GetSelectedKeysTagList();
                if (tagList != null)
                {
                    string msg = GetResourcesString(HaspSrmStringID.RECYCLE_Question_Format_Key);
                    if (tagList.Count == 1)
                    {
                        msg = GetResourcesString(HaspSrmStringID.RECYCLE_Question_Format_One_Key);
                    }

                    //Ask for format
                    DialogResult dialogResult = ShowQuestionMsg(_caption, msg, MessageBoxIcon.Warning);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // Resets the per-run totals before any key starts; UpdateFormatSuccess
                        // reads them at the end.
                        _globalFormatStatus = true;
                        _formatedKeysCount = 0;
                        _lastFormatedKeyData = null;

                        //show progress bar
                        string keyState = GetResourcesString(HaspSrmStringID.FORMAT_Format_Key_Started);

                        FormatForm.UpdateKeyStateLabel(GetResourcesString(HaspSrmStringID.FORMAT_Format_Key_Started));

                        string formatWarning = GetResourcesString(HaspSrmStringID.FORMAT_Formated_Key_Warning);
                        FormatForm.UpdateFormatWarning(formatWarning);

                        FormatForm.ChangeStatusImage(_informationIcon);

                        FormatForm.ProgressBarActivate(true);

                        // Disables closing, the buttons and the tree list until
                        // UpdateFormatSuccess calls UpdateFormToFormatMode(false).
                        UpdateFormToFormatMode(true);

                        //Format
                        FormatKeyData tempKeyData = null;
                        // IsFormated is cleared so that a key formatted earlier can be formatted
                        // again and show its new result.
                        foreach (object tag in tagList)
                        {
                            if (tag != null)
                            {
                                FormatKeyData keyData = tag as FormatKeyData;
                                tempKeyData = FindKeyDataInKeysList(_connectedKeys, keyData.KeyIdentifier);
                                if (tempKeyData != null)
                                {
                                    tempKeyData.NeedFormat = true;
                                    tempKeyData.IsFormated = false;
                                }
                            }
                        }
                        // Starts with the last matched key, and BeginFormatKeys clears that key's
                        // flag. Each completion then picks the first remaining flagged key in
                        // _connectedKeys order. Example: if rows A, B and C come back in that tag
                        // order, C runs first, then A, then B.
                        BeginFormatKeys(tempKeyData);
                    }
                }
            }
        }
        private void Form_BlinkButtonClick(object sender, EventArgs e)
        {
            // Starts a timed blink on each selected key. The form is put into its disabled mode
            // first and is restored only by the blink-ended handler once _blinkCounter falls back
            // to zero.
            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            if (FormatForm != null)
            {
                UpdateFormToFormatMode(true);

                //get selected keys
                List<object> tagList = FormatForm.GetSelectedKeysTagList();
                if (tagList != null)
                {
                    foreach (object tag in tagList)
                    {
                        if (tag != null)
                        {
                            FormatKeyData keyData = tag as FormatKeyData;
                            if (keyData != null)
                            {
                                // The counter is raised before TimedBlink is called, so it cannot
                                // reach zero early if this key's ended event arrives quickly.
                                lock (_blinkProgressLocker)
                                {
                                    _blinkCounter++;
                                }
                                keyData.KeyHandler.TimedBlink(5000);
                            }
                        }
                    }
                }
            }
        }

        private void Form_RefreshButtonClick(object sender, EventArgs e)
        {
            // Serves both the Refresh button and the RefreshKeyClicked event. On SUCCESS or
            // HASP_UPDATE_NO_KEY_FEATURE the rows are rebuilt. Any other error leaves
            // _connectedKeys empty and the old rows on screen, and shows the mapped message.
            HaspError hlError = GetConnectedKeys();
            if (hlError == HaspError.SUCCESS || hlError == HaspError.HASP_UPDATE_NO_KEY_FEATURE)
            {
                InitKeysTreeList();
                return;
            }
            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            if (FormatForm != null)
            {
                string hlError_Message = HandleHaspError(hlError);
                ShowErrorMsg(_errorTitle, hlError_Message);
            }
        }
        private void Form_SelectionChanged(object sender, EventArgs e)
        {
            UpdateSelectedNodeStatus();
        }

        private void PrilerenKeyHandler_V2CBurnCompleted(object sender, PrilerenKeyHandlerEventArgs e)
        {
            // Final step for one key; the earlier steps also call it directly when they fail.
            // Success is recorded only when both the key error and the server error report
            // success. Otherwise the message comes from the key error first, then from the server
            // error. Status stays false as BeginFormatKeys set it, so the row later reads as
            // failed.
            HaspError hlError = e.haspError;
            FdbReturnCode fdbError = e.ServerError;
            Int64 keyIdentifier = e.KeyIdentifier;

            FormatKeyData keyData = FindKeyDataInKeysList(_connectedKeys, keyIdentifier);
            if (keyData != null)
            {
                // Stops the blink that BeginFormatKeys turned on for this key.
                keyData.KeyHandler.BlinkOff();

                //is complate
                if (hlError == HaspError.SUCCESS && fdbError == FdbReturnCode.FDB_SUCCESS)
                {
                    keyData.Status = true;
                    keyData.IsFormated = true;
                }
                else
                {
                    if (hlError != HaspError.SUCCESS)
                    {
                        keyData.FormatMaessage = HandleHaspError(hlError);
                    }
                    else if (fdbError != FdbReturnCode.FDB_SUCCESS)
                    {
                        keyData.FormatMaessage = HandleFdbError(fdbError);
                    }
                    keyData.DispalyIcon = _errorIcon;
                    _globalFormatStatus = false;
                }
            }

            // Only the first flagged key is started here. Its own completion comes back to this
            // handler to continue the scan, so keys are handled one after another.
            bool formatComplete = true;
            //Check complete formatting for all keys.
            foreach (FormatKeyData formatKeyData in _connectedKeys)
            {
                if (formatKeyData.NeedFormat)
                {
                    formatComplete = false;
                    BeginFormatKeys(formatKeyData);
                    //exit
                    break;
                }
            }
            
            //finish all keys
            if (formatComplete)
            {
                // No flagged key remains, so the summary is posted to the form's thread.
                RunUpdateFormatSuccess();
            }
        }

        private void PrilerenKeyHandler_C2VReadCompleted(object sender, PrilerenKeyHandlerEventArgs e)
        {
            // Second step for one key. The C2V read from the key is sent to HASPCleanKeyFeatures,
            // and the returned V2C is applied to the same key. fdbError starts as FDB_ERROR and
            // changes only after a successful read; a failed read returns through the key-error
            // branch below before fdbError is checked. An event whose identifier is not in
            // _connectedKeys is ignored.
            FdbReturnCode fdbError = FdbReturnCode.FDB_ERROR;
            HaspError hlError = e.haspError;
            Int64 keyIdentifier = e.KeyIdentifier;
            String c2v = e.C2V;

            FormatKeyData keyData = FindKeyDataInKeysList(_connectedKeys, keyIdentifier);
            if (keyData != null)
            {

                if (hlError == HaspError.SUCCESS)
                {
                    string v2cFromServer = string.Empty;
                    fdbError = _appContext.ContextInfo.HaspSrmDB.HASPCleanKeyFeatures(c2v, out v2cFromServer, true);
                    if (fdbError == FdbReturnCode.FDB_SUCCESS && v2cFromServer != string.Empty)
                    {
                        // When ApplyV2C succeeds, nothing more happens here; the key's result is
                        // handled when its V2CBurnCompleted event reaches that handler.
                        hlError = keyData.KeyHandler.ApplyV2C(v2cFromServer);
                    }
                    else if (fdbError == FdbReturnCode.FDB_SUCCESS)
                    {
                        // A successful reply with an empty V2C leaves nothing to apply, so it is
                        // treated as a server error.
                        fdbError = FdbReturnCode.FDB_GENERAL_ERROR;
                    }
                }

                //check if success
                if (hlError != HaspError.SUCCESS)
                {
                    keyData.FormatMaessage = HandleHaspError(hlError);
                    keyData.DispalyIcon = _errorIcon;
                    _globalFormatStatus = false;

                    keyData.KeyHandler.BlinkOff();

                    // The server code is passed as FDB_SUCCESS so the burn handler builds the
                    // message from the key error, then moves on to the next key.
                    PrilerenKeyHandler_V2CBurnCompleted(this, new PrilerenKeyHandlerEventArgs(hlError, keyData.KeyIdentifier, FdbReturnCode.FDB_SUCCESS));
                    return;
                }
                if (fdbError != FdbReturnCode.FDB_SUCCESS)
                {
                    keyData.FormatMaessage = HandleFdbError(fdbError);
                    keyData.DispalyIcon = _errorIcon;
                    _globalFormatStatus = false;

                    keyData.KeyHandler.BlinkOff();

                    // hlError is SUCCESS at this point, so the burn handler takes its message from
                    // the server error.
                    PrilerenKeyHandler_V2CBurnCompleted(this, new PrilerenKeyHandlerEventArgs(hlError, keyData.KeyIdentifier, fdbError));
                }
            }
        }

        private void PrilerenKeyHandler_TimedKeyBlinkEnded(object sender, PrilerenKeyHandlerEventArgs e)
        {
            // Runs once for each finished timed blink. The form is re-enabled through BeginInvoke,
            // which queues UpdateFormFinishBlinkMode on the thread that owns the form, whichever
            // thread raises this event.
            PrilerenFormatForm FormatForm;
            lock (_blinkProgressLocker)
            {
                _blinkCounter--;
                if (_blinkCounter <= 0)
                {
                    FormatForm = _managedForm as PrilerenFormatForm;
                    if (FormatForm != null)
                    {
                        FormatForm.BeginInvoke(new BlinkKeyEndedDelegate(UpdateFormFinishBlinkMode));
                    }
                }
            }
        }
        #endregion

        #region Private methods
        #region PrilerenFormatForm Update from events handlers

        private void UpdateSelectedNodeStatus()
        {
            // Shows the selection in the status area. With any row selected, it shows the focused
            // key's stored message and icon, falling back to the row at index 0, and enables Blink
            // and Format. With none selected, it shows the no-selection text when rows exist or
            // the no-keys text when the list is empty, and disables both buttons.
            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            if (FormatForm != null)
            {
                List<object> tagList = FormatForm.GetSelectedKeysTagList();
                if (tagList != null && tagList.Count > 0)
                {
                    FormatKeyData tempKeyData = FormatForm.GetFocusedKeyTag() as FormatKeyData;
                    if (tempKeyData == null)
                    {
                        tempKeyData = FormatForm.GetTagByIndex(0) as FormatKeyData; ;
                    }

                    if (tempKeyData != null)
                    {
                        // The stored message and icon are read from the _connectedKeys entry with
                        // the same identifier.
                        FormatKeyData keyData = FindKeyDataInKeysList(_connectedKeys, tempKeyData.KeyIdentifier);
                        if (keyData != null)
                        {
                            FormatForm.UpdateKeyStateLabel(keyData.FormatMaessage);
                            FormatForm.ChangeStatusImage(keyData.DispalyIcon);
                        }
                        FormatForm.EnableBlinkButton(true);
                        FormatForm.EnableFormatButton(true);
                    }
                }
                else
                {
                    //Not found selected keys
                    if (FormatForm.GetNodesCount() > 0)
                    {
                        //Found keys but not selected
                        FormatForm.UpdateKeyStateLabel(_noKeysSelectedMsg);
                    }
                    else
                    {
                        //Not found keys
                        FormatForm.UpdateKeyStateLabel(_noKeysMsg);
                    }
                    FormatForm.ChangeStatusImage(_informationIcon);

                    FormatForm.EnableFormatButton(false);
                    FormatForm.EnableBlinkButton(false);
                }
            }
        }

        #endregion

        #region Keys and form managment

        private HaspError GetConnectedKeys()
        {
            // Rebuilds _connectedKeys from AksConnectedKeysCollection for _vendorsList and returns
            // the collection's error. A key found again by identifier keeps its earlier Status,
            // IsFormated, message and icon, so results survive a refresh; NeedFormat is not
            // carried over. When the collection reports an error, the list is left empty and the
            // earlier results are dropped.
            HaspError haspError = HaspError.HASP_INITIALIZATION_FAILED;
            #region Check if last connected keys still connected

            // Starts as an empty list so the lookup below can run on the first call, when
            // _connectedKeys is still null.
            List<FormatKeyData> lastConnectedKeys = new List<FormatKeyData>();
            if (_connectedKeys != null)
            {
                lastConnectedKeys = _connectedKeys;
            }

            _connectedKeys = new List<FormatKeyData>();

            //Find connected keys
            AksConnectedKeysCollection connectedKeysCollection = new AksConnectedKeysCollection(_vendorsList, _appContext);
            haspError = connectedKeysCollection.HaspError;
            if (haspError == HaspError.SUCCESS)
            {
                for (int i = 0; i < connectedKeysCollection.GetKeysCount(); i++)
                {
                    PrilerenKeyHandler keyHandler = connectedKeysCollection.GetKeyByIndex(i);
                    if (keyHandler != null)
                    {
                        // New entries start as ready with the information icon, then take the
                        // earlier values if the key was listed before.
                        FormatKeyData tempFormatkeyData = new FormatKeyData(keyHandler, keyHandler.Vendor, _keyReadyMsg, _informationIcon);
                        _connectedKeys.Add(tempFormatkeyData);
                        FormatKeyData oldFormatKeyData = FindKeyDataInKeysList(lastConnectedKeys, keyHandler.KeyIdentifier);
                        if (oldFormatKeyData != null)
                        {
                            tempFormatkeyData.Status = oldFormatKeyData.Status;
                            tempFormatkeyData.IsFormated = oldFormatKeyData.IsFormated;
                            tempFormatkeyData.FormatMaessage = oldFormatKeyData.FormatMaessage;
                            tempFormatkeyData.DispalyIcon = oldFormatKeyData.DispalyIcon;
                        }
                    }
                }
            }
            #endregion

            return haspError;
        }

        private void InitKeysTreeList()
        {
            // Rebuilds the tree list from _connectedKeys and tries to restore the previous
            // selection. Each row's text is chosen in order: formatted if IsFormated, else ready
            // if Status, else failed. Example: a key whose format attempt failed has IsFormated
            // false and Status false, so it shows the failed text.
            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            if (FormatForm != null)
            {
                //Save selected keys
                List<object> tagList = FormatForm.GetSelectedKeysTagList();

                FormatForm.BeginTreeListUpdate();
                FormatForm.CleanTreeList();

                string keyState;
                if (_connectedKeys != null && _connectedKeys.Count > 0)
                {
                    foreach (FormatKeyData keyData in _connectedKeys)
                    {
                        keyState = _keyReadyMsg;
                        if (keyData.IsFormated)
                        {
                            keyState = _keyFormatted;
                        }
                        else if (keyData.Status)
                        {
                            keyState = _keyReadyMsg;
                        }
                        else
                        {
                            keyState = _FormatFailed;
                        }
                        FormatForm.AddKeyToTreeList(keyData.KeyIdentifier, keyData.BatchCode, ServerSideTextStrings.GetKeyTypeNameString(keyData.KeyType), keyData.KeyType, keyData.IsFormated, keyData.Status, keyState, false, keyData);
                    }
                    // The header check box is usable only when there are rows to check.
                    FormatForm.HeaderCheckEditEnabled = true;
                }
                else
                {
                    //No Keys was found
                    FormatForm.HeaderCheckEditEnabled = false;
                }
                FormatForm.EndTreeListUpdate();

                //Try to select the same keys in tree list
                if (tagList != null && tagList.Count > 0)
                {
                    // Saved tags may belong to an earlier list, so rows are reselected by key
                    // identifier rather than by object.
                    FormatForm.ClearSelectedNodes();
                    FormatKeyData keyData;
                    foreach (object tag in tagList)
                    {
                        if (tag != null)
                        {
                            keyData = tag as FormatKeyData;
                            if (keyData != null)
                            {
                                SelectKeyInTreeList(keyData.KeyIdentifier);
                            }
                        }
                    }
                }

                // Updates the status label and button states for the restored selection.
                UpdateSelectedNodeStatus();
            }
        }

        #endregion

        #region Format sequence

        private void BeginFormatKeys(FormatKeyData keyData)
        {
            #region Applay the new v2c

            // First step for one key, and it does nothing unless NeedFormat is set. The flag is
            // cleared at once so the scan in the burn handler does not start this key again.
            // Status is set false, and the message and icon are preset to the formatted text and
            // check mark; a success leaves them in place, while a failure overwrites them and
            // leaves Status false.
            HaspError haspError = HaspError.SUCCESS;
            _caption = GetResourcesString(HaspSrmStringID.VIEW_CONTAINER_Title_Recycle_Key);
            _errorTitle = GetResourcesString(HaspSrmStringID.FORMAT_Error_Format_Key);

            if (keyData.NeedFormat)
            {
                keyData.NeedFormat = false;
                _formatedKeysCount++;
                _lastFormatedKeyData = keyData;
                keyData.Status = false;
                keyData.FormatMaessage = _keyFormatted;
                keyData.DispalyIcon = _chackMark;
                string v2c = string.Empty;

                keyData.KeyHandler.BlinkOn();

                // A failure from ReadC2V goes straight to the burn handler, which starts the next
                // key. Each key that fails this way therefore nests one more call.
                haspError = keyData.KeyHandler.ReadC2V();
                if (haspError != HaspError.SUCCESS)
                {
                    keyData.FormatMaessage = HandleHaspError(haspError);
                    keyData.DispalyIcon = _errorIcon;
                    _globalFormatStatus = false;

                    keyData.KeyHandler.BlinkOff();

                    PrilerenKeyHandler_V2CBurnCompleted(this, new PrilerenKeyHandlerEventArgs(haspError, keyData.KeyIdentifier, FdbReturnCode.FDB_SUCCESS));
                }
            }
            #endregion
        }

        private void UpdateFormToFormatMode(bool inFormatMode)
        {
            // true disables closing on the form and through the base EnableClose, the buttons
            // panel and the tree list; false enables them again. Used both during a format run and
            // while keys blink.
            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            if (FormatForm != null)
            {
                FormatForm.EnableClosingForm(!inFormatMode);
                EnableClose(!inFormatMode);
                FormatForm.EnableButtonsPanel(!inFormatMode);
                FormatForm.EnableKeysTreeList(!inFormatMode);
            }
            SetCursorWait();
        }

        private void UpdateFormatSuccess()
        {
            // End of a format run, reached on the form's thread through RunUpdateFormatSuccess. It
            // takes and resets the run totals, then picks the status text. With exactly one key
            // processed, that key's own message and icon are shown; otherwise the all-formatted
            // text and check mark appear when _globalFormatStatus held, or the one-failed text and
            // error icon. Example: three keys with one failure give a count of 3 and the failed
            // summary.
            string keyState = string.Empty;
            // Rebuilds the rows so each key shows its result. InitKeysTreeList also sets the
            // status label for the selection, and the text set below replaces it.
            InitKeysTreeList();

            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            //update form
            if (FormatForm != null)
            {
                FormatForm.ProgressBarActivate(false);

                int formatedKeysCount = _formatedKeysCount;
                FormatKeyData formatedKeyData = _lastFormatedKeyData;
                _formatedKeysCount = 0;
                _lastFormatedKeyData = null;
                //update to refresh the new valus
                foreach (FormatKeyData formatKeyData in _connectedKeys)
                {
                    if (formatKeyData.NeedFormat)
                    {
                        formatedKeysCount++;
                        formatKeyData.NeedFormat = false;
                        formatedKeyData = formatKeyData;
                    }
                }

                FormatForm.SetAllKeysSelected(false);

                FormatForm.EnableFormatButton(false);
                FormatForm.EnableBlinkButton(false);

                if (formatedKeysCount == 1 && formatedKeyData != null)
                {
                    FormatForm.UpdateKeyStateLabel(formatedKeyData.FormatMaessage);
                    FormatForm.ChangeStatusImage(formatedKeyData.DispalyIcon);
                }
                else
                {
                    if (_globalFormatStatus)
                    {
                        FormatForm.UpdateKeyStateLabel(GetResourcesString(HaspSrmStringID.RECYCLE_All_Keys_Formated));
                        FormatForm.ChangeStatusImage(_chackMark);
                    }
                    else
                    {
                        FormatForm.UpdateKeyStateLabel(GetResourcesString(HaspSrmStringID.RECYCLE_One_Key_Failed));
                        FormatForm.ChangeStatusImage(_errorIcon);
                    }
                }

                FormatForm.UpdateFormatWarning(null);

                UpdateFormToFormatMode(false);
            }
            // Reset here as well as on confirmation, so the next run starts as successful.
            _globalFormatStatus = true;
        }

        private void UpdateFormFinishBlinkMode()
        {
            UpdateFormToFormatMode(false);
        }

        private FormatKeyData FindKeyDataInKeysList(List<FormatKeyData> inKeysList, Int64 inKeyIdentifier)
        {
            // Linear search by identifier that returns the first match or null, skipping null
            // entries; inKeysList must not be null.
            FormatKeyData formatKeyData = null;
            foreach (FormatKeyData keyData in inKeysList)
            {
                if (keyData != null)
                {
                    if (keyData.KeyIdentifier == inKeyIdentifier)
                    {
                        formatKeyData = keyData;
                        //exit
                        break;
                    }
                }
            }
            return formatKeyData;
        }

        private void SelectKeyInTreeList(Int64 inkeyIdentifier)
        {
            // Finds the row whose tag has the given identifier and selects it by index. For an
            // identifier of zero or less the search is skipped and row 0 is selected.
            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            if (FormatForm != null)
            {
                int keysCount = FormatForm.GetNodesCount();
                Int32 selectedKeyIndex = 0;
                //Search the key node
                if (inkeyIdentifier > 0)
                {
                    for (selectedKeyIndex = 0; selectedKeyIndex < keysCount; selectedKeyIndex++)
                    {
                        object tag = FormatForm.GetTagByIndex(selectedKeyIndex);
                        if (tag != null)
                        {
                            FormatKeyData keyData = tag as FormatKeyData;
                            if (keyData != null)
                            {
                                if (keyData.KeyIdentifier == inkeyIdentifier)
                                {
                                    break;
                                }
                            }
                        }
                    }

                }
                FormatForm.SetSelectedNodeByIndex(selectedKeyIndex);
            }
        }

        private void RunUpdateFormatSuccess()
        {
            // Queues UpdateFormatSuccess with BeginInvoke so the form is updated on its own
            // thread; the call returns without waiting for it.
            lock (_formatProgressLocker)
            {
                PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
                if (FormatForm != null)
                {
                    FormatForm.BeginInvoke(new FormatKeyEndedDelegate(UpdateFormatSuccess));
                }
            }
        }

        private string HandleHaspError(HaspError inHaspError)
        {
            // Maps a key error to display text. The three codes below have their own resource
            // strings; any other code is translated to a FactorySrmResult and given that result's
            // message.
            string errorString = String.Empty;
            #region Do not remove. Will be better end with the server error below

            switch (inHaspError)
            {
                case HaspError.HASP_DLLINIT_FAILED: // "License Manager is not running"
                    errorString = GetResourcesString(HaspSrmStringID.PRODUCTION_Error_Start_License_Mgr);

                    break;
                case HaspError.HASP_NOT_MASTERKEY:  // "Introduce Master Key Needed",
                    errorString = GetResourcesString(HaspSrmStringID.PRODUCTION_Error_Introduce_Master_Needed);

                    break;
                case HaspError.HASP_UPDATE_NO_KEY_FEATURE:   // "Please connect a HASP HL key"
                    errorString = GetResourcesString(HaspSrmStringID.FORMAT_Error_Connect_Key);

                    break;
                default:
                    errorString = FactorySrmResultMapper.ErrorMessage(FactorySrmResultMapper.Translate(inHaspError));
                    break;
            }
            #endregion

            return errorString;
        }
        private string HandleFdbError(FdbReturnCode inFdbError)
        {
            // Server errors go through the same mapper. The [NL] marker in the text becomes a CRLF
            // line break so the message shows on several lines.
            string errorString = FactorySrmResultMapper.ErrorMessage(FactorySrmResultMapper.Translate(inFdbError));
            errorString = errorString.Replace("[NL]", "\r\n");
            return errorString;
        }

        private void RegisterToEvents()
        {
            // Both refresh events share Form_RefreshButtonClick. The key-handler events are
            // attached through the PrilerenKeyHandler type itself, so they are static and bring
            // completions from every key handler. They stay attached until UnregisterToEvents runs
            // after the dialog closes.
            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            if (FormatForm != null)
            {
                FormatForm.FormatButtonClick += new EventHandler(Form_FormatButtonClick);
                FormatForm.BlinkButtonClick += new EventHandler(Form_BlinkButtonClick);
                FormatForm.SelectionChanged += new EventHandler(Form_SelectionChanged);
                FormatForm.RefreshButtonClick += new EventHandler(Form_RefreshButtonClick);
                FormatForm.RefreshKeyClicked += new EventHandler(Form_RefreshButtonClick);

                PrilerenKeyHandler.C2VReadCompleted += new PrilerenKeyHandlerEventHandler(PrilerenKeyHandler_C2VReadCompleted);
                PrilerenKeyHandler.V2CBurnCompleted += new PrilerenKeyHandlerEventHandler(PrilerenKeyHandler_V2CBurnCompleted);

                PrilerenKeyHandler.TimedKeyBlinkEnded += new PrilerenKeyHandlerEventHandler(PrilerenKeyHandler_TimedKeyBlinkEnded);
            }
        }

        private void UnregisterToEvents()
        {
            // Removes each handler that RegisterToEvents added. A new delegate instance removes
            // the old one because delegates compare equal by target and method.
            PrilerenFormatForm FormatForm = _managedForm as PrilerenFormatForm;
            if (FormatForm != null)
            {
                FormatForm.RefreshKeyClicked -= new EventHandler(Form_RefreshButtonClick);
                FormatForm.RefreshButtonClick -= new EventHandler(Form_RefreshButtonClick);
                FormatForm.SelectionChanged -= new EventHandler(Form_SelectionChanged);
                FormatForm.BlinkButtonClick -= new EventHandler(Form_BlinkButtonClick);
                FormatForm.FormatButtonClick -= new EventHandler(Form_FormatButtonClick);

                PrilerenKeyHandler.C2VReadCompleted -= new PrilerenKeyHandlerEventHandler(PrilerenKeyHandler_C2VReadCompleted);
                PrilerenKeyHandler.V2CBurnCompleted -= new PrilerenKeyHandlerEventHandler(PrilerenKeyHandler_V2CBurnCompleted);

                PrilerenKeyHandler.TimedKeyBlinkEnded -= new PrilerenKeyHandlerEventHandler(PrilerenKeyHandler_TimedKeyBlinkEnded);
            }
        }
        #endregion
        #endregion
    }
    #endregion
    #region class FormatKeyData
    /// <summary>
    /// State for one listed key: the handler that works with the key, the vendor that supplies the
    /// batch code, and the flags and display values that the format chain and the tree list read.
    /// </summary>
    internal class FormatKeyData
    {
        #region Fields and properties
        #region Private
        private Int64 _keyIdentifier;

        private IVendor _vendor;
        private bool _needFormat;
        private Image _dispalyIcon;
        private bool _isFormated;

        #region internal
        private PrilerenKeyHandler _keyHandler;
        #endregion
        #region public
        /// <summary>
        /// Status starts true. BeginFormatKeys sets it false and only a successful burn sets it
        /// true again, so false after a run means the key failed.
        /// </summary>
        private bool _formatStatus = true;
        private string _formatMaessage = String.Empty;
        #endregion
        #endregion

        #region Public
        public Int64 KeyIdentifier
        {
            get { return _keyIdentifier; }
            set { _keyIdentifier = value; }
        }
        /// <summary>
        /// Write-only; the vendor is read only through BatchCode.
        /// </summary>
        public IVendor Vendor
        {
            set
            {
                _vendor = value;
            }
        }

        public string BatchCode
        {
            get { return _vendor.BatchCode; }
        }

        internal PrilerenKeyHandler KeyHandler
        {
            get { return _keyHandler; }
            set { _keyHandler = value; }
        }

        /// <summary>
        /// Read from the key handler on each call, unlike KeyIdentifier, which the constructor
        /// copies.
        /// </summary>
        public int KeyType
        {
            get { return _keyHandler.keyType; }
        }

        public bool Status
        {
            get { return _formatStatus; }
            set { _formatStatus = value; }
        }
        public string FormatMaessage
        {
            get { return _formatMaessage; }
            set { _formatMaessage = value; }
        }
        public Image DispalyIcon
        {
            get { return _dispalyIcon; }
            set { _dispalyIcon = value; }
        }
        /// <summary>
        /// Set by the Format click for selected keys and cleared when BeginFormatKeys starts the
        /// key.
        /// </summary>
        public bool NeedFormat
        {
            get { return _needFormat; }
            set { _needFormat = value; }
        }
        public bool IsFormated
        {
            get { return _isFormated; }
            set { _isFormated = value; }
        }
        #endregion
        #endregion
        #region Constructors
        /// <summary>
        /// Construct HASP key object
        /// </summary>
        /// <param name="inKeyHandler"></param>
        /// <param name="inIVendor"></param>
        /// <param name="inMessage"></param>
        /// <param name="inIcon"></param>
        public FormatKeyData(PrilerenKeyHandler inKeyHandler, IVendor inIVendor, string inMessage, Image inIcon)
        {
            // The identifier is copied from the handler here; later changes go through the
            // KeyIdentifier setter.
            _keyIdentifier = inKeyHandler.KeyIdentifier;
            _keyHandler = inKeyHandler;
            
            _formatStatus = true;
            _vendor = inIVendor;
            _needFormat = false;
            _formatMaessage = inMessage;
            _isFormated = false;
            _dispalyIcon = inIcon;
        }
        #endregion
    }
    #endregion
}

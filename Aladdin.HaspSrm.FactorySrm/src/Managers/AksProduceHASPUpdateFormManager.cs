/*
 * Drives a modal dialog that produces update files for every key on an order, one file per key,
 * written as either a .v2c text file or an .exe file. Produce stores the vendor and order in
 * fields, fills the form and shows it modally, and the form's button events then call back into
 * this manager. The generate handler asks the database for the order's keys, produces an update
 * for each key, and writes each result to the chosen folder through ExportHaspUpdate. Keys the
 * server reports as not found are gathered and offered for removal from the order. The output
 * folder and the preferred file type are kept in the shared settings object.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.Utilities.AksUtils.Rtf;
using Aladdin.Utilities.Settings;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// Plain pair of an integer ID and a display text; the parameterless constructor gives ID 0 and
    /// an empty text.
    /// </summary>
    internal class OrderPriorityItem
    {
        private int _itemID;
        private string _itemText;

        public OrderPriorityItem()
        {
            _itemID = 0;
            _itemText = String.Empty;
        }

        public OrderPriorityItem(int inItemID, string inItemText)
        {
            _itemID = inItemID;
            _itemText = inItemText;
        }

        public int ID
        {
            set
            {
                _itemID = value;
            }
            get
            {
                return _itemID;
            }
        }

        public string Text
        {
            set
            {
                _itemText = value;
            }
            get
            {
                return _itemText;
            }
        }
    }

    /// <summary>
    /// Event data carrying one key and an AllowAdding flag; the flag is false until a handler sets
    /// it.
    /// </summary>
    public class AddKeyToOrderEventArgs : EventArgs
    {
        private bool _allowAdding;
        private IKey _key;

        public IKey Key
        {
            set
            {
                _key = value;
            }

            get
            {
                return _key;
            }
        }

        public bool AllowAdding
        {
            set
            {
                _allowAdding = value;
            }

            get
            {
                return _allowAdding;
            }
        }
    }

    /// <summary>
    /// Event data carrying a list of products and an AllowAdding flag; the flag is false until set,
    /// and Products stays null until assigned.
    /// </summary>
    public class AddProductToOrderEventArgs : EventArgs
    {
        private bool _allowAdding;
        private List<ProductInfo> _products;

        public List<ProductInfo> Products
        {
            set
            {
                _products = value;
            }

            get
            {
                return _products;
            }
        }

        public bool AllowAdding
        {
            set
            {
                _allowAdding = value;
            }

            get
            {
                return _allowAdding;
            }
        }
    }

    public class AksProduceHASPUpdateFormManager : AksFormManager
    { 
        /// <summary>
        /// Created once in the constructor and reused each time the view-keys button is clicked, so
        /// the keys list dialog opens with the ProduceHaspUpdate help topic.
        /// </summary>
        private readonly AksOrderKeysListFormManager _aksOrderKeysListFormManager;
        /// <summary>
        /// Output folder for generated files: empty by default, taken from the saved session
        /// location when one exists, and replaced when the user picks a folder with the browse
        /// button.
        /// </summary>
        private String _defaultPath = String.Empty;
        /// <summary>
        /// Filled from the form just before generation and sent with every per-key produce request
        /// in GenerateHaspUpdate.
        /// </summary>
        private String _productionComment = String.Empty;
        private readonly AksSettings _settings;

        /// <summary>
        /// The vendor and order set by Produce; the event handlers read them, so Produce must run
        /// before the dialog's buttons are used.
        /// </summary>
        private IVendor _currentVendor;
        private AksOpenOrderButtonClickDelegate _openOrderButtonClickEvent;
        private IOrder _producedOrder;
        /// <summary>
        /// Wires every form event to a handler here and sets the file-type choice from saved
        /// settings before any dialog is shown.
        /// </summary>
        public AksProduceHASPUpdateFormManager(MainAppContext inApplicationContext) :
            base(inApplicationContext, new AksProduceHASPUpdateForm())
        {
            _settings = AksSettings.GetAksSettings();
            // An empty saved location leaves _defaultPath empty, which later makes the browse
            // dialog start in the application's storage session folder.
            if (_settings != null && _settings.V2CSessionLocation!=string.Empty)
            {
                _defaultPath = _settings.V2CSessionLocation;
            }

            _aksOrderKeysListFormManager = new AksOrderKeysListFormManager(inApplicationContext,
                                                AksHelpTopicIDMapper.HelpTopicID.ProduceHaspUpdate);

            AksProduceHASPUpdateForm aksProduceHASPUpdateForm = _managedForm as AksProduceHASPUpdateForm;
            if (aksProduceHASPUpdateForm != null)
            {
                aksProduceHASPUpdateForm.OpenOrderButtonClick +=
                    Form_OpenOrderButtonClick;

                aksProduceHASPUpdateForm.GenerateOrderButtonClick +=
                    Form_GenerateOrderButtonClick;

                aksProduceHASPUpdateForm.BrowseForDestClickEvent +=
                    Form_BrowseForDestClickEvent;

                aksProduceHASPUpdateForm.ViewOrderKeysButtonClick +=
                    Form_ViewOrderKeysButtonClick;

                aksProduceHASPUpdateForm.SetExeFileTypeEvent +=
                    FormSetExeFileTypeEvent;

                aksProduceHASPUpdateForm.SetV2cFileTypeEvent +=
                    FormSetV2CFileTypeEvent;

                // Reads the saved preference and, when none is stored yet, writes "v2c" back as
                // the default.
                aksProduceHASPUpdateForm.IsExe =
                    IsExePreferredFileType(_settings, aksProduceHASPUpdateForm);

            }
        }

        /// <summary>
        /// Runs the main constructor first, then relabels the open-order button: View Order in
        /// spectator mode, Open Order otherwise.
        /// </summary>
        public AksProduceHASPUpdateFormManager(MainAppContext inApplicationContext,
                         bool inIsSpectatorMode) : this(inApplicationContext)
        {
            AksProduceHASPUpdateForm aksProduceHASPUpdateForm = _managedForm as AksProduceHASPUpdateForm;
            if (aksProduceHASPUpdateForm != null)
            {
                aksProduceHASPUpdateForm.OpenViewOrderButtonText = (inIsSpectatorMode ?
                        GetResourcesString(HaspSrmStringID.PRODUCTION_View_Order) :
                            GetResourcesString(HaspSrmStringID.PRODUCTION_Open_Order));
            }
        }
        /// <summary>
        /// Custom accessors keep subscribers in a private delegate that Form_OpenOrderButtonClick
        /// invokes with the current vendor and order.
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
        /// <summary>
        /// Returns DialogResult.None without showing anything when the managed form is not an
        /// AksProduceHASPUpdateForm; otherwise returns the dialog's own result.
        /// </summary>
        public DialogResult Produce(IVendor inVendor, IOrder inOrder, bool inEnableOpenOrderButton)
        {
            DialogResult dialogResult = DialogResult.None;
            // Both fields are set before the form is filled and shown, because InitFormByOrderData
            // and the button handlers read them.
            _currentVendor = inVendor;
            _producedOrder = inOrder;

            AksProduceHASPUpdateForm AksProduceHASPUpdateForm = _managedForm as AksProduceHASPUpdateForm;
            if (AksProduceHASPUpdateForm != null)
            {
                InitFormByOrderData();
                AksProduceHASPUpdateForm.ShowOpenOrderButton(inEnableOpenOrderButton);
                AksProduceHASPUpdateForm.GenerateFileFileLocation = _defaultPath;
                dialogResult = AksProduceHASPUpdateForm.ShowDialog();
            }
            return dialogResult;
        }

        /// <summary>
        /// Shows a provisional title and help topic for OT_PROVISIONAL orders and the update ones
        /// for any other type; with no order set, only the generic order-type text, image and
        /// output folder are filled.
        /// </summary>
        public void InitFormByOrderData()
        {
            AksProduceHASPUpdateForm AksProduceHASPUpdateForm = _managedForm as AksProduceHASPUpdateForm;
            if (AksProduceHASPUpdateForm != null)
            {
                AksProduceHASPUpdateForm.GenerateFileFileLocation = _defaultPath;
                AksProduceHASPUpdateForm.OrderTypeText =
                    GetResourcesString(HaspSrmStringID.PRODUCTION_Title_Update_Order);
                AksProduceHASPUpdateForm.OrderTypeImage =
                    PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.OrderTypeExtension);
                if (_producedOrder != null)
                {
                    if (_producedOrder.Type == OrderType.OT_PROVISIONAL)
                    {
                        AksProduceHASPUpdateForm.HelpTopicID = AksHelpTopicIDMapper.HelpTopicID.ProduceProvisional;
                        AksProduceHASPUpdateForm.Text =
                                GetResourcesString(HaspSrmStringID.PRODUCTION_Title_Produce_Provisional);
                    }
                    else
                    {
                        AksProduceHASPUpdateForm.HelpTopicID =AksHelpTopicIDMapper.HelpTopicID.ProduceHaspUpdate;
                        AksProduceHASPUpdateForm.Text =
                                GetResourcesString(HaspSrmStringID.PRODUCTION_Title_Produce_Update);
                    }
                    AksProduceHASPUpdateForm.OrderComment = _producedOrder.Description;
                    AksProduceHASPUpdateForm.OrderRef = _producedOrder.OrderRef;
                }
            }
        }

        /// <summary>
        /// Does nothing when nobody has subscribed to OpenOrderButtonClick.
        /// </summary>
        private void Form_OpenOrderButtonClick(object sender,
                                               EventArgs eventArgs)
        {
            if (_openOrderButtonClickEvent != null)
            {
                AksOpenOrderButtonClickEventArgs AksOpenOrderButtonClickEventArgs = new AksOpenOrderButtonClickEventArgs(_currentVendor, _producedOrder);
                _openOrderButtonClickEvent(this, AksOpenOrderButtonClickEventArgs);
            }
        }

        private void Form_ViewOrderKeysButtonClick(object sender, EventArgs e)
        {
            _aksOrderKeysListFormManager.ViewOrdersKeyList(_producedOrder);
        }

        /// <summary>
        /// Asks one yes/no question per key that the server could not find, then removes every
        /// accepted key in a single database call. The success message uses the singular word for
        /// exactly one removed key and the plural word otherwise, for example "Key" for one and
        /// "Keys" for three. Nothing is shown when no key is accepted or when the removal call does
        /// not return RC_OK.
        /// </summary>
        private void HandleFailedKeys(List<IKey> inFailedKeys)
        {
            string title = GetResourcesString(HaspSrmStringID.PRODUCTION_Title_Generate_Update);
            string questionText = GetResourcesString(HaspSrmStringID.PRODUCTION_Question_Remove_Keys);
            List<IKey> removeKeysCollection = new List<IKey>();
            foreach (IKey key in inFailedKeys)
            {
                string message = String.Format(questionText, key.KeyIdentifier);
                DialogResult result = ShowQuestionMsg(title, message);
                if (result == DialogResult.Yes)
                {
                    removeKeysCollection.Add(key);
                }
            }
            if (removeKeysCollection.Count > 0)
            {
                string keywordstString =
                    GetResourcesString(HaspSrmStringID.PRODUCTION_Keys);
                if (removeKeysCollection.Count == 1)
                {
                    keywordstString = GetResourcesString(HaspSrmStringID.PRODUCTION_Key);
                }
                FdbReturnCode fdbReturnCode = _appContext.ContextInfo.HaspSrmDB.HaspRemoveKeyFromOrder(_producedOrder.ID,
                    removeKeysCollection);
                if (fdbReturnCode == FdbReturnCode.RC_OK)
                {
                    questionText = String.Format(GetResourcesString(HaspSrmStringID.PRODUCTION_Success_Remove_Keys),
                                            keywordstString);
                    ShowInfoMsg(title, questionText);
                }
            }
        }
        /// <summary>
        /// Produces and exports an update for each key on the order and returns the status of the
        /// last key handled. Because each pass resets the status, earlier failures are hidden when
        /// the last key succeeds. An order with no keys returns RC_BSAPP_FAILED and shows no
        /// message.
        /// </summary>
        private FdbReturnCode GenerateHaspUpdate()
        {
            FdbReturnCode fdbReturnCode = FdbReturnCode.RC_BSAPP_FAILED;
           
            String caption = GetResourcesString(HaspSrmStringID.PRODUCTION_Title_Generate_Update);
            List<IKey> keysList;
            List<IKey> failedKeys = new List<IKey>();

            bool clearKeyFeatures = false;
            SetCursorWait();

            AksProduceHASPUpdateForm AksProduceHASPUpdateForm = _managedForm as AksProduceHASPUpdateForm;
            if (AksProduceHASPUpdateForm != null)
            {
                // Read once before the loop, so every key in this run uses the same clear-features
                // choice.
                clearKeyFeatures = AksProduceHASPUpdateForm.ClearKeyFeatures; 
            }
            
            
            FdbReturnCode serverReturnCode = _appContext.ContextInfo.HaspSrmDB.HASPGetOrderKeysList(_producedOrder.ID, out keysList);
            FactorySrmResult factorySrmResult = FactorySrmResultMapper.Translate(serverReturnCode);
            string factorySrmResultMessage = FactorySrmResultMapper.ErrorMessage(factorySrmResult);
            // Built in advance so that a failed key-list request can report the server's error in
            // the else branch below.
            string errorMessage = string.Format(GetResourcesString(HaspSrmStringID.PRODUCTION_Error_Generate_Update),
                                                                factorySrmResultMessage);
            if (serverReturnCode == FdbReturnCode.RC_OK && keysList != null)
            {
                foreach (IKey key in keysList)
                {
                    string haspUpdateFromServer;
                    // Reset for each key so a success from the previous key cannot carry over into
                    // this key's error check.
                    fdbReturnCode = FdbReturnCode.RC_BSAPP_FAILED;
                    serverReturnCode = _appContext.ContextInfo.HaspSrmDB.HASPProduceOrder(_producedOrder.ID, key.KeyIdentifier, clearKeyFeatures, _productionComment, out haspUpdateFromServer);
                    factorySrmResult = FactorySrmResultMapper.Translate(serverReturnCode);
                   
                    // This activation failure is reported with the matching produce message,
                    // because the dialog produces keys rather than activating them.
                    if (factorySrmResult == FactorySrmResult.BSAPP_FDB_SERVER_FAILED_ACTIVATING_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT)
                    {
                        factorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_PRODUCE_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT;
                    }

                    // Only this result uses a message format that takes two values, the order ID
                    // and the key identifier; every other result uses its message as it stands.
                    if (factorySrmResult == FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_REGENERATE_REMOVED_PENDING)
                    {
                        factorySrmResultMessage = string.Format(FactorySrmResultMapper.ErrorMessage(factorySrmResult), _producedOrder.ID, key.KeyIdentifier);
                    }
                    else
                    {
                        factorySrmResultMessage = FactorySrmResultMapper.ErrorMessage(factorySrmResult);
                    }
                    errorMessage = string.Format(GetResourcesString(HaspSrmStringID.PRODUCTION_Error_Generate_Update),
                                                 factorySrmResultMessage);
                    // A server success with an empty update string is not exported; the status
                    // stays RC_BSAPP_FAILED and the error branch below reports it.
                    if (serverReturnCode == FdbReturnCode.RC_OK && haspUpdateFromServer != String.Empty)
                    {
                        string outCreatedFilePath;
                        fdbReturnCode = ExportHaspUpdate(haspUpdateFromServer, key.KeyIdentifier, out outCreatedFilePath);
                        factorySrmResult = FactorySrmResultMapper.Translate(fdbReturnCode);
                        factorySrmResultMessage = FactorySrmResultMapper.ErrorMessage(factorySrmResult);
                        errorMessage = string.Format(GetResourcesString(HaspSrmStringID.PRODUCTION_Error_Generate_Update),
                                                    factorySrmResultMessage);
                        if (fdbReturnCode == FdbReturnCode.RC_OK)
                        {
                            string pathToShow = outCreatedFilePath;
                            // A path that starts with two backslashes is a UNC network path and is
                            // left as is, since the replacement would merge its prefix. Other
                            // paths collapse doubled separators, for example a folder of "C:\out\"
                            // gives "C:\out\\HaspUpdate_7_42.v2c", shown as
                            // "C:\out\HaspUpdate_7_42.v2c".
                            if (!pathToShow.StartsWith("\\\\"))
                                pathToShow = pathToShow.Replace("\\\\", "\\");

                            errorMessage = String.Format(GetResourcesString(HaspSrmStringID.PRODUCTION_Success_Generate_Update),
                                                    pathToShow, key.KeyIdentifier);
                            // The normal cursor is restored around each modal message and the wait
                            // cursor is set again afterwards, so the wait cursor does not show
                            // while the user reads the message.
                            SetCursorBack();
                            ShowAsteriskMsg(caption, errorMessage);
                            SetCursorWait();
                        }
                    }
                    else if (serverReturnCode == FdbReturnCode.RC_FDB_SERVER_KEY_NOT_FOUND)
                    {
                        failedKeys.Add(key);
                    }

                    // Errors are shown for any failure except a missing key, which
                    // HandleFailedKeys deals with instead, so the loop continues with the next key
                    // after an error.
                    if (fdbReturnCode != FdbReturnCode.RC_OK && serverReturnCode != FdbReturnCode.RC_FDB_SERVER_KEY_NOT_FOUND)
                    {
                        SetCursorBack();
                        ShowErrorMsg(FactorySrmResultMapper.Translate(serverReturnCode), caption, errorMessage);
                        SetCursorWait();
                    }
                }
            }
            else
            {
                ShowErrorMsg(FactorySrmResultMapper.Translate(serverReturnCode), caption, errorMessage);
            }
            SetCursorBack();
            
            if (failedKeys.Count > 0)
            {
                HandleFailedKeys(failedKeys);
            }

            return fdbReturnCode;
        }

        /// <summary>
        /// Sets e.Cancel to true by default and clears it only when GenerateHaspUpdate returns
        /// RC_OK, which means the last key processed succeeded. Without a vendor or an order
        /// nothing is generated and Cancel stays true.
        /// </summary>
        private void Form_GenerateOrderButtonClick(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            FdbReturnCode fdbReturnCode = FdbReturnCode.RC_BSAPP_FAILED;

            AksProduceHASPUpdateForm AksProduceHASPUpdateForm = _managedForm as AksProduceHASPUpdateForm;
            if (AksProduceHASPUpdateForm != null)
            {
                if (_currentVendor != null && _producedOrder != null)
                {
                    // The comment is copied before generation because GenerateHaspUpdate sends the
                    // field, not the form's current value.
                    _productionComment = AksProduceHASPUpdateForm.ProductionComment;
                    AksProduceHASPUpdateForm.EnableProductionCommentButton(false);
                    fdbReturnCode = GenerateHaspUpdate();
                }
                if (fdbReturnCode == FdbReturnCode.RC_OK)
                {
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// The dialog opens at the current output folder, or at the storage session folder when
        /// none is set. Choosing OK stores the new folder in the settings object, in _defaultPath
        /// and on the form; Cancel leaves all three unchanged. The dialog is disposed in both
        /// cases.
        /// </summary>
        private void Form_BrowseForDestClickEvent(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = GetResourcesString(HaspSrmStringID.PRODUCTION_Select_Dir);
            folderBrowserDialog.SelectedPath = _defaultPath;
            if (_defaultPath == string.Empty)
                folderBrowserDialog.SelectedPath = Helpers.BuildAbsoluteAppDataPath(Helpers.DataFoldersType.StorageSessionFolder);
            DialogResult dialogResult = folderBrowserDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                AksSettings.GetAksSettings().V2CSessionLocation = folderBrowserDialog.SelectedPath; 

                _defaultPath = folderBrowserDialog.SelectedPath;
                AksProduceHASPUpdateForm AksProduceHASPUpdateForm = _managedForm as AksProduceHASPUpdateForm;
           
                if (AksProduceHASPUpdateForm != null)
                {
                    AksProduceHASPUpdateForm.GenerateFileFileLocation = folderBrowserDialog.SelectedPath;
                }
            }
            folderBrowserDialog.Dispose();
        }

        private void FormSetV2CFileTypeEvent(object sender, EventArgs e)
        {
            ReplaceFileType("v2c");
        }

        private void FormSetExeFileTypeEvent(object sender, EventArgs e)
        {
            ReplaceFileType("exe");
        }

        /// <summary>
        /// Saves the chosen type under the "PreferredFileType" key for this form's name and writes
        /// the settings at once; nothing is saved when the settings object is null.
        /// </summary>
        private void ReplaceFileType(string newType)
        {
            var aksProduceHASPUpdateForm = _managedForm as AksProduceHASPUpdateForm;
            if (aksProduceHASPUpdateForm != null && _settings != null)
            {
                _settings.SetFormSettings(newType,
                    "PreferredFileType",
                    aksProduceHASPUpdateForm.Name);
                _settings.Save();
            }
        }

        /// <summary>
        /// Returns true only for the exact stored value "exe"; a missing or empty value is saved as
        /// "v2c" and gives false, and any other stored value also gives false.
        /// </summary>
        private static bool IsExePreferredFileType(AksSettings settings, Control form)
        {
            var fileType = settings.GetFormSettings("PreferredFileType", form.Name);
            if (string.IsNullOrEmpty(fileType))
            {
                fileType = "v2c";
                settings.SetFormSettings(fileType,
                    "PreferredFileType",
                    form.Name);
                settings.Save();
            }
            return fileType == "exe";
        }

        /// <summary>
        /// Writes one update to the form's output folder as
        /// HaspUpdate_&lt;orderID&gt;_&lt;key&gt;.exe or .v2c, for example order 7 and key 42 give
        /// "HaspUpdate_7_42.exe". The path is set before writing, so it is filled in even when the
        /// write fails. FileMode.Create replaces an existing file of the same name. An IOException
        /// maps to RC_BSAPP_FILE_ALREADY_EXISTS and an UnauthorizedAccessException maps to
        /// FDBR_ERROR_FILE_IO; other exceptions reach the caller.
        /// </summary>
        public FdbReturnCode ExportHaspUpdate(string inV2C,
                     ulong inKeyIdentifyer,
                     out string outCreatedFilePath)
        {
            FdbReturnCode fdbReturnCode = FdbReturnCode.RC_OK;
            outCreatedFilePath = String.Empty;
            AksProduceHASPUpdateForm AksProduceHASPUpdateForm = _managedForm as AksProduceHASPUpdateForm;
            if (AksProduceHASPUpdateForm != null)
            {
                if (AksProduceHASPUpdateForm.IsExe)
                {
                    outCreatedFilePath = string.Format("{0}" + Path.DirectorySeparatorChar + "HaspUpdate_{1}_{2}.exe",
                        AksProduceHASPUpdateForm.GenerateFileFileLocation, _producedOrder.ID,
                        inKeyIdentifyer);

                    byte[] inV2CForExe;
                    // The database layer turns the update text into executable bytes; when this
                    // call fails, its code is returned and no file is written.
                    fdbReturnCode = _appContext.ContextInfo.HaspSrmDB.HASPConvertV2CToExe(inV2C, out inV2CForExe);
                    if (fdbReturnCode == FdbReturnCode.RC_OK)
                    {
                        try
                        {
                            using (FileStream fileStream = new FileStream(outCreatedFilePath, FileMode.Create, FileAccess.Write))
                            {
                                using (BinaryWriter writer = new BinaryWriter(fileStream))
                                {
                                    // BinaryWriter.Write with a byte array writes the raw bytes
                                    // with no length prefix.
                                    writer.Write(inV2CForExe);
                                }
                            }
                        }
                        catch (IOException)
                        {
                            fdbReturnCode = FdbReturnCode.RC_BSAPP_FILE_ALREADY_EXISTS;
                        }
                        catch (UnauthorizedAccessException)
                        {
                            fdbReturnCode = FdbReturnCode.FDBR_ERROR_FILE_IO;
                        }
                    }
                }
                else
                {
                    outCreatedFilePath = string.Format("{0}" + Path.DirectorySeparatorChar + "HaspUpdate_{1}_{2}.v2c",
                        AksProduceHASPUpdateForm.GenerateFileFileLocation, _producedOrder.ID,
                        inKeyIdentifyer);
                    try
                    {
                        using (FileStream fileStream = new FileStream(outCreatedFilePath, FileMode.Create, FileAccess.Write))
                        {
                            // A StreamWriter created on a stream with no encoding given writes
                            // UTF-8 without a byte-order mark.
                            using (StreamWriter writer = new StreamWriter(fileStream))
                            {
                                writer.Write(inV2C);
                                writer.Close();
                            }
                        }
                    }
                    catch (IOException)
                    {
                        fdbReturnCode = FdbReturnCode.RC_BSAPP_FILE_ALREADY_EXISTS;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        fdbReturnCode = FdbReturnCode.FDBR_ERROR_FILE_IO;
                    }
                }
            }
            return fdbReturnCode;
        }
    }
}

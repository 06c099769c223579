using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using Aladdin.Utilities;
using Aladdin.Utilities.AksUtils.Rtf;
using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;


namespace Aladdin.HaspSrm.FactorySrm.Managers
{

    /// <summary>
    /// This class manages the logic behind the produce product keys form.
    /// </summary>
    public class AksProduceProductKeysFormManager : AksFormManager
    {
        private const string NOTEPAD = "notepad.exe";

        // Current order.
        private IOrder _currentOrder;

        // Current vendor.
        private IVendor _currentVendor;


        // Event sent when the open order button is clicked.
        private AksOpenOrderButtonClickDelegate _openOrderButtonClickEvent;

        private string _defaultPath = string.Empty;

        private string _destinationFilePath = string.Empty;

        private AksSettings _settings;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AksProduceProductKeysFormManager
        /// </summary>
        /// <param name="inApplicationContext">Gives full application context.</param>
        public AksProduceProductKeysFormManager(MainAppContext inApplicationContext) : base(inApplicationContext, new AksProduceProductKeysForm())
        {
            _settings = AksSettings.GetAksSettings();

            if (_settings != null && !string.IsNullOrEmpty(_settings.ExportSessionLocation))
            {
                _defaultPath = _settings.ExportSessionLocation;
            }

            // Setup event handlers.
            AksProduceProductKeysForm form = _managedForm as AksProduceProductKeysForm;
            if (form != null)
            {
                // Add event hanlder for open order button click.
                form.OpenOrderButtonClick += new System.EventHandler(Form_OpenOrderButtonClick);

                // Add event hanlder for generate button click.
                form.GenerateOrderButtonClick += new System.ComponentModel.CancelEventHandler(Form_GenerateOrderButtonClick);

                // Add event handler for browse for destination button click.
                form.BrowseForDestClickEvent += new System.EventHandler(Form_BrowseForDestClickEvent);
            }
        }


        public AksProduceProductKeysFormManager(MainAppContext inApplicationContext, bool inIsSpectatorMode): this(inApplicationContext)
        {
            AksProduceProductKeysForm form = _managedForm as AksProduceProductKeysForm;
            if (form != null)
            {
                form.OpenViewOrderButtonText = inIsSpectatorMode ? 
                    GetResourcesString(HaspSrmStringID.PRODUCTION_View_Order) 
                    :
                    GetResourcesString(HaspSrmStringID.PRODUCTION_Open_Order);
            }
            
        }

        #endregion


        #region Events

        /// <summary>
        /// Event sent when the open order button is clicked.
        /// </summary>
        public event AksOpenOrderButtonClickDelegate OpenOrderButtonClick
        {
            add { _openOrderButtonClickEvent += value; }
            remove { _openOrderButtonClickEvent -= value; }
        }

        #endregion


        #region AksProduceProductKeysFormManager Implementation


        /// <summary>
        /// Produce a set of product keys from the given order.
        /// </summary>
        /// <param name="inVendor">Vendor object that holds current vendor properties.</param>
        /// <param name="inOrder">Order object that holds current selected/opened order properties</param>
        public DialogResult Produce(IVendor inVendor, IOrder inOrder, bool inEnableOpenOrderButton)
        {
            _settings = AksSettings.GetAksSettings();
            if (_settings != null && !string.IsNullOrEmpty(_settings.ExportSessionLocation))
            {
                _defaultPath = _settings.ExportSessionLocation;
            }

            DialogResult result = DialogResult.None;

            AksProduceProductKeysForm form = _managedForm as AksProduceProductKeysForm;
            if (form != null)
            {
                UpdateFormData(inVendor, inOrder);

                // Update default settings of the output file.
                form.GenerateFileFileLocation = _defaultPath;
                form.GenerateFileFilename = GetFileName();
                form.ShowOpenOrderButton(inEnableOpenOrderButton);

                result = form.ShowDialog();
            }

            return result;
        }


        /// <summary>
        /// Called while the form is shown to update the visual properties 
        /// of the form.
        /// </summary>
        /// <param name="inVendor">The active vendor to use.</param>
        /// <param name="inOrder">The active order to use.</param>
        public void UpdateFormData(IVendor inVendor, IOrder inOrder)
        {
            _currentVendor = inVendor;
            _currentOrder = inOrder;

            InitFormByOrderData(inVendor, inOrder);
        }


        /// <summary>
        /// Using provided order/vendor data initializes the form items.
        /// </summary>
        /// <param name="inVendor">Provide the vendor which the order was made to</param>
        /// <param name="inOrder">Provide the order obeject that holds all order's parameters.</param>
        private void InitFormByOrderData(IVendor inVendor, IOrder inOrder)
        {
            AksProduceProductKeysForm form = _managedForm as AksProduceProductKeysForm;
            if (form != null &&
                (inVendor != null) && (inOrder != null))
            {              
                form.OrderTypeText = GetResourcesString(HaspSrmStringID.PRODUCTION_Title_Product_Keys);
                form.OrderTypeImage  = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenAttributesIcons.OrderTypeProductKeys);
                form.OrderComment    = inOrder.Description;
                form.OrderRef        = inOrder.OrderRef;
            }
        }


        /// <summary>
        /// Invokes AksOpenOrderButtonClickDelegate event
        /// </summary>
        private void Form_OpenOrderButtonClick(object sender, System.EventArgs e)
        {
            if ((_currentVendor != null) && (_currentOrder != null) &&
                (_openOrderButtonClickEvent != null))
            {
                // Form the event's arguments.
                AksOpenOrderButtonClickEventArgs args = new AksOpenOrderButtonClickEventArgs(_currentVendor, _currentOrder);
                _openOrderButtonClickEvent(this, args);
            }
        }


        /// <summary>
        /// Export given contents to provided file. If file doesn't exist - a new one is created.
        /// </summary>
        /// <param name="inStringBuilder">Provide string to be exported.</param>
        /// <returns>Returns true if the contents is exported successfully</returns>
        public bool ExportKeysToFile(StringBuilder inStringBuilder)
		{
			AksProduceProductKeysForm form = _managedForm as AksProduceProductKeysForm;
			if (form != null)
			{
                string pathToFile = string.Format("{0}" + System.IO.Path.DirectorySeparatorChar + "{1}",form.GenerateFileFileLocation, form.GenerateFileFilename);
                string strToTrim = inStringBuilder.ToString().TrimEnd('\n').TrimEnd('\r');
                if (Helpers.WriteTextToFile(pathToFile, strToTrim))
                {
                    _destinationFilePath = pathToFile;
                    // Everything's done fine!
                    return true;
                }
			}
			// Something's gone wrong.
			return false;
		}

        /// <summary>
        /// Manage browsing for destination folder event.
        /// </summary>
        private void Form_BrowseForDestClickEvent(object sender, System.EventArgs e)
        {
            // Create a folder browse browser.
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            // Set setup default folder location.
            folderBrowser.SelectedPath = _defaultPath;
            if (_defaultPath == string.Empty)
            {
                folderBrowser.SelectedPath = Helpers.BuildAbsoluteAppDataPath(Helpers.DataFoldersType.ExportFolder);
            }
            DialogResult result = folderBrowser.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Save path of last accessed folder.
                AksSettings settings = AksSettings.GetAksSettings();

                settings.ExportSessionLocation = folderBrowser.SelectedPath;
                _defaultPath = folderBrowser.SelectedPath;

                // Update related form property.
                AksProduceProductKeysForm form = _managedForm as AksProduceProductKeysForm;
                if (form != null)
                {
                    form.GenerateFileFileLocation = folderBrowser.SelectedPath;
                    form.GenerateFileFilename = GetFileName();
                }
            }
            folderBrowser.Dispose();
        }

        /// <summary>
        /// Compose a relevant name for the product keys file.
        /// </summary>
        private string GetFileName()
        {
            string composedName = string.Empty;
            if (_currentOrder != null)
            {
                composedName = _currentOrder.ID.ToString();
            }

            string name = 
                string.Format(GetResourcesString(HaspSrmStringID.PRODUCTION_File_Name_Product_Keys), composedName);

            return name;
        }

        /// <summary>
        /// Manage generate order button clicking event.
        /// </summary>
        private void Form_GenerateOrderButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string pathToGeneratedFile = string.Empty;

            string message = string.Empty;
            string title = 
                AksToolbox.GetApplicationMessageBoxTitle(GetResourcesString(HaspSrmStringID.PRODUCTION_Title_Produce_Product_Keys));
            System.Windows.Forms.MessageBoxIcon icon = MessageBoxIcon.Error;
            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;

            if ((_currentVendor != null) && (_currentOrder !=null))
            {
                // Attempt to get the keys from the database.
                FdbReturnCode resultCode = 
                    _appContext.ContextInfo.HaspSrmDB.HASPGenerateProductKeys(_currentOrder.ID);
                FactorySrmResult factorySrmResult = FactorySrmResultMapper.Translate(resultCode);
                string resultString = FactorySrmResultMapper.ErrorMessage(factorySrmResult);
                message =  string.Format(GetResourcesString(HaspSrmStringID.PRODUCTION_Error_Get_Product_Keys), resultString);
                
                // ... if it is ok or we have zero amount of keys to generate - try to get a string(!) with keys
                //     from database.
                if ((resultCode == FdbReturnCode.AKS_SUCCESS) || 
                    (resultCode == FdbReturnCode.FDB_E_ZERO_AMOUNT_PRODUCT_KEYS_REQUESTED))
                {
                    StringBuilder keys;
                    resultCode = _appContext.ContextInfo.HaspSrmDB.HASPGetProductKeys(_currentOrder.ID, out keys);

                    factorySrmResult = FactorySrmResultMapper.Translate(resultCode);
                    resultString = FactorySrmResultMapper.ErrorMessage(factorySrmResult);

                    message = string.Format(GetResourcesString(HaspSrmStringID.PRODUCTION_Error_Get_Product_Keys), resultString);

                    if ((resultCode == FdbReturnCode.AKS_SUCCESS) && (keys != null))
                    {
                        bool isKeysExportedToFile = ExportKeysToFile(keys);
                        if (isKeysExportedToFile)
                        {
                            pathToGeneratedFile = _destinationFilePath;
                            if (!pathToGeneratedFile.StartsWith("\\\\"))
                            {
                                pathToGeneratedFile = pathToGeneratedFile.Replace("\\\\", "\\");
                            }
                            
                            message = 
                                string.Format(
                                GetResourcesString(HaspSrmStringID.PRODUCTION_Success_Generate_Product_Keys), 
                                                     pathToGeneratedFile);
                            icon = MessageBoxIcon.Question;
                            buttons = MessageBoxButtons.YesNo;
                        }
                        else
                        {
                            resultCode = FdbReturnCode.AKS_E_CAN_NOT_OPEN_FILE;
                            factorySrmResult = FactorySrmResultMapper.Translate(resultCode);
                            message = FactorySrmResultMapper.ErrorMessage(factorySrmResult) + '.';
                        }
                    }
                }
            }

            DialogResult result = MessageBox.Show(message, title, buttons, icon);
            if (result == DialogResult.Yes)
            {
                // "Open Notepad to view file" selected - open generated file for viewing.
                OpenGeneratedFile(pathToGeneratedFile);
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Use notepad to open the file
        /// </summary>
        /// <param name="inPathToFile">Path to the file that should be opened with notepad</param>
        private static void OpenGeneratedFile(string inPathToFile)
        {
            // Edit with Notepad
            Process notepad = new Process();
            notepad.StartInfo.FileName = NOTEPAD;
            notepad.StartInfo.Arguments = inPathToFile;
            notepad.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

            try
            {
                notepad.Start();
            }
            catch
            {
                // Do nothing.
            }
        }

        #endregion
    }
}

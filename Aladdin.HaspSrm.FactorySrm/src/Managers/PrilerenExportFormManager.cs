/*
 * Drives the export dialog that writes the given features and products through PrilerenExport as a
 * C or C++ header, CSV, XML or ACC XML file; the C++ header and ACC XML exports also receive the
 * vendor. ShowExport stores its inputs in fields, wires the form's events and fills the file-type
 * list, whose indexes line up with ExportType. Changing the type rewrites the path's extension and
 * the save-dialog filter. The browse button picks a path and saves its folder in the application
 * settings. The export button completes the extension, runs the matching export and logs an
 * activity on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.Utilities.AksUtils.Rtf;
using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;
using Settings = Aladdin.Utilities.Settings.AksSettings;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class PrilerenExportFormManager : AksFormManager
    {
        #region ExportType

        /// <summary>
        /// Values double as indexes into the file-type list built by FillFileTypes, so their order
        /// must match the order of the entries added there.
        /// </summary>
        public enum ExportType
        {
            NONE,
            ACC_XML,
            C_HEADER,
            CPP_HEADER,
            XML,
            CSV
        }

        #endregion



        # region Private vars

        /// <summary>
        /// Only the all-lowercase or all-uppercase form of each extension is recognised as already
        /// present; the lowercase one is what gets appended.
        /// </summary>
        private const string _extention_c = ".h";
        private const string _extention_C = ".H";
        private const string _extention_csv = ".csv";
        private const string _extention_CSV = ".CSV";
        private const string _extention_xml = ".xml";
        private const string _extention_XML = ".XML";

        private readonly PrilerenExport _prilerenExport;
        private readonly Settings _settings;
        /// <summary>
        /// Starting folder for both browse dialogs; it is updated after each confirmed browse and
        /// saved as ExportSessionLocation.
        /// </summary>
        private string _defaultPath = string.Empty;
        /// <summary>
        /// Both are set by export_FileTypeChanged and read by the SaveFileDialog, so the save
        /// dialog reflects the last type chosen.
        /// </summary>
        private string _defaultExt = string.Empty;
        /// <summary>
        /// Working copy of the form's path, taken when Export is clicked and extended by the
        /// ValidateFileExtention methods before the export runs.
        /// </summary>
        private string _filePath = string.Empty;
        private string _filter = string.Empty;

        #endregion



        #region Variables

        /// <summary>
        /// Per-dialog state shared by the event handlers; it is only meaningful while ShowExport is
        /// running.
        /// </summary>
        private PrilerenExportForm _exportForm;
        private List<IFeature> _features;
        private List<IProduct> _products;
        private IVendor _vendor;

        #endregion


        #region Constructor

        public PrilerenExportFormManager(MainAppContext inApplicationContext) : base(inApplicationContext, new PrilerenExportForm())
        {
            _prilerenExport = new PrilerenExport();

            _settings = Settings.GetAksSettings();
            if (_settings != null)
            {
                // Falls back to the application-data settings folder and then prefers the last
                // saved export folder if one is stored; with no settings object, the path stays
                // empty.
                _defaultPath = Helpers.BuildAbsoluteAppDataPath(Helpers.DataFoldersType.SETTINGS);
                if (!string.IsNullOrEmpty(_settings.ExportSessionLocation))
                {
                    _defaultPath = _settings.ExportSessionLocation;
                }
            }
        }

        #endregion



        #region Public methods

        /// <summary>
        /// Handlers read the stored features, products and vendor while the modal dialog is open;
        /// the return value is the dialog's result, or None if the managed form is not a
        /// PrilerenExportForm.
        /// </summary>
        public DialogResult ShowExport(List<IFeature> inFeatures, List<IProduct> inProducts, IVendor inVendor)
        {
            _features = inFeatures;
            _products = inProducts;
            _vendor = inVendor;

            DialogResult dialogResult = DialogResult.None;

            _exportForm = _managedForm as PrilerenExportForm;
            if (_exportForm != null)
            {
                _exportForm.ExportButtonClick += export_ExportButtonClick;
                _exportForm.FilePathButtonClicked += export_FilePathButtonClicked;
                _exportForm.FileTypeChanged += export_FileTypeChanged;

                FillFileTypes();

                dialogResult = _exportForm.ShowDialog();

                _exportForm.ExportButtonClick -= export_ExportButtonClick;

                // Feature and product lists are released once the dialog closes; the vendor stays
                // set.
                _features = null;
                _products = null;
            }

            return dialogResult;
        }

        #endregion



        #region Private methods

        private void FillFileTypes()
        {
            if (_exportForm != null)
            {
                _exportForm.AddFileType(GetResourcesString(HaspSrmStringID.EXPORTS_Select_File_Type));
                _exportForm.AddFileType(GetResourcesString(HaspSrmStringID.EXPORTS_File_Type_ACC_XML));
                _exportForm.AddFileType(GetResourcesString(HaspSrmStringID.EXPORTS_File_Type_C_Style_Header));
                _exportForm.AddFileType(GetResourcesString(HaspSrmStringID.EXPORTS_File_Type_CPP_Style_Header));
                _exportForm.AddFileType(GetResourcesString(HaspSrmStringID.EXPORTS_File_Type_XML_File));
                _exportForm.AddFileType(GetResourcesString(HaspSrmStringID.EXPORTS_File_Type_CSV_File));
                // Index 0 is the prompt entry that maps to ExportType.NONE, and the following five
                // entries map to ACC_XML through CSV in enum order.
                _exportForm.SelectedFileType = 0;
            }
        }

        private void export_ExportButtonClick(object sender, CancelEventArgs e)
        {
            bool exportSuccess = false;

            // Read from the form on every click, so the extension appended below never changes
            // what the form itself shows.
            _filePath = _exportForm.FilePath;

            string title = AksToolbox.GetApplicationMessageBoxTitle(GetResourcesString(HaspSrmStringID.EXPORTS_Title));

            // The prompt entry, or any index outside the cases, leaves exportSuccess false and
            // ends in the warning branch.
            switch (_exportForm.SelectedFileType)
            {
                case (int) ExportType.C_HEADER:
                    ValidateFileExtentionC();
                    exportSuccess = _prilerenExport.ExportC(_filePath, _features, _products);
                    break;
                case (int) ExportType.CPP_HEADER:
                    ValidateFileExtentionC();
                    exportSuccess = _prilerenExport.ExportCPP(_filePath, _features, _products, _vendor);
                    break;
                case (int) ExportType.CSV:
                    ValidateFileExtentionCSV();
                    exportSuccess = _prilerenExport.ExportCSV(_filePath, _features, _products);
                    break;
                case (int) ExportType.XML:
                    ValidateFileExtentionXML();
                    exportSuccess = _prilerenExport.ExportXML(_filePath, _features, _products);
                    break;
                case (int) ExportType.ACC_XML:
                    ValidateFileExtentionXML();
                    exportSuccess = _prilerenExport.ExportAccXML(_filePath, _features, _products, _vendor);
                    break;
            }

            string message;
            if (exportSuccess)
            {
                // Records an EXPORTED activity for the vendor in the database only after the
                // export reports success.
                _appContext.ContextInfo.HaspSrmDB.HaspInsertActivity(_vendor.VendorID, (ushort) ActivityTypes.EXPORTED);
                message = String.Format(GetResourcesString(HaspSrmStringID.EXPORTS_Success), _filePath);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = false;
            }
            else
            {
                message = GetResourcesString(HaspSrmStringID.EXPORTS_Error);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Reports the failure back to the form through the cancel flag, while a success
                // clears it.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Tests the form's path but appends to _filePath; the two hold the same text at this
        /// point. Example: "C:\out\keys" becomes "C:\out\keys.h", while "keys.H" is kept as is.
        /// </summary>
        private void ValidateFileExtentionC()
        {
            bool isEnding = _exportForm.FilePath.EndsWith(_extention_c) || _exportForm.FilePath.EndsWith(_extention_C);
            if (!isEnding)
            {
                _filePath += _extention_c;
            }
        }

        private void ValidateFileExtentionCSV()
        {
            bool isEnding = _exportForm.FilePath.EndsWith(_extention_csv) || _exportForm.FilePath.EndsWith(_extention_CSV);
            if (!isEnding)
            {
                _filePath += _extention_csv;
            }
        }

        private void ValidateFileExtentionXML()
        {
            bool isEnding = _exportForm.FilePath.EndsWith(_extention_xml) || _exportForm.FilePath.EndsWith(_extention_XML);
            if (!isEnding)
            {
                _filePath += _extention_xml;
            }
        }

        /// <summary>
        /// Swaps the path's known extension for a new one when the file type changes; an empty path
        /// or one ending in a directory separator is left untouched. Example: "C:\out\keys.csv"
        /// switched to XML becomes "C:\out\keys.xml", and "keys" becomes "keys.xml".
        /// </summary>
        private void ReplaceFileEnding(string inNewEnding)
        {
            if (_exportForm.FilePath != string.Empty)
            {
                string filePath = _exportForm.FilePath;

                if (!filePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    if (filePath.EndsWith(_extention_C) || filePath.EndsWith(_extention_c))
                    {
                        // Two characters is the length of ".h".
                        filePath = filePath.Substring(0, filePath.Length - 2);
                    }

                    if (filePath.EndsWith(_extention_CSV) || filePath.EndsWith(_extention_csv) || filePath.EndsWith(_extention_XML) || filePath.EndsWith(_extention_xml))
                    {
                        // Four characters is the length of ".csv" and ".xml".
                        filePath = filePath.Substring(0, filePath.Length - 4);
                    }

                    filePath += inNewEnding;

                    _exportForm.FilePath = filePath;
                    // The renamed path is shown first, then replaced by the overwrite answer,
                    // which blanks the field if the user declines.
                    _exportForm.FilePath = AskToOverride(filePath);
                }
            }
        }

        /// <summary>
        /// Returns the path unchanged if no file exists there or the user agrees to overwrite it,
        /// and an empty string if the user answers No.
        /// </summary>
        private static string AskToOverride(string inFilePath)
        {
            if (System.IO.File.Exists(inFilePath))
            {
                string title = AksToolbox.GetApplicationMessageBoxTitle(GetResourcesString(HaspSrmStringID.EXPORTS_Title_Override));
                string message = string.Format(GetResourcesString(HaspSrmStringID.EXPORTS_Question_Override), inFilePath);
                DialogResult dialogResult = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.No)
                {
                    inFilePath = string.Empty;
                }
            }
            return inFilePath;
        }

        /// <summary>
        /// Each type sets the extension applied to the current path, the default extension and the
        /// filter used by the next save dialog; ACC XML and plain XML share the XML settings.
        /// </summary>
        private void export_FileTypeChanged(object sender, EventArgs e)
        {
            switch (_exportForm.SelectedFileType)
            {
                case (int) ExportType.C_HEADER:
                    ReplaceFileEnding(_extention_c);
                    _defaultExt = "h";
                    _filter = GetResourcesString(HaspSrmStringID.FILES_C_Filter);
                    break;

                case (int) ExportType.CPP_HEADER:
                    ReplaceFileEnding(_extention_c);
                    _defaultExt = "h";
                    _filter = GetResourcesString(HaspSrmStringID.FILES_CPP_Filter);
                    break;

                case (int) ExportType.CSV:
                    ReplaceFileEnding(_extention_csv);
                    _defaultExt = "CSV";
                    _filter = GetResourcesString(HaspSrmStringID.FILES_CSV_Filter);
                    break;

                case (int) ExportType.ACC_XML:
                case (int) ExportType.XML:
                    ReplaceFileEnding(_extention_xml);
                    _defaultExt = "XML";
                    _filter = GetResourcesString(HaspSrmStringID.FILES_XML_Filter);
                    break;

                // The prompt entry clears the path and uses the all-files filter, leaving the
                // previous default extension in place.
                default:
                    _exportForm.FilePath = "";
                    _filter = GetResourcesString(HaspSrmStringID.FILES_ALL_Filter);
                    break;
            }
        }

        private void export_FilePathButtonClicked(object sender, EventArgs e)
        {
            string newFilePath;
            DialogResult dialogResult;

            // ACC XML picks a folder rather than a file, and the file name is always the vendor
            // identifier plus ".xml". Example: folder "D:\exp" and identifier "V1" give
            // "D:\exp\V1.xml".
            if (_exportForm.SelectedFileType == (int) ExportType.ACC_XML)
            {
                FolderBrowserDialog saveFolderDialog = new FolderBrowserDialog();
                saveFolderDialog.Description = GetResourcesString(HaspSrmStringID.EXPORTS_Brows_Description);
                saveFolderDialog.SelectedPath = _defaultPath;

                dialogResult = saveFolderDialog.ShowDialog(_exportForm);

                newFilePath = string.Format("{0}" + System.IO.Path.DirectorySeparatorChar + "{1}.xml", saveFolderDialog.SelectedPath, _vendor.VendorIdentifier);
                newFilePath = AskToOverride(newFilePath);
            }
            else
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = _filter;
                saveFileDialog.DefaultExt = _defaultExt;
                // RestoreDirectory makes the dialog put the process's current directory back after
                // it closes.
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.InitialDirectory = _defaultPath;

                dialogResult = saveFileDialog.ShowDialog(_exportForm);

                newFilePath = saveFileDialog.FileName;
            }

            // Only a confirmed dialog changes the path; its folder becomes the new starting folder
            // and is saved to settings, so the next manager's constructor starts there.
            if (dialogResult == DialogResult.OK)
            {
                _exportForm.FilePath = newFilePath;

                _defaultPath = Helpers.GetDirectoryFromFileName(newFilePath);
                Settings.GetAksSettings().ExportSessionLocation = _defaultPath;
            }
        }

        #endregion
    }
}

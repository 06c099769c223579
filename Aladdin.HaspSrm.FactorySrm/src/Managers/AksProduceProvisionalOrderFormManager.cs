/*
 * Drives a dialog that writes a provisional order's initial update to a file. The database builds
 * a V2C string for the order, and that string is saved either as text or as an executable buffer
 * converted by the database. The preferred file type is stored per form name in AksSettings under
 * "PreferredFileType". Switching type rewrites the chosen path's extension and saves the
 * preference. Handlers are wired once in the constructor, Produce must set the order before the
 * generate button is used, and any failed generation sets Cancel on the click's event args.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using Aladdin.Utilities.Settings;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.Utilities.AksUtils.Rtf;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    internal class AksProduceProvisionalOrderFormManager : AksFormManager
    {
        private readonly AksSettings _settings = null;
        /// <summary>
        /// Changed only by the form's file-type events and read by the export, the browse filter
        /// and the file-name helpers.
        /// </summary>
        private bool _fileTypeExe = false;
        private IOrder _producedOrder = null;
        /// <summary>
        /// Read once at construction; later browse choices update the shared setting but not this
        /// field.
        /// </summary>
        private readonly string _defaultPath = string.Empty;
        /// <summary>
        /// Last path chosen in the browse dialog; when it is set, it becomes the starting file name
        /// on the next browse.
        /// </summary>
        private string _destFileName = string.Empty;

        public AksProduceProvisionalOrderFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksProduceProvisionalOrderForm())
        {
            _settings = AksSettings.GetAksSettings();
            _defaultPath = _settings.V2CSessionLocation;

            AksProduceProvisionalOrderForm form = _managedForm as AksProduceProvisionalOrderForm;

            if (form != null)
            {
                form.BrowseForDestClickEvent += Form_BrowseForDestClickEvent;
                form.GenerateOrderButtonClick += Form_GenerateOrderButtonClick;
                form.SetExeFileTypeEvent += FormSetExeFileTypeEvent;
                form.SetV2cFileTypeEvent += FormSetV2CFileTypeEvent;
                form.IsExe = IsExePreferredFileType(_settings, form);
            }

            _destFileName = string.Empty;
        }


        /// <summary>
        /// A missing setting is written back as "v2c" and saved, so only the exact value "exe"
        /// gives true.
        /// </summary>
        private static bool IsExePreferredFileType(AksSettings settings, Control form)
        {
            string value = settings.GetFormSettings("PreferredFileType", form.Name);

            if (string.IsNullOrEmpty(value))
            {
                value = "v2c";
                settings.SetFormSettings(value, "PreferredFileType", form.Name);
                settings.Save();
            }

            return value == "exe";
        }

        public DialogResult Produce(IVendor inVendor, IOrder inOrder, bool inEnableOpenOrderButton)
        {
            DialogResult res = DialogResult.None;

            AksProduceProvisionalOrderForm form = _managedForm as AksProduceProvisionalOrderForm;
            if (form != null)
            {

                _producedOrder = inOrder;
                // The order is stored before the dialog opens because the generate handler reads
                // its ID. Only ProvisionalRenewal orders fill the comment and reference fields.
                InitFormByOrderData();

                res = form.ShowDialog();
            }
            return res;
        }



        private void ReplaceFileType()
        {
            AksProduceProvisionalOrderForm form = _managedForm as AksProduceProvisionalOrderForm;
            if (form != null)
            {
                if (!string.IsNullOrEmpty(form.GenerateFileFileLocation))
                {
                    // Only the extension changes, so "C:\out\bundle.v2c" becomes
                    // "C:\out\bundle.exe" when the user switches to exe.
                    form.GenerateFileFileLocation = FormatDestFileName(form.GenerateFileFileLocation);
                }

                if (_settings != null)
                {
                    string value = "v2c";

                    if (_fileTypeExe)
                        value = "exe";

                    _settings.SetFormSettings(value, "PreferredFileType", form.Name);
                    _settings.Save();
                }
            }
        }


        private void FormSetV2CFileTypeEvent(object sender, EventArgs e)
        {
            _fileTypeExe = false;
            ReplaceFileType();
        }


        private void FormSetExeFileTypeEvent(object sender, EventArgs e)
        {
            _fileTypeExe = true;
            ReplaceFileType();
        }


        private void InitFormByOrderData()
        {
            AksProduceProvisionalOrderForm frm = _managedForm as AksProduceProvisionalOrderForm;
            if ((frm != null) && (_producedOrder != null))
            {
                if (_producedOrder.Type == OrderType.ProvisionalRenewal)
                {
                    frm.OrderComment = _producedOrder.Description;
                    frm.OrderRef = _producedOrder.OrderRef;
                }
            }
        }


        /// <summary>
        /// Both branches write to the form's chosen location with FileMode.Create, replacing any
        /// existing file. IO, access and argument exceptions become FDBR_ERROR_FILE_IO, and any
        /// other exception propagates. The path is returned even when the write fails. With no
        /// form, the method returns FDBR_OK and an empty path.
        /// </summary>
        private FdbReturnCode ExportInitialUpdate(string inV2C, out string outCreatedFilePath)
        {
            FdbReturnCode res = FdbReturnCode.FDBR_OK;

            outCreatedFilePath = string.Empty;

            AksProduceProvisionalOrderForm frm = _managedForm as AksProduceProvisionalOrderForm;
            if (frm != null)
            {
                if (_fileTypeExe)
                {
                    outCreatedFilePath = frm.GenerateFileFileLocation;

                    byte[] exeFileDataBuffer = null;

                    // If the conversion fails, its code is returned and no file is written.
                    res = _appContext.ContextInfo.HaspSrmDB.HASPConvertV2CToExe(inV2C, out exeFileDataBuffer);

                    if (res == FdbReturnCode.FDBR_OK)
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(outCreatedFilePath, FileMode.Create, FileAccess.Write))
                            {
                                using (BinaryWriter bw = new BinaryWriter(fs))
                                {
                                    bw.Write(exeFileDataBuffer);
                                }
                            }
                        }
                        catch (IOException)
                        {
                            res = FdbReturnCode.FDBR_ERROR_FILE_IO;
                        }
                        catch (UnauthorizedAccessException)
                        {
                            res = FdbReturnCode.FDBR_ERROR_FILE_IO;
                        }
                        catch (ArgumentException)
                        {
                            res = FdbReturnCode.FDBR_ERROR_FILE_IO;
                        }
                    }

                }
                else
                {
                    outCreatedFilePath = frm.GenerateFileFileLocation;

                    try
                    {
                        using (FileStream fs = new FileStream(outCreatedFilePath, FileMode.Create, FileAccess.Write))
                        {
                            using (StreamWriter sw = new StreamWriter(fs))
                            {
                                // StreamWriter writes the V2C text as UTF-8.
                                sw.Write(inV2C);
                                sw.Close();
                            }
                        }
                    }
                    catch (IOException)
                    {
                        res = FdbReturnCode.FDBR_ERROR_FILE_IO;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        res = FdbReturnCode.FDBR_ERROR_FILE_IO;
                    }
                    catch (ArgumentException)
                    {
                        res = FdbReturnCode.FDBR_ERROR_FILE_IO;
                    }
                }
            }
            return res;
        }



        /// <summary>
        /// The code starts as a non-OK value so that a failed or empty generation still falls into
        /// the error branch below. In that case the message uses the code translated from the
        /// generation call rather than from an export.
        /// </summary>
        private void Form_GenerateOrderButtonClick(object sender, CancelEventArgs e)
        {
            e.Cancel = false;

            FdbReturnCode fdbRes = FdbReturnCode.FDBI_EFFECTIVE_END_BEFORE_BEGIN;

            string initialUpdateString;

            string GenerateBundleTitle = GetResourcesString(HaspSrmStringID.PROVISIONAL_BUNDLE_Title_Generate);
            Cursor current_cursor = Cursor.Current;

            Cursor.Current = Cursors.WaitCursor;

            // _producedOrder must already have been set by Produce.
            FdbReturnCode dbResult = _appContext.ContextInfo.HaspSrmDB.HASPGenerateInitialUpdate(_producedOrder.ID, out initialUpdateString);
            FactorySrmResult res = FactorySrmResultMapper.Translate(dbResult);

            string GenerateBundleErrorText = GetResourcesString(HaspSrmStringID.PROVISIONAL_BUNDLE_Error_Generate);

            if (dbResult == FdbReturnCode.FDBR_OK && initialUpdateString != string.Empty)
            {
                string path;

                fdbRes = ExportInitialUpdate(initialUpdateString, out path);

                res = FactorySrmResultMapper.Translate(fdbRes);

                if (fdbRes == FdbReturnCode.FDBR_OK)
                {
                    string message = string.Format(GetResourcesString(HaspSrmStringID.PROVISIONAL_BUNDLE_Success_Generate), path);

                    ShowInfoMsg(GenerateBundleTitle, message);

                }
            }

            // The wait cursor is restored only after the success message; on failure it is
            // restored before the error message.
            Cursor.Current = current_cursor;

            if (fdbRes != FdbReturnCode.FDBR_OK)
            {
                e.Cancel = true;
                ShowErrorMsg(res, GenerateBundleTitle, GenerateBundleErrorText);
            }
        }

        private void Form_BrowseForDestClickEvent(object sender, EventArgs e)
        {
            // The filter follows the current file type, and the starting name is either the
            // previous choice with the current extension or a dated default name.
            string openDlgFilter = _fileTypeExe ? GetResourcesString(HaspSrmStringID.FILES_EXE_ALL_Filter)
                                                : GetResourcesString(HaspSrmStringID.FILES_V2C_Filter);

            SaveFileDialog openDlg = new SaveFileDialog();
            openDlg.Filter = openDlgFilter;
            openDlg.RestoreDirectory = true;
            openDlg.CheckFileExists = false;
            openDlg.CheckPathExists = true;
            openDlg.Title = GetResourcesString(HaspSrmStringID.PROVISIONAL_BUNDLE_Select_Destination);
            openDlg.InitialDirectory = _defaultPath;

            openDlg.FileName = !string.IsNullOrEmpty(_destFileName) ? FormatDestFileName(_destFileName)
                                                                  : FormatDefaultDestFileName();

            DialogResult openRet = openDlg.ShowDialog();

            if (openRet == DialogResult.OK)
            {
                // Replace collapses every doubled backslash, including the leading pair of a UNC
                // path, so one backslash is added back. For example "\\srv\dir\f.v2c" becomes
                // "\srv\dir\f.v2c" and then "\\srv\dir\f.v2c" again.
                bool isUncPath = openDlg.FileName.StartsWith("\\\\");
                openDlg.FileName = (isUncPath ? "\\" : string.Empty) + openDlg.FileName.Replace("\\\\", "\\");
                _destFileName = openDlg.FileName;
                // The folder goes into the shared settings object for later instances; this
                // instance's _defaultPath keeps its constructor value.
                AksSettings.GetAksSettings().V2CSessionLocation = Helpers.GetDirectoryFromFileName(openDlg.FileName);

                AksProduceProvisionalOrderForm produceForm = _managedForm as AksProduceProvisionalOrderForm;
                if (produceForm != null)
                {
                        produceForm.GenerateFileFileLocation = openDlg.FileName;
                }
            }
            openDlg.Dispose();
        }

        /// <summary>
        /// The resource string is used as a format with the ISO date-time as its argument, and the
        /// extension is chosen from the current file type.
        /// </summary>
        private string FormatDefaultDestFileName()
        {
            string name = GetResourcesString(HaspSrmStringID.PROVISIONAL_BUNDLE_Default_Dest_File_Name);
            string result = string.Format(name, Helpers.GetFormatDateTimeISO());

            if (_fileTypeExe)
                result = result + ".exe";
            else
                result = result + ".v2c";

            return result;
        }

        private string FormatDestFileName(string inFileName)
        {
            // Passing null strips only the last extension, so "a.b.v2c" becomes "a.b" and then
            // "a.b.exe". A name without an extension simply gets one appended.
            string fileName = Path.ChangeExtension(inFileName, null);

            if (_fileTypeExe)
                fileName = fileName + ".exe";
            else
                fileName = fileName + ".v2c";

            return fileName;
        }
    }

}

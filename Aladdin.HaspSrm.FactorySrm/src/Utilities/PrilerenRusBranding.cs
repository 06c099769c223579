/*
 * Produces a branded executable: a template binary is copied to the target path and then patched
 * in place by the native patchCustomFromFile_W export, using a vendor ID, an HTML file and a V2C
 * string. The constructors resolve the template, the default output and the backup folder paths
 * once; the second constructor can replace the output path. After a successful patch, the HTML
 * file is moved into the backup folder under a timestamped name and copied there as current.html.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Aladdin.Utilities.AksUtils.Rtf;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public class AksRusBranding
    {
        #region Definitions
        private const string BACKUP_DIR = "RusBackup";
        private static readonly string BACKUP_FILE_TEMPLATE = "{0}" + Path.DirectorySeparatorChar + "hasprus_{1}.{2}";
        private const string HASPRUS_BIN = @"..\Common\Factory\templates\hasprus.bin";
        private const string HASPRUS_EXE = "hasprus.exe";
        private static readonly string HTML_CURRENT_BACKUP = "{0}" + Path.DirectorySeparatorChar + "current.html";
        private const string PATCHRUS_DLL = @"..\Common\Factory\patchrus.dll";

        /// <summary>
        /// The native return value is cast straight to this enum, so codes with no named member
        /// still come through as their numeric values.
        /// </summary>
        public enum RusBrandingError : int
        {
            RUS_BRANDING_OK = 0,
            RUS_BRANDING_FILE_ERR,
            RUS_BRANDING_FILE_COPY_ERR,
            RUS_BRANDING_FILE_MISSING,
            RUS_BRANDING_CANNOT_SAVE_FILE_INVALID_LOCATION = 65536,
            RUS_BRANDING_INTERNAL = 65535
        }

        [DllImport(PATCHRUS_DLL, EntryPoint = "patchCustomFromFile_W")]
        private static extern uint patchCustomFromFile_W
        (
            [MarshalAs(UnmanagedType.LPTStr)] String Targetfile,
            uint VendorId,
            [MarshalAs(UnmanagedType.LPTStr)] String CustomInfoFile,
            String AccessData,
            uint AccessDataLen,
            bool isVC
        );
        #endregion Definitions

        #region Attributes

        /// <summary>
        /// Readonly and assigned only in the constructors; the empty initializers are always
        /// overwritten there.
        /// </summary>
        private readonly string PATH_TO_BACKUP_DIR = string.Empty;
        private readonly string PATH_TO_HASPRUS_BIN = string.Empty;
        private readonly string PATH_TO_HASPRUS_EXE = string.Empty;

        #endregion Atributes

        #region Constructors

        public AksRusBranding()
        {
            // Helpers.SetBasePath is called before any of the paths below are resolved.
            Helpers.SetBasePath();
            PATH_TO_HASPRUS_BIN = Helpers.BuildAbsoluteAppPath(HASPRUS_BIN);
            // If the absolute path cannot be built, the relative template path is used as it
            // stands.
            if (PATH_TO_HASPRUS_BIN == String.Empty)
            {
                PATH_TO_HASPRUS_BIN = HASPRUS_BIN;
            }
            PATH_TO_HASPRUS_EXE = Helpers.BuildAbsoluteAppDataPath(HASPRUS_EXE, Helpers.DataFoldersType.COMMON_FACTORY_TEMPLATES);
            PATH_TO_BACKUP_DIR = Helpers.BuildAbsoluteAppDataPath(BACKUP_DIR, Helpers.DataFoldersType.COMMON_FACTORY_TEMPLATES);
        }

        public AksRusBranding(String rusOutputPath)
            : this()
        {
            // A null or empty output path keeps the default from the parameterless constructor.
            if (!String.IsNullOrEmpty(rusOutputPath))
            {
                PATH_TO_HASPRUS_EXE = rusOutputPath;
            }            
        }

        #endregion Constructors

        public RusBrandingError BrandRusCustom(String inExeFilePath, uint inVendorID, String inHtmlFilePath, String inV2C)
        {    
            // The default result, returned when either the patch DLL or the template binary is not
            // found.
            RusBrandingError error = RusBrandingError.RUS_BRANDING_FILE_MISSING;
            // inV2C must not be null; its character count is passed as the access data length.
            uint _len = (uint)inV2C.Length;

            if (File.Exists(Helpers.BuildAbsoluteAppPath(PATCHRUS_DLL)) && File.Exists(PATH_TO_HASPRUS_BIN))
            {
                try
                { 
                    // Overwrites any existing target. Any copy failure returns
                    // RUS_BRANDING_FILE_COPY_ERR at once and skips patching.
                    File.Copy(PATH_TO_HASPRUS_BIN, inExeFilePath, true);
                }
                catch
                {
                    return RusBrandingError.RUS_BRANDING_FILE_COPY_ERR;
                }

                try
                {
                    // The patch is applied to the fresh copy, so the template itself stays
                    // untouched.
                    error = (RusBrandingError)patchCustomFromFile_W(inExeFilePath, inVendorID, inHtmlFilePath, inV2C, _len, false);
                }
                catch
                {
                    // Any exception from the native call, such as the DLL failing to load, is
                    // reported as RUS_BRANDING_INTERNAL.
                    error = RusBrandingError.RUS_BRANDING_INTERNAL;
                }

                if (error == RusBrandingError.RUS_BRANDING_OK)
                {
                    // The backup runs only after a successful patch, and its outcome does not
                    // change the returned code.
                    SaveRusBrandingBackUp(inHtmlFilePath); 
                }    
            }

            return error;
        }

        public RusBrandingError BrandRusCustom(uint inVendorID, String inHtmlFilePath, String inV2C)
        {
            // Writes to the output path resolved by the constructors.
            return BrandRusCustom(PATH_TO_HASPRUS_EXE, inVendorID, inHtmlFilePath, inV2C);
        }
        
        // Backup operations

        private bool CreateBackupDir()
        {
            bool _res = true;

            // A folder that already exists counts as success.
            if (!Directory.Exists(PATH_TO_BACKUP_DIR))
            {
                try
                {
                    Directory.CreateDirectory(PATH_TO_BACKUP_DIR);
                }
                catch
                {
                    _res = false;
                }
            }

            return _res;
        }

        private void SaveRusBrandingBackUp(String inHtmlFilePath)
        {
            if (CreateBackupDir())
            {
                // The timestamp names the backup, giving "hasprus_<timestamp>.html" inside the
                // backup folder.
                String _formatedDate = Helpers.GetFormatedDateTime();

                // Backup operations
                if (inHtmlFilePath != String.Empty && File.Exists(inHtmlFilePath))
                {
                    try
                    {
                        String _backupFile = String.Format(BACKUP_FILE_TEMPLATE, PATH_TO_BACKUP_DIR, _formatedDate, "html");
                        // Move removes the HTML file from its original place, and the copy then
                        // replaces current.html. Errors are swallowed, so if the copy fails the
                        // file exists only under its timestamped name.
                        File.Move(inHtmlFilePath, _backupFile);
                        File.Copy(_backupFile, String.Format(HTML_CURRENT_BACKUP, PATH_TO_BACKUP_DIR), true);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}

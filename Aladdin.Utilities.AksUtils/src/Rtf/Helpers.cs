namespace Aladdin.Utilities.AksUtils.Rtf
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Win32;

    /// <summary>
    /// Shared helpers: the program and data folders, the registry, file and text utilities.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Result codes of the helpers that return an int.
        /// </summary>
        public enum ErrorNumbers
        {
            Success = 0,
            ErrorInOperation
        }

        /// <summary>
        /// The data folders under the application data root (see BuildAbsoluteAppDataPath).
        /// </summary>
        public enum DataFoldersType
        {
            ProgramData,
            AdminC2V,
            ClientV2C,
            AdminVendorCodeProgramData,
            COMMON_FACTORY_TEMPLATES,
            ExportFolder,
            ExportSessions,
            Generated,
            Packages,
            ReportsDir,
            SETTINGS,
            StorageSessionFolder
        }

        private static string _basePath;

        /// <summary>
        /// Sets the base of BuildAbsoluteAppPath to the program's folder.
        /// </summary>
        public static void SetBasePath()
        {
            _basePath = GetCulturesAssemblyPath();
        }

        /// <summary>
        /// The program's folder, which holds the per-culture subfolders.
        /// </summary>
        public static string GetCulturesAssemblyPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// The full path of a path given relative to the program's folder; empty if it cannot be built.
        /// </summary>
        public static string BuildAbsoluteAppPath(string inRelativePath)
        {
            if (_basePath == null)
            {
                SetBasePath();
            }
            try
            {
                return Path.GetFullPath(Path.Combine(_basePath, ToLocalSeparators(inRelativePath)));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The folder of a data type, created if missing: [ApplicationData]/Aladdin/FactorySrm[/sub folder].
        /// </summary>
        public static string BuildAbsoluteAppDataPath(DataFoldersType inFolderType)
        {
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Aladdin", "FactorySrm");
            string folder = Path.Combine(root, GetSubFolder(inFolderType));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The full path of a file in the folder of a data type (by default the data root).
        /// </summary>
        public static string BuildAbsoluteAppDataPath(string inFileName, DataFoldersType inFolderType = DataFoldersType.ProgramData)
        {
            return Path.Combine(BuildAbsoluteAppDataPath(inFolderType), ToLocalSeparators(inFileName));
        }

        private static string GetSubFolder(DataFoldersType inFolderType)
        {
            switch (inFolderType)
            {
                case DataFoldersType.AdminC2V: return "C2V";
                case DataFoldersType.ClientV2C: return "V2C";
                case DataFoldersType.AdminVendorCodeProgramData: return "VendorCodes";
                case DataFoldersType.COMMON_FACTORY_TEMPLATES: return "Templates";
                case DataFoldersType.ExportFolder: return "Export";
                case DataFoldersType.ExportSessions: return "ExportSessions";
                case DataFoldersType.Generated: return "Generated";
                case DataFoldersType.Packages: return "Packages";
                case DataFoldersType.ReportsDir: return "Reports";
                case DataFoldersType.SETTINGS: return "Settings";
                case DataFoldersType.StorageSessionFolder: return "Sessions";
                default: return string.Empty;
            }
        }

        private static string ToLocalSeparators(string inPath)
        {
            return inPath.Replace('\\', Path.DirectorySeparatorChar);
        }

        public static string GetDirectoryFromFileName(string inFileName)
        {
            return Path.GetDirectoryName(inFileName);
        }

        /// <summary>
        /// Writes a text to a file, replacing it; false if it cannot be written.
        /// </summary>
        public static bool WriteTextToFile(string inFilePath, string inText)
        {
            try
            {
                File.WriteAllText(inFilePath, inText);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens a registry sub key for reading. Success with the key open, or
        /// ErrorInOperation with a null key when it is missing or cannot be read.
        /// </summary>
        public static int RegistryRead(RegistryKey inBaseKey, string inSubKey, out RegistryKey outKey)
        {
            outKey = null;
            try
            {
                outKey = inBaseKey.OpenSubKey(inSubKey);
            }
            catch (Exception)
            {
            }
            return (int)(outKey != null ? ErrorNumbers.Success : ErrorNumbers.ErrorInOperation);
        }

        /// <summary>
        /// Reads a decimal key id; 0 when it does not parse.
        /// </summary>
        public static ulong StringToULong(string inText)
        {
            ulong value;
            return ulong.TryParse(inText == null ? null : inText.Trim(), out value) ? value : 0;
        }

        /// <summary>
        /// Database ids start at 1.
        /// </summary>
        public static bool IsIdValid(int inId)
        {
            return inId > 0;
        }

        /// <summary>
        /// True if the text holds right-to-left (Hebrew or Arabic) letters.
        /// </summary>
        public static bool IsRightHandedText(string inText)
        {
            return inText != null && inText.Any(c => (c >= '\u0590' && c <= '\u08FF') || (c >= '\uFB1D' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF'));
        }

        public static string FilterNonNumberCharactersInText(string inText)
        {
            return new string((inText ?? string.Empty).Where(c => c >= '0' && c <= '9').ToArray());
        }

        /// <summary>
        /// The current local time for file names.
        /// </summary>
        public static string GetFormatedDateTime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
        }

        /// <summary>
        /// The current local time in the ISO 8601 basic format, which file names allow.
        /// </summary>
        public static string GetFormatDateTimeISO()
        {
            return DateTime.Now.ToString("yyyyMMdd'T'HHmmss");
        }

        public static string GetTickCount()
        {
            return Environment.TickCount.ToString();
        }

        /// <summary>
        /// The version of the running program.
        /// </summary>
        public static string GetCurrentVersion()
        {
            return (Assembly.GetEntryAssembly() ?? typeof(Helpers).Assembly).GetName().Version.ToString();
        }
    }
}

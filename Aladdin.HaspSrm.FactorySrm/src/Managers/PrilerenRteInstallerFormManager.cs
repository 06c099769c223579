/*
 * Builds a customized runtime-environment installer from a chosen V2C file and a vendor file
 * fetched from the factory database, behind a modal form. The constructor reads the preferred
 * output type (Exe, Dll or Tar) and the last-used folder from settings. The form's events then
 * switch the type, pick the V2C and the output path, and start generation. Generation fetches the
 * vendor file into a temporary file. It then either calls the native srminst_build_w (Exe/Dll) or
 * appends both files to a copied tar archive with an external Tar.exe (Tar), deletes the vendor
 * file, and reports one result message.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.Utilities.AksUtils.Rtf;
using Aladdin.Utilities.Settings;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
  /// <summary>
  /// Manager for the RTE installer form: _fileType and _pathToTemplate always change together, so
  /// the template fed to generation matches the output type the user chose.
  /// </summary>
  public class AksRteInstallerFormManager : AksFormManager
  {
    #region Constructor
    public AksRteInstallerFormManager(MainAppContext inApplicationContext)
      : base(inApplicationContext, new PrilerenRteInstallerForm())
    {
      // The base path is set before any Helpers.Build* call below resolves the relative template
      // and data paths.
      Helpers.SetBasePath();
      _settings = AksSettings.GetAksSettings();
      if (_settings != null)
      {
        // Browse dialogs start in the Packages data folder unless a previously saved V2C/output
        // folder still exists on disk.
        _defaultPath = Helpers.BuildAbsoluteAppDataPath(Helpers.DataFoldersType.Packages);
        if (!string.IsNullOrEmpty(_settings.V2CSessionLocation))
          if (System.IO.Directory.Exists(_settings.V2CSessionLocation))
            _defaultPath = _settings.V2CSessionLocation;

        PrilerenRteInstallerForm rteForm = _managedForm as PrilerenRteInstallerForm;
        if (rteForm != null)
        {
          // A type of None, from an unrecognised stored setting, matches no case below and leaves
          // _pathToTemplate empty.
          PrilerenRteInstallerForm.RteFileType preferredType = GetExePreferredFileType(_settings, rteForm);
          rteForm.FileType = preferredType;
          _fileType = preferredType;
          switch (preferredType)
          {
            case PrilerenRteInstallerForm.RteFileType.Dll:
              _pathToTemplate = Helpers.BuildAbsoluteAppPath(_pathToDllTemplate); break;
            case PrilerenRteInstallerForm.RteFileType.Exe:
              _pathToTemplate = Helpers.BuildAbsoluteAppPath(_pathToExeTemplate); break;
            case PrilerenRteInstallerForm.RteFileType.Tar:
              _pathToTemplate = Helpers.BuildAbsoluteAppPath(_pathToPkgTemplate); break;
            default: break;
          }
        }
      }
    }
    #endregion
    #region Inner Definitions
    /// <summary>
    /// Generation outcomes; RTE_INST_OK must stay first with value 0. GenerateWindowsRteInstaller
    /// casts the native int return straight to this enum, so members map to native codes by
    /// declaration order.
    /// </summary>
    public enum RteInstallerError
    {
      RTE_INST_OK,
      RTE_INST_NO_INST,
      RTE_INST_NO_DEST_PATH,
      RTE_INST_NO_AKSU_PACK,
      RTE_INST_NO_PRILEREN_PACK,
      RTE_INST_NO_CABARC,
      RTE_INST_DATA,
      RTE_INST_CUSTOMIZED,
      RTE_INST_OLD_INST,
      RTE_INST_PACK_FAILURE,
      RTE_INST_MEMALLOC,
      RTE_INST_ERR_V2C_NOTFOUND,
      RTE_INST_ERR_VLIB_NOTFOUND,
      RTE_INST_INCOMPATIBLE_VENDOR,
      RTE_INST_NOT_PROVISIONAL,
    }
    #endregion
    #region Fields
    /// <summary>
    /// Template paths are relative to the application path and resolved with
    /// Helpers.BuildAbsoluteAppPath; the Tar template is extended in place with tar -rf.
    /// </summary>
    private const string _pathToDllTemplate = @"..\..\API\RuntimeInstall\C\win_x86\haspds_windows.dll";
    private const string _pathToExeTemplate = @"..\..\Redistribute\Runtime Environment\cmd Install\haspdinst.exe";
    private const string _pathToPkgTemplate = @"..\..\Redistribute\Runtime Environment\MacOS\HASP SRM RTE Installer.tar";
    private const string _pathToTarExe = @"..\..\Redistribute\Runtime Environment\MacOS\Tar.exe";
    /// <summary>
    /// The bare template names serve as default save names, as replacement names in ReplaceFileType
    /// and as the file looked up in the build's temp folder.
    /// </summary>
    private const string _dllTemplate = @"haspds_windows.dll";
    private const string _exeTemplate = @"haspdinst.exe";
    private const string _pkgTemplate = @"HASP SRM RTE Installer.tar";
    const string SRMINST_DLL = "srminst.dll";

    private readonly AksSettings _settings;

    private string _defaultPath = string.Empty;
    private string _pathToTemplate = String.Empty;

    private PrilerenRteInstallerForm.RteFileType _fileType = PrilerenRteInstallerForm.RteFileType.Exe;
    #endregion

    #region Implementation
    #region .dll interop
    /// <summary>
    /// Native builder: takes the template installer, a destination directory, the V2C file and the
    /// vendor file, and writes the customized installer into the destination directory under the
    /// template's name.
    /// </summary>
    [DllImport (SRMINST_DLL, EntryPoint = "srminst_build_w")]
    private static extern int srminst_build_w ([MarshalAs (UnmanagedType.LPTStr)] string input_installer, [MarshalAs (UnmanagedType.LPTStr)] string dest_dir, [MarshalAs (UnmanagedType.LPTStr)] string v2c_file, [MarshalAs (UnmanagedType.LPTStr)] string vendor_file);
    #endregion
    #region Common Stuff for all platforms
    /// <summary>
    /// Reads the stored output type for this form. If nothing is stored, "Exe" is written back and
    /// saved first, so later runs find a value. Matching is case-insensitive because of ToLower;
    /// any unknown text yields None.
    /// </summary>
    private static PrilerenRteInstallerForm.RteFileType GetExePreferredFileType (AksSettings settings, Control form)
    {
      // Default
      string preferredFileType = PrilerenRteInstallerForm.RteFileType.Exe.ToString();
      preferredFileType = settings.GetFormSettings ("PreferredFileType", form.Name);
      if (string.IsNullOrEmpty (preferredFileType))
      {
        preferredFileType = PrilerenRteInstallerForm.RteFileType.Exe.ToString();
        settings.SetFormSettings (preferredFileType, "PreferredFileType", form.Name);
        settings.Save();
      }
      PrilerenRteInstallerForm.RteFileType result = PrilerenRteInstallerForm.RteFileType.None;
      switch (preferredFileType.ToLower())
      {
        case "exe": result = PrilerenRteInstallerForm.RteFileType.Exe; break;
        case "dll": result = PrilerenRteInstallerForm.RteFileType.Dll; break;
        case "tar": result = PrilerenRteInstallerForm.RteFileType.Tar; break;
        default: result = PrilerenRteInstallerForm.RteFileType.None; break;
      }
      return result;
    }
    /// <summary>
    /// Renames the current output file to the new type's template name and stores the new type as
    /// the preference. Example: OutPath "C:\out\haspdinst.exe" switched to Dll becomes
    /// "C:\out\haspds_windows.dll". The folder and the user's choice of location are kept.
    /// </summary>
    private void ReplaceFileType (PrilerenRteInstallerForm.RteFileType inNewType)
    {
      string newFileName = string.Empty;
      PrilerenRteInstallerForm rteForm = _managedForm as PrilerenRteInstallerForm;
      if (rteForm != null)
      {
        switch (inNewType)
        {
          case PrilerenRteInstallerForm.RteFileType.Dll:
            newFileName = _dllTemplate; break;
          case PrilerenRteInstallerForm.RteFileType.Exe:
            newFileName = _exeTemplate; break;
          case PrilerenRteInstallerForm.RteFileType.Tar:
            newFileName = _pkgTemplate; break;
          default: break;
        }
        if (!string.IsNullOrEmpty (rteForm.OutPath))
        {
          // Takes everything after the last separator; with no separator LastIndexOf gives -1 and
          // the whole path becomes oldName.
          string oldName = rteForm.OutPath.Substring (rteForm.OutPath.LastIndexOf (Path.DirectorySeparatorChar) + 1);
          rteForm.OutPath = rteForm.OutPath.Replace (oldName, newFileName);
        }
        if (_settings != null)
        {
          _settings.SetFormSettings (inNewType.ToString(), "PreferredFileType", rteForm.Name);
          _settings.Save();
        }
      }
    }
    #endregion
    #region Form Events
    /// <summary>
    /// Each type handler updates the template path and type together before ReplaceFileType
    /// persists the choice.
    /// </summary>
    private void Form_SetDllFileTypeEvent (object sender, EventArgs e)
    {
      _pathToTemplate = Helpers.BuildAbsoluteAppPath (_pathToDllTemplate);
      _fileType = PrilerenRteInstallerForm.RteFileType.Dll;
      ReplaceFileType (_fileType);
    }
    private void Form_SetExeFileTypeEvent (object sender, EventArgs e)
    {
      _pathToTemplate = Helpers.BuildAbsoluteAppPath (_pathToExeTemplate);
      _fileType = PrilerenRteInstallerForm.RteFileType.Exe;
      ReplaceFileType (_fileType);
    }
    private void Form_SetPkgFileTypeEvent (object sender, EventArgs e)
    {
      _pathToTemplate = Helpers.BuildAbsoluteAppPath (_pathToPkgTemplate);
      _fileType = PrilerenRteInstallerForm.RteFileType.Tar;
      ReplaceFileType (_fileType);
    }
    /// <summary>
    /// Accepts a V2C only if its vendor id equals the current vendor's identifier and its hasp id
    /// is at least 20 characters long. A file that fails to load, or lacks either node, makes the
    /// cast null and GetAttribute throw; that path also lands in the catch and reports
    /// RTE_INST_NOT_PROVISIONAL.
    /// </summary>
    private RteInstallerError ValidateV2C (string inPathToV2C)
    {
      RteInstallerError result = RteInstallerError.RTE_INST_OK;
      XmlDocument v2c = new XmlDocument();
      string xpathQuery = @"hasp_info/haspscope/vendor";
      try
      {
        v2c.Load (inPathToV2C);
        XmlElement vendor = (XmlElement) v2c.SelectSingleNode (xpathQuery);
        string vendorId = vendor.GetAttribute ("id");
        if (vendorId != _appContext.ContextInfo.CurrentVendor.VendorIdentifier.ToString())
          result = RteInstallerError.RTE_INST_INCOMPATIBLE_VENDOR;	
        else
        {
	       xpathQuery = "hasp_info/haspscope/vendor/hasp";
	       vendor = (XmlElement) v2c.SelectSingleNode (xpathQuery);
	       string KeyID = vendor.GetAttribute ("id");
	       // Example: a hasp id of 10 characters is rejected as RTE_INST_NOT_PROVISIONAL; one of
	       // 20 or more passes.
	       if (KeyID.Length < 20)
		 result = RteInstallerError.RTE_INST_NOT_PROVISIONAL;
        }
      }
      catch
      {
        result = RteInstallerError.RTE_INST_NOT_PROVISIONAL;
      }
      return result;
    }
    private void Form_BrowseForV2cFileEvent (object sender, EventArgs e)
    {
      OpenFileDialog openDialog = new OpenFileDialog ();
      openDialog.CheckFileExists = true;
      openDialog.CheckPathExists = true;
      openDialog.Filter = GetResourcesString (HaspSrmStringID.FILES_V2C_Filter);
      openDialog.Title = GetResourcesString (HaspSrmStringID.RTE_INSTALLER_Select_V2c_File);
      openDialog.InitialDirectory = _defaultPath;
      openDialog.RestoreDirectory = true;
      DialogResult dlgResult = openDialog.ShowDialog ();
      if (dlgResult == DialogResult.OK)
      {
        // The folder is remembered even when the file then fails validation, so the next browse
        // starts there.
        _defaultPath = Helpers.GetDirectoryFromFileName (openDialog.FileName);
        // save in common settings
        AksSettings.GetAksSettings ().V2CSessionLocation = Helpers.GetDirectoryFromFileName (openDialog.FileName);
        RteInstallerError isV2CValid = ValidateV2C (openDialog.FileName);
        // PathToV2C is set only for a valid file, so generation cannot start from a rejected V2C.
        if (isV2CValid == RteInstallerError.RTE_INST_OK)
        {
          PrilerenRteInstallerForm rteForm = _managedForm as PrilerenRteInstallerForm;
          if (rteForm != null)
            rteForm.PathToV2C = openDialog.FileName;
        }
        else
        {
          FactorySrmResult errId = FactorySrmResultMapper.Translate (isV2CValid);
          ShowErrorMsg (errId, GetResourcesString (HaspSrmStringID.RTE_INSTALLER_Title_Error),
            GetResourcesString (HaspSrmStringID.RTE_INSTALLER_Cant_Use_V2c_File));
        }
      }
    }
    /// <summary>
    /// The dialog's filter and suggested name follow the current _fileType. The chosen full file
    /// path becomes OutPath, and its folder becomes the new default and the saved session location.
    /// </summary>
    private void Form_BrowseForDestFolderEvent (object sender, EventArgs e)
    {
      PrilerenRteInstallerForm rteForm = _managedForm as PrilerenRteInstallerForm;
      if (rteForm != null)
      {
        SaveFileDialog openDialog = new SaveFileDialog ();
        openDialog.CheckFileExists = false;
        openDialog.CheckPathExists = true;

        openDialog.Title = GetResourcesString (HaspSrmStringID.RTE_INSTALLER_Select_Output_File);
        openDialog.InitialDirectory = _defaultPath;
        openDialog.RestoreDirectory = true;

        switch (_fileType)
        {
          case PrilerenRteInstallerForm.RteFileType.Exe:
            openDialog.Filter = GetResourcesString (HaspSrmStringID.FILES_EXE_ALL_Filter);
            openDialog.FileName = _exeTemplate;
            break;
          case PrilerenRteInstallerForm.RteFileType.Dll:
            openDialog.Filter = GetResourcesString (HaspSrmStringID.FILES_DLL_ALL_Filter);
            openDialog.FileName = _dllTemplate;
            break;
          case PrilerenRteInstallerForm.RteFileType.Tar:
            openDialog.Filter = GetResourcesString (HaspSrmStringID.FILES_PKG_ALL_Filter);
            openDialog.FileName = _pkgTemplate;
            break;
          default: break;
        }

        DialogResult dlgResult = openDialog.ShowDialog ();
        if (dlgResult == DialogResult.OK)
        {
          // Collapses doubled backslashes so OutPath holds single separators, which
          // GetOutputFilePath and ReplaceFileType split on.
          openDialog.FileName = openDialog.FileName.Replace (@"\\", @"\");
          rteForm.OutPath = openDialog.FileName;
          _defaultPath = Helpers.GetDirectoryFromFileName (openDialog.FileName);
          // save in common settings
          AksSettings.GetAksSettings ().V2CSessionLocation = Helpers.GetDirectoryFromFileName (openDialog.FileName);
        }
      }
    }
    #endregion
    #region Common functionality for all platforms
    /// <summary>
    /// Clears a read-only flag on the template before generation. Setting Normal replaces the whole
    /// attribute set, not just that flag.
    /// </summary>
    private void SetTemplateAttributes()
    {
      if (File.Exists (_pathToTemplate))
      {
        FileAttributes attributes = File.GetAttributes (_pathToTemplate);
        if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
          File.SetAttributes (_pathToTemplate, FileAttributes.Normal);
      }
    }
    /// <summary>
    /// Returns the part after the last separator, for example "C:\a\b.v2c" gives "b.v2c"; null
    /// gives an empty string.
    /// </summary>
    private static string GetOutputFileName (string inFilePath)
    {
      string outputFileName = string.Empty;
      if (inFilePath != null)
        outputFileName = inFilePath.Substring (inFilePath.LastIndexOf (Path.DirectorySeparatorChar) + 1);

      return outputFileName;
    }
    /// <summary>
    /// Returns the part before the last separator, for example "C:\out\haspdinst.exe" gives
    /// "C:\out".
    /// </summary>
    private static string GetOutputFilePath (string inFilePath)
    {
      string outputFilePath = string.Empty;
      if (inFilePath != null)
        outputFilePath = inFilePath.Substring (0, inFilePath.LastIndexOf (Path.DirectorySeparatorChar));

      return outputFilePath;
    }
    #endregion
    #region Windows-specific (srminst.dll)
    /// <summary>
    /// Runs only with both OutPath and PathToV2C set. Otherwise fdbRet stays 0 and iError stays
    /// RTE_INST_DATA, so the user sees the translated data error. If the form is not an RTE form,
    /// ret stays BSAPP_UNSPECIFIED and that error is shown.
    /// </summary>
    private void generateRTE_GenerateButtonClick (object sender, CancelEventArgs e)
    {
      FactorySrmResult ret = FactorySrmResult.BSAPP_UNSPECIFIED;
      RteInstallerError iError = RteInstallerError.RTE_INST_DATA;
      string pathToVendor = string.Empty;
      FdbReturnCode fdbRet = 0;
      string resultMessage = string.Empty;
      PrilerenRteInstallerForm rteForm = (_managedForm as PrilerenRteInstallerForm);
      if (rteForm != null)
      {
        // Work only if two mandatory files were selected
        if ((!string.IsNullOrEmpty (rteForm.OutPath))
          && (!string.IsNullOrEmpty (rteForm.PathToV2C)))
        {
	       // The vendor file must exist on disk before either generator runs, because both receive
	       // its path.
	       fdbRet = GetVendorFileFromServer (out pathToVendor);
          // Check results of request
          if (fdbRet == 0)
          {
            SetTemplateAttributes();
            iError = (_fileType == PrilerenRteInstallerForm.RteFileType.Tar) ?
	    		  		        GenerateMacRteInstaller (_pathToTemplate, rteForm.OutPath, rteForm.PathToV2C, pathToVendor) :
					   			  GenerateWindowsRteInstaller (_pathToTemplate, rteForm.OutPath, rteForm.PathToV2C, pathToVendor, _fileType);
            // ret is provisionally OK here; the iError check below overrides it when the generator
            // failed.
            ret = FactorySrmResult.BSAPP_OK;
            resultMessage = GetResourcesString (HaspSrmStringID.RTE_INSTALLER_Success);
            resultMessage = string.Format (resultMessage, rteForm.OutPath);
            resultMessage = resultMessage.Replace (@"\\", @"\");
          }
        }
        // The vendor file is temporary and is deleted whatever the outcome. A null path makes
        // File.Exists return false, so nothing is attempted.
        if (File.Exists (pathToVendor))
        {
          // Delete temporary file
          try { File.Delete (pathToVendor); }
          catch { }
        }
        // Database errors take priority over generator errors. FDB_LIBRARY_NOT_FOUND is reported
        // as a missing vendor library instead of its plain translation.
        if (fdbRet != 0)
        {
          ret = FactorySrmResultMapper.Translate (fdbRet);
          // If vendor was'nt found
          if (fdbRet == FdbReturnCode.FDB_LIBRARY_NOT_FOUND)
            ret = FactorySrmResult.BSAPP_VENDOR_LIBRARY_DOES_NOT_EXIST;
        }
        else if (iError != RteInstallerError.RTE_INST_OK)
          ret = FactorySrmResultMapper.Translate (iError);
      }
      string caption = GetResourcesString (HaspSrmStringID.RTE_INSTALLER_Title_Error);

      if (ret != FactorySrmResult.BSAPP_OK)
        ShowErrorMsg (ret, caption,
          GetResourcesString (HaspSrmStringID.RTE_INSTALLER_Error));
      else
        ShowInfoMsg (caption, resultMessage);
    }
    /// <summary>
    /// Builds into a "temp" folder beside the output, then copies the built file over the user's
    /// chosen output path and removes the temp folder. The returned value is the native result. Any
    /// exception in the copy or clean-up is swallowed and leaves that value as it was.
    /// </summary>
    private static RteInstallerError GenerateWindowsRteInstaller (string inPathToTemplate, string inOutputDir, string inPathToV2C, string inVendorFilePath, PrilerenRteInstallerForm.RteFileType fileType)
    {
      RteInstallerError result = RteInstallerError.RTE_INST_DATA;
      string outputPath = GetOutputFilePath (inOutputDir);
      try
      {
        // Example: output "C:\out\haspdinst.exe" gives outputPath "C:\out" and tempLocation
        // "C:\out\temp".
        string tempLocation = outputPath + Path.DirectorySeparatorChar + "temp";
        Directory.CreateDirectory (tempLocation);
        result = (RteInstallerError) srminst_build_w (inPathToTemplate, tempLocation, inPathToV2C, inVendorFilePath);
        string pathToTemplate = string.Empty;
        switch(fileType)
        {
          case PrilerenRteInstallerForm.RteFileType.Dll:
            pathToTemplate = _dllTemplate; break;
          case PrilerenRteInstallerForm.RteFileType.Exe:
            pathToTemplate = _exeTemplate; break;
          case PrilerenRteInstallerForm.RteFileType.Tar:
            pathToTemplate = _pkgTemplate; break;
          default: break;
        }
        // The native build names its output after the template, so the built file is looked up
        // under the template name even if the user chose another output name.
        string pathToNewInstaller = string.Format ("{0}{1}{2}", tempLocation, Path.DirectorySeparatorChar, pathToTemplate);
        File.Copy (pathToNewInstaller, inOutputDir, true);
        Directory.Delete (tempLocation, true);
      }
      catch
      {
      }
      return result;
    }
    #endregion
    #region Mac-specific
    /// <summary>
    /// Copies the tar template to the output path, stages the V2C and vendor files under a relative
    /// "HASP SRM RTE Installer.pkg/Contents/Resources" folder in the process working directory, and
    /// appends each to the archive with "tar -rf". The staged folder name becomes the path of the
    /// entries inside the archive.
    /// </summary>
    private static RteInstallerError GenerateMacRteInstaller (string inPathToTemplate, string inOutputDir, string inPathToV2C, string inVendorFilePath)
    {
      RteInstallerError result = RteInstallerError.RTE_INST_DATA;
      string pathToTar = Helpers.BuildAbsoluteAppPath (_pathToTarExe);
      string v2cFile = GetOutputFileName (inPathToV2C);
      string vendorFile = GetOutputFileName (inVendorFilePath);
      try
      {
        File.Copy (inPathToTemplate, inOutputDir, true);
        Directory.CreateDirectory (Path.Combine ("HASP SRM RTE Installer.pkg", "Contents", "Resources"));
        string destV2CFileName = Path.Combine ("HASP SRM RTE Installer.pkg", "Contents", "Resources", v2cFile);
        string destVendorFileName = Path.Combine ("HASP SRM RTE Installer.pkg", "Contents", "Resources", vendorFile);

        File.Copy (inPathToV2C, destV2CFileName, true);
        File.Copy (inVendorFilePath, destVendorFileName, true);

        // Forward slashes are used for the archive member names passed to tar, replacing the
        // Path.Combine forms used for the copies.
        destV2CFileName = string.Format ("HASP SRM RTE Installer.pkg/Contents/Resources/{0}", v2cFile);
        destVendorFileName = string.Format ("HASP SRM RTE Installer.pkg/Contents/Resources/{0}", vendorFile);

        Process proc = new Process ();
        string cmdLine = string.Format (" -rf \"{0}\" \"{1}\"", inOutputDir, destV2CFileName);
        proc.StartInfo.FileName = pathToTar;
        proc.StartInfo.Arguments = cmdLine;
        proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        proc.Start ();
        proc.WaitForExit ();
        // The vendor file is appended only if appending the V2C succeeded.
        if (proc.ExitCode == 0)
        {
          proc = new Process ();
          cmdLine = string.Format (" -rf \"{0}\" \"{1}\"", inOutputDir, destVendorFileName);
          proc.StartInfo.FileName = pathToTar;
          proc.StartInfo.Arguments = cmdLine;
          proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
          proc.Start ();
          proc.WaitForExit ();
        }
        // The staging folder is removed before the result is checked, so it does not stay in the
        // working directory after a tar failure.
        Directory.Delete (@"HASP SRM RTE Installer.pkg", true);
        // proc is the last process run. If the first append failed, it is still that process, its
        // non-zero code keeps RTE_INST_DATA, and the second append never ran.
        if (proc.ExitCode == 0)
          result = RteInstallerError.RTE_INST_OK;
      }
      catch
      {
      }
      return result;
    }
    #endregion
    #region Vendor file request
    /// <summary>
    /// Fetches the current vendor's license file, the Mac variant for Tar output, and writes its
    /// bytes to the Generated data folder. outPathToVendor stays null unless the database returned
    /// OK with a name and content. Without a current vendor the result is
    /// FDB_CANNOT_FIND_VENDOR_LIBRARY.
    /// </summary>
    private FdbReturnCode GetVendorFileFromServer (out string outPathToVendor)
    {
      FdbReturnCode fdbRet = FdbReturnCode.FDB_CANNOT_FIND_VENDOR_LIBRARY;
       byte[] licenseContent = null;
       string licenseFileName = string.Empty;
       outPathToVendor = null;
       IVendor curVendor = _appContext.ContextInfo.CurrentVendor;

       FileTypes request = FileTypes.FileTypeLicense;
       if (_fileType == PrilerenRteInstallerForm.RteFileType.Tar)
         request = FileTypes.FileTypeMacLicense;

       if (curVendor != null)
       {
         // A wait cursor is shown during the database call, and the previous cursor is restored
         // afterwards.
         Cursor currCursor = Cursor.Current;
         Cursor.Current = Cursors.WaitCursor;
         fdbRet = _appContext.ContextInfo.HaspSrmDB.HaspGetVendorFile (curVendor, request, out licenseContent, out licenseFileName);
         if (fdbRet == FdbReturnCode.FDB_OK)
         if ((licenseFileName != string.Empty) && (licenseFileName != null) && (licenseContent != null))
         {
	        outPathToVendor = Helpers.BuildAbsoluteAppDataPath (licenseFileName, Helpers.DataFoldersType.Generated);
           try
           {
	      // FileMode.Create overwrites a file of the same name left from an earlier run.
	      FileStream newFile = File.Open (outPathToVendor, FileMode.Create);
              BinaryWriter writer = new BinaryWriter (newFile);
              writer.Write (licenseContent);
              writer.Close ();
            }
            catch { }
         }
         Cursor.Current = currCursor;
       }

       return fdbRet;
    }
    #endregion

    #region Show RTE Installer
    /// <summary>
    /// Handlers are attached only for the modal session and removed afterwards. Removal with new
    /// delegate instances works because delegates compare by target and method. Without it,
    /// repeated calls would stack handlers on the same form.
    /// </summary>
    public DialogResult ShowRteInstaller()
    {
      DialogResult result = DialogResult.None;
      PrilerenRteInstallerForm rteForm = _managedForm as PrilerenRteInstallerForm;
      if (rteForm != null)
      {
        rteForm.Text = GetResourcesString (HaspSrmStringID.RTE_INSTALLER_Title_Form);
        rteForm.GenerateButtonClick += new CancelEventHandler (generateRTE_GenerateButtonClick);
        rteForm.SetDllFileTypeEvent += new EventHandler (Form_SetDllFileTypeEvent);
        rteForm.SetExeFileTypeEvent += new EventHandler (Form_SetExeFileTypeEvent);
        rteForm.SetPkgFileTypeEvent += new EventHandler (Form_SetPkgFileTypeEvent);
        rteForm.BrowseForV2cFileEvent += new EventHandler (Form_BrowseForV2cFileEvent);
        rteForm.BrowseForDestFolderEvent += new EventHandler (Form_BrowseForDestFolderEvent);
        result = rteForm.ShowDialog ();
        rteForm.GenerateButtonClick -= new CancelEventHandler (generateRTE_GenerateButtonClick);
        rteForm.SetDllFileTypeEvent -= new EventHandler (Form_SetDllFileTypeEvent);
        rteForm.SetExeFileTypeEvent -= new EventHandler (Form_SetExeFileTypeEvent);
        rteForm.SetPkgFileTypeEvent -= new EventHandler (Form_SetPkgFileTypeEvent);
        rteForm.BrowseForV2cFileEvent -= new EventHandler (Form_BrowseForV2cFileEvent);
        rteForm.BrowseForDestFolderEvent -= new EventHandler (Form_BrowseForDestFolderEvent);
      }
      return result;
    }
    #endregion
    #endregion
  }
}

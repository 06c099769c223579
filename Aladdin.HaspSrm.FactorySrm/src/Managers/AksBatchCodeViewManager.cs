/*
 * Lists the current vendor's master licenses in the batch-code view, with each one's production
 * date and a local flag, and shows whether mail notification is on. It rebuilds the action bar
 * whenever the selection changes, enabling items from the selected master and from whether the
 * logged server is this machine. Action-bar clicks dispatch on each item's integer Param to
 * handlers that show a license, save a C2V, apply a V2C, edit batch or mail settings, or start an
 * external introduction program. After a successful edit or introduction, the list is reloaded and
 * RefreshBatchCodes subscribers are notified. _currentVendor is set only in Activate, so the other
 * handlers depend on Activate having run first; callbacks from the external process reach the
 * view's thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.VendorCenter.HaspApi;
using Microsoft.VisualBasic.Devices;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
  /// <summary>
  /// Managing the BatchCode view
  /// </summary>
  public class AksBatchCodeViewManager : AksViewManagerBase
  {
    #region private const string INTRODUCE_MASTER_PATH = "masterhasp.exe";
    /// <summary>
    /// Bare file name of the introduction executable; IntroduceBatchCode turns it into a full path
    /// with BuildAbsoluteAppPath before checking that it exists.
    /// </summary>
    private const string INTRODUCE_MASTER_PATH = "masterhasp" + ".exe";
    #endregion

    #region private fields
    /// <summary>
    /// Dialog managers are created once in the constructor and reused for every edit and every
    /// license display.
    /// </summary>
    private readonly AksEditBatchCodeManager _editBatchCodeFormManager;
    private readonly AksMasterLicenseFormManager _masterLicenseFormManager;

    /// <summary>
    /// Vendor whose masters are listed. It is assigned only in Activate, so it stays null until the
    /// view has been activated once.
    /// </summary>
    private IVendor _currentVendor;
    /// <summary>
    /// Backing delegate for RefreshBatchCodes. Activate raises it with this manager as sender, and
    /// FireRefreshBatchCodesEvent raises it with the view as sender.
    /// </summary>
    private EventHandler _refreshBatchCodes;
    #endregion

    #region public constructor
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="inApplicationContext">instance of current MainAppContext</param>
    public AksBatchCodeViewManager(MainAppContext inApplicationContext)
      : base(inApplicationContext, new AksBatchCodesView())
    {
      _editBatchCodeFormManager = new AksEditBatchCodeManager(_appContext);
      _masterLicenseFormManager = new AksMasterLicenseFormManager(_appContext);
      // The base class holds the view under a general type, and this cast recovers the batch-code
      // view so its own events can be hooked; most methods repeat the cast and do nothing when it
      // fails.
      AksBatchCodesView bCodesView = _view as AksBatchCodesView;
      if (bCodesView != null)
      {
        // A click dispatches by the item's Param, a double-click opens the license, and a focus
        // change rebuilds the action bar so that item states follow the selection.
        bCodesView.ActionBarItemClick += ViewActionBarItemClick;
        bCodesView.ListItemDblClick += ViewListItemDblClick;
        bCodesView.BatchCodesListItemAfterFocus += ViewBatchCodeListItemAfterFocus;
      }
      // The view starts enabled; only IntroduceBatchCode disables it, and the process callbacks
      // enable it again.
      EnableView();
    }
    #endregion

    #region public event EventHandler RefreshBatchCodes
    /// <summary>
    /// Register/unregister for refresh the Batch Codes    
    /// </summary>
    public event EventHandler RefreshBatchCodes
    {
      // The accessors only forward to the private delegate, which lets the class raise the event
      // by calling _refreshBatchCodes directly.
      add
      {
        _refreshBatchCodes += value;
      }
      remove
      {
        _refreshBatchCodes -= value;
      }
    }
    #endregion

    #region protected override void InitializeSearchViewControl()
    /// <summary>
    /// Initialize the search control in the view
    /// </summary>
    protected override void InitializeSearchViewControl()
    {
      // Each pair maps a column key to the localized label that the search control shows for it.
      List<KeyValuePair<string, string>> inSearchableColumnIds = new List<KeyValuePair<string, string>>();

      string batchCode = GetResourcesString(HaspSrmStringID.BATCH_CODE_View_Search_Column_Batch_Code);
      string name = GetResourcesString(HaspSrmStringID.BATCH_CODE_View_Search_Column_Name);
      string description = GetResourcesString(HaspSrmStringID.BATCH_CODE_View_Search_Column_Description);

      inSearchableColumnIds.Add(new KeyValuePair<string, string>("BatchCode", batchCode));
      inSearchableColumnIds.Add(new KeyValuePair<string, string>("Name", name));
      inSearchableColumnIds.Add(new KeyValuePair<string, string>("Description", description));

      _view.InitializeSearchViewControl(inSearchableColumnIds);
    }
    #endregion

    #region public override void Activate()
    /// <summary>
    /// Make the view active (is called when we go from another main menu item representing another section to this view:
    /// from Orders for example
    /// </summary>
    public override void Activate()
    {
      AksBatchCodesView batchCodesView = _view as AksBatchCodesView;
      if (batchCodesView != null)
      {
        // Subscribers run before the vendor is reread and the list is rebuilt.
        if (_refreshBatchCodes != null)
        {
          // Allow Vendor Keys managers to update the Mail notification content
          _refreshBatchCodes(this, new EventArgs());
        }

        // The vendor is reread on every activation, so the list follows whatever vendor the
        // context holds now.
        _currentVendor = _appContext.ContextInfo.CurrentVendor;
        InitializeBatchCodesList();
      }
    }
    #endregion

    #region private void InitializeBatchCodesList()
    /// <summary>
    /// Initialize the lsit of the  Batch Codes
    /// </summary>
    private void InitializeBatchCodesList()
    {
      AksBatchCodesView batchCodesView = _view as AksBatchCodesView;
      if (batchCodesView != null)
      {
        // remove all old masters:
        int oldSelectedIndex = batchCodesView.GetSelectedMasterIndex();
        batchCodesView.ClearAllMasters();

        batchCodesView.BeginAddMasters();

        // The notification text defaults to disabled and switches to enabled only when mail info
        // is returned with at least one recipient, so a failed lookup leaves it disabled.
        batchCodesView.VendorMailNotificationTitle = GetResourcesString(HaspSrmStringID.BATCHES_Notification_Title);
        batchCodesView.VendorMailNotification = GetResourcesString(HaspSrmStringID.BATCHES_Notification_Disabled);

        IMailInfo mailInfo;
        _appContext.ContextInfo.HaspSrmDB.HaspGetMailInfo(_currentVendor.VendorID, out mailInfo);
        if (mailInfo != null)
        {
          if (mailInfo.Recipients.Count > 0)
          {
            // enabled
            batchCodesView.VendorMailNotification = GetResourcesString(HaspSrmStringID.BATCHES_Notification_Enabled);
          }
        }

        // The wait cursor covers only the masters query; both branches restore it before the view
        // is filled further.
        SetCursorWait();

        // retrieve Masters
        List<IMasterLicense> masters;
        // rc is kept for the switch below, which decides whether to report an error.
        FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspGetMastersLicensingData(out masters, _currentVendor);
        if (rc == FdbReturnCode.FDB_SRV_OK)
        {
          SetCursorBack();
          // populate Masters
          foreach (IMasterLicense master in masters)
          {            
            // A row is flagged local when the master's Ip is the loopback text; see IsMasterLocal.
            bool isLocal = false;

            // handle the case of ip = 127.0.0.1 for local master
            if (IsMasterLocal(master))
            {
              isLocal = true;
            }
            // A date that does not parse becomes default(DateTime), so that row shows
            // DateTime.MinValue's short date, for example 1/1/0001 under an en-US culture.
            DateTime productionDate = GetDateTimeFromCreationDate(master.ProductionDate);

            batchCodesView.AddMaster(master.HaspID, productionDate.ToShortDateString(), isLocal, master);
          }
        }
        else
        {
          SetCursorBack();
        }
        // BeginAddMasters and EndAddMasters bracket the whole batch of AddMaster calls.
        batchCodesView.EndAddMasters();

        // restore selection
        batchCodesView.SetSelectedMasterByIndex(oldSelectedIndex);
      
        // The action bar is rebuilt after the selection is restored, so the item states match the
        // reselected master.
        InitActionBarItemsBySelectedBatchCode();

        // Only FDB_SRV_OK fills the list. FDB_ERR_DATABASE_MUST_BE_RESTORED leaves the list empty
        // without a message, and any other code clears the list and shows the translated result.
        switch (rc)
        {
          case FdbReturnCode.FDB_SRV_OK:
          case FdbReturnCode.FDB_ERR_DATABASE_MUST_BE_RESTORED:
            // ok
            break;
          default:

            batchCodesView.ClearAllMasters();
            
            string titleAppl = GetResourcesString(HaspSrmStringID.BATCHES_View_Title);
            string title = GetResourcesString(HaspSrmStringID.BATCHES_View_Error);
            ShowErrorMsg(FactorySrmResultMapper.Translate(rc), titleAppl, title);
            break;
        }
      }
    }
    #endregion

    #region private void InitActionBarItemsBySelectedBatchCode()
    /// <summary>
    /// Initialize the toolbar buttons, for the current selected view
    /// </summary>
    private void InitActionBarItemsBySelectedBatchCode()
    {
      AksBatchCodesView batchCodesView = _view as AksBatchCodesView;
      if (batchCodesView != null)
      {
        // The bar is rebuilt from scratch on each call, and the order of the AddActionBarItem
        // calls below is the display order.
        batchCodesView.ClearActionBarItems();

        // The selected row's tag is the IMasterLicense that was passed to AddMaster; it is null
        // when no row is selected.
        IMasterLicense master = batchCodesView.GetSelectedMasterTag() as IMasterLicense;

        Image introduceBatchCodeIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.ReIntroduceMasterKey);
        Image editBatchCodeIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.EditBatchCode);
        Image getMasterC2VIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.GetC2V);
        Image ApplyMasterV2CIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.UpdateLicense);
        Image setMailIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.EditMailProperties);
        Image viewLicenseIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.ViewMasterLicense);

        // Each item's Param is a NotifyFade value cast to int, which ViewActionBarItemClick
        // switches on.
        ActionBarItem aButton = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.MSNB_IntroduceVendorKeys), introduceBatchCodeIcon, (int) NotifyFade.fmb_IntroduceVendorKey);
        // Introduction is enabled only when IsLocalServerRun judges the logged server to be this
        // machine.
        aButton.ItemEnabled = IsLocalServerRun();
        aButton.ToolTip = AksToolbox.GetString(HaspSrmStringID.MSNB_IntroduceVendorKeys_Tooltip);
        batchCodesView.AddActionBarItem(aButton);

        aButton = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_ViewMasterLicense), viewLicenseIcon,(int)NotifyFade.fmb_ViewMaterLicense);
        // Viewing a license needs a selected master, wherever that master is.
        aButton.ItemEnabled = !(master == null);
        aButton.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_ViewMasterLicense_Tooltip);
        batchCodesView.AddActionBarItem(aButton);

        aButton = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.BATCHES_Get_Master_C2V), getMasterC2VIcon, (int)NotifyFade.fmb_GetC2V);
        // Getting a C2V and applying a V2C both require a selected master whose Ip is the loopback
        // text.
        aButton.ItemEnabled = (master != null) && IsMasterLocal(master);
        aButton.ToolTip = AksToolbox.GetString(HaspSrmStringID.BATCHES_Get_Master_C2V_Tooltip);
        batchCodesView.AddActionBarItem(aButton);

        aButton = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.BATCHES_Apply_Master_V2C), ApplyMasterV2CIcon, (int)NotifyFade.fmb_ApplyV2C);
        aButton.ItemEnabled = (master != null) && IsMasterLocal(master);
        aButton.ToolTip = AksToolbox.GetString(HaspSrmStringID.BATCHES_Apply_Master_V2C_Tooltip);
        batchCodesView.AddActionBarItem(aButton);

        aButton = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_EditBatchProperties), editBatchCodeIcon, (int)NotifyFade.fmb_EditBatchProperties);
        // Editing batch properties and mail settings is always enabled, whatever is selected.
        aButton.ItemEnabled = true;
        aButton.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_EditBatchProperties_Tooltip);
        batchCodesView.AddActionBarItem(aButton);

        aButton = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_EditMailNotificationProperties), setMailIcon, (int)NotifyFade.fmb_HaspServerMailProperties);
        aButton.ItemEnabled = true;
        aButton.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_EditMailNotificationProperties_Tooltip);
        batchCodesView.AddActionBarItem(aButton);

        batchCodesView.UpdateActionBarItems();
      }
    }
    #endregion

    #region private void EditSelectedBachCode()
    /// <summary>
    /// Show the from for editing batch code properties
    /// </summary>
    private void EditSelectedBachCode()
    {
      AksBatchCodesView batchCodesView = _view as AksBatchCodesView;
      // Nothing happens before the first Activate, because _currentVendor is still null then.
      if ((batchCodesView != null) && (_editBatchCodeFormManager != null) && (_currentVendor != null))
      {
        // show the editBatchCode dialog
        DialogResult dr = _editBatchCodeFormManager.ShowEditBatchCode(_currentVendor);
        // Only OK reloads the list and notifies subscribers; cancelling leaves everything as it
        // was.
        if (dr == DialogResult.OK)
        {
          // refresh the list
          InitializeBatchCodesList();
          // refresh other managers
          FireRefreshBatchCodesEvent();
        }
      }
    }
    #endregion

    #region private void ViewMasterLicense()
    /// <summary>
    /// Show the license of the selected master
    /// </summary>
    private void ViewMasterLicense()
    {
      AksBatchCodesView batchCodesView = _view as AksBatchCodesView;
      if ((batchCodesView != null) && (_masterLicenseFormManager != null))
      {
        IMasterLicense master = batchCodesView.GetSelectedMasterTag() as IMasterLicense;
        // With no selection this does nothing, on both the action-bar path and the double-click
        // path.
        if (master != null)
        {
          // show the master license dialog
          _masterLicenseFormManager.ShowMasterLicense(master.HaspID);
        }
      }
    }
    #endregion        

    #region private void IntroduceBatchCode()
    /// <summary>
    /// Launch the master introduction application
    /// </summary>
    private void IntroduceBatchCode(string inArgument)
    {
      // The argument is passed through unchanged; the action bar always supplies an empty string.
      string parameters = inArgument;

      string absolutePath = Aladdin.Utilities.AksUtils.Rtf.Helpers.BuildAbsoluteAppPath(INTRODUCE_MASTER_PATH);
      // An empty path ends the method without any message.
      if (absolutePath != string.Empty)
      {
        // Verify that the master introduction application is in the application folder
        bool isFileExists = File.Exists(absolutePath);
        if (isFileExists)
        {
          // Invoke the master introduction process...
          AksLunchProcessWrapper dymProcWrapper = new AksLunchProcessWrapper();
          // These handlers can be called off the UI thread, so each one marshals its work onto the
          // view with Invoke.
          dymProcWrapper.ProcessEndedUnexpectedly += IntroduceBatchCodeFailed;
          dymProcWrapper.ProcessStarted += IntroduceBatchCodeStarted;
          dymProcWrapper.ProcessFinished += IntroduceBatchCodeDone;

          // The view stays disabled until IntroduceBatchCodeFailed or IntroduceBatchCodeDone
          // enables it again.
          DisableView();
          dymProcWrapper.StartProcess(absolutePath, parameters);
        }
        else
        {// Missing file.
          string titleAppl = GetResourcesString(HaspSrmStringID.BATCHES_Introduce_Title);
          string title = GetResourcesString(HaspSrmStringID.BATCHES_Introduce_Error);
          ShowErrorMsg(titleAppl, title);
        }
      }
    }
    #endregion

    #region private void ShowErrorMW()
    /// <summary>
    /// Shows the error for an introduction process that ended unexpectedly.
    /// </summary>
    private void ShowErrorMW()
    {
      string titleAppl = GetResourcesString(HaspSrmStringID.BATCHES_MW_Title);
      string title = GetResourcesString(HaspSrmStringID.BATCHES_MW_Error);
      ShowErrorMsg(titleAppl, title);
    }
    #endregion

    #region private void IntroduceBatchCodeStarted(object sender, EventArgs e)
    /// <summary>
    /// Acts only when called off the UI thread, and then disables the view on that thread.
    /// </summary>
    private void IntroduceBatchCodeStarted(object sender, EventArgs e)
    {
      AksBatchCodesView batchCodesView = _view as AksBatchCodesView;
      if ((batchCodesView != null) && (batchCodesView.InvokeRequired))
      {        
        batchCodesView.Invoke(new IntroduceMasterStartedDisableView(DisableView));
      }
    }
    #endregion

    #region private delegate void IntroduceMasterStartedDisableView()
    /// <summary>
    /// These parameterless delegate types give Invoke a concrete type for each target method; all
    /// five have the same signature.
    /// </summary>
    private delegate void IntroduceMasterStartedDisableView();
    #endregion

    #region private void IntroduceBatchCodeFailed(object sender, EventArgs e)
    /// <summary>
    /// Both Invoke calls are synchronous, so the error is shown before the view is enabled again.
    /// </summary>
    private void IntroduceBatchCodeFailed(object sender, EventArgs e)
    {
      AksBatchCodesView batchCodesView = _view as AksBatchCodesView;
      if ((batchCodesView != null) && (batchCodesView.InvokeRequired))
      {        
        batchCodesView.Invoke(new IntroduceMasterFailedShowError(ShowErrorMW));
        batchCodesView.Invoke(new IntroduceMasterFailedEnableView(EnableView));
      }
    }
    #endregion

    #region private delegate void IntroduceMasterFailedShowError()
    private delegate void IntroduceMasterFailedShowError();
    #endregion

    #region private delegate void IntroduceMasterFailedEnableView()
    private delegate void IntroduceMasterFailedEnableView();
    #endregion

    #region private void IntroduceBatchCodeDone(object sender, ProcessEventArgs e) 
    /// <summary>
    /// A ReturnCode of 0 reloads the list and notifies subscribers, while any other code only
    /// enables the view again without a message; both steps run only when InvokeRequired is true.
    /// </summary>
    private void IntroduceBatchCodeDone(object sender, ProcessEventArgs e)
    {
      AksBatchCodesView batchCodesView = _view as AksBatchCodesView;
      if (batchCodesView != null)
      {
        // has errors?        
        if ((e.ReturnCode == 0) && (batchCodesView.InvokeRequired))
        {            
            batchCodesView.Invoke(new IntroduceMasterFinishedRefreshView(InitializeBatchCodesList));
            batchCodesView.Invoke(new IntroduceMasterFinishedRefreshList(FireRefreshBatchCodesEvent));
        }

        if (batchCodesView.InvokeRequired)
        {          
          batchCodesView.Invoke(new IntroduceMasterFinishedRefreshView(EnableView));
        }
      }
    }
    #endregion

    #region private delegate void IntroduceMasterFinishedRefreshView()
    private delegate void IntroduceMasterFinishedRefreshView();
    #endregion

    #region private delegate void IntroduceMasterFinishedRefreshList()
    private delegate void IntroduceMasterFinishedRefreshList();
    #endregion

    #region private void FireRefreshBatchCodesEvent()
    /// <summary>
    /// The view is passed as the sender here, unlike Activate, which passes this manager.
    /// </summary>
    private void FireRefreshBatchCodesEvent()
    {
      if (_refreshBatchCodes != null)
      {
        // Allow Vendor Keys managers to update the Mail notification content
        EventArgs args = new EventArgs();
        _refreshBatchCodes(_view, args);
      }
    }
    #endregion

    #region private void EditMailNotificationProperties()
    private void EditMailNotificationProperties()
    {
      DialogResult dr = DialogResult.None;

      // The mail editor opens only when an SMTP server is already configured or the user
      // configures one first.
      if (IsSmtpDefined())
      {
        AksVendorMailNotificationPropertiesFormManager mailNotificationFormManager = new AksVendorMailNotificationPropertiesFormManager(_appContext);
        dr = mailNotificationFormManager.EditMailNotificationProperties(_currentVendor);

        if (dr == DialogResult.OK)
        {
          // refresh the list
          InitializeBatchCodesList();
          // refresh other managers
          FireRefreshBatchCodesEvent();
        }
      }
    }
    #endregion

    #region private bool IsSmtpDefined()
    private bool IsSmtpDefined()
    {
      // Returns true when a server is already set, or when the user agrees to configure one and
      // closes the settings with OK; a failed SMTP query returns false without a message.
      bool willReturn = false;

      DialogResult dr = DialogResult.None;

      string smtpServer;
      string email;
      string authenticationName;
      string password;
      FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HASPGetSMTPSetup(out smtpServer, out email, out authenticationName, out password);
      if (rc == FdbReturnCode.FDB_SRV_OK)
      {
        // Only the server name decides whether SMTP counts as defined.
        if (string.IsNullOrEmpty(smtpServer))
        {
          willReturn = false;

          dr = ShowQuestionMsg(GetResourcesString(HaspSrmStringID.MAIL_Title_Error), GetResourcesString(HaspSrmStringID.MAIL_SMTP_NotDefined_Question));
          if (dr == DialogResult.Yes)
          {
            AksSystemSettingsFormManager systemSettingsFormManager = new AksSystemSettingsFormManager(_appContext);
            // The settings dialog opens directly on its SMTP tab; OK there counts as success
            // without the setup being read again.
            dr = systemSettingsFormManager.ShowSystemSettings(AksSystemSettingsFormManager.SystemSettingsActiveTab.Smtp);
            if (dr == DialogResult.OK)
            {
              willReturn = true;
            }
          }
        }
        else
        {
          willReturn = true;
        }
      }

      return willReturn;
    }
    #endregion

    #region event handlers
    private void ViewActionBarItemClick(object sender, ActionBarEventArgs e)
    {
      // Param is the boxed int set when the item was built; a null Param and any value not listed
      // below are ignored.
      object parameter = e.Item.Param;

      if (parameter != null)
      {
        int parameterValue = (int) parameter;
        switch (parameterValue)
        {
          case (int)NotifyFade.fmb_IntroduceVendorKey:
            {
              // The introduction program is started with no command-line arguments.
              IntroduceBatchCode(string.Empty);

              break;
            }
          case (int)NotifyFade.fmb_ViewMaterLicense:
            {
              ViewMasterLicense();
              break;
            }
          case (int)NotifyFade.fmb_GetC2V:
            {
              GetMasterC2V();
              break;
            }
          case (int)NotifyFade.fmb_ApplyV2C:
            {
              ApplyMasterV2C();
              break;
            }
          case (int)NotifyFade.fmb_EditBatchProperties:
            {
              EditSelectedBachCode();
              break;
            }
          case (int)NotifyFade.fmb_HaspServerMailProperties:
            {
              EditMailNotificationProperties();
              break;
            }
        }
      }
    }

    private void ViewListItemDblClick(object sender, EventArgs e)
    {
      ViewMasterLicense();
    }

    private void ViewBatchCodeListItemAfterFocus(object sender, EventArgs e)
    {
      InitActionBarItemsBySelectedBatchCode();
    }
    #endregion

    #region private bool IsLocalServerRun()
    /// <summary>
    /// Returns true for "localhost" in any case or for the loopback text. Otherwise it compares the
    /// first DNS address of this computer with that of the logged server, and then falls back to a
    /// case-insensitive name match. For example, a logged server "FACTORY01" on a machine named
    /// "factory01" matches even when DNS lookup fails.
    /// </summary>
    private bool IsLocalServerRun()
    {
      bool willReturn = false;

      string loggedServer = _appContext.ContextInfo.LoggedServer;
      if ((loggedServer.ToLower() == "localhost") || (loggedServer == "127.0.0.1"))
      {
        willReturn = true;
      }
      else
      {
        // Computer from Microsoft.VisualBasic.Devices supplies the local machine name.
        string localServerName = new Computer().Name;

        bool sameIPs = false;
        // Any DNS error is swallowed, which only leaves sameIPs false; the name comparison below
        // still runs.
        try
        {
          if (localServerName != null)
          {
            IPHostEntry localHostEntry = Dns.GetHostEntry(localServerName);
            IPHostEntry loggedHostEntry = Dns.GetHostEntry(loggedServer);
            if ((localHostEntry.AddressList.Length > 0) && (loggedHostEntry.AddressList.Length > 0))
            {
              // Only the first address of each list is compared, so hosts whose address lists are
              // ordered differently count as different.
              if (localHostEntry.AddressList[0].ToString() == loggedHostEntry.AddressList[0].ToString())
              {
                sameIPs = true;
              }
            }
          }
        }
        catch
        {
        }

        // This name check does not depend on DNS and can set sameIPs even after a failed lookup.
        if ((!string.IsNullOrEmpty(loggedServer)) && (!string.IsNullOrEmpty(localServerName)) && (loggedServer.ToLower() == localServerName.ToLower()))
        {
          sameIPs = true;
        }

        if (sameIPs)
        {
          willReturn = true;
        }
      }

      return willReturn;
    }
    #endregion

    #region private void GetMasterC2V()
    /// <summary>
    /// Get the batch C2V file
    /// </summary>
    private void GetMasterC2V()
    {
      AksBatchCodesView batchCodesView = _view as AksBatchCodesView;
      if (batchCodesView != null)
      {
        // The wait cursor is set before the selection is checked and restored at the end in every
        // case.
        SetCursorWait();

        // Create a C2V according to the master ID
        IMasterLicense master = batchCodesView.GetSelectedMasterTag() as IMasterLicense;
        if (master != null)
        {
          // Get C2V from hasp srm server
          string c2V;
          // Get and show the C2V file
          FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspGetMasterC2V(master.HaspID, out c2V);
          if (rc == FdbReturnCode.FDB_SRV_OK)
          {
            // A successful return code with a null C2V is still reported as an error.
            if (c2V != null)
            {
              SaveC2VFile(c2V);
            }
            else
            {
              ShowErrorMsg(FactorySrmResultMapper.Translate(rc), GetResourcesString(HaspSrmStringID.BATCHES_Get_Master_C2V), GetResourcesString(HaspSrmStringID.BATCHES_Get_Master_C2V_Error));
            }
          }
          else
          {
            ShowErrorMsg(FactorySrmResultMapper.Translate(rc), GetResourcesString(HaspSrmStringID.BATCHES_Get_Master_C2V), GetResourcesString(HaspSrmStringID.BATCHES_Get_Master_C2V_Error));
          }
        }

        SetCursorBack();
      }
    }

    private void SaveC2VFile(string inC2V)
    {
      // The user picks the target file; cancelling or an empty file name writes nothing.
      SaveFileDialog dialog = new SaveFileDialog();
      dialog.Filter = GetResourcesString(HaspSrmStringID.FILES_C2V_Filter);
      dialog.Title = GetResourcesString(HaspSrmStringID.BATCHES_Get_Master_C2V);
      dialog.RestoreDirectory = true;
      DialogResult dr = dialog.ShowDialog();

      if (dr == DialogResult.OK && dialog.FileName != "")
      {
        // Get the stream
        FileStream stream = (FileStream)dialog.OpenFile();
        StreamWriter c2VWriter = new StreamWriter(stream);
        c2VWriter.Write(inC2V);
        // Closing the writer flushes the C2V text into the file.
        c2VWriter.Close();

        // show where we saved...
        ShowInfoMsg(GetResourcesString(HaspSrmStringID.MSNB_BatchCodes), string.Format(GetResourcesString(HaspSrmStringID.BATCHES_C2V_Generated), dialog.FileName));

        stream.Close();
      }
    }
    #endregion

    #region private void ApplyMasterV2C()
    /// <summary>
    /// Apply batch V2C file
    /// </summary>
    private void ApplyMasterV2C()
    {
      string v2C;
      // The file is read before any master is checked, and cancelling ends the method here.
      DialogResult dr = GetV2CFile(out v2C);

      if (dr == DialogResult.OK)
      {
        SetCursorWait();

        // Apply the v2c for the selected master
        AksBatchCodesView batchCodesView = _view as AksBatchCodesView;
        if (batchCodesView != null)
        {
          IMasterLicense master = batchCodesView.GetSelectedMasterTag() as IMasterLicense;
          if (master != null)
          {
            string errMsg;
            // The key id is read from the V2C content, and a value of 0 is reported as a corrupted
            // file.
            ulong kidFromFile = RuntimeEnvrionment.GetKeyIdFromV2C(v2C);
            if (kidFromFile == 0)
            {
              errMsg = String.Format(GetResourcesString(HaspSrmStringID.BATCHES_Apply_Master_V2C_Error), GetResourcesString(HaspSrmStringID.BATCHES_Corrupted_V2C));
              ShowErrorMsg(GetResourcesString(HaspSrmStringID.BATCHES_Apply_Master_V2C), errMsg);
            }
            else
            {
              // The id's decimal text must equal HaspID exactly; for example, id 12345 must match
              // "12345".
              if (kidFromFile.ToString() == master.HaspID)
              { // Check if v2c belongs to selected master
                FdbReturnCode rc = _appContext.ContextInfo.HaspSrmDB.HaspApplyMasterV2C(v2C);
                if (rc == FdbReturnCode.FDB_SRV_OK)
                {
                  // activate is the right function to refresh the view
                  Activate();

                  // ...and Inform the v2c was applied properly:
                  ShowInfoMsg(GetResourcesString(HaspSrmStringID.BATCHES_Apply_Master_V2C), GetResourcesString(HaspSrmStringID.BATCHES_Apply_Master_V2C_Succeed));
                }
                else
                {
                  ShowErrorMsg(FactorySrmResultMapper.Translate(rc), GetResourcesString(HaspSrmStringID.BATCHES_Apply_Master_V2C), GetResourcesString(HaspSrmStringID.BATCHES_Apply_Master_V2C_Error));
                }
              }
              else
              {
                errMsg = String.Format(GetResourcesString(HaspSrmStringID.BATCHES_Apply_Master_V2C_Error), GetResourcesString(HaspSrmStringID.BATCHES_V2C_Not_Belong_To_Selected_Master));
                ShowErrorMsg(GetResourcesString(HaspSrmStringID.BATCHES_Apply_Master_V2C), errMsg);
              }
            }
            SetCursorBack();
          }
        }
      }
    }

    /// <summary>
    /// Returns the dialog result; outV2C stays empty unless the result is OK.
    /// </summary>
    private static DialogResult GetV2CFile(out string outV2C)
    {
      outV2C = string.Empty;
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = GetResourcesString(HaspSrmStringID.FILES_V2C_Filter);
      openFileDialog.Title = GetResourcesString(HaspSrmStringID.BATCHES_Apply_Master_V2C);
      openFileDialog.RestoreDirectory = true;
      DialogResult dr = openFileDialog.ShowDialog();
      if (dr == DialogResult.OK)
      {
        // The whole file is read as text.
        StreamReader v2CReader = new StreamReader(openFileDialog.FileName);
        outV2C = v2CReader.ReadToEnd();
        v2CReader.Close();
      }

      return dr;
    }
    #endregion

    #region private static bool IsMasterLocal(IMasterLicense inMaster)
    private static bool IsMasterLocal(IMasterLicense inMaster)
    {
      bool isLocal = false;
      if (inMaster.Ip == "127.0.0.1")
      {
        isLocal = true;
      }
      return isLocal;
    }
    #endregion

    #region private static DateTime GetDateTimeFromCreationDate(string inCreationDate)
    /// <summary>
    /// Parses using the current culture's rules and returns default(DateTime) when parsing fails.
    /// </summary>
    private static DateTime GetDateTimeFromCreationDate(string inCreationDate)
    {
      DateTime outCreationDate;
      if (DateTime.TryParse(inCreationDate, out outCreationDate))
      {
        return outCreationDate;
      }

      return default(DateTime);
    }
    #endregion
        
    #region internal references
    /// <summary>
    /// These base-class overrides do no work for this view, and the sort-order string is empty.
    /// </summary>
    protected override void view_PageChangedEvent(object sender, EventArgs e)
    {
    }

    protected override void InitializeData()
    {
    }

    protected override string GetSortingOrderString(int columnId)
    {
      return String.Empty;
    }
    #endregion
  }
}

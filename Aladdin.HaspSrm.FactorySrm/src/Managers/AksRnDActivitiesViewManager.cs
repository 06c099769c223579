/*
 * Drives the R&D activities screen, listing the current vendor's logged activities and running
 * four action-bar commands: provisional orders, exporting definitions, RUS branding and generating
 * an RTE installer. Activate and any command that ends with an OK dialog rebuild the list from the
 * database. RUS branding runs in two stages. An external HTML editor is launched first, and its
 * completion events arrive off the UI thread. The handlers then generate the RUS update, brand the
 * output file and log an activity, with every view change marshalled back through the view's
 * Invoke. The fields hold the file paths and the message text carried between those two stages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Aladdin.HaspSrm.FactorySrm.Views;

using Aladdin.VendorCenter.FactoryDB;

using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;

using Aladdin.Utilities.AksUtils.Rtf;

using Aladdin.CustomControls;
using static Aladdin.CustomControls.ActionBar;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class AksRnDActivitiesViewManager : AksViewManagerBase
    {
        /// <summary>
        /// The editor executable's file name; RusBranding resolves it against the application
        /// folder.
        /// </summary>
        private const string HTML_EDITOR = "htmleditor.exe";
        /// <summary>
        /// The HTML file name; RusBranding places it in the reports data folder, passes it to the
        /// editor, and then hands it to the branding step.
        /// </summary>
        private const string HTML_FILE = "hasprus.html";

        /// <summary>
        /// Filled by the database call on each list rebuild; it may stay null or empty if the call
        /// fails.
        /// </summary>
        private List<IRnDActivity> _activities;
        /// <summary>
        /// Captured in Activate; InitializeRnDActivitiesList and InitActionBarItems read it, so
        /// Activate must run before either of them.
        /// </summary>
        private IVendor _currentVendor;

        /// <summary>
        /// Set in RusBranding and read later in HtmlEditorDone, which runs after the editor process
        /// exits.
        /// </summary>
        private string _htmlFilePath = string.Empty;
        private string _rusOutputFilePath = string.Empty;
        /// <summary>
        /// The message shown when RUS branding ends. Each stage overwrites it, so the last stage
        /// reached decides what the user sees.
        /// </summary>
        private string _rusErrorMessage = string.Empty;

        #region C-tor
        /// <summary>
        /// The base class receives a new view, and the manager subscribes to that view's action-bar
        /// clicks so each item's Param can be dispatched.
        /// </summary>
        public AksRnDActivitiesViewManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksRnDActivitiesView())
        {
            AksRnDActivitiesView view = _view as AksRnDActivitiesView;
            if (view != null)
            {
                view.ActionBarItemClick += new ActionBarItemClickEventHandler(ViewActionBarItemClick);
            }
            // The default RUS message covers the case where the editor path cannot be resolved.
            _rusErrorMessage = GetResourcesString(HaspSrmStringID.RND_View_RUS_Error_Message_Cant_Find);
        }
        #endregion

        #region IAksViewManager
        public override void Activate()
        {
            // The vendor is taken fresh on each activation so the list and the enabled state of
            // the Export item follow the current vendor.
            _currentVendor = _appContext.ContextInfo.CurrentVendor;
            InitializeRnDActivitiesList();
        }
        #endregion

        //Sets the cursor to its waiting state
        private void SetWaitingMode()
        {
            SetCursorWait();
        }

        //Sets the cursor to its back state
        private void UnSetWaitingMode()
        {
            SetCursorBack();
        }

        #region R&D Activities List
        /// <summary>
        /// The view is cleared and repopulated between BeginAddActivities and EndAddActivities. The
        /// cursor is restored before any load error is shown, so the error dialog does not appear
        /// under a wait cursor.
        /// </summary>
        private void InitializeRnDActivitiesList()
        {
            AksRnDActivitiesView view = _view as AksRnDActivitiesView;
            SetCursorWait();
            if (view != null)
            {
                view.ClearAllActivities();
                view.BeginAddActivities();
            }
            // The return code is kept until the end; any rows that did come back are still shown
            // before the error is reported.
            FdbReturnCode ret = _appContext.ContextInfo.HaspSrmDB.HASPGetActivityList(_currentVendor.VendorID, out _activities);
            if ((_activities != null) && (_activities.Count > 0))
            {
                foreach (IRnDActivity actitvity in _activities)
                {
                    DateTime dateTime = GetDateTimeFromCreationDate(actitvity.CreationDate);
                    string dateString = dateTime.ToString();
                    if (view != null)
                    {
                        // The stored type ID is cast to the Activities enum to look up its display
                        // text.
                        view.AddRnDActivity(dateString, GetActivityNameByID((ServerSideTextStrings.Activities)actitvity.ActivityTypeID), actitvity);
                    }
                }
            }
            if (view != null)
            {
                // Row 0 is selected whether or not any rows were added.
                view.SetSelectedRnDActivityByIndex(0);
                view.EndAddActivities();
            }
            InitActionBarItems();
            SetCursorBack();

            // The error appears only after the view is rebuilt and the action bar is reset.
            if (ret != FdbReturnCode.HR_SUCCESS)
            {
                string errorTitle = GetResourcesString(HaspSrmStringID.RND_View_Load_Error_Title);
                string errorMessage = GetResourcesString(HaspSrmStringID.RND_View_Load_Error_Message);
                ShowErrorMsg(FactorySrmResultMapper.Translate(ret), errorTitle, errorMessage);
            }
        }

        /// <summary>
        /// On unparsable input, TryParse leaves dt at DateTime.MinValue, so such rows show that
        /// minimum date rather than failing.
        /// </summary>
        private static DateTime GetDateTimeFromCreationDate(string inCreationDate)
        {
            DateTime dt;
            DateTime.TryParse(inCreationDate, out dt);
            return dt;
        }

        private static string GetActivityNameByID(ServerSideTextStrings.Activities inActivityTypeID)
        {
            return ServerSideTextStrings.GetActivityString(inActivityTypeID);
        }
        #endregion

        #region R&D Functions
        /// <summary>
        /// The action bar is rebuilt from scratch on every list refresh. Each item's Param (0 to 3)
        /// is the key that ViewActionBarItemClick switches on, so the two must stay in step.
        /// </summary>
        private void InitActionBarItems()
        {
            AksRnDActivitiesView view = _view as AksRnDActivitiesView;
            if (view != null)
            {
                //Clear
                view.ClearActionBarItems();
                //Create
                Image image = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.BundleProvisionalProducts);
                Image exportImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Export);
                Image rusImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.RUSBranding);
                Image generateInstallerImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.GenerateRteInstaller);
                //Add
                ActionBarItem item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_BundleProvisional), image, 0);
                item.ItemEnabled = true;
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_BundleProvisional_Tooltip);
                view.AddActionBarItem(item);
                item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_ExportDefinitions), exportImage, 1);
                // Export is enabled only when the vendor has features; for example, a
                // FeaturesCount of 0 greys it out.
                item.ItemEnabled = (_currentVendor.FeaturesCount > 0);
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_ExportDefinitions_Tooltip);
                view.AddActionBarItem(item);
                item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_RUSBranding), rusImage, 2);
                item.ItemEnabled = true;
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_RUSBranding_Tooltip);
                view.AddActionBarItem(item);
                item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_GenerateRTEInstaller), generateInstallerImage, 3);
                item.ItemEnabled = true;
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_GenerateRTEInstaller_Tooltip);
                view.AddActionBarItem(item);
                //Update
                view.UpdateActionBarItems();
            }
        }

        /// <summary>
        /// The boxed Param is unboxed as an int; values outside the cases fall through with no
        /// action.
        /// </summary>
        private void ViewActionBarItemClick(object sender, ActionBarEventArgs e)
        {
            object param = e.Item.Param;
            if (param != null)
            {
                int n = (int)param;
                switch (n)
                {
                    case 0: CreateNewProvisionalOrder(); break;
                    case 1: ExportAllFeatures(); break;
                    case 2: RusBranding(); break;
                    case 3: GenerateRTEInstaller(); break;
                    case 4: ShowManualClientActivation(); break;
                }
            }
        }

        /// <summary>
        /// The list is refreshed only when the dialog returns OK, so a new provisional activity
        /// shows up.
        /// </summary>
        private void CreateNewProvisionalOrder()
        {
            PrilerenProvisionalOrderFormManager mgr = new PrilerenProvisionalOrderFormManager(_appContext);
            DialogResult result = mgr.CreateNewProvisionalOrder();
            if (result == DialogResult.OK)
            {
                InitializeRnDActivitiesList();
            }
        }

        /// <summary>
        /// The vendor is read again from the context rather than from _currentVendor, so a null
        /// vendor simply skips the export.
        /// </summary>
        private void ExportAllFeatures()
        {
            IVendor currentVendor = _appContext.ContextInfo.CurrentVendor;
            if (currentVendor != null)
            {
                List<IFeature> features;
                List<IFeature> filteredFeatures;
                currentVendor.GetFeatures(out features);
                List<IProduct> products;
                List<IProduct> filteredProducts;
                currentVendor.GetProducts(out products);

                //Filter out Legacy, Seat and Cold feartures
                if (features != null)
                {
                    // Only features whose version is HaspSrmContainer are passed on to export.
                    filteredFeatures = new List<IFeature>();
                    foreach (IFeature feat in features)
                    {
                        if (feat.Version == FeatureVersions.HaspSrmContainer)
                        {
                            filteredFeatures.Add(feat);
                        }
                    }
                    filteredProducts = new List<IProduct>();
                    // Only products of type ProductTypeFromFile are passed on.
                    foreach (IProduct prod in products)
                    {
                        if (prod.Type == ProductType.ProductTypeFromFile)
                        {
                            filteredProducts.Add(prod);
                        }
                    }
                    PrilerenExportFormManager mgr = new PrilerenExportFormManager(_appContext);
                    DialogResult result = mgr.ShowExport(filteredFeatures, filteredProducts, currentVendor);
                    if (result == DialogResult.OK)
                    {
                        InitializeRnDActivitiesList();
                    }
                }
                else
                {
                    // A null feature list is reported as the vendor having no features.
                    string errorTitle = GetResourcesString(HaspSrmStringID.RND_View_Export_Error_Title);
                    string errorMessage = GetResourcesString(HaspSrmStringID.RND_View_Export_Error_Message);
                    ShowErrorMsg(FactorySrmResultMapper.Translate(FdbReturnCode.HR_FDB_NO_FEATURES_IN_VENDOR), errorTitle, errorMessage);
                }
            }
        }

        //RUS Branding implementation
        private void RusBranding()
        {
            // The value 100 is a nonzero sentinel. If the editor path comes back empty, no process
            // is started, ret stays 100, and the "can't find" message set just below is shown.
            int ret = 100;
            AksRUSBrandingFileFormManager mgr = new AksRUSBrandingFileFormManager(_appContext);
            DialogResult result = mgr.ShowRUSBrandingFile();
            if (result == DialogResult.OK)
            {
                // The output path chosen in the dialog is kept for HtmlEditorDone, which runs
                // after the editor exits.
                _rusOutputFilePath = mgr.FilePath;
                _rusErrorMessage = GetResourcesString(HaspSrmStringID.RND_View_RUS_Error_Message_Cant_Find);
                string htmlEditorAppPath = Helpers.BuildAbsoluteAppPath(HTML_EDITOR);
                _htmlFilePath = Helpers.BuildAbsoluteAppDataPath(HTML_FILE, Helpers.DataFoldersType.ReportsDir);
                // The path is quoted so the editor receives it as one argument even if it contains
                // spaces.
                string parameters = "\"" + _htmlFilePath + "\"";

                if (htmlEditorAppPath != string.Empty)
                {
                    // The handlers are attached before StartProcess so that start, finish and
                    // unexpected-end events can reach this manager.
                    AksLunchProcessWrapper helper = new AksLunchProcessWrapper();
                    helper.ProcessFinished += new AksLunchProcessWrapper.ProcessFinishedEventHandler(HtmlEditorDone);
                    helper.ProcessStarted += HtmlEditorStarted;
                    helper.ProcessEndedUnexpectedly += HtmlEditorEndedUnexpectedly;
                    ret = helper.StartProcess(htmlEditorAppPath, parameters);
                    // A nonzero start code, for example 5, is formatted into the "can't start"
                    // message and shown right away.
                    if (ret != 0)
                    {
                        _rusErrorMessage = GetResourcesString(HaspSrmStringID.RND_View_RUS_Error_Message_Cant_Start);
                        _rusErrorMessage = string.Format(_rusErrorMessage, ret);
                    }
                    else
                    {
                        // The wait cursor stays on until HandleRusEnded or the ReturnCode == 1
                        // path clears it.
                        SetWaitingMode();
                    }
                }

                if (ret != 0)
                {
                    string errorTitle = GetResourcesString(HaspSrmStringID.RND_View_RUS_Error_Title);
                    ShowErrorMsg(errorTitle, _rusErrorMessage);
                }
            }
        }

        private delegate void SetCursorWaiting();
        /// <summary>
        /// This does something only when called from a non-UI thread, and then it runs
        /// SetWaitingMode on the view's thread.
        /// </summary>
        private void SetCursorWaitFromThread()
        {
            AksRnDActivitiesView view = _view as AksRnDActivitiesView;
            if (view != null)
            {
                if (view.InvokeRequired)
                {
                    view.Invoke(new SetCursorWaiting(SetWaitingMode));
                }
            }
        }

        /// <summary>
        /// Runs after the editor exits. Each stage first sets _rusErrorMessage to its own failure
        /// text and replaces it only on success. For example, a nonzero editor code leaves the
        /// "failed HTML" message, and a database failure leaves "failed" formatted with that error.
        /// </summary>
        private void HtmlEditorDone(object sender, ProcessEventArgs e)
        {
            SetCursorWaitFromThread();
            bool bRusEnded = false;
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;
            _rusErrorMessage = GetResourcesString(HaspSrmStringID.RND_View_RUS_Error_Message_Failed_Html);
            _rusErrorMessage = string.Format(_rusErrorMessage, e.ReturnCode);
            if (e.ReturnCode == 0 && vendor != null)
            {
                string generate;
                FdbReturnCode ret = _appContext.ContextInfo.HaspSrmDB.HaspGenerateRUSUpdate(vendor, out generate);
                FactorySrmResult result = FactorySrmResultMapper.Translate(ret);
                string errorMessage = FactorySrmResultMapper.ErrorMessage(result);
                _rusErrorMessage = GetResourcesString(HaspSrmStringID.RND_View_RUS_Error_Message_Failed);
                _rusErrorMessage = string.Format(_rusErrorMessage, errorMessage);
                // Branding goes ahead only if the database succeeded and returned non-empty
                // generate data.
                if (ret == FdbReturnCode.HR_SUCCESS && generate != string.Empty)
                {
                    AksRusBranding rusBranding = new AksRusBranding(_rusOutputFilePath);
                    // The vendor identifier is cast to uint for the branding call, together with
                    // the edited HTML and the generated data.
                    AksRusBranding.RusBrandingError err = rusBranding.BrandRusCustom((uint)vendor.VendorIdentifier, _htmlFilePath, generate);
                    result = FactorySrmResultMapper.Translate(err);
                    errorMessage = FactorySrmResultMapper.ErrorMessage(result);
                    _rusErrorMessage = GetResourcesString(HaspSrmStringID.RND_View_RUS_Error_Message_Failed);
                    _rusErrorMessage = string.Format(_rusErrorMessage, errorMessage);
                    if (err == AksRusBranding.RusBrandingError.RUS_BRANDING_OK)
                    {
                        bRusEnded = true;
                        // The BrandingRUS activity is logged only after branding succeeds, so the
                        // refreshed list shows it.
                        _appContext.ContextInfo.HaspSrmDB.HaspInsertActivity(vendor.VendorID, (int)ServerSideTextStrings.Activities.BrandingRUS);
                        // The path is split at the last separator. For example, C:\out\rus.exe
                        // gives the file name rus.exe and the folder C:\out for the success
                        // message.
                        string fileName = _rusOutputFilePath.Substring(_rusOutputFilePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                        string dirName = _rusOutputFilePath.Remove(_rusOutputFilePath.LastIndexOf(Path.DirectorySeparatorChar));
                        _rusErrorMessage = GetResourcesString(HaspSrmStringID.RND_View_RUS_Error_Message_Succeed);
                        _rusErrorMessage = string.Format(_rusErrorMessage, fileName, dirName);
                    }
                }
            }
            // An editor exit code of 1 only clears the wait cursor and re-enables the view, with
            // no message and no list refresh.
            if (e.ReturnCode == 1)
            {
                AksRnDActivitiesView view = _view as AksRnDActivitiesView;
                if (view != null)
                {
                    view.Invoke(new UnSetCursorWaiting(UnSetWaitingMode));
                    view.Invoke(new RusBrandingFailedEnableView(EnableTheApplication));
                }    
            }
            else
            {
                HandleRusEnded(bRusEnded);
            }
        }

        delegate void UnSetCursorWaiting();
        /// <summary>
        /// Each step is sent to the view's thread in order: restore the cursor, refresh and show
        /// success (or show failure), then re-enable the view. These steps run only when
        /// InvokeRequired is true.
        /// </summary>
        private void HandleRusEnded(bool inSuccess)
        {
            AksRnDActivitiesView view = _view as AksRnDActivitiesView;
            if (view != null)
            {
                if (view.InvokeRequired)
                {
                    view.Invoke(new UnSetCursorWaiting(UnSetWaitingMode));
                    if (inSuccess)
                    {
                        view.Invoke(new RusBrandingFinishedRefreshView(InitializeRnDActivitiesList));
                        view.Invoke(new RusBrandingFinishedShowMsg(MessageBoxSuccess));
                    }
                    else
                    {
                        view.Invoke(new RusBrandingFinishedShowMsg(MessageBoxFailed));
                    }
                    view.Invoke(new RusBrandingFailedEnableView(EnableTheApplication));
                }
            }
        }

        /// <summary>
        /// The "failed branding" message replaces any earlier text before the failure path runs.
        /// </summary>
        private void HtmlEditorEndedUnexpectedly(object sender, EventArgs e)
        {
            _rusErrorMessage = GetResourcesString(HaspSrmStringID.RND_View_RUS_Error_Message_Failed_Branding);
            HandleRusEnded(false);
        }

        delegate void RusBrandingFinishedRefreshView();
        delegate void RusBrandingFinishedShowMsg();
        private void MessageBoxSuccess()
        {
            RusEndedShowMessageBox(true);
        }

        private void MessageBoxFailed()
        {
            RusEndedShowMessageBox(false);
        }

        /// <summary>
        /// The title comes from the error-title resource even on success; success uses the asterisk
        /// icon, and failure uses the error icon.
        /// </summary>
        private void RusEndedShowMessageBox(bool inSuccess)
        {
            string errorTitle = GetResourcesString(HaspSrmStringID.RND_View_RUS_Error_Title);
            if (inSuccess)
            {
                ShowAsteriskMsg(errorTitle, _rusErrorMessage);
            }   
            else
            {
                ShowErrorMsg(errorTitle, _rusErrorMessage);
            }
        }

        delegate void RusBrandingFailedEnableView();
        private void EnableTheApplication()
        {
            EnableView();
        }

        delegate void RusBrandingStartedDisableView();
        private void DisableTheApplication()
        {
            DisableView();
        }

        /// <summary>
        /// The view is disabled on its own thread while the editor runs, and HandleRusEnded or the
        /// ReturnCode == 1 path enables it again.
        /// </summary>
        private void HtmlEditorStarted(object sender, EventArgs e)
        {
            AksRnDActivitiesView view = _view as AksRnDActivitiesView;
            if (view != null)
            {
                if (view.InvokeRequired)
                {
                    view.Invoke(new RusBrandingStartedDisableView(DisableTheApplication));
                }
            }
        }

        /// <summary>
        /// After an OK dialog, the CustomizeRTE activity is logged before the refresh so the new
        /// row appears in the list.
        /// </summary>
        private void GenerateRTEInstaller()
        {
            AksRteInstallerFormManager mgr = new AksRteInstallerFormManager(_appContext);
            DialogResult result = mgr.ShowRteInstaller();
            if (result == DialogResult.OK)
            {
                _appContext.ContextInfo.HaspSrmDB.HaspInsertActivity(_appContext.ContextInfo.CurrentVendor.VendorID, (int)ServerSideTextStrings.Activities.CustomizeRTE);
                InitializeRnDActivitiesList();
            }
        }

        /// <summary>
        /// Reached only by Param 4, which InitActionBarItems does not create.
        /// </summary>
        private void ShowManualClientActivation()
        {
            AksManualClientActivationFormManager mgr = new AksManualClientActivationFormManager(_appContext);
            mgr.ShowManualClientActivation();
        }
        #endregion

        /// <summary>
        /// Page changes need no handling on this view.
        /// </summary>
        protected override void view_PageChangedEvent(object sender, EventArgs e)
        {
            ;
        }

        #region Implementation of abstract methods AksViewManagerBase
        protected override void InitializeData()
        {
            ;
        }

        /// <summary>
        /// Returns an empty string for every column.
        /// </summary>
        protected override string GetSortingOrderString(int columnId)
        {
            return string.Empty;
        }
        #endregion
    }
}

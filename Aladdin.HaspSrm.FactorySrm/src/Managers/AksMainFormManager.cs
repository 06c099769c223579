/*
 * Runs the application's main window: it builds the side mission bar from the user's permission
 * bits, fills the vendor selector from the database, and swaps the central view when an item or
 * menu entry is chosen. The constructors store the user's authorization mask and subscribe to the
 * form's events. Show must then build the mission bar and vendor list before it selects a vendor
 * and displays the form. Mission bar clicks and menu entries go through SwitchCurrentView into
 * ActivateView. ActivateView creates each view's manager on first use and caches it in a field
 * until RenewViews drops them all. The shared _currentViewID drives refresh, paging arrows,
 * context help and reactivation after dialogs or vendor changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Aladdin.CustomControls;
using Aladdin.Utilities.Settings;

using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Views;

using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.HaspSrm.HelpLib;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// ControlManager for the Main application form
    /// </summary>
    public class AksMainFormManager : AksPersistentFormManager
    {
        #region Members

        /// <summary>
        /// Permission bit mask of the logged-in user, tested against FDBPERMISIONS flags with a
        /// bitwise AND; it decides which mission bar items and menu entries are enabled.
        /// </summary>
        int _currentUserAuthorizations;

        Image _batchcodesIcon;

        AksBatchCodeViewManager _batchCodeViewManager;
        /// <summary>
        /// Id of the view on screen, read by refresh, arrows, help and ReloadView. Its default
        /// value 0 equals ViewId.Splash, so before any item is clicked every one of those paths
        /// treats the splash screen as current.
        /// </summary>
        ViewId _currentViewID;
        /// <summary>
        /// Name of the last clicked mission bar item; ReloadView uses it to restore the highlighted
        /// item after the bar is rebuilt.
        /// </summary>
        string _currentSelectedItemName = String.Empty;
        Image _customersIcon;
        AksCustomersViewManager _customersViewManager;
        AksFeaturesViewManager _featuresViewManager;

        MissionBarItem _itemBatchCodes;
        MissionBarItem _itemCustomers;
        MissionBarItem _itemLicensedFeatures;
        MissionBarItem _itemOrderTaking;
        MissionBarItem _itemProductionQueue;
        MissionBarItem _itemReports;
        MissionBarItem _itemRnDActivities;
        MissionBarItem _itemSchedules;
        MissionBarItem _itemSellableProducts;
        MissionBarItem _itemUsers;
        MissionBarItem _itemChanel;

        Image _licensedFeaturesIcon;

        AksMainForm _mainForm;

        Image _orderTakingIcon;
        AksOrderTakingViewManager _orderTakingViewManager;

        Image _productionQueueIcon;
        AksProductionQueueViewManager _productionQueueViewManager;

        Image _reportsIcon;
        AksReportsViewManager _reportsViewManager;

        Image _rndActivitiesIcon;
        AksRnDActivitiesViewManager _rnDActivitiesViewManager;

        Image _schedulesIcon;
        AksSchedulesViewManager _schedulesViewManager;

        /// <summary>
        /// Position of the current vendor in the vendor selector, set by InitVendorsList and
        /// applied by Show; if no loaded vendor matches the current one, the previous value is
        /// kept.
        /// </summary>
        int _selectedVendorIndex = 0;
        Image _sellableProductsIcon;
        AksSellableProductsViewManager _sellableProductsViewManager;
        AksSplashViewManager _splashViewManager;
        Image _usersItemIcon;
        AksUsersViewManager _usersViewManager;

        Image _chanelsViewIcon;
        AksDistributionChanelsViewManager _chanelsViewManager;

        #endregion

        #region Construction

        /// <summary>
        /// Ctor
        /// </summary>
        protected AksMainFormManager()
        {

        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="inApplicationContext">Application context</param>
        public AksMainFormManager(MainAppContext inApplicationContext) :
            base(inApplicationContext, new AksMainForm())
        {
            // Construct subscribes to the form's events through _mainForm, so it must run after
            // the base constructor has stored the form; the authorization mask is read afterwards
            // and only used once the mission bar or menu is built.
            Construct();
            _currentUserAuthorizations = inApplicationContext.ContextInfo.UserAuthorizations;
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="inApplicationContext">Application context</param>
        /// <param name="inAksForm">AksForm instance</param>
        public AksMainFormManager(MainAppContext inApplicationContext, AksForm inAksForm) :
            base(inApplicationContext, inAksForm)
        {
            Construct();
            _currentUserAuthorizations = inApplicationContext.ContextInfo.UserAuthorizations;
        }

        /// <summary>
        /// Update User Authorization
        /// </summary>
        /// <param name="inApplicationContext">Application context</param>
        public void UpdateUserAuthorization(MainAppContext inApplicationContext)
        {
            // Only replaces the stored mask; already built mission bar items and menu states keep
            // their old enablement until InitMissionBar or InitializeMenu run again, for example
            // through ReloadView.
            _currentUserAuthorizations = inApplicationContext.ContextInfo.UserAuthorizations;
        }
        
        /// <summary>
        /// Ctor's helper function
        /// </summary>
        private void Construct()
        {
            // The typed reference is taken only when the managed form really is an AksMainForm;
            // every later call on main-form specific members goes through it.
            if (_managedForm is AksMainForm)
            {
                _mainForm = _managedForm as AksMainForm;
            }

            RegisterToFormEvents();
        }

        /// <summary>
        /// Register to the main form events
        /// </summary>
        private void RegisterToFormEvents()
        {
            // Each form event is routed to a handler in this manager. RefreshButtonClicked is
            // bound directly to RefreshView, which therefore has to keep the RefreshEventHandler
            // signature.
            _mainForm.HelpMainFormClick += new EventHandler(MainFormHelpMainFormClick);
            _mainForm.HelpMainMenuClick += new EventHandler(MainFormHelpMainMenuClick);
            _mainForm.HelpAboutMenuClick += new EventHandler(MainFormHelpAboutMenuClick);
            _mainForm.ReloginMenuClicked += new EventHandler(MainFormReloginMenuClicked);
            _mainForm.UserPreferencesMenuClicked += new EventHandler(MainFormUserPreferencesMenuClicked);
            _mainForm.SystemSettingsMenuClicked += new EventHandler(MainFormSystemSettingsMenuClicked);
            _mainForm.ExitMenuClicked +=new EventHandler(MainFormExitMenuClicked);
            _mainForm.FileMenuClicked +=new EventHandler(MainFormFileMenuClicked);
            _mainForm.MissionBarItemClick += new MissionBar.MissionBarItemClickEventHandler(MainFormMissionBarItemClick);
            _mainForm.VendorItemChanged += new EventHandler(MainFormVendorItemChanged);
            _mainForm.Resize += new EventHandler(MainFormResize);
            _mainForm.RefreshButtonClicked += new RefreshEventHandler(RefreshView);
            _mainForm.LeftArrowClickEvent += new EventHandler(MainFormLeftArrowClickEvent);
            _mainForm.RightArrowClickEvent += new EventHandler(MainFormRightArrowClickEvent);
        }

        /// <summary>
        /// Sets current instance of AksMainFormManager as the application main form
        /// </summary>
        public virtual void SetAsMainApplicationForm()
        {
            // Hands the managed form to the application context only when both objects exist;
            // otherwise the call does nothing.
            if (_appContext != null && _managedForm != null)
            {
                _appContext.MainForm = _managedForm;
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Initializes and shows the main form
        /// </summary>
        public override void Show()
        {
            // Order matters: InitVendorsList sets _selectedVendorIndex, which
            // SelectVendorItemByIndex then applies, and the mission bar is populated before the
            // form becomes visible.
            if (_managedForm != null)
            {
                InitMissionBar();
                InitVendorsList();
                AksToolbox.InitializeVisibleLicense();
                _mainForm.SelectVendorItemByIndex(_selectedVendorIndex);
                InitializeMenu();
                _managedForm.Show();
            }
        }
        
        #endregion
        
        /// <summary>
        /// Initialize all menu items
        /// </summary>
        private void InitializeMenu()
        {
            if (_mainForm != null)
            {
                // Menu items are enabled only for users holding the PUBLISHER bit; any other mask
                // value leaves them disabled. For example, a mask with only REPORTER set gives 0
                // after the AND, so isEnabled is false.
                bool isEnabled = ((_currentUserAuthorizations & (int)FDBPERMISIONS.PUBLISHER) != 0);
                _mainForm.EnableMenuItems(isEnabled);
            }
        }

        /// <summary>
        /// Passing null clears the title image, which the splash and fallback views rely on.
        /// </summary>
        private void SetTitleImage(Image inImage)
        {
            if (_mainForm != null)
            {
                _mainForm.SetTitleImage = inImage;
            }
        }

        /// <summary>
        /// Rebuilds all five mission bar categories from scratch on every call, creating new items
        /// whose enabled state comes from the current authorization mask. Each item's Param is a
        /// ViewId, which MainFormMissionBarItemClick casts back to choose the view.
        /// </summary>
        public virtual void InitMissionBar()
        {
            MissionBarCategory licensingPlanCategory = new MissionBarCategory(
                AksToolbox.GetString(HaspSrmStringID.MSNB_LicensingPlan));
            MissionBarCategory productionCategory = new MissionBarCategory(
                AksToolbox.GetString(HaspSrmStringID.MSNB_Production));
            MissionBarCategory maintenanceSupportCategory = new MissionBarCategory(
                AksToolbox.GetString(HaspSrmStringID.MSNB_MaintenanceAndSupport));
            MissionBarCategory setupCategory = new MissionBarCategory(
                AksToolbox.GetString(HaspSrmStringID.MSNB_Setup));
            MissionBarCategory reportsCategory = new MissionBarCategory(
                AksToolbox.GetString(HaspSrmStringID.MSNB_Reports));

            _licensedFeaturesIcon =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.LicensedFeatures);
            _sellableProductsIcon =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.SellableProducts);
            _orderTakingIcon =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.OrderTaking);
            _productionQueueIcon =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.ProductionQueue);
            _rndActivitiesIcon =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.RnDActivities);
            _usersItemIcon =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.Users);
            _customersIcon =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.Customers);
            _batchcodesIcon =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.Vendors);
            _reportsIcon =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.Reports);
            _schedulesIcon =
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.Schedules);
            _chanelsViewIcon = 
                PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenViewsIcons.Chanels);

            // Each flag is true when its permission bit is set. For example, a mask containing
            // only the TRANSPORT bit gives hasTranRight true and all other flags false.
            bool hasPubRight = ((_currentUserAuthorizations & (int)FDBPERMISIONS.PUBLISHER) != 0);
            bool hasPollRight = ((_currentUserAuthorizations & (int)FDBPERMISIONS.POLLER) != 0);
            bool hasTranRight = ((_currentUserAuthorizations & (int)FDBPERMISIONS.TRANSPORT) != 0);
            bool hasProdRight = ((_currentUserAuthorizations & (int)FDBPERMISIONS.PRODUCTION) != 0);
            bool hasRandDRight = ((_currentUserAuthorizations & (int)FDBPERMISIONS.RANDD) != 0);
            bool hasCSRight = ((_currentUserAuthorizations & (int)FDBPERMISIONS.CUSTOMER_SUPPORT) != 0);
            bool hasRPTRight = ((_currentUserAuthorizations & (int)FDBPERMISIONS.REPORTER) != 0);


            // bEnableOperation is reused for each item group, so each item takes whichever right
            // was last assigned before its construction.
            bool bEnableOperation = hasPollRight;
            _itemLicensedFeatures =
                new MissionBarItem(
                AksToolbox.GetString(HaspSrmStringID.MSNB_LicensedFeatures),
                bEnableOperation, _licensedFeaturesIcon, ViewId.Features);
            _itemSellableProducts =
                new MissionBarItem(
                AksToolbox.GetString(HaspSrmStringID.MSNB_SellableProducts),
                bEnableOperation, _sellableProductsIcon, ViewId.Products);

            bEnableOperation = hasTranRight;
            _itemOrderTaking =
                new MissionBarItem(
                AksToolbox.GetString(HaspSrmStringID.MSNB_OrderTaking),
                bEnableOperation, _orderTakingIcon, ViewId.Orders);

            bEnableOperation = hasProdRight;
            _itemProductionQueue =
                new MissionBarItem(
                AksToolbox.GetString(HaspSrmStringID.MSNB_ProductionQueue),
                 bEnableOperation, _productionQueueIcon, ViewId.ProductionOrders);

            bEnableOperation = hasRandDRight;
            _itemRnDActivities =
                new MissionBarItem(
                AksToolbox.GetString(HaspSrmStringID.MSNB_RnDActivities),
                bEnableOperation, _rndActivitiesIcon, ViewId.Rnd);

            // Customers is enabled by either customer support or transport rights. With only
            // TRANSPORT set, both Order Taking and Customers become available.
            bEnableOperation = hasCSRight || hasTranRight;
            _itemCustomers =
                new MissionBarItem(
                AksToolbox.GetString(HaspSrmStringID.MSNB_Customers),
                bEnableOperation, _customersIcon, ViewId.Customers);

            // Users is always enabled, whatever the mask holds.
            _itemUsers =
                new MissionBarItem(
                AksToolbox.GetString(HaspSrmStringID.MSNB_Users),
                true, _usersItemIcon, ViewId.Users);

            bEnableOperation = hasPubRight;
            _itemBatchCodes =
                new MissionBarItem(
               AksToolbox.GetString(HaspSrmStringID.MSNB_BatchCodes),
                bEnableOperation, _batchcodesIcon, ViewId.Masters);

            bEnableOperation = hasRPTRight;
            _itemReports =
                new MissionBarItem(
               AksToolbox.GetString(HaspSrmStringID.MSNB_ReportList),
                bEnableOperation, _reportsIcon, ViewId.Reports);

            // bEnableOperation still holds hasRPTRight here, so Reports and Schedules share the
            // reporter right.
            _itemSchedules =
                new MissionBarItem(
               AksToolbox.GetString(HaspSrmStringID.MSNB_Schedules),
                bEnableOperation, _schedulesIcon, ViewId.Schedules);


            // The channels item needs both the publisher right and the context's
            // DistributionChannelsEnabled setting; either one false leaves it disabled.
            bool enableChannelsView =
                hasPubRight && _appContext.ContextInfo.DistributionChannelsEnabled;

            _itemChanel =
                new MissionBarItem(
                AksToolbox.GetString(HaspSrmStringID.MSNB_DistributionChannel),
                enableChannelsView, _chanelsViewIcon, ViewId.Channels);


            // The order of Add calls sets the display order inside each category. In Setup it is
            // Users, Channels, Batch Codes, which differs from the order the items were created.
            licensingPlanCategory.Items.Add(_itemLicensedFeatures);
            licensingPlanCategory.Items.Add(_itemSellableProducts);

            productionCategory.Items.Add(_itemOrderTaking);
            productionCategory.Items.Add(_itemProductionQueue);
            productionCategory.Items.Add(_itemRnDActivities);

            maintenanceSupportCategory.Items.Add(_itemCustomers);

            setupCategory.Items.Add(_itemUsers);
            setupCategory.Items.Add(_itemChanel);
            setupCategory.Items.Add(_itemBatchCodes);

            reportsCategory.Items.Add(_itemReports);
            reportsCategory.Items.Add(_itemSchedules);

            // Clearing first keeps repeated calls from stacking duplicate categories;
            // UpdateMissionBarCategory is called last, after all five are added.
            _mainForm.ClearMissionBarCategories();
            _mainForm.AddMissionBarCategory(licensingPlanCategory);
            _mainForm.AddMissionBarCategory(productionCategory);
            _mainForm.AddMissionBarCategory(maintenanceSupportCategory);
            _mainForm.AddMissionBarCategory(setupCategory);
            _mainForm.AddMissionBarCategory(reportsCategory);
            _mainForm.UpdateMissionBarCategory();
        }

        public void SetStatusBarText(string inText)
        {
            // Passes straight to the form and, like GetStatusBarText, expects _mainForm to be set.
            _mainForm.SetStatusBarText(inText);
        }

        public string GetStatusBarText()
        {
            return _mainForm.GetStatusBarText();
        }

        /// <summary>
        /// The flag is passed through unchanged; ReloadView brackets its work with false at the
        /// start and true at the end.
        /// </summary>
        public void EnableApplication(bool inEnable)
        {
            if (_mainForm != null)
            {
                _mainForm.SetApplicationWaitingMode(inEnable);
            }
        }

        /// <summary>
        /// Initialize Vendors list
        /// </summary>
        private void InitVendorsList()
        {
            if (_mainForm != null)
            {
                // The wait cursor set here is restored by SetCursorBack at the end, and the form's
                // vendor list is updated between BeginAddVendors and EndAddVendors.
                SetCursorWait();

                _mainForm.BeginAddVendors();
                _mainForm.ClearAllVendors();

                IVendor vendor;
                List<IVendor> vendorsList;
                // On a failed reload the loop and the AllVendors update are skipped. The selector
                // stays empty after ClearAllVendors, but the current vendor's name is still shown.
                FdbReturnCode fdbResultCode = _appContext.ContextInfo.HaspSrmDB.HaspReloadVendors(out vendorsList);

                if (fdbResultCode == FdbReturnCode.RC_SUCCESS)
                {
                    foreach (IVendor fdbVendor in vendorsList)
                    {
                        vendor = fdbVendor;
                        
                        #region Translate Demo Batch description
                        // The stock demo batch name and description are replaced with localized
                        // text only when they exactly match the stored default strings, so edited
                        // text is kept. Example: Name "DEMOMA - evaluation" becomes "DEMOMA - "
                        // followed by the localized demo name.
                        if (vendor.BatchCode == "DEMOMA")
                            {
                                if (vendor.Name == "DEMOMA - evaluation")
                                {
                                    vendor.Name = String.Format("{0} - {1}",
                                        vendor.BatchCode, AksToolbox.GetString(HaspSrmStringID.BATCHES_DEMOMA_Name));
                                }
                                if (vendor.Description == "Sample Batch Code for evaluation purposes")
                                    vendor.Description = AksToolbox.GetString(HaspSrmStringID.BATCHES_DEMOMA_Description);
                            }
                        #endregion

                        // Settings are read for each vendor; when none are available, imports are
                        // allowed by default.
                        AksSettings  settings = AksSettings.GetAksSettings();
                        bool allowImports = true;
                        if (settings != null)
                            allowImports = (settings).AllowImports;
                        // Features and products are loaded into the vendor by reference before the
                        // selector item is built, so the item carries a fully populated vendor.
                        _appContext.ContextInfo.HaspSrmDB.HaspGetFeatures(ref vendor, allowImports);
                        _appContext.ContextInfo.HaspSrmDB.HaspGetProducts(ref vendor, allowImports);

                        // The item text is taken after the demo translation above, so the selector
                        // shows the localized name.
                        string vendorName = vendor.Name;
                        VendorItemInfo vendorItemInfo = new VendorItemInfo(vendorName, vendor);
                        _mainForm.AddVendorItem(vendorItemInfo);

                        _mainForm.ViewTitle = String.Empty;

                        // Vendors are matched by VendorID, so the context's current vendor is
                        // swapped for the freshly loaded object and its selector position is
                        // recorded. Example: current VendorID 7 loaded as the third entry gives an
                        // index from GetVendorItemIndex for that entry.
                        if (vendor.VendorID == _appContext.ContextInfo.CurrentVendor.VendorID)
                        {
                            _appContext.ContextInfo.CurrentVendor = vendor;
                            _selectedVendorIndex = _mainForm.GetVendorItemIndex(vendorItemInfo);
                        }
                    }
                    // AllVendors is replaced only after every vendor has been filled with features
                    // and products.
                    _appContext.ContextInfo.AllVendors = vendorsList;
                }
                _mainForm.EndAddVendors();
                // The displayed name comes from CurrentVendor, which the loop above may have
                // replaced with its reloaded copy.
                _mainForm.SetSelectedVendorName(_appContext.ContextInfo.CurrentVendor.Name);

                SetCursorBack();
            }
        }

        /// <summary>
        /// User preferences and system settings open as dialogs rather than views. After the
        /// dialog, the previous view is reactivated and _currentViewID is left unchanged. Every
        /// other id becomes the current view before activation.
        /// </summary>
        private void SwitchCurrentView(ViewId inViewID)
        {
            switch (inViewID)
            {
                case ViewId.UserPreferences:
                    _appContext.ShowUserPreferencesForm();
                    ActivateView(_currentViewID);
                    break;
                case ViewId.SystemSettings:
                    _appContext.ShowSystemSettingsForm();
                    ActivateView(_currentViewID);
                    break;
                default:
                    _currentViewID = inViewID;
                    ActivateView(inViewID);
                    break;
            }
        }

        /// <summary>
        /// Does nothing once the session has timed out. Otherwise each case sets the title image
        /// and creates the view manager on first use, showing a wait cursor while it is
        /// constructed. It then activates the manager, sets the title, puts its view into the form
        /// and sets the filter/search and vendor combo visibility. Cached managers keep their state
        /// between switches until RenewViews clears them.
        /// </summary>
        private void ActivateView(ViewId inViewID)
        {
            if(!IsSessionTimeOut())
            switch (inViewID)
            {
                case ViewId.Splash:
                    {
                        SetTitleImage(null);
                        if (_splashViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _splashViewManager = new AksSplashViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        _mainForm.ViewTitle = String.Empty;
                        // Unlike the default branch below, the splash case calls
                        // ShowFilterAndSearch with true as its second argument.
                        _mainForm.ReplaceMainView(_splashViewManager.View);
                        _mainForm.ShowFilterAndSearch(false, true);
                        _mainForm.ShowVendorsComboBox(false, true);
                    }
                    break;
                case ViewId.Features:
                    {
                        SetTitleImage(_licensedFeaturesIcon);
                        if (_featuresViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _featuresViewManager = new AksFeaturesViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        // Filter and search are initialized before Activate and before the view is
                        // placed in the form, the same order used by the other views that have a
                        // filter.
                        _featuresViewManager.InitializeFilterAndSearch();
                        _featuresViewManager.Activate();
                        _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_LicensedFeatures);
                        _mainForm.ReplaceMainView(_featuresViewManager.View);
                        _mainForm.ShowFilterAndSearch(true, false);
                        _mainForm.ShowVendorsComboBox(true, false);
                    }
                    break;
                case ViewId.Products:
                    {
                        SetTitleImage(_sellableProductsIcon);
                        if (_sellableProductsViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _sellableProductsViewManager = new AksSellableProductsViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        _sellableProductsViewManager.InitializeFilterAndSearch();
                        _sellableProductsViewManager.Activate();
                        _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_SellableProducts);
                        _mainForm.ReplaceMainView(_sellableProductsViewManager.View);
                        _mainForm.ShowFilterAndSearch(true, false);
                        _mainForm.ShowVendorsComboBox(true, false);
                    }
                    break;
                case ViewId.Orders:
                    {
                        SetTitleImage(_orderTakingIcon);
                        if (_orderTakingViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _orderTakingViewManager = new AksOrderTakingViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        _orderTakingViewManager.InitializeFilterAndSearch();
                        _orderTakingViewManager.Activate();                        
                        _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_OrderTaking);
                        _mainForm.ReplaceMainView(_orderTakingViewManager.View);
                        // Paging messages are registered only after ReplaceMainView has installed
                        // the view. Orders, production queue and customers do this, and they are
                        // also the views with paging-arrow handling below, together with reports.
                        _orderTakingViewManager.View.RegisterPagingMessages();
                        _mainForm.ShowFilterAndSearch(true, false);
                        _mainForm.ShowVendorsComboBox(true, false);
                    }
                    break;
                case ViewId.ProductionOrders:
                    {
                        SetTitleImage(_productionQueueIcon);
                        if (_productionQueueViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _productionQueueViewManager = new AksProductionQueueViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        _productionQueueViewManager.InitializeFilterAndSearch();
                        _productionQueueViewManager.Activate();
                        _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_ProductionQueue);
                        _mainForm.ReplaceMainView(_productionQueueViewManager.View);
                        _productionQueueViewManager.View.RegisterPagingMessages();
                        _mainForm.ShowFilterAndSearch(true, false);
                        _mainForm.ShowVendorsComboBox(false, false);
                    }
                    break;

                case ViewId.Rnd:
                    {
                        SetTitleImage(_rndActivitiesIcon);
                        if (_rnDActivitiesViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _rnDActivitiesViewManager = new AksRnDActivitiesViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        _rnDActivitiesViewManager.InitializeFilterAndSearch();
                        _rnDActivitiesViewManager.Activate();
                        _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_RnDActivities);
                        _mainForm.ReplaceMainView(_rnDActivitiesViewManager.View);
                        _mainForm.ShowFilterAndSearch(false, false);
                        _mainForm.ShowVendorsComboBox(true, false);
                    }
                    break;
                case ViewId.Customers:
                    {
                        SetTitleImage(_customersIcon);
                        if (_customersViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _customersViewManager = new AksCustomersViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        _customersViewManager.InitializeFilterAndSearch();
                        _customersViewManager.Activate();
                        _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_Customers);
                        _mainForm.ReplaceMainView(_customersViewManager.View);
                        _customersViewManager.View.RegisterPagingMessages();
                        _mainForm.ShowFilterAndSearch(true, false);
                        _mainForm.ShowVendorsComboBox(true, false);
                    }
                    break;

                case ViewId.Users:
                    {
                        SetTitleImage(_usersItemIcon);
                        if (_usersViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _usersViewManager = new AksUsersViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        _usersViewManager.InitializeFilterAndSearch();
                        _usersViewManager.Activate();
                        _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_Users);
                        _mainForm.ReplaceMainView(_usersViewManager.View);
                        _mainForm.ShowFilterAndSearch(true, false);
                        _mainForm.ShowVendorsComboBox(false, false);
                    }
                    break;

                case ViewId.Masters:
                    {
                        SetTitleImage(_batchcodesIcon);
                        if (_batchCodeViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _batchCodeViewManager = new AksBatchCodeViewManager(_appContext);
                            // The refresh subscription is added only when the manager is created,
                            // so switching back to this view does not attach a second handler.
                            _batchCodeViewManager.RefreshBatchCodes += new EventHandler(BatchCodeViewManagerRefreshBatchCodes);
                            Cursor.Current = Cursors.Default;
                        }
                        _batchCodeViewManager.InitializeFilterAndSearch();
                        _batchCodeViewManager.Activate();
                        _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_BatchCodes);
                        _mainForm.ReplaceMainView(_batchCodeViewManager.View);
                        _mainForm.ShowFilterAndSearch(false, false);
                        _mainForm.ShowVendorsComboBox(true, false);
                    }
                    break;
                case ViewId.Reports:
                    {
                        SetTitleImage(_reportsIcon);
                        if (_reportsViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _reportsViewManager = new AksReportsViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        // Reports and schedules skip InitializeFilterAndSearch and hide the filter
                        // bar.
                        _reportsViewManager.Activate();
                        _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_ReportList);
                        _mainForm.ReplaceMainView(_reportsViewManager.View);
                        _mainForm.ShowFilterAndSearch(false, false);
                        _mainForm.ShowVendorsComboBox(true, false);
                    }
                    break;
                case ViewId.Schedules :
                    {
                        // The schedules view is shown only when an SMTP server is configured or
                        // has just been configured. Otherwise nothing on screen changes, although
                        // SwitchCurrentView has already recorded Schedules as current.
                        if (IsSmtpDefined())
                        {
                            SetTitleImage(_schedulesIcon);
                            if (_schedulesViewManager == null)
                            {
                                Cursor.Current = Cursors.WaitCursor;
                                _schedulesViewManager = new AksSchedulesViewManager(_appContext);
                                Cursor.Current = Cursors.Default;
                            }
                            _schedulesViewManager.Activate();
                            _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_Schedules);
                            _mainForm.ReplaceMainView(_schedulesViewManager.View);
                            _mainForm.ShowFilterAndSearch(false, false);
                            _mainForm.ShowVendorsComboBox(true, false);
                        }
                    }
                    break;
                case ViewId.Channels:
                    {
                        SetTitleImage(_chanelsViewIcon);
                        if (_chanelsViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _chanelsViewManager = new AksDistributionChanelsViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        _chanelsViewManager.InitializeFilterAndSearch();
                        _chanelsViewManager.Activate();
                        _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_DistributionChannel);
                        _mainForm.ReplaceMainView(_chanelsViewManager.View);
                        _mainForm.ShowFilterAndSearch(true, true);
                        _mainForm.ShowVendorsComboBox(true, false);
                    }
                    break;
                // Any id without its own case falls back to the splash view. Its visibility flags
                // differ from the Splash case in the first ShowFilterAndSearch argument pair.
                default:
                    {
                        SetTitleImage(null);
                        if (_splashViewManager == null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            _splashViewManager = new AksSplashViewManager(_appContext);
                            Cursor.Current = Cursors.Default;
                        }
                        _mainForm.ReplaceMainView(_splashViewManager.View);
                        _mainForm.ViewTitle = String.Empty;
                        _mainForm.ShowFilterAndSearch(false, false);
                        _mainForm.ShowVendorsComboBox(false, true);
                    }
                    break;
            }

        }

        /// <summary>
        /// activate current view
        /// </summary>
        private void Activate()
        {
            // Re-runs ActivateView for the recorded view id.
            ActivateView(_currentViewID);
        }

        /// <summary>
        /// Refreshes only the manager of the current view, and only if it has been created; the
        /// splash view has no case, so nothing is refreshed there.
        /// </summary>
        private void RefreshView()
        {
            switch (_currentViewID)
            {
                case ViewId.Features:
                    if (_featuresViewManager != null)
                        _featuresViewManager.RefreshView();
                    break;
                case ViewId.Products:
                    if (_sellableProductsViewManager != null)
                        _sellableProductsViewManager.RefreshView();
                    break;
                case ViewId.Orders:
                    if (_orderTakingViewManager != null)
                        _orderTakingViewManager.RefreshView();
                    break;
                case ViewId.ProductionOrders:
                    if (_productionQueueViewManager != null)
                        _productionQueueViewManager.RefreshView();
                    break;
                case ViewId.Rnd:
                    if (_rnDActivitiesViewManager != null)
                        _rnDActivitiesViewManager.RefreshView();
                    break;
                case ViewId.Customers:
                    if (_customersViewManager != null)
                        _customersViewManager.RefreshView();
                    break;
                case ViewId.Masters:
                    if (_batchCodeViewManager != null)
                        _batchCodeViewManager.RefreshView();
                    break;
                case ViewId.Users:
                    if (_usersViewManager != null)
                        _usersViewManager.RefreshView();
                    break;                
                case ViewId.Reports:
                    if (_reportsViewManager != null)
                        _reportsViewManager.RefreshView();
                    break;
                case ViewId.Schedules:
                    if (_schedulesViewManager != null)
                        _schedulesViewManager.RefreshView();
                    break;
                case ViewId.Channels:
                    if (_chanelsViewManager != null)
                        _chanelsViewManager.RefreshView();
                    break;                    
            }
        }

        #region Menu Bar

        private void MainFormHelpMainMenuClick(object sender, System.EventArgs e)
        {
            // The main help menu always opens the introduction topic, unlike the form's help
            // button, which follows the current view.
            HelpLib.SrmHelpLib.ShowHelpSRM(SrmHelpLib.HelpTopicIds.INTRO, _mainForm);
        }

        private void MainFormHelpAboutMenuClick(object sender, System.EventArgs e)
        {
            PrilerenAboutManager manager = new PrilerenAboutManager(_appContext);
            manager.ShowAbout();
        }

        private void MainFormReloginMenuClicked(object sender, System.EventArgs e)
        {
            // The relogin flag is set before Close, so it is already in place while the form
            // closes.
            _appContext.ContextInfo.ReloginOnAppExit = true;
            _mainForm.Close();
        }

        /// <summary>
        /// InitVendorsList clears ViewTitle for every vendor it adds, so the batch code title has
        /// to be set again after the reload.
        /// </summary>
        private void BatchCodeViewManagerRefreshBatchCodes(object sender, EventArgs e)
        {
            InitVendorsList();
            _mainForm.ViewTitle = AksToolbox.GetString(HaspSrmStringID.MSNB_BatchCodes);
        }

        private void MainFormUserPreferencesMenuClicked(object sender, System.EventArgs e)
        {
            // Routed through SwitchCurrentView so the view shown before the dialog is reactivated
            // afterwards.
            SwitchCurrentView(ViewId.UserPreferences);
        }

        private void MainFormSystemSettingsMenuClicked(object sender, System.EventArgs e)
        {
           SwitchCurrentView(ViewId.SystemSettings);
        }

        private void MainFormExitMenuClicked(object sender, System.EventArgs e)
        {
            _mainForm.Close();
        }
        #endregion

        /// <summary>
        /// Re-lays out text on the form whenever the window size changes.
        /// </summary>
        private void MainFormResize(object sender, System.EventArgs e)
        {
            _mainForm.HandleStringSizes();
        }

        /// <summary>
        /// Makes the chosen vendor current and saves its id as LastBatchId when settings are
        /// available. It then loads the vendor-specific authorization mask into the context,
        /// leaving the user mask in _currentUserAuthorizations untouched, and reactivates the
        /// current view so it shows the new vendor's data. Selections that are not VendorItemInfo
        /// objects are ignored.
        /// </summary>
        private void MainFormVendorItemChanged(object sender, EventArgs e)
        {
            object selectedVendorItem = _mainForm.GetSelectedVendorItem();
            if (selectedVendorItem != null)
            {
                VendorItemInfo vendorItemInfo = selectedVendorItem as VendorItemInfo;
                if (vendorItemInfo != null)
                {
                    _appContext.ContextInfo.CurrentVendor = vendorItemInfo.Vendor;
                    AksSettings settings = AksSettings.GetAksSettings();
                    if (settings != null)
                    {
                        (settings).LastBatchId = _appContext.ContextInfo.CurrentVendor.VendorID;
                        (settings).Save();
                    }
                    int vendorAuthorizations = 0;
                    // Starts from 0, so the vendor mask stays 0 if the call leaves it unchanged.
                    _appContext.ContextInfo.HaspSrmDB.HaspGetCurrentVendorAuthorizations(vendorItemInfo.Vendor, ref vendorAuthorizations);
                    _appContext.ContextInfo.VendorAuthorizations = vendorAuthorizations;

                    _mainForm.Refresh();

                    // Reactivation happens before the order-taking manager's C2V file location is
                    // cleared, and that location is cleared only when the manager already exists.
                    SwitchCurrentView(_currentViewID);
                    if (_orderTakingViewManager != null)
                        _orderTakingViewManager.C2VFileLocation = string.Empty;
                }
            }
        }

        /// <summary>
        /// Stores the item name for ReloadView and switches to the ViewId held in the item's Param;
        /// items without a Param are ignored.
        /// </summary>
        private void MainFormMissionBarItemClick(object sender, MissionBarEventArgs e)
        {
            MissionBarItem item = e.Item;
            Console.WriteLine(item.ItemName + " was clicked!");
            _currentSelectedItemName = item.ItemName;
            object itemParam = e.Item.Param;
            if (itemParam != null)
            {
                ViewId viewParam = (ViewId)itemParam;
                SwitchCurrentView(viewParam);
            }
        }

        /// <summary>
        /// When the session has timed out, opening the File menu relabels the relogin entry as
        /// "Login".
        /// </summary>
        private void MainFormFileMenuClicked(object sender, EventArgs e)
        {
            if (ErrorTranslator.SessionTimeOut)
            {
                if (_mainForm != null)
                    _mainForm.ReloginText = "Login";
            }
        }

        /// <summary>
        /// The paging arrows act only in the production queue, order taking, customers and reports
        /// views; for any other current view the click does nothing.
        /// </summary>
        private void MainFormLeftArrowClickEvent(object sender, EventArgs e)
        {
            switch (_currentViewID)
            {
                    case ViewId.ProductionOrders:
                    {
                        _productionQueueViewManager.LeftArrowClicked();
                        break;
                    }
                    case ViewId.Orders:
                    {
                         _orderTakingViewManager.LeftArrowClicked();
                        break;
                    }
                    case ViewId.Customers:
                        {
                            _customersViewManager.LeftArrowClicked();
                            break;
                        }
                    case ViewId.Reports:
                        {
                            _reportsViewManager.LeftArrowClicked();
                            break;
                        }
            }
        }

        /// <summary>
        /// Mirrors the left-arrow handler for the same four views.
        /// </summary>
        private void MainFormRightArrowClickEvent(object sender, EventArgs e)
        {
            switch (_currentViewID)
            {
                    case ViewId.ProductionOrders:
                    {
                        _productionQueueViewManager.RightArrowClicked();
                        break;
                    }
                    case ViewId.Orders:
                    {
                         _orderTakingViewManager.RightArrowClicked();
                        break;
                    }
                    case ViewId.Customers:
                        {
                            _customersViewManager.RightArrowClicked();
                            break;
                        }
                    case ViewId.Reports:
                        {
                            _reportsViewManager.RightArrowClicked();
                            break;
                        }
            }
        }

        /// <summary>
        /// Drops every cached view manager so the next activation constructs fresh ones with
        /// current data.
        /// </summary>
        private void RenewViews()
        {
            _customersViewManager = null;
            _usersViewManager = null;
            _productionQueueViewManager = null;
            _orderTakingViewManager = null;
            _sellableProductsViewManager = null;
            _featuresViewManager = null;
            _splashViewManager = null;
            _batchCodeViewManager = null;
            _rnDActivitiesViewManager = null;
            _reportsViewManager = null;
            _schedulesViewManager = null;
            _chanelsViewManager = null;
        }

        /// <summary>
        /// Full reload in a fixed order: waiting mode off, managers dropped, vendors reloaded,
        /// mission bar rebuilt from the current authorization mask, license visibility refreshed,
        /// and the previous item selected again by name. The current view is then rebuilt and
        /// waiting mode switched back on. Call UpdateUserAuthorization first if the rebuilt bar
        /// should reflect new rights.
        /// </summary>
        public void ReloadView()
        {
            _mainForm.SetApplicationWaitingMode(false);
            RenewViews();

            InitVendorsList();
            _mainForm.RemoveAllCatagories();
            InitMissionBar();
            AksToolbox.InitializeVisibleLicense();
            _mainForm.UpdateMissionBarSelection(_currentSelectedItemName);
            ActivateView(_currentViewID);
            _mainForm.SetApplicationWaitingMode(true);
        }

        /// <summary>
        /// Help from the form opens the topic that matches the view currently on screen.
        /// </summary>
        private void MainFormHelpMainFormClick(object sender, System.EventArgs e)
        {
            SrmHelpLib.HelpTopicIds topicId = GetCurrentViewHelpTopicID();

            HelpLib.SrmHelpLib.ShowHelpSRM(topicId, _mainForm);
        }

        /// <summary>
        /// Views without their own case, such as Reports, Schedules and Channels, fall back to the
        /// introduction topic.
        /// </summary>
        private SrmHelpLib.HelpTopicIds GetCurrentViewHelpTopicID()
        {
          switch (_currentViewID)
            {
                case (ViewId.Splash):       //splash screen,main window
                    return SrmHelpLib.HelpTopicIds.INTRO;

                case (ViewId.Features):      //Feature Info window
                    return SrmHelpLib.HelpTopicIds.MANAGE_FEATURES;

                case (ViewId.Products):       //Product Info window
                    return SrmHelpLib.HelpTopicIds.MANAGE_PRODUCTS;

                case (ViewId.Orders):      //Order taking,
                    return SrmHelpLib.HelpTopicIds.MANAGE_ORDERS;

                case (ViewId.ProductionOrders):                                //Production queue window
                    return SrmHelpLib.HelpTopicIds.PRODUCE_ORDERS;

                case (ViewId.Rnd):                                                  // R&D
                    return SrmHelpLib.HelpTopicIds.RND_ACTIVITIES;

                case (ViewId.Customers):                                        // Customer list
                    return SrmHelpLib.HelpTopicIds.CUSTOMERS;

                case (ViewId.Masters):  // Master Batches list
                    return SrmHelpLib.HelpTopicIds.BATCH_CODES;

                case (ViewId.Users):                                     //Users List
                    return SrmHelpLib.HelpTopicIds.USERS ;

                case ViewId.SystemSettings:
                    return SrmHelpLib.HelpTopicIds.SYSTEM_SETTINGS;

                case ViewId.UserPreferences:
                    return SrmHelpLib.HelpTopicIds.USER_PREFERENCES;

                default:
                    return SrmHelpLib.HelpTopicIds.INTRO;

            }      
        }



        #region Private

        /// <summary>
        /// check is SMTP defined for schedule view
        /// </summary>
        /// <returns>true if SMTP is defined, or was defined now by a publisher</returns>
        private bool IsSmtpDefined()
        {
            // Returns true when the stored SMTP server name is non-empty. When it is empty, a
            // publisher is asked whether to open system settings on the SMTP tab, and true is
            // returned only if that dialog ends with OK. A reporter without the publisher right
            // gets a warning, and any other user gets false with no message. If the database call
            // fails, the method returns false with no prompt.
            bool ret = false;
            string SMTPName;
            string SMTPLogin;
            string SMTPPass;
	        string SMTPEmail;

            FdbReturnCode fdbResultCode = _appContext.ContextInfo.HaspSrmDB.HASPGetSMTPSetup(out SMTPName, out SMTPLogin, 
                out SMTPPass, out SMTPEmail);
            if (fdbResultCode == FdbReturnCode.RC_SUCCESS)
            {
                if (String.IsNullOrEmpty(SMTPName))
                {
                    // The publisher check comes first, so a user holding both rights sees the
                    // question rather than the reporter warning.
                    if ((_currentUserAuthorizations & (int)FDBPERMISIONS.PUBLISHER) != 0)
                    {
                        DialogResult res = ShowQuestionMsg(GetResourcesString(HaspSrmStringID.MSNB_Schedules),
                            GetResourcesString(HaspSrmStringID.SCHEDULE_SMTP_NotDefined_Question_Admin));
                        if (res == DialogResult.Yes)
                        {
                            AksSystemSettingsFormManager ssMan = new AksSystemSettingsFormManager(_appContext);
                            res = ssMan.ShowSystemSettings(AksSystemSettingsFormManager.SystemSettingsActiveTab.Smtp);
                            if (res == DialogResult.OK)
                            {
                                ret = true;

                            }
                        }
                    }
                    else
                        if ((_currentUserAuthorizations & (int)FDBPERMISIONS.REPORTER) != 0)
                    {
                        ShowExclamationMsg(GetResourcesString(HaspSrmStringID.MSNB_Schedules),
                            GetResourcesString(HaspSrmStringID.SCHEDULE_SMTP_NotDefined_Question_Reporter));
                    }
                }
                else
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Values are cast from mission bar item Params. Splash being 0 makes it the default of
        /// _currentViewID.
        /// </summary>
        enum ViewId
        {
            Splash = 0,
            Features = 11,
            Products = 12,
            Orders = 21,
            ProductionOrders = 22,
            Rnd = 23,
            Customers = 32,
            Masters = 33,
            Users = 41,
            SystemSettings = 45,
            UserPreferences = 46,
            Reports = 51,
            Schedules = 52,
            Channels = 53
        }
        #endregion

        /// <summary>
        /// Leaves the screen alone unless the channels view is current, in which case the display
        /// switches to the splash view.
        /// </summary>
        public void HideChannelsView()
        {
            if (_currentViewID == ViewId.Channels)
            {
                SwitchCurrentView(ViewId.Splash);
            }
        }
    }
}

/*
 * Drives the features screen. The constructor builds an edit-form manager and subscribes to the
 * view's action bar, double-click and focus events. Activate records the current vendor and
 * reloads the list: the database fetches features for the statuses chosen in the filter, with
 * importing allowed or not by settings, and the list is then rebuilt from the vendor's feature
 * collection, the selection restored, the action bar rebuilt and the search rerun. Action bar
 * clicks dispatch on the ActionFeatures value stored in each item to routines that confirm with
 * the user, call the database and reload the list. _currentVendor is shared by all of them and is
 * passed by ref into database calls that may replace it.
 */
namespace Aladdin.HaspSrm.FactorySrm.Managers {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Aladdin.CustomControls;
    using Aladdin.HaspSrm.FactorySrm.Utilities;
    using Aladdin.HaspSrm.FactorySrm.Views;
    using Aladdin.HaspSrm.Resources.ZenneLor;
    using Aladdin.Utilities.Settings;
    using Aladdin.VendorCenter.FactoryDB;

    /// <summary>
    /// This class provides the features managing.
    /// </summary>
    public sealed class AksFeaturesViewManager: AksViewManagerBase {

        #region private members

        /// <summary>
        /// Each value is stored as an ActionBarItem's Param and cast back in
        /// ViewActionBarItemClick, so a new value needs a matching case there and an item built in
        /// InitActionBarItemsBySelectedFeature.
        /// </summary>
        private enum ActionFeatures {New, Open, MarkAsObsolete, UnObsolete, Delete};

        /// <summary>
        /// Shows the create and edit dialogs and formats feature names for the confirmation
        /// prompts; built once from the app context and kept for the manager's lifetime.
        /// </summary>
        private readonly AksEditFeatureFormManager _editFeatureFormManager;
        /// <summary>
        /// Read from the context in Activate and passed by ref to HaspGetFeatures and
        /// HaspDeleteFeature, which may hand back a different object; until Activate runs it is
        /// null and the list stays empty.
        /// </summary>
        private IVendor _currentVendor;

        #endregion

        #region constructor

        /// <summary>
        /// The constructor of the AksFeaturesViewManager class.
        /// </summary>
        /// <param name="inApplicationContext">The main app context.</param>
        public AksFeaturesViewManager(MainAppContext inApplicationContext) : base(inApplicationContext, new AksFeaturesView()) {
            _editFeatureFormManager = new AksEditFeatureFormManager(_appContext);

            // The base class stores the view passed to it as _view; the cast recovers the concrete
            // AksFeaturesView so the three feature-specific events can be wired to this manager's
            // handlers.
            AksFeaturesView featuresView = _view as AksFeaturesView;
            if (featuresView != null) {
                featuresView.ActionBarItemClick += new Aladdin.CustomControls.ActionBar.ActionBarItemClickEventHandler(ViewActionBarItemClick);
                featuresView.ListItemDblClick += new EventHandler(ViewListItemDblClick);
                featuresView.FeatureListItemAfterFocus += new EventHandler(ViewFeatureListItemAfterFocus);
            }
        }
        #endregion constructor

        #region base methods

        /// <summary>
        /// Provides initializing of FilterViewControl by separate values.
        /// </summary>
        protected override void InitializeFilterViewControl() {
            // Each filter entry carries the status list that GetFilterViewSelection returns when
            // it is chosen, and that list goes to HaspGetFeatures. For example "Used" yields
            // [Active, Deleted], while "All" yields [NotInitialized], the same list used as the
            // default when nothing is selected.
            List<AksGenericListboxItem> itemsList = new List<AksGenericListboxItem>();

            string titleAll = GetResourcesString(HaspSrmStringID.FEATURES_View_Filter_All);
            string titleEditable = GetResourcesString(HaspSrmStringID.FEATURES_View_Filter_Editable);
            string titleUsed = GetResourcesString(HaspSrmStringID.FEATURES_View_Filter_Used);
            string titleUsable = GetResourcesString(HaspSrmStringID.FEATURES_View_Filter_Usable);

            string tooltipAll = GetResourcesString(HaspSrmStringID.FEATURES_View_Filter_All_Tooltip);
            string tooltipEditable = GetResourcesString(HaspSrmStringID.FEATURES_View_Filter_Editable_Tooltip);
            string tooltipUsed = GetResourcesString(HaspSrmStringID.FEATURES_View_Filter_Used_Tooltip);
            string tooltipUsable = GetResourcesString(HaspSrmStringID.FEATURES_View_Filter_Usable_Tooltip);

            itemsList.Add(new AksGenericListboxItem(titleAll, tooltipAll, GetStatusList(StatusType.NotInitialized)));
            itemsList.Add(new AksGenericListboxItem(titleEditable, tooltipEditable, GetStatusList(StatusType.New)));
            itemsList.Add(new AksGenericListboxItem(titleUsed, tooltipUsed, GetStatusList(StatusType.Active, StatusType.Deleted)));
            itemsList.Add(new AksGenericListboxItem(titleUsable, tooltipUsable, GetStatusList(StatusType.NotInitialized, StatusType.New, StatusType.Active)));

            _view.InitializeFilterViewControl(itemsList);
        }
        /// <summary>
        /// Copies the params array into a new List so every filter entry owns a separate list;
        /// called with no arguments it returns an empty list.
        /// </summary>
        private static List<StatusType> GetStatusList(params StatusType[] list) {
            List<StatusType> result = new List<StatusType>();
            result.AddRange(list);
            return result;
        }


        /// <summary>
        /// Provides initializing of SearchViewControl by separate values.
        /// </summary>
        protected override void InitializeSearchViewControl() {
            // Each pair is a search key and its localized caption for the search control: "Name"
            // and "Description" are the two searchable fields.
            List<KeyValuePair<string, string>> argList = new List<KeyValuePair<string, string>>();
            string argTitle1 = GetResourcesString(HaspSrmStringID.FEATURES_View_Search_Column_Name);
            string argTitle2 = GetResourcesString(HaspSrmStringID.FEATURES_View_Search_Column_Description);

            argList.Add(new KeyValuePair<string, string>("Name", argTitle1));
            argList.Add(new KeyValuePair<string, string>("Description", argTitle2));

            _view.InitializeSearchViewControl(argList);
        }

        /// <summary>
        /// Get FilterViewControl Selection
        /// </summary>
        List<StatusType> GetFilterViewSelection() {
            // The view hands back the object attached to the selected filter entry; the cast
            // relies on it being one of the List<StatusType> values built in
            // InitializeFilterViewControl.
            object getResult = _view.GetFilterViewSelection();
            if (getResult != null) {
                return (List<StatusType>) getResult;
            }
            
            // Default
            List<StatusType> arr = new List<StatusType>();
            arr.Add(StatusType.NotInitialized);
            return arr;                
        }


        /// <summary>
        /// The vendor is read again on every activation so the list reflects the context's current
        /// vendor; the previous cursor is saved and put back once loading ends.
        /// </summary>
        public override void Activate() {
            _currentVendor = _appContext.ContextInfo.CurrentVendor;

            Cursor currCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            InitializeFeaturesList();

            Cursor.Current = currCursor;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Rebuilds the bar from scratch for the focused row. Create is always enabled, Open only
        /// when a row holds a feature, and a third item depends on status: Active offers obsolete,
        /// Deleted offers unobsolete, New offers delete.
        /// </summary>
        private void InitActionBarItemsBySelectedFeature() {

            AksFeaturesView workView = _view as AksFeaturesView;
            if (workView != null) {
                
                IFeature workFeature = workView.GetSelectedFeatureTag() as IFeature;

                // Clearing first keeps items from piling up as focus moves between rows.
                workView.ClearActionBarItems();

                Image imageCreateFeature = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewFeature);
                Image imageMarkAsObsolete = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Obsolete);
                Image imageOpenEditNewFeature = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.OpenFeature);
                Image imageRemoveFeatureFromVendor = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Delete);
                Image imageUnObsolete = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Unobsolete);

                ActionBarItem item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_CreateFeature),
                    imageCreateFeature, ActionFeatures.New);
                item.ItemEnabled = true;
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_CreateFeature_Tooltip);
                workView.AddActionBarItem(item);

                item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_EditFeature),
                    imageOpenEditNewFeature, ActionFeatures.Open);
                item.ItemEnabled = (workFeature != null);
                item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_EditFeature_Tooltip);
                workView.AddActionBarItem(item);

                if (workFeature != null) {
                    StatusType featureStatus = workFeature.Status;
                    switch (featureStatus) {
                        case StatusType.Active:// == 2
                            item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_ObsoleteFeature),
                                imageMarkAsObsolete, ActionFeatures.MarkAsObsolete);
                            item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_ObsoleteFeature_Tooltip);
                            break;
                        case StatusType.Deleted:// == 3
                            item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_UnobsoleteFeature),
                                imageUnObsolete, ActionFeatures.UnObsolete);
                            item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_UnobsoleteFeature_Tooltip);
                            break;
                        case StatusType.New:// == 1
                            item = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.AXNB_DeleteFeature),
                                imageRemoveFeatureFromVendor, ActionFeatures.Delete);
                            item.ToolTip = AksToolbox.GetString(HaspSrmStringID.AXNB_DeleteFeature_Tooltip);
                            break;
                        default:
                            break;
                    }

                    workView.AddActionBarItem(item);
                }
                // Runs after all additions so the view shows the final set of items.
                workView.UpdateActionBarItems();
            }
        }

        private void InitializeFeaturesList() {
            InitializeFeaturesList(false);
        }

        /// <summary>
        /// inNoSelection true selects the first row after the reload instead of the row index that
        /// was selected before; DeleteSelectedFeature passes true unless its delete failed.
        /// </summary>
        private void InitializeFeaturesList(bool inNoSelection) {

            AksFeaturesView workView = _view as AksFeaturesView;

            List<StatusType> statusList = GetFilterViewSelection();

            #region Import

            // Import
            bool allowImport = true;

            // Importing is allowed by default and only turned off when settings exist and disable
            // it.
            AksSettings settings = AksSettings.GetAksSettings();
            if (settings != null) {
                allowImport = settings.AllowImports;
            }

            // The fetch runs before the view is touched; its result is kept and only reported at
            // the end, after the list and action bar are rebuilt. The vendor is passed by ref and
            // may come back replaced.
            FactorySrmResult statusImport = FactorySrmResultMapper.Translate(_appContext.ContextInfo.HaspSrmDB.HaspGetFeatures(statusList, ref _currentVendor, allowImport));

            #endregion

            if (workView != null) {

                // Read before ClearAllFeatures, so it is the index in the old list; for example
                // row 3 selected before the reload is selected again afterwards.
                int selectedItemIndex = workView.GetSelectedFeatureIndex();
                if (inNoSelection) {
                    selectedItemIndex = 0;
                }

                workView.ClearAllFeatures();
                // Begin and End bracket every addition and both run even without a vendor, which
                // leaves the list empty.
                workView.BeginAddFeatures();

                if (_currentVendor != null) {
                    List<IFeature> listOfFeatures;
                    GetVendorFeatures(_currentVendor, out listOfFeatures);

                    if (listOfFeatures != null) {
                        foreach (IFeature feature in listOfFeatures) {
                            FeatureVersions version = feature.Version;

                            // Version
                            bool addFeature = true;
                            // When HL classic is not allowed only V2_0_0 features are listed;
                            // otherwise features of every version are.
                            if (_appContext.ContextInfo.HaspHLClassicAllowed == false) {
                                addFeature = (version == FeatureVersions.V2_0_0);
                            }
                            if (addFeature) {
                                string featureVersion = FeatureVersionByID(version);

                                // Status
                                string featureStatus = FeatureStatusByStatusType(feature.Status);

                                // The feature itself is stored as the row tag, which
                                // GetSelectedFeatureTag and GetFeatureTagByIndex later return for
                                // casting back to IFeature.
                                workView.AddFeature(feature.Identifier.ToString(), feature.Name, featureStatus,
                                    feature.Description, featureVersion, feature);
                            }
                        }
                    }
                }

                workView.EndAddFeatures();
                workView.SetSelectedItemByIndex(selectedItemIndex);
            }

            // Action Bar Items
            InitActionBarItemsBySelectedFeature();

            // Search & ForRefresh
            _view.Search();

            // Any result other than Success shows the load error with the translated status, over
            // the already refreshed view.
            if(statusImport != FactorySrmResult.Success) {
                string title = GetResourcesString(HaspSrmStringID.FEATURES_View_Load_Error_Title);
                string message = GetResourcesString(HaspSrmStringID.FEATURES_View_Load_Error_Message);

                ShowErrorMsg(statusImport, title, message);            
            }
        }

        /// <summary>
        /// Leaves the out list null when there is no vendor; the caller then adds no rows.
        /// </summary>
        private static void GetVendorFeatures(IVendor inIVendor, out List<IFeature> outArrayOfFeatures) {
            outArrayOfFeatures = null;

            if (inIVendor != null) {
                inIVendor.GetFeatures(out outArrayOfFeatures);
            }
        }

        /// <summary>
        /// On OK the list is reloaded first and the new feature selected afterwards, because its
        /// row only exists after the reload; any other dialog result changes nothing.
        /// </summary>
        private void CreateNewFeature() {
            if (_editFeatureFormManager != null) {
                IFeature iFeature;
                System.Windows.Forms.DialogResult result = _editFeatureFormManager.ShowCreateNewFeature(_currentVendor, out iFeature);
                if (result == System.Windows.Forms.DialogResult.OK) {
                    InitializeFeaturesList();
                    SelectFeatureInTreeList(iFeature);
                }
            }
        }
        /// <summary>
        /// Reached from both the Open action and a row double-click; testing the Open item's
        /// ItemEnabled means a double-click does nothing while no feature is selected, since Open
        /// is then disabled. After OK the list reloads keeping the current row index.
        /// </summary>
        private void EditSelectedFeature() {
            AksFeaturesView featureView = _view as AksFeaturesView;
            if (featureView != null) {
                ActionBarItem editItem = featureView.GetActionBarItemByParam(ActionFeatures.Open);
                if (editItem != null && editItem.ItemEnabled) {
                    if (_editFeatureFormManager != null) {
                        IFeature iFeature = featureView.GetSelectedFeatureTag() as IFeature;
                        System.Windows.Forms.DialogResult result = _editFeatureFormManager.ShowEditFeature(iFeature, _currentVendor);
                        if (result == System.Windows.Forms.DialogResult.OK) {
                            InitializeFeaturesList();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// showErrorAfterwards starts true and turns false only when the delete fails; it is passed
        /// as inNoSelection, so a successful or declined delete reloads with the first row selected
        /// and a failed one keeps the current row.
        /// </summary>
        private void DeleteSelectedFeature() {

            bool showErrorAfterwards = true;

            if (_editFeatureFormManager != null) {
                AksFeaturesView featureView = _view as AksFeaturesView;
                if (featureView != null) {
                    IFeature iFeature = featureView.GetSelectedFeatureTag() as IFeature;
                    if (iFeature != null) {
                        string formattedFeatureName = _editFeatureFormManager.GetFormattedFeatureName(iFeature);

                        string title = GetResourcesString(HaspSrmStringID.FEATURES_View_Delete_Title);
                        string message = GetResourcesString(HaspSrmStringID.FEATURES_View_Delete_Message);
                        // The feature name fills argument 0 of the confirmation text.
                        message = string.Format(message, formattedFeatureName);

                        System.Windows.Forms.DialogResult result = ShowQuestionMsg(title, message);
                        if (result == System.Windows.Forms.DialogResult.Yes) {
                            // Any code other than RC_OK is translated to a FactorySrmResult whose
                            // message fills argument 1 of the error text, after the name in
                            // argument 0.
                            FdbReturnCode retVal = _appContext.ContextInfo.HaspSrmDB.HaspDeleteFeature(iFeature, ref _currentVendor);
                            if (retVal != FdbReturnCode.RC_OK) {
                                showErrorAfterwards = false;

                                FactorySrmResult statusResult = FactorySrmResultMapper.Translate(retVal);

                                string errorMessage = FactorySrmResultMapper.ErrorMessage(statusResult);
                                string errorMsg = GetResourcesString(HaspSrmStringID.FEATURES_View_Delete_Error);
                                errorMsg = string.Format(errorMsg, formattedFeatureName, errorMessage);

                                ShowErrorMsg(title, errorMsg);
                            }
                        }

                        // Re-Initialize
                        InitializeFeaturesList(showErrorAfterwards);
                    }
                }
            }
        }
        /// <summary>
        /// Same confirm, call and reload sequence as the delete, using HaspObsoleteFeature on the
        /// selected feature by ref; the list reloads keeping the row index, also when the user
        /// answers No.
        /// </summary>
        private void ObsoleteSelectedFeature() {
            if (_editFeatureFormManager != null) {
                AksFeaturesView featureView = _view as AksFeaturesView;
                if (featureView != null) {
                    IFeature iFeature = featureView.GetSelectedFeatureTag() as IFeature;
                    if (iFeature != null) {
                        string formattedFeatureName = _editFeatureFormManager.GetFormattedFeatureName(iFeature);

                        string title = GetResourcesString(HaspSrmStringID.FEATURES_View_Obsolete_Title);
                        string message = GetResourcesString(HaspSrmStringID.FEATURES_View_Obsolete_Message);
                        message = string.Format(message, formattedFeatureName);

                        System.Windows.Forms.DialogResult result = ShowQuestionMsg(title, message);
                        if (result == System.Windows.Forms.DialogResult.Yes) {
                            FdbReturnCode retVal = _appContext.ContextInfo.HaspSrmDB.HaspObsoleteFeature(ref iFeature);
                            if (retVal != FdbReturnCode.RC_OK) {
                                FactorySrmResult statusResult = FactorySrmResultMapper.Translate(retVal);

                                string errorMsg = GetResourcesString(HaspSrmStringID.FEATURES_View_Obsolete_Error);

                                ShowErrorMsg(statusResult, title, errorMsg);
                            }
                        }

                        // Re-Initialize
                        InitializeFeaturesList();
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors ObsoleteSelectedFeature with HaspUnObsoleteFeature and the unobsolete texts.
        /// </summary>
        private void UnObsoleteSelectedFeature() {
            if (_editFeatureFormManager != null) {
                AksFeaturesView featureView = _view as AksFeaturesView;
                if (featureView != null) {
                    IFeature iFeature = featureView.GetSelectedFeatureTag() as IFeature;
                    if (iFeature != null) {
                        string formattedFeatureName = _editFeatureFormManager.GetFormattedFeatureName(iFeature);

                        string title = GetResourcesString(HaspSrmStringID.FEATURES_View_Unobsolete_Title);
                        string message = GetResourcesString(HaspSrmStringID.FEATURES_View_Unobsolete_Message);
                        message = string.Format(message, formattedFeatureName);

                        System.Windows.Forms.DialogResult result = ShowQuestionMsg(title, message);
                        if (result == System.Windows.Forms.DialogResult.Yes) {
                            FdbReturnCode retVal = _appContext.ContextInfo.HaspSrmDB.HaspUnObsoleteFeature(ref iFeature);
                            if (retVal != FdbReturnCode.RC_OK) {
                                FactorySrmResult statusResult = FactorySrmResultMapper.Translate(retVal);

                                string errorMsg = GetResourcesString(HaspSrmStringID.FEATURES_View_Unobsolete_Error);

                                ShowErrorMsg(statusResult, title, errorMsg);
                            }
                        }

                        // Re-Initialize
                        InitializeFeaturesList();
                    }
                }
            }
        }

        /// <summary>
        /// Supplies the version column text for a feature row.
        /// </summary>
        private static string FeatureVersionByID(FeatureVersions inVersionID) {
            return ServerSideTextStrings.GetFeatureVersionString(inVersionID);
        }

        /// <summary>
        /// Supplies the status column text for a feature row.
        /// </summary>
        private static string FeatureStatusByStatusType(StatusType inFeatureStatus) {
            return ServerSideTextStrings.GetFeatureStatusString(inFeatureStatus);
        }

        /// <summary>
        /// Scans the rows in order and selects the first whose feature ID equals the given one, so
        /// the match does not depend on the row holding the same object; with no match or a null
        /// feature the selection is left as it is.
        /// </summary>
        private void SelectFeatureInTreeList(IFeature inFeature) {
            if (inFeature != null) {
                AksFeaturesView featureView = _view as AksFeaturesView;
                if (featureView != null) {
                    int count = featureView.GetFeaturesCount();
                    for (int i = 0; i < count; i++) {
                        object tag = featureView.GetFeatureTagByIndex(i);
                        if (tag != null) {
                            IFeature feature = tag as IFeature;
                            if (feature != null) {
                                if (feature.ID == inFeature.ID) {
                                    featureView.SetSelectedItemByIndex(i);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region private event handlers

    	/// <summary>
    	/// Items with a null Param are ignored; the cast assumes every other Param is an
    	/// ActionFeatures value.
    	/// </summary>
    	private void ViewActionBarItemClick(object sender, ActionBarEventArgs e) {
            object oActionIndicator = e.Item.Param;
            if (oActionIndicator != null) {
                ActionFeatures actionIndicator = (ActionFeatures)oActionIndicator;
                switch (actionIndicator) {
                    case ActionFeatures.New:
                        CreateNewFeature();
                        break;
                    case ActionFeatures.Open:
                        EditSelectedFeature();
                        break;
                    case ActionFeatures.Delete:
                        DeleteSelectedFeature();
                        break;
                    case ActionFeatures.MarkAsObsolete:
                        ObsoleteSelectedFeature();
                        break;
                    case ActionFeatures.UnObsolete:
                        UnObsoleteSelectedFeature();
                        break;
                    default:
                        break;
                }
            }
        }

        private void ViewListItemDblClick(object sender, EventArgs e) {
            EditSelectedFeature();
        }

        /// <summary>
        /// Focus changes rebuild the action bar so the status-dependent item follows the selected
        /// row.
        /// </summary>
        private void ViewFeatureListItemAfterFocus(object sender, EventArgs e) {
            InitActionBarItemsBySelectedFeature();
        }

        #endregion

        /// <summary>
        /// Required by the base class; page changes trigger no work here.
        /// </summary>
        protected override void view_PageChangedEvent(object sender, EventArgs e) {
            // Nothing to do here - is not used
        }

        /// <summary>
        /// Required by the base class; loading happens in InitializeFeaturesList instead.
        /// </summary>
        protected override void InitializeData() {
            // Nothing to do here - is not used
        }

        /// <summary>
        /// Returns an empty order string for every column id.
        /// </summary>
        protected override string GetSortingOrderString(int columnId) {
            return string.Empty;
        }
    }
}

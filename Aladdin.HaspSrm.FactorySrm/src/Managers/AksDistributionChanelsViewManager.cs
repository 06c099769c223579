/*
 * Lists the current vendor's distribution channels in a view and runs the create, edit, duplicate,
 * obsolete and reactivate actions on them. The constructor subscribes to the view's events, and
 * Activate reads the vendor from the application context before the first load. After each action
 * the whole list is reloaded through InitDistibutionChanels. That method queries the database with
 * the vendor and the chosen status filter, refills the view, selects a row by channel ID and
 * rebuilds the action bar. Each action bar item carries an integer param from 0 to 4, which
 * ViewActionBarItemClick maps back to an action method, so the two places must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using Aladdin.CustomControls;
using static Aladdin.CustomControls.ActionBar;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm;
using Aladdin.HaspSrm.Resources.ZenneLor;
using System.Drawing;



namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public class AksDistributionChanelsViewManager : AksViewManagerBase
    {     
        /// <summary>
        /// Holds null until Activate copies the context's current vendor into it, and this vendor
        /// is the only one passed to the channel query.
        /// </summary>
        IVendor _currentVendor;
       
        /// <summary>
        /// Initialize new instance
        /// </summary>
        /// <param name="inApplicationContext">MainAppContext</param>
        public AksDistributionChanelsViewManager(MainAppContext inApplicationContext): base(inApplicationContext, new AksDistributionChanelsView())
        {
           // The base class keeps the view in _view as its base type, so the cast with as gives
           // null for any other view type, and then no handlers are attached.
           AksDistributionChanelsView view = _view as AksDistributionChanelsView;
           if (view != null)
            {
                view.ListItemDblClick += new EventHandler(ViewListItemDblClick);
                view.ActionBarItemClick += new ActionBarItemClickEventHandler(ViewActionBarItemClick);
                view.AfterFocuseNodeEvent += new EventHandler(view_AfterFocuseNodeEvent);
            }
        }


        #region Override functions
        /// <summary>
        /// Left empty, so page change events from the view have no effect in this manager.
        /// </summary>
        protected override void view_PageChangedEvent(object sender, EventArgs e)
        {
        }
        public override void Activate()
        {
            // The vendor is read again on every activation, so a change of the current vendor in
            // the context shows up in the reload that follows.
            _currentVendor = _appContext.ContextInfo.CurrentVendor;
            //init configurations channels
            InitDistibutionChanels();                      
        }
        protected override void InitializeData()
        {
        }
        /// <summary>
        /// Returns an empty string for every column id, so no column supplies a sort order string
        /// here.
        /// </summary>
        protected override string GetSortingOrderString(int columnId)
        {           
            string orderString = String.Empty;            
            return orderString;
        }
        #endregion Override functions

      
        #region Initialize Configuration Distibution Channels
        private void InitDistibutionChanels()
        {
            // Passing null leaves the selected row at index 0 after the reload.
            InitDistibutionChanels(null);
        }
        /// <summary>
        /// Rebuilds the list from the database and then selects the row whose channel ID matches
        /// selectedChannel, or row 0 when it is null or not found. Every action method calls this
        /// after its dialog or database call so that the rows, the statuses and the action bar
        /// reflect the stored state.
        /// </summary>
        private void InitDistibutionChanels(IDistributionChanel selectedChannel)
        {           
            int selectedRow = 0;
            FdbReturnCode fdbResult = FdbReturnCode.FDB_OK;
            
            AksDistributionChanelsView view = _view as AksDistributionChanelsView;
            // The filter is read before the view check, and when nothing is selected
            // GetFilterViewSelection falls back to a list holding only StatusAny.
            List<StatusType> listFilters = GetFilterViewSelection();
            if (view != null)
            {
                // The wait cursor is restored further down on both the success path and the error
                // path, because ShowErrorMsg returns control to this method.
                this.SetCursorWait();
                // The rows are cleared before the query, so a failed load leaves the list empty
                // rather than showing stale channels.
                view.ClearAllChanels();
                List<IDistributionChanel> lstChanels = null;

                //find my channels
                List<IVendor> listVendors = new List<IVendor>();
                listVendors.Add(_currentVendor);
                // The query takes a list of vendors, so the single current vendor is wrapped in a
                // one-item list, and the matching channels come back through lstChanels.
                fdbResult = _appContext.ContextInfo.HaspSrmDB.HaspGetDistributionChanels(listVendors, false, out lstChanels, listFilters);
                if (fdbResult == FdbReturnCode.FDB_OK)
                {
                    if (lstChanels != null && lstChanels.Count > 0)
                    {
                        // Begin and End bracket the batch of AddChanel calls, and both are skipped
                        // when the query returns no channels.
                        view.BeginAddChanels();
                        foreach (IDistributionChanel channel in lstChanels)
                        {
                            string statusStr = this.GetStatusDisplayString(channel.Status);
                            // The channel object goes in as the row's tag, which
                            // GetChanelTagByIndex and GetSelectedChanelTag later hand back to the
                            // action methods.
                            view.AddChanel(channel.Name, channel.Description, statusStr, channel.AssociatedProductsNumber, channel.AssociatedUsersNumber, channel);
                        }
                        view.EndAddChanels();
                    }
                }
                else
                {
                    string ErrorWindowTitle = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_View_Load_Error_Title);
                    string FailedMsgStr = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_View_Load_Error_Message);
                    // The database return code is translated into display text and shown together
                    // with the localized title and message.
                    ShowErrorMsg(FactorySrmResultMapper.Translate(fdbResult), ErrorWindowTitle, FailedMsgStr);
                }

                //set selection new created channel
                if (selectedChannel != null)
                {
                    // Rows are matched by ID rather than by reference, so a channel object taken
                    // before the reload still finds its row. For example, if its ID sits at row 3,
                    // selectedRow becomes 3, and if no row matches, selectedRow stays 0.
                    for (int i = 0; i < view.GetChanelsCount(); i++)
                    {
                        IDistributionChanel channel = view.GetChanelTagByIndex(i) as IDistributionChanel;
                        if (channel.ID == selectedChannel.ID)
                        {
                            selectedRow = i;
                            break;
                        }
                    }
                }
                // Row 0 is requested even when the list is empty or the previous channel was
                // filtered out.
                view.SetSelectedChanelByIndex(selectedRow);
                view.Search();
                this.SetCursorBack();
                // The action bar is rebuilt last because its enabled states depend on the
                // selection that was just set.
                InitActionBarBySelectedChanel();
            }
        }
        /// <summary>
        /// Clears and re-adds the action bar items to match the selected channel. Each item's third
        /// constructor argument is the param that ViewActionBarItemClick switches on.
        /// </summary>
        private void InitActionBarBySelectedChanel()
        {
            AksDistributionChanelsView view = _view as AksDistributionChanelsView;
            if (view != null)
            {
                ////get information about selected channel
                IDistributionChanel selectedChannel = view.GetSelectedChanelTag() as IDistributionChanel;               
                // True only when the selected row has a channel tag, and this flag gates every
                // item except New.
                bool isNotEmpty = (selectedChannel != null) ? true : false;
                ActionBarItem toolItem = null;
                view.ClearActionBarItems();
                //New
                Image newImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewChanel);
                Image editImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.EditChanel);
                Image dupImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.DuplicateChanel);
                Image obsImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Obsolete);
                Image unobsImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Unobsolete);


                // Param 0 is New, which stays enabled even with no selection or an empty list.
                toolItem = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.CHANNEL_ACTION_New), newImage, 0);
                toolItem.ItemEnabled = true;
                toolItem.ToolTip = AksToolbox.GetString(HaspSrmStringID.CHANNEL_ACTION_New_Tooltip);
                view.AddActionBarItem(toolItem);
                //Edit
                toolItem = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.CHANNEL_ACTION_Edit), editImage, 1);
                toolItem.ItemEnabled = isNotEmpty;
                toolItem.ToolTip = AksToolbox.GetString(HaspSrmStringID.CHANNEL_ACTION_Edit_Tooltip);
                view.AddActionBarItem(toolItem);
                //Duplicate
                toolItem = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.CHANNEL_ACTION_Duplicate), dupImage, 2);
                // Duplicate needs a selected channel that is not obsolete, and the short-circuit
                // && keeps Status from being read when selectedChannel is null.
                toolItem.ItemEnabled = isNotEmpty && selectedChannel.Status != StatusType.StatusObsolete;
                toolItem.ToolTip = AksToolbox.GetString(HaspSrmStringID.CHANNEL_ACTION_Duplicate_Tooltip);
                view.AddActionBarItem(toolItem);


                //Obsolete\Unobsolete 
                if (selectedChannel == null || selectedChannel.Status != StatusType.StatusObsolete)
                {
                    toolItem = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.CHANNEL_ACTION_Obsolete), obsImage, 3);                   
                    toolItem.ToolTip = AksToolbox.GetString(HaspSrmStringID.CHANNEL_ACTION_Obsolete_Tooltip);                    
                }
                else
                {
                    toolItem = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.CHANNEL_ACTION_Reactivate), unobsImage, 4);
                    toolItem.ToolTip = AksToolbox.GetString(HaspSrmStringID.CHANNEL_ACTION_Reactivate_Tooltip);
                }
                // With no selection the Obsolete item is still shown but is disabled.
                toolItem.ItemEnabled = isNotEmpty;
                view.AddActionBarItem(toolItem);                           
                // Called once after all items are added, so the view refreshes the bar with the
                // full set.
                view.UpdateActionBarItems();
            }
        }
        #endregion Initialize Configuration Distibution Channels
      

        #region Event Handlers
        /// <summary>
        /// A focus change only rebuilds the action bar for the newly focused channel and does not
        /// reload the list.
        /// </summary>
        void view_AfterFocuseNodeEvent(object sender, EventArgs e)
        {
            InitActionBarBySelectedChanel();
        }
        /// <summary>
        /// A double-click does the same as the Edit action, including the full reload afterwards.
        /// </summary>
        void ViewListItemDblClick(object sender, EventArgs e)
        {
            EditChanel();
        }
        void ViewActionBarItemClick(object sender, ActionBarEventArgs e)
        {
            object param = e.Item.Param;
            if (param != null)
            {
                // The unboxing cast expects the int passed as the third ActionBarItem argument. An
                // id outside 0 to 4 matches no case and does nothing.
                int id = (int)param;
                switch (id)
                {
                    case 0:
                        NewChanel();
                        break;
                    case 1:
                        EditChanel();
                        break;
                    case 2:                    
                        DuplicateChanel();
                        break;
                    case 3:
                        ObsoleteChanel();
                        break;
                    case 4:
                        ReactivateChanel();
                        break;
                  }
             }
        }
        private void NewChanel()
        {
            AksEditDistributionChannelManager dlgDistributionSchemadManager = new AksEditDistributionChannelManager(_appContext);            
            IDistributionChanel createdChannel = null;
            createdChannel = null;
            // The channel returned through createdChannel is passed to the reload so that it is
            // selected, and when it is null the first row is selected.
            dlgDistributionSchemadManager.CreateDistributionChanel(out createdChannel);
            InitDistibutionChanels(createdChannel);                           
        }      
        private void EditChanel()
        {
            AksDistributionChanelsView view = _view as AksDistributionChanelsView;            
            IDistributionChanel selectedChannel = null;
            if (view != null)
            {
                selectedChannel = view.GetSelectedChanelTag() as IDistributionChanel;
                if (selectedChannel != null)
                {
                    AksEditDistributionChannelManager dlgDistributionSchemadManager = new AksEditDistributionChannelManager(_appContext);                    
                    dlgDistributionSchemadManager.EditDistributionChannel(selectedChannel);
                }
            }
            // The reload runs even when there is no selection, and an edited channel is selected
            // again by its ID.
            InitDistibutionChanels(selectedChannel);                           
        }
        private void DuplicateChanel()
        {
            AksDistributionChanelsView view = _view as AksDistributionChanelsView;           
          
            IDistributionChanel selectedChannel = null;
            if (view != null)
            {
                selectedChannel = view.GetSelectedChanelTag() as IDistributionChanel;
                if (selectedChannel != null)
                {
                    AksEditDistributionChannelManager dlgDistributionSchemadManager = new AksEditDistributionChannelManager(_appContext);
                    dlgDistributionSchemadManager.DuplicateDistributionChannel(selectedChannel);
                }
            }
            // The reload selects the source channel by its ID, and not any copy the dialog may
            // have made.
            InitDistibutionChanels(selectedChannel);                            
        }
        private void ObsoleteChanel()
        {
            FdbReturnCode fdbResult = FdbReturnCode.FDB_OK;
            AksDistributionChanelsView view = _view as AksDistributionChanelsView;
            if (view != null)
            {
                IDistributionChanel selectedChannel = view.GetSelectedChanelTag() as IDistributionChanel;
                if (selectedChannel != null)
                {
                    //confirmation
                    string ErrorWindowTitle = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_Form_Obsolete_Channel_Error_Title);
                    // The channel name is formatted into the confirmation text, and the same title
                    // string is used for the question and for any error that follows.
                    string FailedMsgStr = String.Format(AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_Form_Obsolete_Message), selectedChannel.Name);
                    DialogResult answer = ShowQuestionMsg(ErrorWindowTitle, FailedMsgStr);

                    if (answer == DialogResult.Yes)
                    {
                        // The database call runs only after the user answers Yes, and a failure
                        // code is reported with the obsolete error message.
                        fdbResult = _appContext.ContextInfo.HaspSrmDB.ObsoleteDistributionChannel(selectedChannel.ID);
                        if (fdbResult != FdbReturnCode.FDB_OK)
                        {
                            FailedMsgStr = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_Form_Obsolete_Channel_Error_Message);
                            ShowErrorMsg(FactorySrmResultMapper.Translate(fdbResult), ErrorWindowTitle, FailedMsgStr);
                        }
                    }
                }
                // The reload runs whatever the answer or the result, so the status column and the
                // Obsolete or Reactivate item match the database. For example, when the usable
                // filter is active, a channel that was just made obsolete drops out of the list,
                // its ID is not found, and row 0 is selected.
                InitDistibutionChanels(selectedChannel);                      
            }
        }
        private void ReactivateChanel()
        {
            FdbReturnCode fdbResult = FdbReturnCode.FDB_OK;
            AksDistributionChanelsView view = _view as AksDistributionChanelsView;
            if (view != null)
            {
                IDistributionChanel selectedChannel = view.GetSelectedChanelTag() as IDistributionChanel;
                if (selectedChannel != null)
                {
                    //confirmation
                    string ErrorWindowTitle = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_Form_Unobsolete_Channel_Error_Title);
                    string FailedMsgStr = String.Format(AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_Form_Unobsolete_Message), selectedChannel.Name);
                    DialogResult answer = ShowQuestionMsg(ErrorWindowTitle, FailedMsgStr);
                    if (answer == DialogResult.Yes)
                    {
                        // This mirrors ObsoleteChanel: the database call runs only after a Yes
                        // answer, and any failure code is shown with the reactivate error strings.
                        fdbResult = _appContext.ContextInfo.HaspSrmDB.UnobsoleteDistributionChannel(selectedChannel.ID);
                        if (fdbResult != FdbReturnCode.FDB_OK)
                        {
                            FailedMsgStr = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_Form_Unobsolete_Channel_Error_Message);
                            ShowErrorMsg(FactorySrmResultMapper.Translate(fdbResult), ErrorWindowTitle, FailedMsgStr);
                        }
                    }
                }
                // Reloads after any answer, and selects the channel again by ID if it is still in
                // the filtered list.
                InitDistibutionChanels(selectedChannel);
            }
        }
        /// <summary>
        /// Maps a channel status to its localized label. Any status other than the three cases,
        /// such as StatusAny, gives an empty string.
        /// </summary>
        private string GetStatusDisplayString(StatusType inStatus)
        {
            string strStatus = String.Empty;
            switch (inStatus)
            {
                case StatusType.StatusObsolete:
                    strStatus = AksViewManagerBase.GetResourcesString(HaspSrmStringID.STATUS_Obsolete);
                    break;
                case StatusType.StatusActive:
                    strStatus = AksViewManagerBase.GetResourcesString(HaspSrmStringID.STATUS_Active);
                    break;
                case StatusType.StatusInUse:
                    strStatus = AksViewManagerBase.GetResourcesString(HaspSrmStringID.STATUS_In_Use);
                    break;

            }
            return strStatus;
        }     
        #endregion Event Handlers
       
        #region Filter control
        /// <summary>
        /// Two filters are offered, each carrying its list of statuses as the value that
        /// GetFilterViewSelection later returns. The All filter passes only StatusAny, and the
        /// usable filter passes StatusActive and StatusInUse.
        /// </summary>
        protected override void InitializeFilterViewControl()
        {
            List<AksGenericListboxItem> filters = new List<AksGenericListboxItem>();
            string filterString = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_View_Filter_All);
            string ChanelsFilterString = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_View_Filter_Usable);
            string filterToolTip = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_View_Filter_All_Tooltip);
            string ChanelstFilterToolTip = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_View_Filter_Usable_Tooltip);

            filters.Add(new AksGenericListboxItem(filterString, filterToolTip, GetStatusList(StatusType.StatusAny)));
            filters.Add(new AksGenericListboxItem(ChanelsFilterString, ChanelstFilterToolTip, GetStatusList(StatusType.StatusActive, StatusType.StatusInUse)));

            _view.InitializeFilterViewControl(filters);
        }
        /// <summary>
        /// Copies the params array into a new list, so each filter item gets a
        /// List&lt;StatusType&gt; of its own, as the cast in GetFilterViewSelection expects.
        /// </summary>
        private static List<StatusType> GetStatusList(params StatusType[] list)
        {
            List<StatusType> result = new List<StatusType>();
            result.AddRange(list);
            return result;
        }
        private List<StatusType> GetFilterViewSelection()
        {
            object paramStatus = _view.GetFilterViewSelection();
            if (paramStatus != null)
            {
                // The cast relies on the selection object being one of the status lists built in
                // InitializeFilterViewControl.
                return (List<StatusType>)paramStatus;
            }
            else
            {
                // With no filter selected, this returns the same single-item list as the All
                // filter.
                List<StatusType> result = new List<StatusType>();
                result.Add(StatusType.StatusAny);
                return result;
            }
        }
        #endregion Filter control

        #region Search control
        protected override void InitializeSearchViewControl()
        {
            List<KeyValuePair<string,string>> searchColumns = new List<KeyValuePair<string,string>>();
            string NameString = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_View_Search_Column_Name);
            string DescriptionString = AksViewManagerBase.GetResourcesString(HaspSrmStringID.CHANNEL_View_Search_Column_Description);
          
            // The keys are fixed strings, and the values are the localized labels that the search
            // control displays for those columns.
            searchColumns.Add(new KeyValuePair<string, string>("Name", NameString));
            searchColumns.Add(new KeyValuePair<string, string>("Description", DescriptionString));
           
            _view.InitializeSearchViewControl(searchColumns);
        }
        #endregion Search control
    }
}

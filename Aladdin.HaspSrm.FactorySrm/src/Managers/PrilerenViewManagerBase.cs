/*
 * Base for view managers. It wires a view's refresh, paging and session-validation events to the
 * manager, fills the filter and search controls through virtual hooks, and keeps paging and sort
 * state in _pagingData. Subclasses supply Activate, InitializeData, the page-change handler and
 * the mapping from column to sort string. The message helpers format and show message boxes, and
 * after each one they start the session-timeout flow if ErrorTranslator reports an expired
 * session. Session validation calls HaspValidateSession and reports the timeout back to the view
 * through the event arguments.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    public abstract class AksViewManagerBase
    {
        /// <summary>
        /// Used where no specific ID applies, as the paging ContainId and as the first argument of
        /// HaspGetAllUsers.
        /// </summary>
        protected const int NO_ID = 0;
        /// <summary>
        /// Initial page size, set in InitializePagingData.
        /// </summary>
        private const uint PAGING_INIT_SIZE = 20;

        protected MainAppContext _appContext;
        /// <summary>
        /// Cursor saved by SetCursorWait and restored by SetCursorBack; it keeps its last value
        /// after being restored.
        /// </summary>
        private Cursor _oldCursor;
        protected PagingData _pagingData;

        protected PrilerenViewBase _view;

        protected abstract void view_PageChangedEvent(object sender, EventArgs e);
        public abstract void Activate();
        protected abstract void InitializeData();

        protected abstract string GetSortingOrderString(int columnId);

        /// <summary>
        /// The filter/search control is handed to the view before InitializeFilterAndSearch fills
        /// it. The virtual InitializeFilterViewControl and InitializeSearchViewControl run here,
        /// before any subclass constructor body, so overrides must not rely on the subclass's own
        /// fields.
        /// </summary>
        protected AksViewManagerBase(MainAppContext inApplicationContext, PrilerenViewBase inView)
        {
            _appContext = inApplicationContext;
            // GetFilterSearchControl can return null, and that null is passed on here.
            inView.SetFilterSearch(GetFilterSearchControl());
            _view = inView;

            // The refresh button calls Activate directly, so in a subclass a refresh is a full
            // reload.
            _view.RefreshButtonClicked += new RefreshEventHandler(Activate);
            _view.PageChangedEvent += new EventHandler(view_PageChangedEvent);

            _view.ValidateSessionNeeded += new PrilerenViewBase.ValidateSessionNeededEvent(_view_ValidateSessionNeeded);
            _view.ValidateSessionListNeeded += new PrilerenViewBase.ValidateSessionListNeededEvent(_view_ValidateSessionListNeeded);

            InitializeFilterAndSearch();
            InitializePaging();
        }

        public PrilerenViewBase View
        {
            get
            {
                return _view;
            }
        }

        public MainAppContext AppContext
        {
            get
            {
                return _appContext;
            }
        }

        public virtual void RightArrowClicked()
        {
            if (_view != null)
            {
                _view.LaunchRightArrowClick();
            }
        }

        public virtual void LeftArrowClicked()
        {
            if (_view != null)
            {
                _view.LaunchLeftArrowClick();
            }
        }

        public void RefreshView()
        {
            if (_view != null)
            {
                _view.RefreshView();
            }
        }

        private void InitializePaging()
        {
            InitializePagingData();
        }

        /// <summary>
        /// Defaults: page 1, start row 1, page size 20, no search text, no order, and ascending
        /// (IsDescending 0).
        /// </summary>
        private void InitializePagingData()
        {
            _pagingData = new PagingData();

            _pagingData.ContainId = NO_ID;
            _pagingData.CurrentPage = 1;
            _pagingData.OrderBy = string.Empty;
            _pagingData.PageSize = PAGING_INIT_SIZE;
            _pagingData.SearchFields = string.Empty;
            _pagingData.SearchString = string.Empty;
            _pagingData.StartRow = 1;
            _pagingData.TotalRows = 0;
            _pagingData.IsDescending = 0;
        }

        #region Filter/Search
        public void InitializeFilterAndSearch()
        {
            InitializeFilterViewControl();
            InitializeSearchViewControl();
        }

        /// <summary>
        /// Returns the main form's shared filter/search instance, or null when the main form is not
        /// an AksMainForm.
        /// </summary>
        private PrilerenViewFilterSearch GetFilterSearchControl()
        {
            PrilerenViewFilterSearch filter = null;

            if (_appContext.MainForm is AksMainForm)
            {
                AksMainForm mainForm = (AksMainForm) _appContext.MainForm;
                filter = mainForm.FilterSearchInstance;
            }
            return filter;
        }
        #endregion

        #region messages

        protected DialogResult ShowQuestionMsg(FactorySrmResult inRc, string inTitle, string inMsg)
        {
            return ShowMsg(inRc, inTitle, inMsg, MessageBoxIcon.Question, MessageBoxButtons.YesNo);
        }

        protected DialogResult ShowQuestionMsg(string inTitle, string inMsg)
        {
            return ShowMsg(inTitle, inMsg, MessageBoxIcon.Question, MessageBoxButtons.YesNo);
        }

        protected DialogResult ShowQuestionMsg(string inTitle, string inMsg, MessageBoxIcon icon)
        {
            return ShowMsg(inTitle, inMsg, icon, MessageBoxButtons.YesNo);
        }

        protected DialogResult ShowErrorMsg(FactorySrmResult inRc, string inTitle, string inMsg)
        {
            return ShowMsg(inRc, inTitle, inMsg, MessageBoxIcon.Error, MessageBoxButtons.OK);
        }

        protected DialogResult ShowErrorMsg(string inTitle, string inMsg)
        {
            return ShowMsg(inTitle, inMsg, MessageBoxIcon.Error, MessageBoxButtons.OK);
        }

        protected DialogResult ShowInfoMsg(FactorySrmResult inRc, string inTitle, string inMsg)
        {
            return ShowMsg(inRc, inTitle, inMsg, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }

        protected DialogResult ShowInfoMsg(string inTitle, string inMsg)
        {
            return ShowMsg(inTitle, inMsg, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }

        protected DialogResult ShowAsteriskMsg(FactorySrmResult inRc, string inTitle, string inMsg)
        {
            return ShowMsg(inRc, inTitle, inMsg, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }

        protected DialogResult ShowAsteriskMsg(string inTitle, string inMsg)
        {
            return ShowMsg(inTitle, inMsg, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Builds the text by placing the mapped error message for inRc into inMsg's {0}, then
        /// replaces each "[NL]" token with a line break. For icons other than Question and
        /// Exclamation it appends a period if one is missing. For every icon it cuts a run of
        /// trailing periods down to one. Example: "Load failed: {0}" with the message "Timeout"
        /// becomes "Load failed: Timeout.", and "Saving..." becomes "Saving.".
        /// </summary>
        private DialogResult ShowMsg(FactorySrmResult inRc, string inTitle, string inMsg, MessageBoxIcon icon, MessageBoxButtons inButtons)
        {
            string caption = AksToolbox.GetApplicationMessageBoxTitle(inTitle);
            string errMessage = FactorySrmResultMapper.ErrorMessage(inRc);

            string msgToShow = string.Format(inMsg, errMessage);

            msgToShow = msgToShow.Replace("[NL]", "\r\n");

            switch (icon)
            {
                case MessageBoxIcon.Question:
                    break;
                case MessageBoxIcon.Exclamation:
                    break;
                default:
                    if (!msgToShow.EndsWith("."))
                        msgToShow += ".";
                    break;
            }

            if (msgToShow.EndsWith(".."))
            {
                msgToShow = msgToShow.TrimEnd('.') + ".";
            }

            DialogResult rVal = MessageBox.Show(msgToShow, caption, inButtons, icon);

            // The timeout check follows MessageBox.Show, so the user closes the message before the
            // timeout flow starts.
            if (ErrorTranslator.SessionTimeOut)
            {
                _appContext.LaunchSessionTimeout();
            }

            return rVal;
        }

        /// <summary>
        /// Same formatting as the overload above but without an error code; inMsg does not go
        /// through string.Format, so any braces in it appear as typed.
        /// </summary>
        private DialogResult ShowMsg(string inTitle, string inMsg, MessageBoxIcon icon, MessageBoxButtons inButtons)
        {
            string caption = AksToolbox.GetApplicationMessageBoxTitle(inTitle);
            inMsg = inMsg.Replace("[NL]", "\r\n");

            switch (icon)
            {
                case MessageBoxIcon.Question:
                    break;
                case MessageBoxIcon.Exclamation:
                    break;
                default:
                    if (!inMsg.EndsWith("."))
                        inMsg += ".";
                    break;
            }

            if (inMsg.EndsWith(".."))
            {
                inMsg = inMsg.TrimEnd('.') + ".";
            }

            DialogResult rVal = MessageBox.Show(inMsg, caption, inButtons, icon);

            if (ErrorTranslator.SessionTimeOut)
            {
                _appContext.LaunchSessionTimeout();
            }

            return rVal;
        }
        #endregion


        /// <summary>
        /// Exposes ErrorTranslator's session-timeout flag to subclasses.
        /// </summary>
        protected static bool IsTimeOut()
        {
            return ErrorTranslator.SessionTimeOut;
        }

        /// <summary>
        /// Saves the current cursor only when it is not already the wait cursor. Repeated calls
        /// therefore keep the first saved cursor instead of overwriting it with the wait cursor.
        /// </summary>
        protected void SetCursorWait()
        {
            if (Cursor.Current != null && Cursor.Current != Cursors.WaitCursor)
            {
                _oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Does nothing until SetCursorWait has saved a cursor at least once.
        /// </summary>
        protected void SetCursorBack()
        {
            if (_oldCursor != null)
            {
                Cursor.Current = _oldCursor;
            }
        }

        protected void DisableView()
        {
            _appContext.EnableApplication(false);
        }

        protected void EnableView()
        {
            _appContext.EnableApplication(true);
        }

        /// <summary>
        /// None and Ascending both map to IsDescending 0, and Descending maps to 1.
        /// </summary>
        protected void SetSortingOrder(SortOrder inSortOrder)
        {
            if (inSortOrder == SortOrder.None || inSortOrder == SortOrder.Ascending)
            {
                _pagingData.IsDescending = 0;
            }
            else if (inSortOrder == SortOrder.Descending)
            {
                _pagingData.IsDescending = 1;
            }
        }

        protected virtual void InitializeFilterViewControl()
        {
        }

        protected virtual void InitializeSearchViewControl()
        {
            _pagingData.SearchString = string.Empty;
        }

        protected static string GetResourcesString(HaspSrmStringID inHaspSrmString)
        {
            return AksToolbox.GetString(inHaspSrmString);
        }

        /// <summary>
        /// A sort always goes back to page 1 and row 1. It takes the view's current search text and
        /// the subclass's order string, then calls InitializeData to load with those settings.
        /// </summary>
        protected void view_SortRequested(object sender, AksTreeListSortRequestEventArgs e)
        {
            _pagingData.StartRow = 1;
            _pagingData.CurrentPage = 1;

            if (_view != null)
            {
                _pagingData.SearchString = _view.SearchString;
                _pagingData.OrderBy = GetSortingOrderString(e.SortedColumnAbsoluteIndex);
                SetSortingOrder(e.SortOrder);
            }

            InitializeData();
        }

        #region Session Time-out - Common Handling for all Views (includes those with Pagination)

        /// <summary>
        /// Both handlers write ValidateSession's result into the event's SessionTimeout, where true
        /// means the session has expired.
        /// </summary>
        protected void _view_ValidateSessionNeeded(object sender, Aladdin.CustomControls.ActionBarEventArgs e)
        {
            e.SessionTimeout = ValidateSession();
        }

        protected void _view_ValidateSessionListNeeded(object sender, PrilerenViewBase.ValidateSessionEventArgs e)
        {
            e.SessionTimeout = ValidateSession();
        }

        /// <summary>
        /// Returns true only when ErrorTranslator reports a timeout after HaspValidateSession. In
        /// that case it shows an error, and ShowErrorMsg then also starts the application's
        /// session-timeout flow.
        /// </summary>
        private bool ValidateSession()
        {
            bool rVal = false;

            _appContext.ContextInfo.HaspSrmDB.HaspValidateSession();

            if (ErrorTranslator.SessionTimeOut)
            {
                // The session has timed-out while the operation was requested for execution, thus the operation shall NEVER be executed.
                rVal = true;
                string caption = AksToolbox.GetString(HaspSrmStringID.RELOGIN_Title);
                string message = AksToolbox.GetString(HaspSrmStringID.SESSION_TIMOUT_Operation_Not_Possible);
                ShowErrorMsg(FactorySrmResult.BSAPP_FDB_SERVER_SESSION_TIME_RUN_OUT, caption, message);
            }

            return rVal;
        }
        #endregion
    }
}

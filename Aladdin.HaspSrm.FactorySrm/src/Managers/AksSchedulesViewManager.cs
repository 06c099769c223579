/*
 * Shows the current vendor's scheduled reports in a list view and carries out the actions a user
 * picks for them. The list is loaded from the factory database, one row per schedule, with the
 * schedule object kept as the row's tag. Every time the list reloads or the focused row changes,
 * the action bar is rebuilt so that each item's enabled state and the suspend/reactivate choice
 * match the selected row. A click on an action bar item is routed by the item's integer param (0
 * to 5) to one action method. Every action except New first gets the selection through
 * GetSelectedSchedule, and the actions that change data reload the list afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Views;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.HaspSrm.Resources.ZenneLor;
using Aladdin.CustomControls;
using System.Drawing;


namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    /// <summary>
    /// Screen manager for the schedules view; the base class keeps the view in _view and the shared
    /// application context in _appContext.
    /// </summary>
    public class AksSchedulesViewManager : AksViewManagerBase
    {
        /// <summary>
        /// Created once in the constructor and used to open the create dialog (NewSchedule) and the
        /// edit dialog (OpenSchedule).
        /// </summary>
        private readonly AksReportSchedulerFormManager _aksReportSchedulerFormManager;


        /// <summary>
        /// The base receives a new AksSchedulesView. The view's events are wired only if _view
        /// really holds that type.
        /// </summary>
        public AksSchedulesViewManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new AksSchedulesView())
        {
            // The cast gives null if _view is some other type. In that case no handlers are
            // attached and the view raises nothing to this manager.
            AksSchedulesView schedulesView = _view as AksSchedulesView;

            _aksReportSchedulerFormManager = new AksReportSchedulerFormManager(_appContext);

            if (schedulesView != null)
            {
                schedulesView.ListItemDblClick += ViewListItemDblClick;
                schedulesView.ActionBarItemClick += ViewActionBarItemClick;
                schedulesView.SchedulesListItemAfterFocus += ViewListItemAfterFocus;
            }
        }


        /// <summary>
        /// Rebuilding the bar on each focus change keeps Open/Delete/Suspend/Run enabled only while
        /// a schedule is selected, and swaps Suspend for Reactivate to suit the row.
        /// </summary>
        private void ViewListItemAfterFocus(object sender, EventArgs e)
        {
            InitActionBarItems();
        }


        /// <summary>
        /// The params handled here are the ones InitActionBarItems gives its items: 0 New, 1 Open,
        /// 2 Delete, 3 Suspend, 4 Reactivate, 5 Run now. A null param does nothing, and so does any
        /// other value.
        /// </summary>
        private void ViewActionBarItemClick(object sender, ActionBarEventArgs e)
        {
            object actionBarParam = e.Item.Param;

            if (actionBarParam != null)
            {
                // This is an unboxing cast, so Param must hold a boxed int.
                int choise = (int)actionBarParam;

                switch (choise)
                {
                    case 0:
                        NewSchedule();
                        break;
                    case 1:
                        OpenSchedule();
                        break;
                    case 2:
                        DeleteSchedule();
                        break;
                    case 3:
                        SuspendSchedule();
                        break;
                    case 4:
                        ReactivateSchedule();
                        break;
                    case 5:
                        RunNowSchedule();
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Reached from the Open item and from a double-click. GetSelectedSchedule(1) returns null
        /// when the Open item is missing or disabled, so in that case both routes do nothing.
        /// </summary>
        private void OpenSchedule()
        {
            IScheduledReport schedule = GetSelectedSchedule(1);

            if (schedule != null && _aksReportSchedulerFormManager != null)
            {
                // The database call receives the row's schedule object, and the edit dialog opens
                // only when it returns RC_OK. Any other code is translated and shown as an error,
                // and the list is not reloaded.
                FdbReturnCode returnCode = _appContext.ContextInfo.HaspSrmDB.HASPGetScheduledReportData(schedule);

                if (returnCode == FdbReturnCode.RC_OK)
                {
                    DialogResult result = _aksReportSchedulerFormManager.EditReportScheduler(schedule);

                    if (result == DialogResult.OK)
                    {
                        // Passing the edited schedule reloads the list and reselects it by ID, so
                        // the user stays on the row they changed.
                        ReinitializeSchedulesList(schedule);
                    }
                }
                else
                {
                    ShowErrorMsg(
                        FactorySrmResultMapper.Translate(returnCode),
                        GetResourcesString(HaspSrmStringID.SCHEDULE_Title_EditScheduledReport),
                        GetResourcesString(HaspSrmStringID.SCHEDULE_ScheduledReport_Default_Error)
                        );
                }
            }
        }


        /// <summary>
        /// Asks for confirmation, then deletes by ID. A No answer changes nothing and does not
        /// reload the list.
        /// </summary>
        private void DeleteSchedule()
        {
            IScheduledReport schedule = GetSelectedSchedule(2);

            if (schedule != null)
            {
                string title = GetResourcesString(HaspSrmStringID.SCHEDULES_View_Delete_Title);
                string message = GetResourcesString(HaspSrmStringID.SCHEDULES_View_Delete_Message);

                // The ID is format argument 0, so a {0} in the resource text is replaced by the
                // schedule's ID.
                message = String.Format(message, schedule.ID);

                DialogResult result = ShowQuestionMsg(title, message);

                if (result == DialogResult.Yes)
                {
                    FdbReturnCode returnCode = _appContext.ContextInfo.HaspSrmDB.HASPDeleteScheduledReport(schedule.ID);

                    if (returnCode != FdbReturnCode.RC_OK)
                    {
                        ShowErrorMsg(
                            FactorySrmResultMapper.Translate(returnCode),
                            title,
                            GetResourcesString(HaspSrmStringID.SCHEDULE_ScheduledReport_Default_Error)
                            );
                    }

                    // The list reloads after a Yes even when the delete failed, so it shows what
                    // the database now holds. With no schedule passed in, the first row becomes
                    // selected.
                    ReinitializeSchedulesList();
                }
            }
        }


        /// <summary>
        /// Uses the same confirm, call, report-error and reload steps as DeleteSchedule, but passes
        /// the whole schedule object to the database.
        /// </summary>
        private void SuspendSchedule()
        {
            IScheduledReport schedule = GetSelectedSchedule(3);

            if (schedule != null)
            {
                string title = GetResourcesString(HaspSrmStringID.SCHEDULES_View_Suspend_Title);
                string message = GetResourcesString(HaspSrmStringID.SCHEDULES_View_Suspend_Message);

                message = String.Format(message, schedule.ID);

                DialogResult result = ShowQuestionMsg(title, message);

                if (result == DialogResult.Yes)
                {
                    FdbReturnCode returnCode = _appContext.ContextInfo.HaspSrmDB.HASPSuspendScheduledReport(schedule);

                    if (returnCode != FdbReturnCode.RC_OK)
                    {
                        ShowErrorMsg(
                            FactorySrmResultMapper.Translate(returnCode),
                            title,
                            GetResourcesString(HaspSrmStringID.SCHEDULE_ScheduledReport_Default_Error)
                            );
                    }

                    ReinitializeSchedulesList();
                }
            }
        }


        /// <summary>
        /// Same steps as SuspendSchedule. It is reachable only when the selected row is suspended,
        /// because only then does the bar hold an item with param 4.
        /// </summary>
        private void ReactivateSchedule()
        {
            IScheduledReport schedule = GetSelectedSchedule(4);

            if (schedule != null)
            {
                string title = GetResourcesString(HaspSrmStringID.SCHEDULES_View_Reactivate_Title);
                string message = GetResourcesString(HaspSrmStringID.SCHEDULES_View_Reactivate_Message);

                message = String.Format(message, schedule.ID);

                DialogResult result = ShowQuestionMsg(title, message);

                if (result == DialogResult.Yes)
                {
                    FdbReturnCode returnCode = _appContext.ContextInfo.HaspSrmDB.HASPReactivateScheduledReport(schedule);

                    if (returnCode != FdbReturnCode.RC_OK)
                    {
                        ShowErrorMsg(
                            FactorySrmResultMapper.Translate(returnCode),
                            title,
                            GetResourcesString(HaspSrmStringID.SCHEDULE_ScheduledReport_Default_Error)
                            );
                    }

                    ReinitializeSchedulesList();
                }
            }
        }


        /// <summary>
        /// Runs the report without asking first. The database call is synchronous, so the wait
        /// cursor stays up until it returns. The result is shown as an info or error message, and
        /// the list reloads in both cases.
        /// </summary>
        private void RunNowSchedule()
        {
            IScheduledReport schedule = GetSelectedSchedule(5);

            if (schedule != null)
            {
                Cursor oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                FdbReturnCode returnCode = _appContext.ContextInfo.HaspSrmDB.HASPRunScheduledReportNow(schedule.ID);
                Cursor.Current = oldCursor;

                string title = GetResourcesString(HaspSrmStringID.SCHEDULE_ACTION_RunNow);

                if (returnCode == FdbReturnCode.RC_OK)
                {
                    ShowInfoMsg(title, GetResourcesString(HaspSrmStringID.SCHEDULE_Run_Now_Success));
                }
                else
                {
                    ShowErrorMsg(
                        FactorySrmResultMapper.Translate(returnCode),
                        title,
                        GetResourcesString(HaspSrmStringID.SCHEDULE_ScheduledReport_Default_Error)
                        );
                }

                ReinitializeSchedulesList();
            }
        }


        /// <summary>
        /// Needs no selection, because the New item is always enabled.
        /// </summary>
        private void NewSchedule()
        {
            if (_aksReportSchedulerFormManager != null)
            {
                // The cast to IReport picks the constructor overload that takes a report, here
                // with none attached.
                IScheduledReport schedule = new ScheduledReport((IReport)null);

                // Because schedule is passed by ref, the form manager may replace it. The
                // reselection below uses whatever instance it hands back.
                DialogResult result = _aksReportSchedulerFormManager.GenerateReportScheduler(ref schedule);

                if (result == DialogResult.OK)
                {
                    ReinitializeSchedulesList(schedule);
                }
            }
        }


        /// <summary>
        /// Page changes are ignored; this view always loads its whole list in one pass.
        /// </summary>
        protected override void view_PageChangedEvent(object sender, EventArgs e)
        {
           
        }


        /// <summary>
        /// The list is reloaded from the database on every activation, with the first row selected.
        /// </summary>
        public override void Activate()
        {
            InitializeSchedulesList();
        }


        /// <summary>
        /// Data loading happens in Activate, so this override does nothing.
        /// </summary>
        protected override void InitializeData()
        {
            
        }


        /// <summary>
        /// No column maps to a sort order; every column id gives an empty string.
        /// </summary>
        protected override string GetSortingOrderString(int columnId)
        {
            return string.Empty;
        }


        /// <summary>
        /// Both wrappers pass null, which makes ReinitializeSchedulesList select the first row.
        /// </summary>
        private void InitializeSchedulesList()
        {
            ReinitializeSchedulesList(null);
        }


        private void ReinitializeSchedulesList()
        {
            ReinitializeSchedulesList(null);
        }


        /// <summary>
        /// Clears the view, fetches the schedules for the current vendor, adds one row for each,
        /// and selects the row whose ID matches inSelectedSchedule (or row 0). Then it ends the
        /// batch add and rebuilds the action bar. If the fetch fails or returns null, the list
        /// stays empty, yet index 0 is still requested. Example: fetched rows with IDs 7 and 9, and
        /// inSelectedSchedule with ID 9, give selectedIndex 1.
        /// </summary>
        private void ReinitializeSchedulesList(IScheduledReport inSelectedSchedule)
        {
            AksSchedulesView schedulesView = _view as AksSchedulesView;

            // The wait cursor is set before the view check and restored at the end, so it is
            // restored even when the cast fails.
            SetCursorWait();

            if (schedulesView != null)
            {
                schedulesView.ClearAllSchedules();
                schedulesView.BeginAddSchedules();

                List<IScheduledReport> schedulesCollection;

                FdbReturnCode returnCode = _appContext.ContextInfo.HaspSrmDB.HASPGetScheduledReports(_appContext.ContextInfo.CurrentVendor.VendorID, out schedulesCollection);

                if (returnCode == FdbReturnCode.RC_OK && schedulesCollection != null)
                {
                    foreach (IScheduledReport schedule in schedulesCollection)
                    {
                        // Each row shows the report type text, Active or Suspended from the
                        // Suspended flag, a readable sentence for the schedule, and the last run
                        // time.
                        string reportType = AksReportsViewManager.GetReportType(schedule.Report.Type);
                        string status = schedule.Suspended ?
                                 AksToolbox.GetString(HaspSrmStringID.SCHEDULE_STATUS_Suspended) :
                                 AksToolbox.GetString(HaspSrmStringID.SCHEDULE_STATUS_Active);
                        // The stored cron string, scheduling type and time zone id go through
                        // SubstituteTimeZone first, and the result is what CronToSentence turns
                        // into text.
                        string cron = CronTranslator.SubstituteTimeZone(schedule.Schedule, schedule.SchedulingType, schedule.TimeZoneId);
                        string sentence = CronTranslator.CronToSentence(cron);
                        string lastExecution = string.Empty;

                        // An empty LastExecution leaves the column blank. A value that does not
                        // parse is shown as the default DateTime formatted as text.
                        if (!String.IsNullOrEmpty(schedule.LastExecution))
                        {
                            DateTime lastTime = GetDateTimeFromString(schedule.LastExecution);
                            lastExecution = lastTime.ToString();
                        }

                        // The schedule object becomes the row's tag. GetSelectedScheduleTag later
                        // returns it for the actions.
                        schedulesView.AddSchedule(schedule.ID, reportType, sentence, status, lastExecution, schedule);
                    }
                }

                // Stays 0 when no schedule was passed in or when no row matches its ID.
                int selectedIndex = 0;

                if (inSelectedSchedule != null)
                {
                    int nodesCount = schedulesView.GetNodesCount();

                    // Rows are matched by ID, not by reference, because they hold the objects the
                    // database just returned, not the instance passed in.
                    for (int i = 0; i < nodesCount; i++)
                    {
                        IScheduledReport tag = schedulesView.GetScheduleTagByIndex(i) as IScheduledReport;

                        if (tag != null && tag.ID == inSelectedSchedule.ID)
                        {
                            selectedIndex = i;
                            break;
                        }
                    }
                }

                schedulesView.SetSelectedScheduleByIndex(selectedIndex);

                schedulesView.EndAddSchedules();
            }
            
            // Runs after the selection is set, so the enabled states reflect the newly selected
            // row.
            InitActionBarItems();

            SetCursorBack();
        }


        /// <summary>
        /// Parses with DateTime.TryParse, which follows the current culture. If parsing fails, the
        /// default DateTime is returned instead of throwing.
        /// </summary>
        private static DateTime GetDateTimeFromString(string inCreationDate)
        {
            DateTime dateTime;
            if (DateTime.TryParse(inCreationDate, out dateTime))
                return dateTime;

            return new DateTime();
        }


        /// <summary>
        /// Replaces the bar with five items. New is always enabled. Open, Delete, the
        /// suspend/reactivate slot and Run now are enabled only when the selected row's tag is an
        /// IScheduledReport. The params given here must match the switch in ViewActionBarItemClick.
        /// </summary>
        private void InitActionBarItems()
        {
            AksSchedulesView schedulesView = _view as AksSchedulesView;

            if (schedulesView != null)
            {
                IScheduledReport schedule = schedulesView.GetSelectedScheduleTag() as IScheduledReport;

                bool modifyOptionsEnabled = (schedule != null);

                schedulesView.ClearActionBarItems();

                Image newScheduleIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.NewScheduleReport);
                Image openScheduleIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.OpenScheduleReport);
                Image deleteScheduleIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Delete);
                Image suspendScheduleIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.SuspendScheduleReport);
                Image reactivateScheduleIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.ReactivateScheduleReport);
                Image runNowScheduleIcon = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.RunReport);

                ActionBarItem newScheduleAction = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_New), newScheduleIcon, 0);
                newScheduleAction.ItemEnabled = true;
                newScheduleAction.ToolTip = AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_New_Tooltip);
                schedulesView.AddActionBarItem(newScheduleAction);

                ActionBarItem openScheduleAction = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_Open), openScheduleIcon, 1);
                openScheduleAction.ItemEnabled = modifyOptionsEnabled;
                openScheduleAction.ToolTip = AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_Open_Tooltip);
                schedulesView.AddActionBarItem(openScheduleAction);

                ActionBarItem deleteScheduleAction = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_Delete), deleteScheduleIcon, 2);
                deleteScheduleAction.ItemEnabled = modifyOptionsEnabled;
                deleteScheduleAction.ToolTip = AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_Delete_Tooltip);
                schedulesView.AddActionBarItem(deleteScheduleAction);

                ActionBarItem suspendReactivateAction;

                // With no selection or an active schedule, the slot is Suspend (param 3). With a
                // suspended schedule, it is Reactivate (param 4). So only one of params 3 and 4
                // exists on the bar at a time.
                if (schedule == null || !schedule.Suspended)
                {
                    suspendReactivateAction = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_Suspend), suspendScheduleIcon, 3);
                    suspendReactivateAction.ToolTip = AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_Suspend_Tooltip);
                }
                else
                {
                    suspendReactivateAction = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_Reactivate), reactivateScheduleIcon, 4);
                    suspendReactivateAction.ToolTip = AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_Reactivate_Tooltip);
                }

                suspendReactivateAction.ItemEnabled = modifyOptionsEnabled;
                schedulesView.AddActionBarItem(suspendReactivateAction);

                ActionBarItem runNowAction = new ActionBarItem(AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_RunNow), runNowScheduleIcon, 5);
                runNowAction.ItemEnabled = modifyOptionsEnabled;
                runNowAction.ToolTip = AksToolbox.GetString(HaspSrmStringID.SCHEDULE_ACTION_RunNow_Tooltip);
                schedulesView.AddActionBarItem(runNowAction);

                // Called once, after every item has been added.
                schedulesView.UpdateActionBarItems();
            }
        }


        private void ViewListItemDblClick(object sender, EventArgs e)
        {
            OpenSchedule();
        }


        /// <summary>
        /// Looks up the bar item that has the given param. It returns the selected row's schedule
        /// only if that item exists and is enabled; otherwise it returns null and the calling
        /// action does nothing. Example: with an active schedule selected, the bar has no param-4
        /// item, so GetSelectedSchedule(4) returns null.
        /// </summary>
        private IScheduledReport GetSelectedSchedule(int actionBarChoise)
        {
            IScheduledReport schedule = null;
            AksSchedulesView schedulesView = _view as AksSchedulesView;

            if (schedulesView != null && schedulesView.GetActionBarHandle() != null)
            {
                ActionBarItem item = schedulesView.GetActionBarItemByParam(schedulesView.GetActionBarHandle(), actionBarChoise);

                if (item != null && item.ItemEnabled)
                {
                    object scheduleTag = schedulesView.GetSelectedScheduleTag();

                    if (scheduleTag != null && scheduleTag is IScheduledReport)
                    {
                        schedule = scheduleTag as IScheduledReport;
                    }
                }
            }

            return schedule;
        }
    }
}

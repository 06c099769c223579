/*
 * Runs a modal dialog that creates or edits a scheduled report: the report type and its inputs,
 * the export format, registered and external mail recipients, a daily, weekly or monthly run time,
 * and the time zone. GenerateReportScheduler and EditReportScheduler each set the mode, attach
 * handlers to the one reused form, load the controls, block on ShowDialog, detach the handlers and
 * reset the shared lists. While the dialog is open, button handlers edit _selectedUsers and
 * _mailingList and refresh the OK and Remove buttons. On OK the inputs are validated, StoreReport
 * turns the schedule into a cron string through CronTranslator and inserts or updates the record.
 * ReportTypeName pairs an IReport with a localized name for the report combobox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Controls.Reports;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// Reuses the single form passed to the base constructor for every dialog session, so each
    /// entry method attaches its handlers before ShowDialog and detaches them after; without that,
    /// a second session would run every handler twice.
    /// </summary>
    internal class AksReportSchedulerFormManager : AksFormManager
    {
        /// <summary>
        /// The base class's managed form cast to the concrete form type; the null checks below
        /// guard against that cast giving null.
        /// </summary>
        private readonly PrilerenReportSchedulerForm _form;
        /// <summary>
        /// In edit mode this is the report passed in, and it is changed in place; in create mode
        /// StoreReport builds a new one here when the user confirms, and GenerateReportScheduler
        /// returns it through its ref parameter.
        /// </summary>
        private IScheduledReport _editedScheduledReport;
        /// <summary>
        /// Read by StoreReport to choose between changing the existing object and calling update,
        /// or building a new object and calling insert.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// Used both as the dialog title and as the caption of every error message box shown here.
        /// </summary>
        private string _caption = string.Empty;


        #region Fileds

        /// <summary>
        /// External recipients typed in by hand as a name and address; their rows in the form's
        /// list carry a null tag, which is how removal tells them apart from account rows.
        /// </summary>
        private List<UserMailData> _mailingList;
        /// <summary>
        /// Registered users picked in the add-user dialog; their rows carry the IUser as tag. It is
        /// null between sessions, and in create mode it stays null until the add-user dialog fills
        /// it through the ref argument.
        /// </summary>
        private List<IUser> _selectedUsers;

        #endregion

        /// <summary>
        /// Hands a new form to the base class and reads it back from _managedForm as the concrete
        /// type.
        /// </summary>
        public AksReportSchedulerFormManager(MainAppContext inApplicationContext) : base (inApplicationContext, new PrilerenReportSchedulerForm())
        {
            _form = _managedForm as PrilerenReportSchedulerForm;

        }



        /// <summary>
        /// Create mode. A passed scheduled report only preselects its report type; its schedule and
        /// recipients are not loaded. When the dialog closes, the ref argument receives
        /// _editedScheduledReport, which StoreReport assigns when the user confirms.
        /// </summary>
        public DialogResult GenerateReportScheduler(ref IScheduledReport scheduledReport)
        {
            _editMode = false;
            _caption = GetResourcesString(HaspSrmStringID.SCHEDULE_Title_CreateScheduledReport);
            // Starts an empty external list so AddMail can append to it; _selectedUsers stays null
            // until users are picked.
            _mailingList = new List<UserMailData>();
            _form.Text = _caption;

            DialogResult res = DialogResult.None;

            if (_form != null)
            {
                _form.OkButtonClickEvent += FormOkButtonClickEvent;
                _form.AddUserButtonClickEvent += FormAddUserButtonClickEvent;
                _form.AddMailButtonClickEvent += FormAddMailButtonClickEvent;
                _form.RemoveUserButtonClickEvent += FormRemoveUserButtonClickEvent;
                _form.SchedulingTypeChanged += FormSchedulingTypeChanged;
                _form.ReportTypeChanged += FormReportTypeChanged;
                _form.InputsControl.IsReady += IsInputsReady;
                

                IReport initReport = null;

                if (scheduledReport != null)
                {
                    initReport = scheduledReport.Report;
                }

                // initReport is typed IReport, so this calls the overload that resets every
                // control to its defaults.
                InitializeFormData(initReport);

                // Blocks until the dialog closes; all handlers attached above run during this
                // call.
                res = _form.ShowDialog();

                _selectedUsers = null;

                _form.OkButtonClickEvent -= FormOkButtonClickEvent;
                _form.AddUserButtonClickEvent -= FormAddUserButtonClickEvent;
                _form.AddMailButtonClickEvent -= FormAddMailButtonClickEvent;
                _form.RemoveUserButtonClickEvent -= FormRemoveUserButtonClickEvent;
                _form.SchedulingTypeChanged -= FormSchedulingTypeChanged;
                _form.ReportTypeChanged -= FormReportTypeChanged;
                _form.InputsControl.IsReady -= IsInputsReady;
            }
            // Hands the stored report back to the caller before the shared fields are cleared.
            scheduledReport = _editedScheduledReport;
            _selectedUsers = null;
            _mailingList = null;
            return res;
        }

        /// <summary>
        /// Edit mode. The form is loaded from the given scheduled report, and StoreReport writes
        /// the changes into that same object before updating it in the database, so the caller
        /// reads the result from the object it passed.
        /// </summary>
        public DialogResult EditReportScheduler(IScheduledReport inScheduledReport)
        {
            _editMode = true;
            _caption = GetResourcesString(HaspSrmStringID.SCHEDULE_Title_EditScheduledReport);
            _form.Text = _caption;
            _editedScheduledReport = inScheduledReport;
            DialogResult res = DialogResult.None;

            if (_form != null)
            {
                _form.OkButtonClickEvent += FormOkButtonClickEvent;
                _form.AddUserButtonClickEvent += FormAddUserButtonClickEvent;
                _form.AddMailButtonClickEvent += FormAddMailButtonClickEvent;
                _form.RemoveUserButtonClickEvent += FormRemoveUserButtonClickEvent;
                _form.SchedulingTypeChanged += FormSchedulingTypeChanged;
                _form.ReportTypeChanged += FormReportTypeChanged;
                _form.InputsControl.IsReady += IsInputsReady;

                // Clears rows left over from an earlier session before the lists are rebuilt.
                _form.ClearUsers();
                InitializeFormData(inScheduledReport);

                res = _form.ShowDialog();

                _selectedUsers = null;

                _form.OkButtonClickEvent -= FormOkButtonClickEvent;
                _form.AddUserButtonClickEvent -= FormAddUserButtonClickEvent;
                _form.RemoveUserButtonClickEvent -= FormRemoveUserButtonClickEvent;
                _form.AddMailButtonClickEvent -= FormAddMailButtonClickEvent;
                _form.SchedulingTypeChanged -= FormSchedulingTypeChanged;
                _form.ReportTypeChanged -= FormReportTypeChanged;
                _form.InputsControl.IsReady -= IsInputsReady;
            }
            _selectedUsers = null;
            _editedScheduledReport = null;
            _mailingList = null;
            return res;
        }

        /// <summary>
        /// Relays readiness from the inputs control; a false value disables OK without asking the
        /// control again.
        /// </summary>
        private void IsInputsReady(AksReportInputsControl.IsReadyEventArgs e)
        {
            UpdateFormButtonsState(e.IsReady);
        }

        /// <summary>
        /// Resets the dialog for a new schedule: daily with no days chosen, month day 1, noon
        /// today, the first export format and default buttons. With a report it preselects that
        /// report; otherwise it takes the combobox's own selection and loads that report's
        /// properties from the database before building its inputs.
        /// </summary>
        private void InitializeFormData(IReport report)
        {
            if (_form != null)
            {
                _form.DailyReportSelected = true;
                _form.SelectedDays = new List<int>();
                _form.CalendaryMonthDay = 1;
                var scheduleTime = new DateTime(GetScheduledDateTime(12, 0).Ticks);
                _form.SetScheduledTime(scheduleTime);
                _form.ClearUsers();

                _form.PopulateReportFormat(GetFormatList());
                _form.SetReportFormatChoice(0);
                _form.SetTimeZone(Int32.MinValue);
                // At this point in create mode _mailingList is empty and _selectedUsers is null,
                // so recipientsSelected stays false and OK starts disabled.
                UpdateFormButtonsState();

                // Add User is enabled only when the current vendor has at least one account with a
                // non-empty e-mail.
                if (GetAvailableUsersCount() > 0)
                {
                    _form.EnableAddUserButton(true);
                }
                else
                {
                    _form.EnableAddUserButton(false);
                }

                List<ReportTypeName> reportTypesList;
                InitReportTypesList(out reportTypesList);
                if (report != null)
                {
                    var reportName = new ReportTypeName(report);
                    _form.PopulateReportsCombobox(reportTypesList, reportName);
                    _form.SelectReport(report.Type);
                    PopulateInputsControl(report);
                }
                else
                {
                    _form.PopulateReportsCombobox(reportTypesList, null);
                    var selectedRepot = _form.GetSelectedReport();
                    // The return code is not checked here; PopulateInputsControl runs with
                    // whatever properties were loaded.
                    GetReportData(selectedRepot.Report);
                    PopulateInputsControl(selectedRepot.Report);
                }
            }
        }

        /// <summary>
        /// Gives each export format from the database a localized label; an unrecognized type gets
        /// the generic label instead of being dropped, so list positions follow the database order.
        /// GetFormatChoice and SetReportFormatChoice both work with these positions.
        /// </summary>
        private List<PrilerenReportSchedulerForm.ExportFormatInfo> GetFormatList()
        {
            var formatList = new List<PrilerenReportSchedulerForm.ExportFormatInfo>();
            var formatTypeList = _appContext.ContextInfo.HaspSrmDB.GetReportExportFormatTypes();

            foreach (var mediaType in formatTypeList)
            {
                string resStr;
                switch (mediaType.Type)
                {
                    case ReportExportFileTypes.MSWord:
                        {
                            resStr = GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Type_Doc);
                            break;
                        }
                    case ReportExportFileTypes.MSExcel:
                        {
                            resStr = GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Type_Xls);
                            break;
                        }
                    case ReportExportFileTypes.Pdf:
                        {
                            resStr = GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Type_Pdf);
                            break;
                        }
                    case ReportExportFileTypes.Csv:
                        {
                            resStr = GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Type_Csv);
                            break;
                        }
                    default:
                        {
                            resStr = GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Type_Unknown);
                            break;
                        }
                }
                formatList.Add(new PrilerenReportSchedulerForm.ExportFormatInfo(mediaType.ID, resStr, mediaType));
            }

            return formatList;
        }

        /// <summary>
        /// Returns today's local date at the given hour and minute with zero seconds; for example,
        /// 9 and 30 give today at 09:30:00. Values outside the valid hour or minute range make the
        /// DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        private static DateTime GetScheduledDateTime(int hour, int minute)
        {
            var now = DateTime.Now;
            var dTime = new DateTime(now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0);
            return dTime;
        }

        /// <summary>
        /// Loads a stored scheduled report into the form and does nothing when the form or the
        /// report is null. Controls are filled first, then the working recipient lists are copied,
        /// and the schedule is restored last from its cron string.
        /// </summary>
        private void InitializeFormData(IScheduledReport inScheduledReport)
        {
            if (_form != null && inScheduledReport != null)
            {
                List<ReportTypeName> reportTypesList;
                InitReportTypesList(out reportTypesList);
                var reportName = new ReportTypeName(inScheduledReport.Report);
                _form.PopulateReportsCombobox(reportTypesList, reportName);

                var formatList = GetFormatList();
                _form.PopulateReportFormat(formatList);
                _form.SetReportFormatChoice(GetFormatChoice(formatList,
                    inScheduledReport.ExportFileType));

                // This call clears the list and adds the registered users, then appends
                // _mailingList. Both entry methods null that field after each session, so it adds
                // nothing here, and the external rows come from the next line.
                PopulateUsersList(inScheduledReport.Recipients);
                PopulateUsersList(inScheduledReport.ExternalRecipients);
                // The recipients are copied into new lists, so adding and removing rows during the
                // dialog leaves the report's own collections alone until StoreReport assigns the
                // new lists.
                _selectedUsers = new List<IUser>();
                if (inScheduledReport.Recipients != null &&
                   inScheduledReport.Recipients.Count > 0)
                {
                    foreach (IUser user in inScheduledReport.Recipients)
                    {
                        _selectedUsers.Add(user);
                    }
                }
                _mailingList = new List<UserMailData>();
                if (inScheduledReport.ExternalRecipients != null &&
                   inScheduledReport.ExternalRecipients.Count > 0)
                {
                    foreach (UserMailData user in inScheduledReport.ExternalRecipients)
                    {
                        _mailingList.Add(user);
                    }
                }

                _form.SelectReport(inScheduledReport.Report.Type);
                _form.SetTimeZone(inScheduledReport.TimeZoneId);

                PopulateInputsControl(inScheduledReport.Report);

                UpdateFormButtonsState();

                if (GetAvailableUsersCount() > 0)
                {
                    _form.EnableAddUserButton(true);
                }
                else
                {
                    _form.EnableAddUserButton(false);
                }

                // Turns the stored cron string and scheduling type back into structured info; a
                // null result leaves the time and scheduling controls as they were.
                var schedulingInfo = CronTranslator.CronToSchedulingInfo(inScheduledReport.Schedule, inScheduledReport.SchedulingType);
                if (schedulingInfo != null)
                {
                    int hourNumber;
                    int minuteNumber;
                    // Hour and minute come back as strings; if either one is not numeric, the time
                    // control is not changed.
                    if (Int32.TryParse(schedulingInfo.GetHour(), out hourNumber) &&
                        Int32.TryParse(schedulingInfo.GetMinute(), out minuteNumber))
                    {
                        _form.SetScheduledTime(GetScheduledDateTime(hourNumber, minuteNumber),
                            inScheduledReport.TimeZoneId);
                    }

                    var schedType = schedulingInfo.GetSchedulingType();
                    switch (schedType)
                    {
                        case SchedulingType.Daily:
                            {
                                _form.DailyReportSelected = true;
                                var dailySchedInfo = schedulingInfo as
                                    CronTranslator.DailySchedulingInfo;
                                if (dailySchedInfo != null)
                                {
                                    _form.SelectedDays = dailySchedInfo.GetScheduledDays();
                                }
                                break;
                            }

                        // A weekly schedule has one day, so it is wrapped in a one-element list
                        // for SelectedDays.
                        case SchedulingType.Weekly:
                            {
                                _form.WeeklyReportSelected = true;
                                var weeklySchedInfo = schedulingInfo as
                                    CronTranslator.WeeklySchedulingInfo;
                                var daysList = new List<int>();
                                if (weeklySchedInfo != null)
                                {
                                    daysList.Add(weeklySchedInfo.GetScheduledDay());
                                }
                                _form.SelectedDays = daysList;
                                break;
                            }

                        case SchedulingType.Monthly:
                            {
                                _form.MonthlyReportSelected = true;
                                var monthlySchedInfo = schedulingInfo as
                                    CronTranslator.MonthlySchedulingInfo;
                                if (monthlySchedInfo != null)
                                {
                                    // The value returned by GetScheduledMonth fills the month-day
                                    // control.
                                    _form.CalendaryMonthDay = monthlySchedInfo.GetScheduledMonth();
                                }
                                break;
                            }

                        // Any other scheduling type falls back to daily and leaves SelectedDays
                        // unchanged.
                        default:
                            {
                                _form.DailyReportSelected = true;
                                break;
                            }
                    }
                    // Refreshes the buttons now that the schedule is restored, but only when there
                    // is at least one registered recipient and a known scheduling type.
                    if (inScheduledReport.Recipients != null && schedType != SchedulingType.None &&
                        inScheduledReport.Recipients.Count > 0)
                    {
                        UpdateFormButtonsState();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the position of the format whose ID matches the stored type's ID, and 0 when
        /// either argument is null or nothing matches. For example, with IDs 3, 5 and 7 and a
        /// stored ID of 5, it returns 1.
        /// </summary>
        private static int GetFormatChoice(IList<PrilerenReportSchedulerForm.ExportFormatInfo> formatList, BaseClass type)
        {
            if (formatList != null && type != null)
            {
                for (var i = 0; i < formatList.Count; i++)
                {
                    var format = formatList[i];
                    if (format.ID == type.ID)
                    {
                        return i;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the combobox entries from the database's available reports and keeps only those
        /// whose Type is a named ReportType member; a numeric value with no member is dropped. If
        /// the query fails, an error box is shown and the list stays empty.
        /// </summary>
        private void InitReportTypesList(out List<ReportTypeName> inReportTypesList)
        {
            inReportTypesList = new List<ReportTypeName>();
            List<IReport> reportsList;
            FdbReturnCode res = _appContext.ContextInfo.HaspSrmDB.HASPGetAvailableReportsList(out reportsList);

            if (res == FdbReturnCode.RET_DB_SUCCESS)
            {
                foreach (IReport report in reportsList)
                {
                    var type = (ReportType) Enum.ToObject(typeof(ReportType), report.Type);
                    if (Enum.IsDefined(typeof(ReportType), type))
                    {
                        var reportTypeName = new ReportTypeName(report);
                        inReportTypesList.Add(reportTypeName);
                    }
                }
            }
            else
            {
                ShowErrorMsg(FactorySrmResultMapper.Translate(res),
                    _caption, GetResourcesString(HaspSrmStringID.SCHEDULE_ScheduledReport_Default_Error));
            }
        }

        /// <summary>
        /// Opens user selection for the current vendor and passes _selectedUsers by ref, so the
        /// dialog can create or replace the list. On OK the whole list is rebuilt, and the nested
        /// PopulateUsersList call adds the external rows back after the accounts.
        /// </summary>
        private void AddUsers()
        {
            var addForm = new AksAddUserFormManager(_appContext);
            DialogResult res = addForm.SelectUsers(_appContext.ContextInfo.CurrentVendor.VendorID, ref _selectedUsers);
            if (res == DialogResult.OK && _selectedUsers != null)
            {
                PopulateUsersList(_selectedUsers);
            }
        }

        /// <summary>
        /// Opens an empty recipient editor and, on OK, appends to _mailingList and adds a row with
        /// a null tag. _mailingList must not be null here; GenerateReportScheduler and the
        /// scheduled-report InitializeFormData set it before the dialog opens.
        /// </summary>
        private void AddMail()
        {
            var recipientForm = new AksMailRecipientEditForm();
            recipientForm.Text = GetResourcesString(HaspSrmStringID.MAIL_Title_Add_Recipient);
            recipientForm.RecipientMailAddress = string.Empty;
            DialogResult res = recipientForm.ShowDialog();
            if (res == DialogResult.OK)
            {
                string recipientName = recipientForm.RecipientName;
                string recipientMail = recipientForm.RecipientMailAddress;
                _mailingList.Add(new UserMailData(recipientName, recipientMail));
                if (_form != null)
                {
                    _form.AddUser(recipientName, recipientMail, null);
                }
            }
        }

        /// <summary>
        /// Uses the selected row's tag to decide which list to change. An IUser tag is matched
        /// against _selectedUsers by AccountID; any other row is matched against _mailingList by
        /// both mail and name. The row itself is removed from the form only after the list has been
        /// updated.
        /// </summary>
        private void RemoveSelectedUser()
        {
            if (_form != null)
            {
                var selectedUser = _form.GetSelectedUserTag() as IUser;
                if (selectedUser != null)
                {
                    IUser user = null;
                    for (var i = 0; i < _selectedUsers.Count; i++)
                    {
                        user = _selectedUsers[i];
                        if (selectedUser.AccountID == user.AccountID)
                        {
                            break;
                        }
                    }
                    _selectedUsers.Remove(user);
                }
                else
                {
                    string mail = _form.GetSelectedUserMail();
                    string name = _form.GetSelectedUserName();
                    UserMailData recipient = null;
                    for (var i = 0; i < _mailingList.Count; i++)
                    {
                        recipient = _mailingList[i];
                        if (recipient != null && (recipient.Mail == mail && recipient.UserName == name))
                        {
                            break;
                        }
                    }
                    _mailingList.Remove(recipient);
                }
                _form.RemoveSelectedUser();
            }
        }

        /// <summary>
        /// Rebuilds the whole recipient list: it clears it, adds each non-null user tagged with its
        /// IUser, then appends the current external list. A null collection leaves the list
        /// untouched, including its old rows.
        /// </summary>
        private void PopulateUsersList(ICollection<IUser> inSelectedUsers)
        {
            if (_form != null && inSelectedUsers != null)
            {
                _form.ClearUsers();
                if (inSelectedUsers.Count > 0)
                {
                    foreach (IUser user in inSelectedUsers)
                    {
                        if (user != null)
                        {
                            _form.AddUser(user.UserName, user.EMail, user);
                        }
                    }
                }
                PopulateUsersList(_mailingList);
            }
        }

        /// <summary>
        /// Appends external rows with a null tag and does not clear first; a null or empty
        /// collection adds nothing.
        /// </summary>
        private void PopulateUsersList(ICollection<UserMailData> inMailingList)
        {
            if (_form != null && inMailingList != null)
            {
                if (inMailingList.Count > 0)
                {
                    foreach (UserMailData user in inMailingList)
                    {
                        _form.AddUser(user.UserName, user.Mail, null);
                    }
                }
            }
        }

        /// <summary>
        /// Treats the inputs as ready, so the inputs control's own AreInputsReady check decides.
        /// </summary>
        private void UpdateFormButtonsState()
        {
            UpdateFormButtonsState(true);
        }

        /// <summary>
        /// OK needs at least one recipient in either list, ready inputs, and for daily schedules at
        /// least one selected day; weekly and monthly schedules do not check days. Remove is
        /// enabled whenever any recipient exists, whatever row is selected. For example, daily with
        /// days 1 and 3, one external address and ready inputs enables OK, while daily with no days
        /// keeps it disabled.
        /// </summary>
        private void UpdateFormButtonsState(bool isInputsReady)
        {
            if (_form != null)
            {
                bool okButtonState = false;
                bool removeButtonState = false;

                // When both lists are null, which happens in create mode before anything is added,
                // OK stays disabled.
                if (_selectedUsers != null || _mailingList != null)
                {
                    bool recipientsSelected = false;

                    if (_selectedUsers != null && _selectedUsers.Count > 0)
                    {
                        recipientsSelected = true;
                    }

                    if (_mailingList != null && _mailingList.Count > 0)
                    {
                        recipientsSelected = true;
                    }

                    if (_form.DailyReportSelected && _form.SelectedDays.Count > 0 &&
                        recipientsSelected != false)
                    {
                        okButtonState = true;
                    }
                    else if (!_form.DailyReportSelected)
                    {
                        if (recipientsSelected)
                        {
                            okButtonState = true;
                        }
                    }
                }

                if (_selectedUsers != null && _selectedUsers.Count > 0)
                {
                    removeButtonState = true;
                }
                else 
                if (_mailingList != null && _mailingList.Count > 0)
                {
                    removeButtonState = true;
                }

                // Asks the control only when the caller has not already reported not-ready, so a
                // false from the IsReady event is never overridden.
                if (isInputsReady)
                {
                    isInputsReady = _form.InputsControl.AreInputsReady();
                }

                okButtonState &= isInputsReady;

                _form.EnableOKButton(okButtonState);
                _form.EnableRemoveUserButton(removeButtonState);
            }
        }

        /// <summary>
        /// Counts the current vendor's accounts that have a non-empty e-mail; a failed query or a
        /// null list gives 0.
        /// </summary>
        private int GetAvailableUsersCount()
        {
            int usersWithEMail = 0;

            List<IUser> availableUsers;
            FdbReturnCode res = _appContext.ContextInfo.HaspSrmDB.
                HaspGetAllUsers(_appContext.ContextInfo.CurrentVendor.VendorID, true, out availableUsers);

            if (res == FdbReturnCode.RET_DB_SUCCESS && availableUsers != null)
            {
                foreach (IUser user in availableUsers)
                {
                    if (!String.IsNullOrEmpty(user.EMail))
                    {
                        usersWithEMail++;
                    }
                }
            }

            return usersWithEMail;
        }

        /// <summary>
        /// Builds or updates the scheduled report from the form and writes it to the database. It
        /// copies the inputs into the selected report, attaches that report to the existing object
        /// in edit mode or wraps it in a new ScheduledReport otherwise, then sets recipients,
        /// format, cron schedule and time zone. It returns RET_ER_NOT_SPECIFIED when there is no
        /// form.
        /// </summary>
        private FdbReturnCode StoreReport()
        {
            FdbReturnCode res = FdbReturnCode.RET_ER_NOT_SPECIFIED;
            if (_form != null)
            {
                var report = _form.GetSelectedReport();
                FillReportInputs(report);
                if (_editMode && _editedScheduledReport != null)
                {
                    // The report is swapped only when the edited object is the concrete
                    // ScheduledReport type; for any other implementation the old report stays
                    // attached.
                    var conceteObject = _editedScheduledReport as ScheduledReport;
                    if (conceteObject != null)
                    {
                        conceteObject.Report = report.Report;
                    }
                }
                else
                {
                    _editedScheduledReport = new ScheduledReport(report.Report);
                }

                // The report takes these list objects themselves; the entry methods later null
                // only the manager's fields, not the lists.
                _editedScheduledReport.Recipients = _selectedUsers;
                _editedScheduledReport.ExternalRecipients = _mailingList;
                // Becomes null when the chosen item is not a ReportFormatType.
                _editedScheduledReport.ExportFileType = _form.GetReportFormatChoice() as
                    ReportFormatType;

                var reportScheduleTime = _form.GetScheduledTime();

                // Exactly one branch builds the cron string; if none of the three schedules is
                // selected, Schedule and SchedulingType keep their existing values.
                if (_form.DailyReportSelected)
                {
                    var schedInfo = new CronTranslator.DailySchedulingInfo();
                    schedInfo.SetDayOfWeek(_form.SelectedDays);
                    schedInfo.SetHour(reportScheduleTime.Hour);
                    schedInfo.SetMinute(reportScheduleTime.Minute);
                    _editedScheduledReport.Schedule = CronTranslator.
                        SchedulingInfoToCron(schedInfo);
                    _editedScheduledReport.SchedulingType = SchedulingType.Daily;
                }
                else if (_form.WeeklyReportSelected)
                {
                    var schedInfo = new CronTranslator.WeeklySchedulingInfo();
                    // Only the first selected day is used, since a weekly schedule holds one day.
                    schedInfo.SetDayOfWeek(_form.SelectedDays[0]);
                    schedInfo.SetHour(reportScheduleTime.Hour);
                    schedInfo.SetMinute(reportScheduleTime.Minute);
                    _editedScheduledReport.Schedule = CronTranslator.
                        SchedulingInfoToCron(schedInfo);
                    _editedScheduledReport.SchedulingType = SchedulingType.Weekly;
                }
                else if (_form.MonthlyReportSelected)
                {
                    var schedInfo = new CronTranslator.MonthlySchedulingInfo();
                    schedInfo.SetDayOfMonth(_form.CalendaryMonthDay);
                    schedInfo.SetHour(reportScheduleTime.Hour);
                    schedInfo.SetMinute(reportScheduleTime.Minute);
                    _editedScheduledReport.Schedule = CronTranslator.
                        SchedulingInfoToCron(schedInfo);
                    _editedScheduledReport.SchedulingType = SchedulingType.Monthly;
                }

                _editedScheduledReport.TimeZoneId = _form.GetTimeZone();

                // Updates only in edit mode with an ID other than -1; every other case inserts,
                // which is the only path for a newly built report.
                if (_editMode && _editedScheduledReport.ID != -1)
                {
                    res = _appContext.ContextInfo.HaspSrmDB.
                        HASPUpdateScheduledReport(_editedScheduledReport);
                }
                else
                {
                    res = _appContext.ContextInfo.HaspSrmDB.
                        HASPInsertScheduledReport(_editedScheduledReport);
                }

                // The error is shown here and also returned, so the OK handler does not set
                // DialogResult.OK.
                if (res != FdbReturnCode.RET_DB_SUCCESS)
                {
                    ShowErrorMsg(FactorySrmResultMapper.Translate(res),
                        _caption, GetResourcesString(HaspSrmStringID.SCHEDULE_ScheduledReport_Default_Error));
                }
            }
            return res;
        }

        /// <summary>
        /// Loads the report's properties first if its Inputs are not loaded yet, then reads each
        /// input's value from the inputs control by key into a list and writes those values back
        /// with FillInput.
        /// </summary>
        private void FillReportInputs(ReportTypeName report)
        {
            if (report.Report.Inputs == null)
            {
                GetReportData(report.Report);
            }
            var inputsValues = new List<KeyValuePair<InputName, string>>();
            if (report.Report.Inputs != null)
            {
                foreach (var input in report.Report.Inputs)
                {
                    inputsValues.Add(new KeyValuePair<InputName, string>
                        (input.Key, _form.InputsControl.GetOutput(input.Key)));
                }
            }
            foreach (var inputsValue in inputsValues)
            {
                report.Report.FillInput(inputsValue.Key, inputsValue.Value);
            }
        }

        #region Events

        /// <summary>
        /// Validation runs before anything is stored, and DialogResult becomes OK only after the
        /// database call succeeds; on any failure an error box is shown and neither DialogResult
        /// nor e.Cancel is changed.
        /// </summary>
        private void FormOkButtonClickEvent(object sender, CancelEventArgs e)
        {
            if (ValidateInputs())
            {
                FdbReturnCode result = StoreReport();
                if (result == FdbReturnCode.RET_DB_SUCCESS)
                {
                    _form.DialogResult = DialogResult.OK;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Shows the translated failure with the report-generation default text and returns false
        /// on any code other than success.
        /// </summary>
        private bool ValidateInputs()
        {
            FdbReturnCode result = _form.InputsControl.ValidateInputs();
            if (result != FdbReturnCode.RET_DB_SUCCESS)
            {
                ShowErrorMsg(FactorySrmResultMapper.Translate(result), _caption,
                    GetResourcesString(HaspSrmStringID.REPORT_ReportGeneration_Default_Error));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each recipient action is followed by a button refresh because it changes the lists that
        /// decide OK and Remove.
        /// </summary>
        private void FormAddUserButtonClickEvent(object sender, EventArgs e)
        {
            AddUsers();
            UpdateFormButtonsState();
        }

        private void FormAddMailButtonClickEvent(object sender, EventArgs e)
        {
            AddMail();
            UpdateFormButtonsState();
        }

        private void FormRemoveUserButtonClickEvent(object sender, EventArgs e)
        {
            RemoveSelectedUser();
            UpdateFormButtonsState();
        }

        /// <summary>
        /// Switching between daily, weekly and monthly changes whether selected days count toward
        /// enabling OK.
        /// </summary>
        private void FormSchedulingTypeChanged(object sender, EventArgs e)
        {
            UpdateFormButtonsState();
        }

        /// <summary>
        /// Loads the newly selected report's properties and rebuilds the inputs control for it; if
        /// the load fails, the old inputs stay. When a scheduled report is being edited, it is
        /// pointed at the new report right away.
        /// </summary>
        private void FormReportTypeChanged(object sender, EventArgs e)
        {
            var selectedReport = _form.GetSelectedReport();

            FdbReturnCode res = GetReportData(selectedReport.Report);
            if (res == FdbReturnCode.RET_DB_SUCCESS)
            {
                _form.InputsControl.InitializeInputs(_appContext, selectedReport.Report,
                            InputsEnvironment.ScheduleWindow, _form.InputsControlLocationX, false);
                if (_editedScheduledReport != null)
                {
                    _editedScheduledReport.Report = selectedReport.Report;
                }
            }
        }

        /// <summary>
        /// Callers rely on this loading the report's properties, such as its Inputs, into the given
        /// object; only the return code comes back.
        /// </summary>
        private FdbReturnCode GetReportData(IReport report)
        {
            FdbReturnCode res = _appContext.ContextInfo.HaspSrmDB.
                    HASPGetReportProperties(report);
            return res;
        }

        /// <summary>
        /// Builds the inputs control for the report in the schedule window layout, then resets the
        /// report combobox.
        /// </summary>
        private void PopulateInputsControl(IReport report)
        {
            _form.InputsControl.InitializeInputs(_appContext, report, InputsEnvironment.ScheduleWindow, _form.InputsControlLocationX, true);
            _form.ResetReportComboBox();
        }

        #endregion
    }

    /// <summary>
    /// Pairs a report with a localized display name computed once in the constructor; ToString
    /// returns that name, so the combobox shows it. Changing Report or ReportType through the
    /// setters does not update the name.
    /// </summary>
    public class ReportTypeName
    {
        #region Fields

        private IReport _report;
        private string _reportName;
        private ReportType _reportType;

        #endregion

        #region Constructor

        /// <summary>
        /// Reads inReport.Type right away, so a null report throws NullReferenceException here.
        /// </summary>
        public ReportTypeName(IReport inReport)
        {
            _reportType = inReport.Type;
            _report = inReport;
            _reportName = AksToolbox.GetString(HaspSrmStringsMapper.TranslateReportNames(inReport.Type));
        }

        #endregion

        #region Properties

        public IReport Report
        {
            get { return _report; }
            set { _report = value; }
        }

        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        public ReportType ReportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }

        #endregion

        public override string ToString()
        {
            return _reportName;
        }
    }
}

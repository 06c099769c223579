/*
 * Drives the modal report window. It wires the form's button, timer, paging and sort events,
 * checks the report inputs, and runs report generation, printing and export on background threads.
 * Each user action sets a shared progress state under _reportProgressLocker and then calls the
 * timer handler directly. The timer handler starts the matching worker thread. On later ticks it
 * picks up the state the worker left behind, then shows the data, prints or writes the export
 * file. On-screen data is fetched one page at a time through _pagingData, while print and export
 * fetch into separate ForPrint dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Controls.Reports;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.Utilities.AksUtils.Rtf;
using Aladdin.Utilities.Settings;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    internal class AksReportsGenerationFormManager: AksFormManager
    {
        #region Classes
        /// <summary>
        /// Orders the inputs listed in a printed or exported report. FromDate sorts before
        /// everything else, InputDescription comes next, and all other inputs follow in enum order.
        /// For example, Compare(InputDescription, FromDate) returns 1, so the date line comes
        /// first.
        /// </summary>
        private class PrintInputsComparer: IComparer<InputName>
        {
            public int Compare(InputName a, InputName b)
            {
                if (a == InputName.FromDate)
                    return -1;
                if (b == InputName.FromDate)
                    return 1;

                if (a == InputName.InputDescription)
                    return -1;
                if (b == InputName.InputDescription)
                    return 1;

                return a.CompareTo(b);
            }
        }
        #endregion

        #region Types
        /// <summary>
        /// States of the generation state machine. A button handler sets a Ready state, and the
        /// timer handler moves it to BeingGenerated and starts a worker. The worker moves it to
        /// ReadyForDisplay, ReadyForPrintEnd or ReadyForExportEnd, and the next tick handles that
        /// result and returns to None. GenerationCanceled replaces BeingGenerated, so the worker's
        /// result is then ignored.
        /// </summary>
        private enum ReportProgress
        {
            None = 0,
            ReadyForGeneration,
            ReadyForDisplay,
            BeingGenerated,
            ReadyForExport,
            ReadyForExportEnd,
            GenerationCanceled,
            ReadyForPrint,
            ReadyForPrintEnd
        };

        /// <summary>
        /// Wrappers for the three worker methods, which are started on new threads in
        /// FormTimerTickEvent.
        /// </summary>
        private delegate void GenerateReportDelegate();
        private delegate void ExportReportDelegate();
        private delegate void PrintReportDelegate();
        #endregion

        #region Fields
        /// <summary>
        /// The managed form cast to its concrete type. Every UI step checks it for null before use.
        /// </summary>
        private readonly AksReportsGenerationForm _form;
        private readonly string _caption = string.Empty;
        private readonly Point _parentFormLocation;
        private readonly Size _parentFormSize;
        /// <summary>
        /// Guards _reportProgress and _returnCode, which the UI thread and the worker threads both
        /// read and write.
        /// </summary>
        private readonly Object _reportProgressLocker = new Object();

        /// <summary>
        /// Report being run, set for the life of one RunReportsGeneration call and cleared
        /// afterwards.
        /// </summary>
        private IReport _currentReport;
        /// <summary>
        /// Table rows for the page on screen, filled by GenerateReport through the out parameter of
        /// HASPRunReport.
        /// </summary>
        private Dictionary<OutputName, List<string>> _reportData;
        /// <summary>
        /// Rows, chart data and totals from the run made for print or export. That run is passed a
        /// fresh PagingData instead of the window's paging state.
        /// </summary>
        private Dictionary<OutputName, List<string>> _reportDataForPrint;
        private Dictionary<OutputName, List<string>> _chartData;
        private Dictionary<OutputName, List<string>> _chartDataForPrint;
        /// <summary>
        /// Paging and sort state sent with each on-screen run. It is updated by page changes and
        /// sort requests, and HASPRunReport fills in TotalRows.
        /// </summary>
        private PagingData _pagingData;
        private Dictionary<OutputName, int> _reportSummary;
        private Dictionary<OutputName, int> _reportSummaryForPrint;
        /// <summary>
        /// Result of the last worker run. It is written only while the state is still
        /// BeingGenerated.
        /// </summary>
        private FdbReturnCode _returnCode;

        /// <summary>
        /// Absolute index of the column last sorted. -1 means no column has been sorted in this
        /// session.
        /// </summary>
        private int _sortColumnIndex = -1;
        private SortOrder _sortOrder;

        private ReportProgress _reportProgress;
        private DisplayMode _reportDisplayMode;
        private ReportRepresentationType _displayedChartType;
        private string _exportFilePath;
        private ReportFormatType _exportFileType;
        /// <summary>
        /// Last close-enabled state, kept so FormResizedEvent can apply it again.
        /// </summary>
        private bool _isCloseEnabled = true;
        /// <summary>
        /// When set, the next display-mode change event is not copied into _reportDisplayMode. Each
        /// worker sets it on completion, and every such event clears it.
        /// </summary>
        private bool _disableDisplayModeChanging;
        #endregion

        #region Constructor
        /// <summary>
        /// Takes the parent window's position and size so the report window can be placed over it.
        /// The caption is loaded once from resources.
        /// </summary>
        public AksReportsGenerationFormManager(MainAppContext inApplicationContext, Point parentFormLocation, Size parentFormSize)
            : base(inApplicationContext, new AksReportsGenerationForm())
        {
            _parentFormLocation = parentFormLocation;
            _parentFormSize = parentFormSize;
            _form = _managedForm as AksReportsGenerationForm;
            _caption = GetResourcesString(HaspSrmStringID.REPORT_Title_ReportManage);
            _reportProgressLocker = new object();
        }
        #endregion

        #region Methods

        #region Interface
        /// <summary>
        /// Shows the report window modally and returns its DialogResult. It returns None if there
        /// is no form or the report properties cannot be loaded, in which case an error is shown
        /// instead. The report passed in becomes _currentReport for all handlers while the dialog
        /// is open.
        /// </summary>
        public DialogResult RunReportsGeneration(IReport inReport)
        {
            DialogResult result = DialogResult.None;

            if (_form != null)
            {
                _form.Location = _parentFormLocation;
                _form.Width = _parentFormSize.Width;

                _currentReport = inReport;
                
                // Subscriptions are made before ShowDialog so every event raised while the dialog
                // runs reaches this manager.
                _form.ExportButtonClickEvent += FormExportButtonClickEvent;
                _form.RefreshButtonClickEvent += FormRefreshButtonClickEvent;
                _form.ScheduleButtonClickEvent += FormScheduleButtonClickEvent;
                _form.RunReportButtonClickEvent += FormRunReportButtonClickEvent;
                _form.TimerTickEvent += FormTimerTickEvent;
                _form.PageChangedEvent += FormPageChangedEvent;
                _form.FormResizedEvent += FormResizedEvent;
                _form.SortRequestedEvent += FormSortRequestedEvent;
                _form.CancelGenerationButtonClickEvent += FormCancelGenerationButtonClickEvent;
                _form.InputsControl.IsReady += IsInputsReady;
                _form.ReportDisplayModeChangedEvent += FormReportDisplayModeChangedEvent;
                _form.PrintButtonClickEvent += FormPrintEvent;
                _form.PrintIoExceptionEvent += PrintIoExceptionEvent;

                _form.Text = _caption;
                _form.SetReportName(GetResourcesString(HaspSrmStringsMapper.TranslateReportNames(inReport.Type)));
                _form.ShowReportData(false);

                InitializePagingData();

                // The report's properties must be loaded before the inputs control is built from
                // them. On failure the dialog is never shown.
                FdbReturnCode code = _appContext.ContextInfo.HaspSrmDB.HASPGetReportProperties(_currentReport);
                
                if (code == FdbReturnCode.RETURN_CODE_SUCCESS)
                {
                    _form.InputsControl.InitializeInputs(_appContext, _currentReport, InputsEnvironment.ReportWindow, _form.InputsControlLocationX, false);

                    result = _form.ShowDialog();
                }
                else
                {
                    ShowErrorMsg(FactorySrmResultMapper.Translate(code), 
                                        _caption,
                                        GetResourcesString(HaspSrmStringID.REPORT_ReportGeneration_Default_Error));
                }

                // Every handler is removed after the dialog closes, including when it was never
                // shown, so the form holds no references back to this manager.
                _form.ExportButtonClickEvent -= FormExportButtonClickEvent;
                _form.RefreshButtonClickEvent -= FormRefreshButtonClickEvent;
                _form.ScheduleButtonClickEvent -= FormScheduleButtonClickEvent;
                _form.RunReportButtonClickEvent -= FormRunReportButtonClickEvent;
                _form.TimerTickEvent -= FormTimerTickEvent;
                _form.PageChangedEvent -= FormPageChangedEvent;
                _form.FormResizedEvent -= FormResizedEvent;
                _form.SortRequestedEvent -= FormSortRequestedEvent;
                _form.CancelGenerationButtonClickEvent -= FormCancelGenerationButtonClickEvent;
                _form.InputsControl.IsReady -= IsInputsReady;
                _form.ReportDisplayModeChangedEvent -= FormReportDisplayModeChangedEvent;
                _form.PrintButtonClickEvent -= FormPrintEvent;
                _form.PrintIoExceptionEvent -= PrintIoExceptionEvent;

                // Clears the per-report state: data, the chosen chart type and the sort
                // column/order, which returns to the unsorted -1/None pair.
                _currentReport = null;
                _reportData = null;
                _displayedChartType = 0;
                _sortColumnIndex = -1;
                _sortOrder = SortOrder.None;
            }

            return result;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Raised by the form when printing fails with an I/O error. It reports the failure using
        /// the device I/O return code.
        /// </summary>
        private void PrintIoExceptionEvent(object sender, EventArgs e)
        {
            ShowErrorMsg(FactorySrmResultMapper.Translate(FdbReturnCode.RETURN_CODE_INCORRECT_DEVICE_IO), _caption, GetResourcesString(HaspSrmStringID.REPORT_Title_PrintError));
        }

        /// <summary>
        /// Print starts only after the inputs pass validation. Calling the tick handler right away
        /// starts the worker without waiting for the timer.
        /// </summary>
        private void FormPrintEvent(object sender, EventArgs e)
        {
            if (_form != null && ValidateInputs(HaspSrmStringID.REPORT_ReportPrint_Default_Error))
            {
                lock (_reportProgressLocker)
                {
                    _reportProgress = ReportProgress.ReadyForPrint;
                }

                FormTimerTickEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// The inputs control reports whether its values are complete. Run, export and print are
        /// enabled or disabled together to match.
        /// </summary>
        private void IsInputsReady(AksReportInputsControl.IsReadyEventArgs e)
        {
            if (_form != null)
            { 
                _form.EnableRunReportButton(e.IsReady);
                _form.EnableExportReportButton(e.IsReady);
                _form.EnablePrintReportButton(e.IsReady);
            }
        }

        /// <summary>
        /// Only flips the state. The running worker is not stopped, but since the state is no
        /// longer BeingGenerated, its result is dropped when it finishes, and the next tick
        /// restores the idle UI.
        /// </summary>
        private void FormCancelGenerationButtonClickEvent(object sender, EventArgs e)
        {
            lock (_reportProgressLocker)
            {
                _reportProgress = ReportProgress.GenerationCanceled;
            }
        }

        /// <summary>
        /// Applies the stored close-enabled state again after each resize.
        /// </summary>
        private void FormResizedEvent(object sender, EventArgs e)
        {
            EnableClosing(_isCloseEnabled);
        }

        /// <summary>
        /// Worker-thread body for on-screen generation. It runs the report for the current page and
        /// publishes the result only if nobody cancelled meanwhile.
        /// </summary>
        private void GenerateReport()
        {
            FdbReturnCode code = FdbReturnCode.RETURN_CODE_REPORTGEN_NOT_GENERATED_YET;

            if (_form != null && _currentReport != null)
            {
                // Converts the 1-based page number into the first row to fetch. Page 3 with a page
                // size of 20 gives (3 - 1) * 20 + 1 = 41.
                _pagingData.StartRow = (_pagingData.CurrentPage - 1) * _pagingData.PageSize + 1;
                FillReportInputs();
                code = _appContext.ContextInfo.HaspSrmDB.HASPRunReport(_currentReport, out _chartData, out _reportData, out _reportSummary, ref _pagingData); 
            }

            // The check under the lock decides between a late result and a cancel. If the state is
            // GenerationCanceled or anything else, code and data are not published for display.
            lock (_reportProgressLocker)
            {
                if (_reportProgress == ReportProgress.BeingGenerated)
                {
                    _returnCode = code;
                    _reportProgress = ReportProgress.ReadyForDisplay;
                }
            }

            // Set outside the lock and even after a cancel.
            _disableDisplayModeChanging = true;
        }

        /// <summary>
        /// Asks the inputs control to check its values. On failure it shows the translated error
        /// under the given heading and returns false, and callers then do nothing.
        /// </summary>
        private bool ValidateInputs(HaspSrmStringID error)
        {
            FdbReturnCode result = _form.InputsControl.ValidateInputs();

            if (result != FdbReturnCode.RETURN_CODE_SUCCESS)
            {
                ShowErrorMsg(FactorySrmResultMapper.Translate(result),
                                    _caption,
                                    GetResourcesString(error));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the values currently entered in the inputs control into _currentReport. Every
        /// run, export and schedule uses them.
        /// </summary>
        private void FillReportInputs()
        {
            List<KeyValuePair<InputName, string>> inputs = new List<KeyValuePair<InputName, string>>();
            foreach (KeyValuePair<InputName, string> input in _currentReport.Inputs)
            {
                inputs.Add(new KeyValuePair<InputName, string>(input.Key, _form.InputsControl.GetOutput(input.Key)));
            }

            // The values are gathered into a separate list first, so _currentReport.Inputs is not
            // being enumerated while FillInput writes to the report.
            foreach (KeyValuePair<InputName, string> input in inputs)
            {
                _currentReport.FillInput(input.Key, input.Value);
            }
        }

        /// <summary>
        /// Resets paging to the first page of 20 rows, with no sort, no search and no known total.
        /// </summary>
        private void InitializePagingData()
        {
            _pagingData = new PagingData();
            _pagingData.ContainId = 0;
            _pagingData.CurrentPage = 1;
            _pagingData.OrderBy = String.Empty;
            _pagingData.PageSize = 20;
            _pagingData.SearchFields = String.Empty;
            _pagingData.SearchString = String.Empty;
            _pagingData.StartRow = 1;
            _pagingData.TotalRows = 0;
            _pagingData.IsDescending = 0;
        }

        /// <summary>
        /// Records the state so it can be applied again on resize, then passes it to the base form
        /// manager.
        /// </summary>
        private void EnableClosing(bool inEnable)
        {
            _isCloseEnabled = inEnable;

            EnableClose(inEnable);
        }

        /// <summary>
        /// Takes the page number and page size chosen on the form, then asks for a new on-screen
        /// run.
        /// </summary>
        private void FormPageChangedEvent(object sender, EventArgs e)
        {
            if (_form != null)
            {
                _pagingData.CurrentPage = _form.SelectedPage;
                _pagingData.PageSize = _form.PageSize;

                lock (_reportProgressLocker)
                {
                    _reportProgress = ReportProgress.ReadyForGeneration;
                }

                FormTimerTickEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns true when an SMTP sender address is already stored, or when the user opens the
        /// system settings at the SMTP tab and closes them with OK. A failed lookup returns false
        /// without a message. Callers use false to skip opening the scheduler.
        /// </summary>
        public static bool IsSmtpDefined(MainAppContext context)
        {
            bool result = false;
            string senderAddress;
            string senderName;
            string senderLogin;
            string senderPassword;

            FdbReturnCode code = context.ContextInfo.HaspSrmDB.HASPGetSMTPSetup(out senderAddress, out senderName, out senderLogin,
                                                                                                            out senderPassword);
            if (code == FdbReturnCode.RETURN_CODE_SUCCESS)
            {
                // An empty or null sender address counts as SMTP not configured.
                if (String.IsNullOrEmpty(senderAddress))
                {
                    int userRights = context.ContextInfo.UserAuthorizations;

                    // If bit 0x1 of UserAuthorizations is set, the user is offered the system
                    // settings dialog. If that bit is clear but bit 0x40 is set, only a warning is
                    // shown. With neither bit set, no message appears, and every path in this
                    // branch except a saved settings dialog returns false.
                    if((userRights & 1) != 0)
                    {
                         DialogResult showSmtpResult = ShowQuestionMsg(context,
                                                    GetResourcesString(HaspSrmStringID.MSNB_Schedules),
                                                    GetResourcesString(HaspSrmStringID.SCHEDULE_SMTP_NotDefined_Question_Admin));

                         if (showSmtpResult == DialogResult.Yes)
                         {
                             AksSystemSettingsFormManager systemSettingsFormManager = new AksSystemSettingsFormManager(context);
                             showSmtpResult = systemSettingsFormManager.ShowSystemSettings(AksSystemSettingsFormManager.SystemSettingsActiveTab.Smtp);

                             if (showSmtpResult == DialogResult.OK) // User selected to save SMTP setup
                             {
                                 result = true;
                             }
                         }
                    }
                    else if ((userRights & 0x40) != 0)
                    {
                        ShowExclamationMsg(context,
                                                   GetResourcesString(HaspSrmStringID.MSNB_Schedules),
                                                   GetResourcesString(HaspSrmStringID.SCHEDULE_SMTP_NotDefined_Question_Reporter));
                    }
                }
                else
                {
                    // A sender address is present, so SMTP is treated as defined without checking
                    // the other fields.
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Export asks for a target file. It then queues an ExportReport run, and the file is
        /// written later on the UI thread once ReadyForExportEnd is seen.
        /// </summary>
        private void FormExportButtonClickEvent(object sender, EventArgs e)
        {
            if (!IsSessionTimeOut() && ValidateInputs(HaspSrmStringID.REPORT_ReportExport_Default_Error))
            {
                SaveFileDialog browser = new SaveFileDialog();
                List<ReportFormatType> filters = new List<ReportFormatType>();
                // The list filled here is stored in the dialog's Tag. DetermineFileType later maps
                // the chosen FilterIndex back to a format through that list.
                browser.Filter = GenerateFileBrowserFilter(filters);
                browser.Tag = filters;
                browser.RestoreDirectory = true;
                browser.CheckFileExists = false;
                browser.CheckPathExists = true;
                browser.Title = GetResourcesString(HaspSrmStringID.REPORT_EXPORT_SaveFile_Title);

                // The dialog opens in the folder of the last export, and that folder is saved
                // again after a successful choice.
                browser.InitialDirectory = AksSettings.GetAksSettings().ExportSessionLocation;

                DialogResult result = browser.ShowDialog();

                if (result == DialogResult.OK)
                {
                    AksSettings.GetAksSettings().ExportSessionLocation = Helpers.GetDirectoryFromFileName(browser.FileName);

                    // The format is taken from the chosen filter rather than the typed file
                    // extension.
                    _exportFileType = DetermineFileType(browser);
                    // Collapses doubled backslashes in the chosen path. For a path starting with a
                    // UNC prefix \\, that prefix is kept and only the rest is collapsed, so
                    // \\srv\a\\b.pdf becomes \\srv\a\b.pdf.
                    browser.FileName = browser.FileName.StartsWith(@"\\") ? @"\\" + browser.FileName.Substring(2).Replace("\\\\", @"\") : browser.FileName.Replace("\\\\", @"\");
                    _exportFilePath = browser.FileName;

                    // Inputs are copied into the report here on the UI thread. ExportReport copies
                    // them again on its worker thread.
                    FillReportInputs();

                    lock (_reportProgressLocker)
                    {
                        _reportProgress = ReportProgress.ReadyForExport;
                    }

                    // Starts the export worker right away instead of waiting for the next timer
                    // tick.
                    FormTimerTickEvent(this, new EventArgs());
                }

                browser.Dispose();
            }
        }

        /// <summary>
        /// Builds the SaveFileDialog filter string and adds one entry to the filters list for each
        /// format that gets a filter. Rtf formats get no text and no list entry, so the 1-based
        /// FilterIndex n matches filters[n - 1]. Returns an empty string when the database gives no
        /// format list.
        /// </summary>
        private string GenerateFileBrowserFilter(List<ReportFormatType> filters)
        {
            StringBuilder result = new StringBuilder();

            List<ReportFormatType> exportTypes = _appContext.ContextInfo.HaspSrmDB.GetReportExportFormatTypes();
            
            if (exportTypes != null)
            {
                if (filters == null)
                {
                    filters = new List<ReportFormatType>();
                }

                for(int i = 0; i < exportTypes.Count; i++)
                {
                    // The separator goes before each non-Rtf entry after the first, so skipping
                    // Rtf entries leaves no empty segment.
                    if (result.Length > 0 && exportTypes[i].Type != ReportExportFileTypes.Rtf)
                    {
                        result.Append("|");
                    }

                    ReportFormatType reportFormatType = exportTypes[i];

                    switch (reportFormatType.Type)
                    {
                        case ReportExportFileTypes.Txt:
                            result.Append(GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Type_Doc_FileBrowser));
                            break;
                        case ReportExportFileTypes.Excel:
                            result.Append(GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Type_Xls_FileBrowser));
                            break;
                        case ReportExportFileTypes.Pdf:
                            result.Append(GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Type_Pdf_FileBrowser));
                            break;
                        case ReportExportFileTypes.Csv:
                            result.Append(GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Type_Csv_FileBrowser));
                            break;
                    }

                    // Format types not matched by the switch above are still added to the list,
                    // keeping it in step with any text they would need to have appended.
                    if (reportFormatType.Type != ReportExportFileTypes.Rtf)
                    {
                        filters.Add(reportFormatType);
                    }
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Worker-thread body for export. It runs the report with a new PagingData into the
        /// ForPrint fields and hands the result to the timer through ReadyForExportEnd. It
        /// publishes only if the state is still BeingGenerated, as in GenerateReport.
        /// </summary>
        private void ExportReport()
        {
            FdbReturnCode code = FdbReturnCode.RETURN_CODE_REPORTGEN_NOT_GENERATED_YET;

            if (_form != null && _currentReport != null)
            {
                FillReportInputs();
                PagingData exportPagingData = new PagingData();

                code = _appContext.ContextInfo.HaspSrmDB.HASPRunReport(_currentReport, out _chartDataForPrint, out _reportDataForPrint, out _reportSummaryForPrint, ref exportPagingData);
            }

            lock (_reportProgressLocker)
            {
                if (_reportProgress == ReportProgress.BeingGenerated)
                {
                    _returnCode = code;
                    _reportProgress = ReportProgress.ReadyForExportEnd;
                }
            }

            _disableDisplayModeChanging = true;
        }

        /// <summary>
        /// Worker-thread body for print. It is the same as ExportReport except that it ends in
        /// ReadyForPrintEnd, which sends the result to the printer instead of a file.
        /// </summary>
        private void PrintReport()
        {
            FdbReturnCode code = FdbReturnCode.RETURN_CODE_REPORTGEN_NOT_GENERATED_YET;

            if (_form != null && _currentReport != null)
            {
                FillReportInputs();
                PagingData exportPagingData = new PagingData();

                code = _appContext.ContextInfo.HaspSrmDB.HASPRunReport(_currentReport, out _chartDataForPrint, out _reportDataForPrint, out _reportSummaryForPrint, ref exportPagingData);
            }

            lock (_reportProgressLocker)
            {
                if (_reportProgress == ReportProgress.BeingGenerated)
                {
                    _returnCode = code;
                    _reportProgress = ReportProgress.ReadyForPrintEnd;
                }
            }

            _disableDisplayModeChanging = true;
        }

        /// <summary>
        /// Converts the dialog's 1-based FilterIndex into the matching ReportFormatType from the
        /// list stored in Tag. It returns null when Tag does not hold such a list.
        /// </summary>
        private static ReportFormatType DetermineFileType(FileDialog browser)
        {
            ReportFormatType result = null;

            int filterIndex = browser.FilterIndex;
            List<ReportFormatType> filters = browser.Tag as List<ReportFormatType>;

            if(filters != null && filters.Count >= filterIndex - 1)
            {
                result = filters[filterIndex - 1];
            }

            return result;
        }

        /// <summary>
        /// Reruns the on-screen report with the current paging and sort, without validating inputs
        /// again.
        /// </summary>
        private void FormRefreshButtonClickEvent(object sender, EventArgs e)
        {
            lock (_reportProgressLocker)
            {
                _reportProgress = ReportProgress.ReadyForGeneration;
            }

            FormTimerTickEvent(this, new EventArgs());
        }

        /// <summary>
        /// Scheduling needs a live session and a configured SMTP sender. The schedule is built from
        /// the inputs currently entered.
        /// </summary>
        private void FormScheduleButtonClickEvent(object sender, EventArgs e)
        {
            if (!IsSessionTimeOut())
            {
                if (IsSmtpDefined(_appContext))
                {
                    AksReportSchedulerFormManager reportSchedulerFormManager = new AksReportSchedulerFormManager(_appContext);
                    FillReportInputs();
                    IScheduledReport scheduledReport = new ScheduledReport(_currentReport);
                    reportSchedulerFormManager.GenerateReportScheduler(ref scheduledReport);
                }
            }
        }

        /// <summary>
        /// Starts an on-screen run after the inputs pass validation, using whatever page, page size
        /// and sort are currently in _pagingData.
        /// </summary>
        private void FormRunReportButtonClickEvent(object sender, EventArgs e)
        {
            if (_form != null && ValidateInputs(HaspSrmStringID.REPORT_ReportGeneration_Default_Error))
            {
                lock (_reportProgressLocker)
                {
                    _reportProgress = ReportProgress.ReadyForGeneration;
                }

                FormTimerTickEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Single dispatcher for the state machine, called by the form's timer and directly by
        /// every action handler. Ready states start a worker thread and switch the UI into
        /// generation mode with close disabled. End states stop the timer, show the result or
        /// error, and restore the idle UI. In BeingGenerated and None it does nothing, so repeated
        /// ticks just wait for the worker.
        /// </summary>
        private void FormTimerTickEvent(object sender, EventArgs e)
        {
            if (_form != null)
            {
                lock (_reportProgressLocker)
                {
                    switch (_reportProgress)
                    {
                        // Setting BeingGenerated before the thread starts means the worker's final
                        // check under the lock will accept its own result.
                        case ReportProgress.ReadyForExport:
                            _form.StartReportTimer();
                            _reportProgress = ReportProgress.BeingGenerated;
                            _form.ReportGenerationMode(true);
                            _form.ShowCancelButton(true);
                            _form.ShowCloseButton(false);
                            EnableClosing(false);

                            ExportReportDelegate exportReportDelegate = new ExportReportDelegate(ExportReport);
                            Thread exportReportThread = new Thread(exportReportDelegate.Invoke);
                            exportReportThread.Start();

                            break;
                        // Only on-screen generation resizes the form and clears the old data.
                        // Print and export leave the displayed report as it is.
                        case ReportProgress.ReadyForGeneration:
                            _form.StartReportTimer();
                            _reportProgress = ReportProgress.BeingGenerated;
                            _form.ResizeForm(true);
                            _form.ReportGenerationMode(true);
                            _form.ShowCancelButton(true);
                            _form.ShowCloseButton(false);
                            EnableClosing(false);

                            _form.ClearReportData();
                            GenerateReportDelegate generateReportDelegate = new GenerateReportDelegate(GenerateReport);
                            Thread generateReportThread = new Thread(generateReportDelegate.Invoke);
                            generateReportThread.Start();

                            break;
                        // Print follows the same sequence as export but ends in ReadyForPrintEnd.
                        case ReportProgress.ReadyForPrint:
                            _form.StartReportTimer();
                            _reportProgress = ReportProgress.BeingGenerated;
                            _form.ReportGenerationMode(true);
                            _form.ShowCancelButton(true);
                            _form.ShowCloseButton(false);
                            EnableClosing(false);

                            PrintReportDelegate printReportDelegate = new PrintReportDelegate(PrintReport);
                            Thread printReportThread = new Thread(printReportDelegate.Invoke);
                            printReportThread.Start();

                            break;
                        // The inner lock takes the same monitor this thread already holds, so it
                        // always succeeds at once.
                        case ReportProgress.ReadyForDisplay:
                            lock (_reportProgressLocker)
                            {
                                _reportProgress = ReportProgress.None;
                                _form.StopReportTimer();

                                if (_returnCode == FdbReturnCode.RETURN_CODE_SUCCESS)
                                {
                                    // Whether the report type supports charts at all. Chart data
                                    // may still be empty for a given run.
                                    bool chartSupport = _currentReport.ChartType != ReportRepresentationType.NoChartType;

                                    _form.PopulateReportData(_reportData);
                                    _form.ShowReportData(true);

                                    if (chartSupport && _chartData != null && _chartData.Count > 0)
                                    {
                                        // The report's default chart type is used only until a
                                        // chart type has been chosen. Later runs keep the chosen
                                        // type until RunReportsGeneration clears it.
                                        if (_displayedChartType == ReportRepresentationType.NoChartType)
                                        {
                                            _displayedChartType = _currentReport.ChartType;
                                        }

                                        _form.PopulateChartData(_chartData, _displayedChartType, _currentReport.MultiplicableColumn);
                                        _form.SetChartSupport(true);
                                    }
                                    else
                                    {
                                        _form.SetChartSupport(false);
                                    }

                                    // Defaults to data and chart, keeps any mode already chosen on
                                    // the form, and forces data-only when the report has no chart
                                    // type.
                                    DisplayMode displayMode = DisplayMode.DataAndChart;

                                    if (_form.ReportDisplayMode != DisplayMode.None)
                                    {
                                        displayMode = _form.ReportDisplayMode;
                                    }

                                    if (!chartSupport)
                                    {
                                        displayMode = DisplayMode.DataOnly;
                                    }

                                    _form.ReportDisplayMode = displayMode;

                                    _form.SummaryString = GetReportSummary(_reportSummary);
                                    // TotalRows was filled in by HASPRunReport on the worker
                                    // thread, so the pager reflects the total row count, not just
                                    // this page.
                                    _form.InitializePaging(_pagingData.TotalRows, _pagingData.CurrentPage);
                                    _form.SetRunOnceReport();
                                }
                                else
                                {
                                    ShowErrorMsg(FactorySrmResultMapper.Translate(_returnCode),
                                                        _caption,
                                                        GetResourcesString(HaspSrmStringID.REPORT_ReportGeneration_Default_Error));

                                    _form.ShowReportData(false);
                                }

                                // Whether or not the run succeeded, the UI leaves generation mode
                                // and closing is allowed again.
                                _form.ReportGenerationMode(false);
                                _form.ShowCancelButton(false);
                                _form.ShowCloseButton(true);
                                EnableClosing(true);
                            }
                            break;
                        // Print result arrived from PrintReport. The print layout is built from
                        // the full data set and the form is asked to print it.
                        case ReportProgress.ReadyForPrintEnd:
                            lock (_reportProgressLocker)
                            {
                                _reportProgress = ReportProgress.None;
                                _form.StopReportTimer();

                                if (_returnCode == FdbReturnCode.RETURN_CODE_SUCCESS)
                                {
                                    // The first table column is used as a probe. hasTable is true
                                    // only when that column has at least one value.
                                    OutputName op = _currentReport.TableColumns[0];
                                    bool hasTable = false;
                                    if (_reportDataForPrint != null && _reportDataForPrint[op] != null)
                                        hasTable = _reportDataForPrint[op].Count > 0;
                                    // Without rows, the printed summary becomes the no-items
                                    // message instead of the totals.
                                    ReportPrintProperties printProperties = ComposeReportPrintProperties(hasTable);
                                    
                                    _form.PopulateReportDataForPrint(_reportDataForPrint);

                                    bool chartSupport = _currentReport.ChartType != ReportRepresentationType.NoChartType;
                                    // A chart is added only when the report supports charts and
                                    // the print run returned chart data. The row count passed is
                                    // the length of the first chart column.
                                    if (chartSupport)
                                    {
                                        if (_chartDataForPrint != null && _chartDataForPrint.Count > 0)
                                        {
                                            OutputName opChartOp = _currentReport.ChartColumns[0];
                                            _form.PopulateChartDataForPrint(_chartDataForPrint, _currentReport.ChartType, _currentReport.MultiplicableColumn,
                                                _chartDataForPrint[opChartOp].Count);
                                            printProperties.HasGraph = true;
                                        }
                                    }

                                    _form.PrintReport(printProperties);
                                }
                                else
                                {
                                    ShowErrorMsg(FactorySrmResultMapper.Translate(_returnCode),
                                                        _caption,
                                                        GetResourcesString(HaspSrmStringID.REPORT_ReportPrint_Default_Error));
                                }

                                _form.ReportGenerationMode(false);
                                _form.ShowCancelButton(false);
                                _form.ShowCloseButton(true);
                                EnableClosing(true);                                
                            }
                            break;
                        // Export result arrived from ExportReport. The layout is built exactly as
                        // for printing, then written to the file chosen earlier, in the format
                        // chosen earlier.
                        case ReportProgress.ReadyForExportEnd:
                            lock (_reportProgressLocker)
                            {
                                _reportProgress = ReportProgress.None;
                                _form.StopReportTimer();

                                if (_returnCode == FdbReturnCode.RETURN_CODE_SUCCESS)
                                {
                                    OutputName op = _currentReport.TableColumns[0];
                                    bool hasTable = false;
                                    if (_reportDataForPrint != null && _reportDataForPrint[op] != null)
                                        hasTable = _reportDataForPrint[op].Count > 0;
                                    ReportPrintProperties printProperties = ComposeReportPrintProperties(hasTable);
                                    
                                    _form.PopulateReportDataForPrint(_reportDataForPrint);

                                    bool chartSupport = _currentReport.ChartType != ReportRepresentationType.NoChartType;
                                    if (chartSupport)
                                    {
                                        if (_chartDataForPrint != null && _chartDataForPrint.Count > 0)
                                        {
                                            OutputName opChartOp = _currentReport.ChartColumns[0];
                                            _form.PopulateChartDataForPrint(_chartDataForPrint, _currentReport.ChartType, _currentReport.MultiplicableColumn,
                                                _chartDataForPrint[opChartOp].Count);
                                            printProperties.HasGraph = true;
                                        }
                                    }


                                    // FileMode.Create replaces any existing file at the path. An
                                    // IOException shows a device I/O error instead of the success
                                    // message, and other exceptions are not caught here.
                                    try
                                    {
                                        using (FileStream stream = File.Open(_exportFilePath, FileMode.Create))
                                        {
                                            _form.ExportReport(printProperties, (AksReportsGenerationForm.ReportExportFileTypes)_exportFileType.Type, stream);
                                        }

                                        string title = GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Success_Title);
                                        string message = String.Format(GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Success_Message), _exportFilePath);

                                        ShowInfoMsg(title, message);
                                    }
                                    catch(IOException)
                                    {
                                        ShowErrorMsg(FactorySrmResultMapper.Translate(FdbReturnCode.RETURN_CODE_INCORRECT_DEVICE_IO),
                                                            _caption,
                                                            GetResourcesString(HaspSrmStringID.REPORT_Title_ExportError));
                                    }
                                }
                                else
                                {
                                    // A failed export run uses the export-specific title and
                                    // message instead of the caption used by the other branches.
                                    FactorySrmResult resultForMessage = FactorySrmResultMapper.Translate(_returnCode);
                                    string title = GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Error_Title); 
                                    string message = GetResourcesString(HaspSrmStringID.REPORT_EXPORT_Error_Message);

                                    ShowErrorMsg(resultForMessage, title, message);
                                }

                                _form.ReportGenerationMode(false);
                                _form.ShowCancelButton(false);
                                _form.ShowCloseButton(true);
                                EnableClosing(true);
                            }
                            break;
                        // Runs on the first tick after a cancel. It restores the idle UI without
                        // waiting for the worker, whose later result is then ignored.
                        case ReportProgress.GenerationCanceled:
                            lock (_reportProgressLocker)
                            {
                                _reportProgress = ReportProgress.None;
                                _form.StopReportTimer();
                                _form.ReportGenerationMode(false);
                                _form.ShowCancelButton(false);
                                _form.ShowCloseButton(true);
                                EnableClosing(true);
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Joins one formatted total per summary entry with "; ", for example "A; B" for two
        /// entries. Returns null for a null or empty summary, so the form gets no summary string.
        /// </summary>
        private static String GetReportSummary(Dictionary<OutputName, int> reportSummary)
        {
            String result = null;

            if (reportSummary != null && reportSummary.Count > 0)
            {
                result = String.Empty;
                int locTotal;
                foreach (OutputName op in reportSummary.Keys)
                {
                    if (reportSummary.TryGetValue(op, out locTotal))
                    {
                        // The separator is written only once text has been added, so there is none
                        // before the first entry.
                        if (result != String.Empty)
                            result += "; ";

                        result += String.Format(GetResourcesString(HaspSrmStringID.REPORT_Total_Template),
                                                    GetResourcesString(HaspSrmStringsMapper.TranslateColumnNames(op)),
                                                    locTotal);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the title, summary, input list and font used by both print and export. Input
        /// values come from what is currently shown in the inputs control.
        /// </summary>
        private ReportPrintProperties ComposeReportPrintProperties(bool hasTable)
        {
            ReportPrintProperties result = new ReportPrintProperties();

            result.Name = GetResourcesString(HaspSrmStringID.REPORT_Print_NamePrefix) + GetResourcesString(HaspSrmStringsMapper.TranslateReportNames(_currentReport.Type));
            result.InputsTitle = GetResourcesString(HaspSrmStringID.REPORT_Print_InputsTitle);
            // Uses the print-run totals, not the on-screen ones, which belong to the displayed
            // page run.
            result.Summary = hasTable ? GetReportSummary(_reportSummaryForPrint) :  GetResourcesString(HaspSrmStringID.PAGING_Msg_No_Items);
            result.HasTable = hasTable;

            SortedDictionary<InputName, KeyValuePair<string, string>> inputsForPrint =
                new SortedDictionary<InputName, KeyValuePair<string, string>>(new PrintInputsComparer());

            bool dateOnlyReport = false;

            // Every date-range input (From, To, FromDate, ToDate) is left out of the loop. Any
            // other input with an empty print value is also left out.
            foreach (KeyValuePair<InputName, string> input in _currentReport.Inputs)
            {
                if (input.Key != InputName.ToDate && input.Key != InputName.FromDate &&
                    input.Key != InputName.To && input.Key != InputName.From)
                {
                    string inputName = AksReportInputsControl.GetName(input.Key);
                    string inputValue = _form.InputsControl.GetPrintInput(input.Key);

                    if (!string.IsNullOrEmpty(inputValue))
                    {
                        inputsForPrint.Add(input.Key, new KeyValuePair<string, string>(inputName, inputValue));
                    }
                }
                else
                {
                    // Any one date-range input is enough to add the single combined dates line
                    // below.
                    dateOnlyReport = true;
                }
            }

            if (dateOnlyReport)
            {
                string inputName = GetResourcesString(HaspSrmStringID.REPORT_Print_Dates);
                string inputValue = _form.InputsControl.GetDatesPrintInput();

                // The dates line is keyed as FromDate, so PrintInputsComparer puts it first.
                // FromDate never enters the dictionary in the loop, so this Add cannot hit an
                // existing key.
                inputsForPrint.Add(InputName.FromDate, new KeyValuePair<string, string>(inputName, inputValue));
            }

            result.Inputs = inputsForPrint;

            AksCommonSettings settings = AksCommonSettings.GetAksCommonSettings();
            // Falls back to Tahoma when no common settings object is returned.
            result.FontName = settings != null ? settings.ReportsFontString : "Tahoma"; 

            return result;
        }

        /// <summary>
        /// Clicking the same column while it is ascending switches it to descending. Any other
        /// click sorts ascending. For one column, three clicks give ascending, descending,
        /// ascending. The sort is applied server-side by rerunning the current page.
        /// </summary>
        private void FormSortRequestedEvent(object sender, AksTreeListSortRequestEventArgs e)
        {
            int absoluteIndex = e.SortedColumnAbsoluteIndex;
            
            SortOrder sortOrder = SortOrder.Ascending;

            if (_sortColumnIndex == absoluteIndex && _sortOrder == SortOrder.Ascending)
            {
                sortOrder = SortOrder.Descending;
            }

            _sortColumnIndex = absoluteIndex;
            _sortOrder = sortOrder;

            // The tree list's absolute column index is used directly as an index into
            // TableColumns, so the two must list columns in the same order.
            OutputName op = _currentReport.TableColumns[absoluteIndex];

            _pagingData.OrderBy = _appContext.ContextInfo.HaspSrmDB.GetReportOutputServerName(op);
            // IsDescending is sent as 0 or 1, not as a bool.
            _pagingData.IsDescending = 0;

            if (sortOrder == SortOrder.Descending)
            {
                _pagingData.IsDescending = 1;
            }

            // The page number is left as it is, so the rerun shows the same page position in the
            // new order.
            lock (_reportProgressLocker)
            {
                _reportProgress = ReportProgress.ReadyForGeneration;
            }

            FormTimerTickEvent(this, new EventArgs());
        }

        /// <summary>
        /// Records the display mode the user picked and sets it on the form again. The first event
        /// after a run finishes only clears _disableDisplayModeChanging.
        /// </summary>
        private void FormReportDisplayModeChangedEvent(object sender, EventArgs e)
        {
            if (_form != null)
            {
                if (!_disableDisplayModeChanging)
                {
                    _reportDisplayMode = _form.ReportDisplayMode;
                    _form.ReportDisplayMode = _reportDisplayMode;
                }
            }

            // Cleared on every event, so only one event is skipped after each run.
            _disableDisplayModeChanging = false;
        }
        #endregion

        #region Interface
        /// <summary>
        /// Forwards arrow clicks to the form when it exists.
        /// </summary>
        public void RightArrowClicked()
        {
            if (_form != null)
            {
                _form.RightArrowClicked();
            }
        }

        public void LeftArrowClicked()
        {
            if (_form != null)
            {
                _form.LeftArrowClicked();
            }
        }
        #endregion

        #endregion
    }
}

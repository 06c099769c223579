// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the report and schedule members. Reports are computed from the store (see Reports.cs); a scheduled report is
// kept in the store's Schedules table, mailed through the SMTP setup when run, and given its next run time from its
// cron expression and time zone (see Cron.cs). The stand-in has no server process of its own: a schedule whose next
// run time has passed is run when the schedule list is next read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        #region Part 3: reports and schedules

        private static readonly ReportExportFileTypes[] ExportTypes =
            { ReportExportFileTypes.MSWord, ReportExportFileTypes.Pdf, ReportExportFileTypes.Csv, ReportExportFileTypes.MSExcel };

        private int FirstVendorId
        {
            get { return VendorIdsOf(CurrentUser).DefaultIfEmpty(0).First(); }
        }

        /// <summary>The reports the user may run (all of them for a reporter).</summary>
        public FdbReturnCode HASPGetAvailableReportsList(out List<IReport> outReports)
        {
            List<IReport> reports = new List<IReport>();
            FdbReturnCode rc = Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.REPORTER))
                    return FdbReturnCode.FDB_SERVER_NO_AUTHORIZED_REPORTS_FOR_USER;
                foreach (ReportDefinition definition in ReportDefinition.All)
                {
                    Report report = new Report();
                    definition.Fill(report, FirstVendorId);
                    reports.Add(report);
                }
                return FdbReturnCode.FDB_SUCCESS;
            });
            outReports = reports;
            return rc;
        }

        /// <summary>Fills the report's inputs (keeping values already set), columns and chart type.</summary>
        public FdbReturnCode HASPGetReportProperties(IReport inReport)
        {
            return Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.REPORTER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                ReportDefinition definition = inReport == null ? null : ReportDefinition.Of(inReport.Type);
                if (definition == null)
                    return FdbReturnCode.FDB_SERVER_WRONG_INPUT_PARAMETER;
                definition.Fill(inReport, FirstVendorId);
                return FdbReturnCode.FDB_SUCCESS;
            });
        }

        /// <summary>
        /// Runs a report with its inputs. The table holds the page that refPaging asks for (StartRow from 1, PageSize rows,
        /// all rows when PageSize is 0; the last page when StartRow is past the last row), sorted by OrderBy; the chart
        /// holds all rows; TotalRows is set, and StartRow and CurrentPage to the page given.
        /// </summary>
        public FdbReturnCode HASPRunReport(IReport inReport, out Dictionary<OutputName, List<string>> outChart,
                                           out Dictionary<OutputName, List<string>> outTable, out Dictionary<OutputName, int> outSummary,
                                           ref PagingData refPaging)
        {
            Dictionary<OutputName, List<string>> chart = new Dictionary<OutputName, List<string>>();
            Dictionary<OutputName, List<string>> table = new Dictionary<OutputName, List<string>>();
            Dictionary<OutputName, int> summary = new Dictionary<OutputName, int>();
            PagingData paging = refPaging;
            FdbReturnCode rc = Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.REPORTER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                ReportDefinition definition;
                List<string[]> rows;
                FdbReturnCode run = RunReport(inReport, out definition, out rows);
                if (run != FdbReturnCode.FDB_SUCCESS)
                    return run;

                Summarize(definition, rows, summary);
                if (definition.Chart != ReportRepresentationType.NoChartType)
                    foreach (OutputName column in definition.ChartColumns)
                        chart[column] = rows.Select(r => r[Array.IndexOf(definition.Table, column)]).ToList();

                int sortAt = Array.FindIndex(definition.Table, c => GetReportOutputServerName(c) == paging.OrderBy);
                if (sortAt >= 0)
                {
                    rows.Sort((a, b) => CompareCells(a[sortAt], b[sortAt]));
                    if (paging.IsDescending != 0)
                        rows.Reverse();
                }
                paging.TotalRows = (uint)rows.Count;
                IEnumerable<string[]> page = rows;
                if (paging.PageSize > 0)
                {
                    int size = (int)paging.PageSize, start = (int)Math.Max(1, paging.StartRow) - 1;
                    if (start >= rows.Count)
                        start = Math.Max(0, rows.Count - 1) / size * size;
                    paging.StartRow = (uint)start + 1;
                    paging.CurrentPage = (uint)(start / size) + 1;
                    page = rows.Skip(start).Take(size);
                }
                List<string[]> pageRows = page.ToList();
                for (int i = 0; i < definition.Table.Length; i++)
                    table[definition.Table[i]] = pageRows.Select(r => r[i]).ToList();
                return FdbReturnCode.FDB_SUCCESS;
            });
            refPaging = paging;
            outChart = chart;
            outTable = table;
            outSummary = summary;
            return rc;
        }

        /// <summary>Checks the report and its inputs and computes its rows (inside a call).</summary>
        private FdbReturnCode RunReport(IReport inReport, out ReportDefinition outDefinition, out List<string[]> outRows)
        {
            outRows = null;
            outDefinition = inReport == null ? null : ReportDefinition.Of(inReport.Type);
            ReportScope scope = outDefinition == null ? null : ScopeOf(inReport);
            if (scope == null || scope.From > scope.To)
                return FdbReturnCode.FDB_SERVER_WRONG_INPUT_PARAMETER;
            outRows = ReportRows(outDefinition, scope);
            return FdbReturnCode.FDB_SUCCESS;
        }

        private static void Summarize(ReportDefinition inDefinition, List<string[]> inRows, Dictionary<OutputName, int> outSummary)
        {
            // Rows are counted, or column SummaryOf is added up, or (SummaryOf not being a column) every number after the first column.
            int at = Array.IndexOf(inDefinition.Table, inDefinition.SummaryOf);
            int total = 0, value;
            foreach (string[] row in inRows)
            {
                if (inDefinition.SummaryOf == OutputName.Unknown)
                    total++;
                else
                    total += (at >= 0 ? new[] { row[at] } : row.Skip(1))
                        .Sum(v => int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0);
            }
            outSummary[inDefinition.SummaryName] = total;
        }

        private static int CompareCells(string inA, string inB)
        {
            double a, b;
            if (double.TryParse(inA, NumberStyles.Float, CultureInfo.InvariantCulture, out a)
                && double.TryParse(inB, NumberStyles.Float, CultureInfo.InvariantCulture, out b))
                return a.CompareTo(b);
            return string.Compare(inA, inB, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The export types a report can be saved or mailed as.</summary>
        public List<ReportFormatType> GetReportExportFormatTypes()
        {
            return ExportTypes.Select(t => new ReportFormatType { ID = (int)t, Type = t }).ToList();
        }

        /// <summary>The name the server sorts a report column by (PagingData.OrderBy).</summary>
        public string GetReportOutputServerName(OutputName inName)
        {
            return inName == OutputName.Unknown ? string.Empty : inName.ToString();
        }

        #region Schedules

        private XElement ScheduleRow(int inId)
        {
            return _store.Row("Schedules", inId);
        }

        /// <summary>Whether a stored schedule may be changed: NO_DATA_FOUND when there is none, then the reporter right.</summary>
        private FdbReturnCode MayChangeSchedule(XElement inRow)
        {
            if (inRow == null)
                return FdbReturnCode.FDB_SERVER_NO_DATA_FOUND;
            return Has((int)FDBPERMISIONS.REPORTER) ? FdbReturnCode.FDB_SUCCESS : FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
        }

        private IScheduledReport ToSchedule(XElement inRow)
        {
            Report report = new Report { Type = Store.Enum(inRow, "Report", ReportType.ActivationInfoByDate) };
            foreach (XElement input in inRow.Elements("Input"))
                report.Inputs[Store.Enum(input, "Name", InputName.VendorId)] = Store.Str(input, "Value");
            ReportDefinition.Of(report.Type).Fill(report, Store.Int(inRow, "VendorID"));
            ReportExportFileTypes format = Store.Enum(inRow, "Format", ReportExportFileTypes.Csv);
            return new ScheduledReport(report)
            {
                ID = Store.Int(inRow, "ID"),
                Schedule = Store.Str(inRow, "Schedule"),
                SchedulingType = Store.Enum(inRow, "SchedulingType", SchedulingType.None),
                TimeZoneId = Store.Int(inRow, "TimeZoneId"),
                ExportFileType = new ReportFormatType { ID = (int)format, Type = format },
                Recipients = Store.Ids(inRow, "Recipients").Select(id => _store.Row("Users", id)).Where(u => u != null).Select(ToUser).ToList(),
                ExternalRecipients = inRow.Elements("External").Select(e => new UserMailData(Store.Str(e, "UserName"), Store.Str(e, "Mail"))).ToList(),
                Suspended = Store.Bool(inRow, "Suspended"),
                LastExecution = Store.Str(inRow, "LastExecution")
            };
        }

        private static void CopySchedule(IScheduledReport inFrom, IScheduledReport outTo)
        {
            outTo.ID = inFrom.ID;
            outTo.Report = inFrom.Report;
            outTo.Schedule = inFrom.Schedule;
            outTo.SchedulingType = inFrom.SchedulingType;
            outTo.TimeZoneId = inFrom.TimeZoneId;
            outTo.ExportFileType = inFrom.ExportFileType;
            outTo.Recipients = inFrom.Recipients;
            outTo.ExternalRecipients = inFrom.ExternalRecipients;
            outTo.Suspended = inFrom.Suspended;
            outTo.LastExecution = inFrom.LastExecution;
        }

        /// <summary>Checks a schedule and writes it into its row.</summary>
        private FdbReturnCode WriteSchedule(XElement inRow, IScheduledReport inSchedule)
        {
            if (!Has((int)FDBPERMISIONS.REPORTER))
                return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
            ReportDefinition definition = inSchedule?.Report == null ? null : ReportDefinition.Of(inSchedule.Report.Type);
            ReportScope scope = definition == null ? null : ScopeOf(inSchedule.Report);
            if (scope == null || !Cron.IsValid(inSchedule.Schedule))
                return FdbReturnCode.FDB_SERVER_WRONG_INPUT_PARAMETER;
            if (inSchedule.ExportFileType == null || !ExportTypes.Contains(inSchedule.ExportFileType.Type))
                return FdbReturnCode.FDB_SERVER_REPORT_NOT_SUPPORTED_FORMAT;
            List<int> users = (inSchedule.Recipients ?? new List<IUser>()).Where(u => u != null).Select(u => u.AccountID).ToList();
            if (users.Any(id => _store.Row("Users", id) == null))
                return FdbReturnCode.FDB_USER_DOES_NOT_EXIST;
            List<UserMailData> externals = (inSchedule.ExternalRecipients ?? new List<UserMailData>())
                .Where(e => e != null && !string.IsNullOrEmpty(e.Mail)).ToList();
            if (users.Count + externals.Count == 0)
                return FdbReturnCode.FDB_SERVER_NO_RECEPIENTS_DEFINED;

            definition.Fill(inSchedule.Report, FirstVendorId);
            Store.Set(inRow, "VendorID", scope.Vendors.DefaultIfEmpty(0).First());
            Store.Set(inRow, "Report", inSchedule.Report.Type);
            Store.Set(inRow, "Schedule", inSchedule.Schedule.Trim());
            Store.Set(inRow, "SchedulingType", inSchedule.SchedulingType);
            Store.Set(inRow, "TimeZoneId", inSchedule.TimeZoneId);
            Store.Set(inRow, "Format", inSchedule.ExportFileType.Type);
            Store.Set(inRow, "Recipients", users);
            inRow.Elements().Remove();
            foreach (KeyValuePair<InputName, string> input in inSchedule.Report.Inputs)
                inRow.Add(new XElement("Input", new XAttribute("Name", (int)input.Key), new XAttribute("Value", input.Value ?? string.Empty)));
            foreach (UserMailData external in externals)
                inRow.Add(new XElement("External", new XAttribute("UserName", external.UserName ?? string.Empty), new XAttribute("Mail", external.Mail)));
            SetNextRun(inRow, Store.Bool(inRow, "Suspended"));
            return FdbReturnCode.FDB_SUCCESS;
        }

        private static void SetNextRun(XElement inRow, bool inSuspended)
        {
            DateTime? next = inSuspended ? null : Cron.NextRun(Store.Str(inRow, "Schedule"), Store.Int(inRow, "TimeZoneId"), DateTime.UtcNow);
            Store.Set(inRow, "NextRun", next.HasValue ? next.Value.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture) : string.Empty);
        }

        /// <summary>The vendor's scheduled reports (running first those whose time has come).</summary>
        public FdbReturnCode HASPGetScheduledReports(int inVendorId, out List<IScheduledReport> outSchedules)
        {
            List<IScheduledReport> schedules = null;
            FdbReturnCode rc = Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.REPORTER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                List<XElement> rows = _store.Rows("Schedules").Where(s => Store.Int(s, "VendorID") == inVendorId).ToList();
                foreach (XElement row in rows)
                {
                    DateTime next;
                    if (!Store.Bool(row, "Suspended")
                        && DateTime.TryParse(Store.Str(row, "NextRun"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out next)
                        && next <= DateTime.UtcNow && RunSchedule(row) != FdbReturnCode.FDB_SUCCESS)
                        SetNextRun(row, false);
                }
                schedules = rows.Select(ToSchedule).ToList();
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
            outSchedules = schedules ?? new List<IScheduledReport>();
            return rc;
        }

        /// <summary>Reads the stored schedule of inSchedule.ID into it.</summary>
        public FdbReturnCode HASPGetScheduledReportData(IScheduledReport inSchedule)
        {
            return Call(() =>
            {
                XElement row = inSchedule == null ? null : ScheduleRow(inSchedule.ID);
                if (row == null)
                    return FdbReturnCode.FDB_SERVER_NO_DATA_FOUND;
                CopySchedule(ToSchedule(row), inSchedule);
                return FdbReturnCode.FDB_SUCCESS;
            });
        }

        /// <summary>Stores a new schedule and sets its ID.</summary>
        public FdbReturnCode HASPInsertScheduledReport(IScheduledReport inSchedule)
        {
            return Call(() =>
            {
                XElement row = new XElement("Schedule");
                int id = _store.NextId("Schedules");
                Store.Set(row, "ID", id);
                Store.Set(row, "Suspended", false);
                FdbReturnCode rc = WriteSchedule(row, inSchedule);
                if (rc != FdbReturnCode.FDB_SUCCESS)
                    return rc;
                _store.Table("Schedules").Add(row);
                inSchedule.ID = id;
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        public FdbReturnCode HASPUpdateScheduledReport(IScheduledReport inSchedule)
        {
            return Call(() =>
            {
                XElement row = inSchedule == null ? null : ScheduleRow(inSchedule.ID);
                return row == null ? FdbReturnCode.FDB_SERVER_NO_DATA_FOUND : WriteSchedule(row, inSchedule);
            }, true);
        }

        public FdbReturnCode HASPDeleteScheduledReport(int inScheduleId)
        {
            return Call(() =>
            {
                XElement row = ScheduleRow(inScheduleId);
                FdbReturnCode rc = MayChangeSchedule(row);
                if (rc == FdbReturnCode.FDB_SUCCESS)
                    row.Remove();
                return rc;
            }, true);
        }

        public FdbReturnCode HASPSuspendScheduledReport(IScheduledReport inSchedule)
        {
            return Suspend(inSchedule, true);
        }

        public FdbReturnCode HASPReactivateScheduledReport(IScheduledReport inSchedule)
        {
            return Suspend(inSchedule, false);
        }

        /// <summary>Suspends a schedule (no next run) or reactivates it (next run from now).</summary>
        private FdbReturnCode Suspend(IScheduledReport inSchedule, bool inSuspend)
        {
            FdbReturnCode rc = Call(() =>
            {
                XElement row = inSchedule == null ? null : ScheduleRow(inSchedule.ID);
                FdbReturnCode result = MayChangeSchedule(row);
                if (result != FdbReturnCode.FDB_SUCCESS)
                    return result;
                Store.Set(row, "Suspended", inSuspend);
                SetNextRun(row, inSuspend);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
            if (rc == FdbReturnCode.FDB_SUCCESS)
                inSchedule.Suspended = inSuspend;
            return rc;
        }

        /// <summary>Runs the report of a schedule now and mails it to the schedule's recipients.</summary>
        public FdbReturnCode HASPRunScheduledReportNow(int inScheduleId)
        {
            return Call(() =>
            {
                XElement row = ScheduleRow(inScheduleId);
                FdbReturnCode rc = MayChangeSchedule(row);
                return rc == FdbReturnCode.FDB_SUCCESS ? RunSchedule(row) : rc;
            }, true);
        }

        /// <summary>Runs and mails one schedule; on success records the execution and the next run time.</summary>
        private FdbReturnCode RunSchedule(XElement inRow)
        {
            IScheduledReport schedule = ToSchedule(inRow);
            ReportDefinition definition;
            List<string[]> rows;
            FdbReturnCode rc = RunReport(schedule.Report, out definition, out rows);
            if (rc != FdbReturnCode.FDB_SUCCESS)
                return rc;

            Dictionary<OutputName, int> summary = new Dictionary<OutputName, int>();
            Summarize(definition, rows, summary);
            string title = ReportFile.Caption(definition.Type);
            List<string> lines = schedule.Report.Inputs.Where(i => !string.IsNullOrEmpty(i.Value))
                .Select(i => ReportFile.Caption(i.Key) + ": " + i.Value)
                .Concat(summary.Select(s => "Total " + ReportFile.Caption(s.Key) + ": " + s.Value.ToString(CultureInfo.InvariantCulture)))
                .ToList();
            string fileName;
            byte[] file = ReportFile.Write(schedule.ExportFileType.Type, title, lines, definition.Table, rows, out fileName);
            if (file == null)
                return FdbReturnCode.FDB_SERVER_REPORT_NOT_SUPPORTED_FORMAT;

            List<string> to = Store.Ids(inRow, "Recipients").Select(id => _store.Row("Users", id)).Where(u => u != null)
                .Select(u => Store.Str(u, "EMail")).Concat(schedule.ExternalRecipients.Select(e => e.Mail)).Where(a => a.Length > 0).ToList();
            if (to.Count == 0)
                return FdbReturnCode.FDB_SERVER_NO_RECEPIENTS_DEFINED;
            rc = SendMail(to, "Scheduled report: " + title, string.Join("\r\n", new[] { title, string.Empty }.Concat(lines)), fileName, file);
            if (rc == FdbReturnCode.FDB_SUCCESS)
            {
                Store.Set(inRow, "LastExecution", Store.Now());
                SetNextRun(inRow, false);
            }
            return rc;
        }

        #endregion

        #endregion
    }
}

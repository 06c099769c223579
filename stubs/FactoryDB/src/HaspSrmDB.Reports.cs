// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the report and schedule members. Until their part lands each checks the session and answers NotYet
// (FDB_INVOKER_METHOD_NOT_DEFINED) with empty results.
using System;
using System.Collections.Generic;
using System.Text;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        #region Part 3: reports and schedules

        public FdbReturnCode HASPGetAvailableReportsList(out List<IReport> outReports)
        {
            outReports = new List<IReport>();
            return NotYet();
        }

        public FdbReturnCode HASPGetReportProperties(IReport inReport) { return NotYet(); }

        public FdbReturnCode HASPRunReport(IReport inReport, out Dictionary<OutputName, List<string>> outChart,
                                           out Dictionary<OutputName, List<string>> outTable, out Dictionary<OutputName, int> outSummary,
                                           ref PagingData refPaging)
        {
            outChart = new Dictionary<OutputName, List<string>>();
            outTable = new Dictionary<OutputName, List<string>>();
            outSummary = new Dictionary<OutputName, int>();
            return NotYet();
        }

        /// <summary>Not yet: no export formats until part 3.</summary>
        public List<ReportFormatType> GetReportExportFormatTypes()
        {
            return new List<ReportFormatType>();
        }

        /// <summary>Not yet: no server column names until part 3.</summary>
        public string GetReportOutputServerName(OutputName inName)
        {
            return string.Empty;
        }

        public FdbReturnCode HASPGetScheduledReports(int inVendorId, out List<IScheduledReport> outSchedules)
        {
            outSchedules = new List<IScheduledReport>();
            return NotYet();
        }

        public FdbReturnCode HASPGetScheduledReportData(IScheduledReport inSchedule) { return NotYet(); }
        public FdbReturnCode HASPInsertScheduledReport(IScheduledReport inSchedule) { return NotYet(); }
        public FdbReturnCode HASPUpdateScheduledReport(IScheduledReport inSchedule) { return NotYet(); }
        public FdbReturnCode HASPDeleteScheduledReport(int inScheduleId) { return NotYet(); }
        public FdbReturnCode HASPSuspendScheduledReport(IScheduledReport inSchedule) { return NotYet(); }
        public FdbReturnCode HASPReactivateScheduledReport(IScheduledReport inSchedule) { return NotYet(); }
        public FdbReturnCode HASPRunScheduledReportNow(int inScheduleId) { return NotYet(); }

        #endregion
    }
}

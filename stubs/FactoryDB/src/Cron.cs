// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// the next run time of a scheduled report. The client writes the schedule as "minute hour day-of-month * day-of-week"
// (numbers, "*" or a day-of-week list, Sunday = 0). Minute and hour are UTC (the scheduling control takes the chosen
// zone's offset off them); the day fields name days in that zone. The zone is the schedule's TimeZoneId, in the
// numbering of the scheduler's time zones (DevExpress.XtraScheduler.TimeZoneId); any other value is UTC.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    internal static class Cron
    {
        /// <summary>Whether the expression has the form the client writes.</summary>
        public static bool IsValid(string inExpression)
        {
            List<int> minutes, hours, days, weekDays;
            return Parse(inExpression, out minutes, out hours, out days, out weekDays);
        }

        /// <summary>The first run strictly after inAfterUtc, in UTC; null when the expression is not valid.</summary>
        public static DateTime? NextRun(string inExpression, int inTimeZoneId, DateTime inAfterUtc)
        {
            List<int> minutes, hours, days, weekDays;
            if (!Parse(inExpression, out minutes, out hours, out days, out weekDays))
                return null;

            TimeSpan offset = ZoneOffset(inTimeZoneId, inAfterUtc);
            // The zone's clock times of the run, in order.
            List<TimeSpan> times = hours.SelectMany(h => minutes.Select(m => new TimeSpan(h, m, 0) + offset))
                .Select(t => TimeSpan.FromMinutes(((t.TotalMinutes % 1440) + 1440) % 1440)).OrderBy(t => t).ToList();

            DateTime localDay = (inAfterUtc + offset).Date.AddDays(-1);
            for (int i = 0; i < 400; i++, localDay = localDay.AddDays(1))
            {
                if (days != null && !days.Contains(localDay.Day))
                    continue;
                if (weekDays != null && !weekDays.Contains((int)localDay.DayOfWeek))
                    continue;
                foreach (TimeSpan time in times)
                {
                    DateTime runUtc = localDay + time - offset;
                    if (runUtc > inAfterUtc)
                        return DateTime.SpecifyKind(runUtc, DateTimeKind.Utc);
                }
            }
            return null;
        }

        private static TimeSpan ZoneOffset(int inTimeZoneId, DateTime inUtc)
        {
            if (!Enum.IsDefined(typeof(DevExpress.XtraScheduler.TimeZoneId), inTimeZoneId)) return TimeSpan.Zero;
            var zone = new DevExpress.XtraScheduler.SchedulerTimeZone { Id = (DevExpress.XtraScheduler.TimeZoneId)inTimeZoneId };
            return zone.Info.GetUtcOffset(inUtc);
        }

        /// <summary>Null lists stand for "*" in the day fields; minute and hour lists are always filled.</summary>
        private static bool Parse(string inExpression, out List<int> outMinutes, out List<int> outHours,
                                  out List<int> outDays, out List<int> outWeekDays)
        {
            outMinutes = outHours = outDays = outWeekDays = null;
            string[] fields = (inExpression ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return fields.Length == 5 && fields[3] == "*"
                && Field(fields[0], 0, 59, false, out outMinutes)
                && Field(fields[1], 0, 23, false, out outHours)
                && Field(fields[2], 1, 31, true, out outDays)
                && Field(fields[4], 0, 6, true, out outWeekDays);
        }

        private static bool Field(string inText, int inMin, int inMax, bool inStarIsNull, out List<int> outValues)
        {
            outValues = null;
            if (inText == "*")
            {
                if (!inStarIsNull)
                    outValues = Enumerable.Range(inMin, inMax - inMin + 1).ToList();
                return true;
            }
            List<int> values = new List<int>();
            foreach (string part in inText.Split(','))
            {
                int value;
                if (!int.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out value) || value < inMin || value > inMax)
                    return false;
                values.Add(value);
            }
            outValues = values;
            return true;
        }
    }
}

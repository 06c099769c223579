// Stand-in for DevExpress: the scheduler's time zones, on System.TimeZoneInfo. TimeZoneId has one fixed
// numbering of its own (the numbers are stored with schedules); each number maps to a Windows zone id
// and to an IANA zone id, so the zone is found on Windows and on Linux alike.
using System;
using System.Globalization;

namespace DevExpress.XtraScheduler
{
    public enum TimeZoneId
    {
        DatelineStandardTime = 0, UTC11, HawaiianStandardTime, AlaskanStandardTime, PacificStandardTimeMexico,
        PacificStandardTime, USMountainStandardTime, MountainStandardTimeMexico, MountainStandardTime,
        CentralAmericaStandardTime, CentralStandardTime, CentralStandardTimeMexico, CanadaCentralStandardTime,
        SAPacificStandardTime, EasternStandardTime, USEasternStandardTime, VenezuelaStandardTime,
        ParaguayStandardTime, AtlanticStandardTime, CentralBrazilianStandardTime, SAWesternStandardTime,
        PacificSAStandardTime, NewfoundlandStandardTime, ESouthAmericaStandardTime, ArgentinaStandardTime,
        SAEasternStandardTime, GreenlandStandardTime, MontevideoStandardTime, UTC02, AzoresStandardTime,
        CapeVerdeStandardTime, MoroccoStandardTime, UTC, GMTStandardTime, GreenwichStandardTime,
        WEuropeStandardTime, CentralEuropeStandardTime, RomanceStandardTime, CentralEuropeanStandardTime,
        WCentralAfricaStandardTime, JordanStandardTime, GTBStandardTime, MiddleEastStandardTime,
        EgyptStandardTime, SyriaStandardTime, SouthAfricaStandardTime, FLEStandardTime, IsraelStandardTime,
        ArabicStandardTime, ArabStandardTime, RussianStandardTime, EAfricaStandardTime, IranStandardTime,
        ArabianStandardTime, AzerbaijanStandardTime, CaucasusStandardTime, AfghanistanStandardTime,
        PakistanStandardTime, WestAsiaStandardTime, IndiaStandardTime, NepalStandardTime,
        CentralAsiaStandardTime, BangladeshStandardTime, MyanmarStandardTime, SEAsiaStandardTime,
        NorthAsiaStandardTime, ChinaStandardTime, NorthAsiaEastStandardTime, SingaporeStandardTime,
        WAustraliaStandardTime, TaipeiStandardTime, TokyoStandardTime, KoreaStandardTime, YakutskStandardTime,
        CenAustraliaStandardTime, AUSCentralStandardTime, EAustraliaStandardTime, AUSEasternStandardTime,
        WestPacificStandardTime, TasmaniaStandardTime, VladivostokStandardTime, CentralPacificStandardTime,
        NewZealandStandardTime, FijiStandardTime, TongaStandardTime, SamoaStandardTime
    }

    public class SchedulerTimeZone
    {
        // Windows id and IANA id of each TimeZoneId, in the enum's order.
        internal static readonly string[,] Ids =
        {
            { "Dateline Standard Time", "Etc/GMT+12" }, { "UTC-11", "Etc/GMT+11" },
            { "Hawaiian Standard Time", "Pacific/Honolulu" }, { "Alaskan Standard Time", "America/Anchorage" },
            { "Pacific Standard Time (Mexico)", "America/Tijuana" }, { "Pacific Standard Time", "America/Los_Angeles" },
            { "US Mountain Standard Time", "America/Phoenix" }, { "Mountain Standard Time (Mexico)", "America/Mazatlan" },
            { "Mountain Standard Time", "America/Denver" }, { "Central America Standard Time", "America/Guatemala" },
            { "Central Standard Time", "America/Chicago" }, { "Central Standard Time (Mexico)", "America/Mexico_City" },
            { "Canada Central Standard Time", "America/Regina" }, { "SA Pacific Standard Time", "America/Bogota" },
            { "Eastern Standard Time", "America/New_York" }, { "US Eastern Standard Time", "America/Indiana/Indianapolis" },
            { "Venezuela Standard Time", "America/Caracas" }, { "Paraguay Standard Time", "America/Asuncion" },
            { "Atlantic Standard Time", "America/Halifax" }, { "Central Brazilian Standard Time", "America/Cuiaba" },
            { "SA Western Standard Time", "America/La_Paz" }, { "Pacific SA Standard Time", "America/Santiago" },
            { "Newfoundland Standard Time", "America/St_Johns" }, { "E. South America Standard Time", "America/Sao_Paulo" },
            { "Argentina Standard Time", "America/Argentina/Buenos_Aires" }, { "SA Eastern Standard Time", "America/Cayenne" },
            { "Greenland Standard Time", "America/Godthab" }, { "Montevideo Standard Time", "America/Montevideo" },
            { "UTC-02", "Etc/GMT+2" }, { "Azores Standard Time", "Atlantic/Azores" },
            { "Cape Verde Standard Time", "Atlantic/Cape_Verde" }, { "Morocco Standard Time", "Africa/Casablanca" },
            { "UTC", "Etc/UTC" }, { "GMT Standard Time", "Europe/London" },
            { "Greenwich Standard Time", "Atlantic/Reykjavik" }, { "W. Europe Standard Time", "Europe/Berlin" },
            { "Central Europe Standard Time", "Europe/Budapest" }, { "Romance Standard Time", "Europe/Paris" },
            { "Central European Standard Time", "Europe/Warsaw" }, { "W. Central Africa Standard Time", "Africa/Lagos" },
            { "Jordan Standard Time", "Asia/Amman" }, { "GTB Standard Time", "Europe/Bucharest" },
            { "Middle East Standard Time", "Asia/Beirut" }, { "Egypt Standard Time", "Africa/Cairo" },
            { "Syria Standard Time", "Asia/Damascus" }, { "South Africa Standard Time", "Africa/Johannesburg" },
            { "FLE Standard Time", "Europe/Kiev" }, { "Israel Standard Time", "Asia/Jerusalem" },
            { "Arabic Standard Time", "Asia/Baghdad" }, { "Arab Standard Time", "Asia/Riyadh" },
            { "Russian Standard Time", "Europe/Moscow" }, { "E. Africa Standard Time", "Africa/Nairobi" },
            { "Iran Standard Time", "Asia/Tehran" }, { "Arabian Standard Time", "Asia/Dubai" },
            { "Azerbaijan Standard Time", "Asia/Baku" }, { "Caucasus Standard Time", "Asia/Yerevan" },
            { "Afghanistan Standard Time", "Asia/Kabul" }, { "Pakistan Standard Time", "Asia/Karachi" },
            { "West Asia Standard Time", "Asia/Tashkent" }, { "India Standard Time", "Asia/Kolkata" },
            { "Nepal Standard Time", "Asia/Kathmandu" }, { "Central Asia Standard Time", "Asia/Almaty" },
            { "Bangladesh Standard Time", "Asia/Dhaka" }, { "Myanmar Standard Time", "Asia/Yangon" },
            { "SE Asia Standard Time", "Asia/Bangkok" }, { "North Asia Standard Time", "Asia/Krasnoyarsk" },
            { "China Standard Time", "Asia/Shanghai" }, { "North Asia East Standard Time", "Asia/Irkutsk" },
            { "Singapore Standard Time", "Asia/Singapore" }, { "W. Australia Standard Time", "Australia/Perth" },
            { "Taipei Standard Time", "Asia/Taipei" }, { "Tokyo Standard Time", "Asia/Tokyo" },
            { "Korea Standard Time", "Asia/Seoul" }, { "Yakutsk Standard Time", "Asia/Yakutsk" },
            { "Cen. Australia Standard Time", "Australia/Adelaide" }, { "AUS Central Standard Time", "Australia/Darwin" },
            { "E. Australia Standard Time", "Australia/Brisbane" }, { "AUS Eastern Standard Time", "Australia/Sydney" },
            { "West Pacific Standard Time", "Pacific/Port_Moresby" }, { "Tasmania Standard Time", "Australia/Hobart" },
            { "Vladivostok Standard Time", "Asia/Vladivostok" }, { "Central Pacific Standard Time", "Pacific/Guadalcanal" },
            { "New Zealand Standard Time", "Pacific/Auckland" }, { "Fiji Standard Time", "Pacific/Fiji" },
            { "Tonga Standard Time", "Pacific/Tongatapu" }, { "Samoa Standard Time", "Pacific/Apia" },
        };

        private TimeZoneId _id = TimeZoneId.UTC;

        public TimeZoneId Id
        {
            get { return _id; }
            set { _id = value; Info = Find(value) ?? TimeZoneInfo.Utc; }
        }

        /// <summary>The system's zone for Id; UTC when this system does not know the zone.</summary>
        public TimeZoneInfo Info { get; private set; } = TimeZoneInfo.Utc;

        /// <summary>The standard (non-daylight) offset from UTC.</summary>
        public TimeSpan UtcOffset { get { return Info.BaseUtcOffset; } }

        public string DisplayName
        {
            get
            {
                TimeSpan offset = UtcOffset;
                string name = Ids[(int)_id, 0].Replace(" Standard Time", string.Empty);
                return string.Format(CultureInfo.InvariantCulture, "(UTC{0}{1:hh\\:mm}) {2}", offset < TimeSpan.Zero ? "-" : "+", offset.Duration(), name);
            }
        }

        /// <summary>The daylight-saving period of the year, in local time; empty when the zone keeps none.</summary>
        public DaylightTime GetDaylightChanges(int year)
        {
            foreach (TimeZoneInfo.AdjustmentRule rule in Info.GetAdjustmentRules())
            {
                if (rule.DateStart.Year > year || rule.DateEnd.Year < year || rule.DaylightDelta == TimeSpan.Zero) continue;
                return new DaylightTime(TransitionDate(rule.DaylightTransitionStart, year),
                    TransitionDate(rule.DaylightTransitionEnd, year), rule.DaylightDelta);
            }
            return new DaylightTime(DateTime.MinValue, DateTime.MinValue, TimeSpan.Zero);
        }

        private static DateTime TransitionDate(TimeZoneInfo.TransitionTime t, int year)
        {
            DateTime day;
            if (t.IsFixedDateRule)
            {
                day = new DateTime(year, t.Month, Math.Min(t.Day, DateTime.DaysInMonth(year, t.Month)));
            }
            else
            {
                day = new DateTime(year, t.Month, 1);
                day = day.AddDays(((int)t.DayOfWeek - (int)day.DayOfWeek + 7) % 7 + 7 * (t.Week - 1));
                while (day.Month != t.Month) day = day.AddDays(-7);
            }
            return day + t.TimeOfDay.TimeOfDay;
        }

        internal static TimeZoneInfo Find(TimeZoneId id)
        {
            int i = (int)id;
            if (i < 0 || i >= Ids.GetLength(0)) return null;
            for (int k = 0; k < 2; k++)
            {
                try { return TimeZoneInfo.FindSystemTimeZoneById(Ids[i, k]); }
                catch (TimeZoneNotFoundException) { }
                catch (InvalidTimeZoneException) { }
            }
            return null;
        }
    }
}

namespace DevExpress.XtraScheduler.Native
{
    public static class SchedulerTimeZoneHelper
    {
        /// <summary>The zone of this machine: the one with the same id, else the first with the same offsets.</summary>
        public static SchedulerTimeZone CurrentTimeZone
        {
            get
            {
                TimeZoneInfo local = TimeZoneInfo.Local;
                SchedulerTimeZone sameOffset = null;
                for (int i = 0; i < SchedulerTimeZone.Ids.GetLength(0); i++)
                {
                    var zone = new SchedulerTimeZone { Id = (TimeZoneId)i };
                    if (local.Id == SchedulerTimeZone.Ids[i, 0] || local.Id == SchedulerTimeZone.Ids[i, 1]) return zone;
                    if (sameOffset == null && zone.UtcOffset == local.BaseUtcOffset
                        && zone.Info.SupportsDaylightSavingTime == local.SupportsDaylightSavingTime) sameOffset = zone;
                }
                return sameOffset ?? new SchedulerTimeZone { Id = TimeZoneId.UTC };
            }
        }
    }
}

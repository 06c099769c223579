/*
 * Converts between five-field cron strings (minute hour day-of-month month day-of-week), editable
 * scheduling objects and localised sentences. ParseCronExpression is the shared entry point: it
 * accepts only numeric minute and hour, "*" or one day of month, "*" for month, and "*" or a comma
 * list of weekdays 0–6. CronToSchedulingInfo turns the parsed values into a Daily, Weekly or
 * Monthly SchedulingInfo, and SchedulingInfoToCron writes one back. SubstituteTimeZone chains
 * these two with a time-zone shift in between. A negative value marks an unset field and is
 * written as "*".
 */
using System;
using System.Collections.Generic;
using System.Text;

using Aladdin.VendorCenter.FactoryDB;

using DevExpress.XtraScheduler;


namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
	public class CronTranslator
	{
		#region Classes

		//CronToSentece -> parse cron schedule to sentence
		//	usage -> for creating cron trigger description
		//CronToSchedulingInfo -> parse cron schedule to scheduling info
		//	usage -> for scheduling ui
		//SchedulingInfoToCron -> parse scheduling info to cron schedule
		//	usage -> converting scheduling ui info to cron trigger

		public abstract class SchedulingInfo
		{
			#region Fields

			/// <summary>
			/// Starts at -1 (unset); GetMinute and GetHour turn negative values into "*" and clamp
			/// values above the range.
			/// </summary>
			protected int _minute;

			protected int _hour;

			#endregion																								//	Fields

			#region Constructors

			protected SchedulingInfo()
			{
				_minute = -1;
				_hour = -1;
			}

			#endregion																								//	Constructors

			#region Methods

			public abstract SchedulingType GetSchedulingType();

			/// <summary>
			/// Both day fields default to "*"; each subclass overrides only the one it fills.
			/// </summary>
			public virtual string GetDayOfMonth()
			{
				return "*";
			}

			public virtual string GetDayOfWeek()
			{
				return "*";
			}

			public void SetHour(int hour)
			{
				_hour = hour;
			}

			public void SetMinute(int minute)
			{
				_minute = minute;
			}

			public string GetHour()
			{
				if (_hour < 0) return "*";
				// An out-of-range hour is clamped to 23 rather than rejected.
				if (_hour > 23) return "23";
				return _hour.ToString();
			}

			public string GetMinute()
			{
				if (_minute < 0) return "*";
				if (_minute > 59) return "59";
				return _minute.ToString();
			}

			#endregion																								//	Methods
		}

		public class DailySchedulingInfo : SchedulingInfo
		{
			#region Fields

			/// <summary>
			/// Null means every day.
			/// </summary>
			private List<int> _dayOfWeek;

			#endregion																								//	Fields

			#region Constructors

			public DailySchedulingInfo()
				: base()
			{
				_dayOfWeek = null;
			}

			#endregion																								//	Constructors

			#region Methods

			public override SchedulingType GetSchedulingType()
			{
				return SchedulingType.Daily;
			}

			public void SetDayOfWeek(List<int> dayOfWeek)
			{
				_dayOfWeek = dayOfWeek;
			}

			public override string GetDayOfWeek()
			{
				// Values are clamped to 0–6, de-duplicated and sorted; [5,1,9,1] gives "1,5,6".
				if (_dayOfWeek == null || _dayOfWeek.Count == 0) return "*";
				List<int> days = new List<int>();
				foreach (int day in _dayOfWeek)
				{
					int ensuredDay = day;
					if (day < 0) ensuredDay = 0;
					else if (day > 6) ensuredDay = 6;
					if (!days.Contains(ensuredDay)) days.Add(ensuredDay);
				}
				days.Sort();
				string str = days[0].ToString();
				for (int i = 1; i < days.Count; ++i)
				{
					str = str + "," + days[i];
				}
				return str;
			}

			/// <summary>
			/// Returns the stored list itself, not the cleaned copy built by GetDayOfWeek.
			/// </summary>
			public List<int> GetScheduledDays()
			{
				return _dayOfWeek;
			}

			#endregion																								//	Methods
		}

		public class WeeklySchedulingInfo : SchedulingInfo
		{
			#region Fields

			/// <summary>
			/// -1 means unset and is written as "*".
			/// </summary>
			private int _dayOfWeek;

			#endregion																								//	Fields

			#region Constructors

			public WeeklySchedulingInfo()
				: base()
			{
				_dayOfWeek = -1;
			}

			#endregion																								//	Constructors

			#region Methods

			public override SchedulingType GetSchedulingType()
			{
				return SchedulingType.Weekly;
			}

			public void SetDayOfWeek(int dayOfWeek)
			{
				_dayOfWeek = dayOfWeek;
			}

			public override string GetDayOfWeek()
			{
				if (_dayOfWeek < 0) return "*";
				if (_dayOfWeek > 6) return "6";
				return _dayOfWeek.ToString();
			}

			public int GetScheduledDay()
			{
				return _dayOfWeek;
			}

			#endregion																								//	Methods
		}

		public class MonthlySchedulingInfo : SchedulingInfo
		{
			#region Fields

			private int _dayOfMonth;

			#endregion																								//	Fields

			#region Constructors

			public MonthlySchedulingInfo()
				: base()
			{
				_dayOfMonth = -1;
			}

			#endregion																								//	Constructors

			#region Methods

			public override SchedulingType GetSchedulingType()
			{
				return SchedulingType.Monthly;
			}

			public void SetDayOfMonth(int dayOfMonth)
			{
				_dayOfMonth = dayOfMonth;
			}

			public override string GetDayOfMonth()
			{
				if (_dayOfMonth < 1) return "*";
				if (_dayOfMonth > 31) return "31";
				return _dayOfMonth.ToString();
			}

			/// <summary>
			/// Returns the stored day of month, 1–31, or -1 when unset.
			/// </summary>
			public int GetScheduledMonth()
			{
				return _dayOfMonth;
			}

			#endregion																								//  Methods
		}
		#endregion																								//	Classes

		#region Methods

		/// <summary>
		/// Parses the cron string, moves its time by the zone's UTC offset plus any daylight delta,
		/// and rolls the day fields when midnight is crossed. A daily "30 23 * * 5,6" with a +2 h
		/// offset gives 01:30 the next day, so the result is "30 1 * * 0,6".
		/// </summary>
		public static string SubstituteTimeZone(string expression, SchedulingType schedulingType, int timeZoneId)
		{
			SchedulingInfo info = CronToSchedulingInfo(expression, schedulingType);
			if (info != null)
			{
				int hour;
				// Info is non-null only after a successful parse, which requires numeric minute
				// and hour, so both parses get numbers.
				int.TryParse(info.GetHour(), out hour);
				int minute;
				int.TryParse(info.GetMinute(), out minute);
				// Today's date anchors the time so a shift past midnight shows up as a date
				// change.
				DateTime time = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0);
				DateTime baseTime = time;
				SchedulerTimeZone tz = new SchedulerTimeZone();
				tz.Id = (TimeZoneId)timeZoneId;
				// The delta is applied only when the current moment falls inside this year's
				// daylight period, so it depends on when the method runs, not on the scheduled
				// time.
				System.Globalization.DaylightTime daylightChanges = tz.GetDaylightChanges(DateTime.Now.Year);
				TimeSpan summerDelta = new TimeSpan();
				if (DateTime.Now > daylightChanges.Start &&
					DateTime.Now < daylightChanges.End)
				{
					summerDelta = daylightChanges.Delta;
				}
				time = time + tz.UtcOffset + summerDelta;

				info.SetHour(time.Hour);
				info.SetMinute(time.Minute);

				int dayShift = (time.Date - baseTime.Date).Days;
				DailySchedulingInfo dailyInfo = info as DailySchedulingInfo;
				if (dayShift != 0 && dailyInfo != null && dailyInfo.GetScheduledDays() != null)
					dailyInfo.SetDayOfWeek(dailyInfo.GetScheduledDays().ConvertAll(day => (day + dayShift + 7) % 7));
				WeeklySchedulingInfo weeklyInfo = info as WeeklySchedulingInfo;
				if (dayShift != 0 && weeklyInfo != null && weeklyInfo.GetScheduledDay() >= 0)
					weeklyInfo.SetDayOfWeek((weeklyInfo.GetScheduledDay() + dayShift + 7) % 7);
				MonthlySchedulingInfo monthlyInfo = info as MonthlySchedulingInfo;
				if (dayShift != 0 && monthlyInfo != null && monthlyInfo.GetScheduledMonth() >= 1)
					monthlyInfo.SetDayOfMonth((monthlyInfo.GetScheduledMonth() - 1 + dayShift + 31) % 31 + 1);
			}

			// If parsing failed or the type has no subclass, info is null and null is returned.
			return SchedulingInfoToCron(info);
		}

		public static string CronToSentence(string expression)
		{
			string ret = null;
			int minute, hour, dayOfMonth;
			List<int> dayOfWeek;
			if (ParseCronExpression(expression, out minute, out hour, out dayOfMonth, out dayOfWeek))
			{
				ret = AssembleSentence(minute, hour, dayOfMonth, dayOfWeek);
			}
			return ret;
		}

		public static SchedulingInfo CronToSchedulingInfo(string expression, SchedulingType schedulingType)
		{
			SchedulingInfo info = null;
			int minute, hour, dayOfMonth;
			List<int> dayOfWeek;
			if (ParseCronExpression(expression, out minute, out hour, out dayOfMonth, out dayOfWeek))
			{
				info = AssembleSchedulingInfo(schedulingType, minute, hour, dayOfMonth, dayOfWeek);
			}
			return info;
		}

		public static string SchedulingInfoToCron(SchedulingInfo info)
		{
			string schedule = null;
			if (info != null)
			{
				// Month is always written as "*"; a weekly schedule on Monday at 9:00 gives "0 9 *
				// * 1".
				schedule = string.Format("{0} {1} {2} * {3}", info.GetMinute(), info.GetHour(), info.GetDayOfMonth(), info.GetDayOfWeek());
			}
			return schedule;
		}

		private static bool ParseCronExpression(string expression, out int minute, out int hour, out int dayOfMonth, out List<int> dayOfWeek)
		{
			minute = -1;
			hour = -1;
			dayOfMonth = -1;
			dayOfWeek = null;
			if (!string.IsNullOrEmpty(expression))
			{
				// Runs of spaces are skipped, so "0  9 * * 1" still yields five fields.
				string[] expr = expression.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (expr.Length != 5) return false;
				if (!ParseMinute(expr[0], out minute)) return false;
				if (!ParseHour(expr[1], out hour)) return false;
				if (!ParseDayOfMonth(expr[2], out dayOfMonth)) return false;
				if (expr[3] != "*") return false;
				if (!ParseDayOfWeek(expr[4], out dayOfWeek)) return false;
			}
			// A null or empty expression gives false; otherwise reaching this point means every
			// field passed.
			return !string.IsNullOrEmpty(expression);
		}

		private static SchedulingInfo AssembleSchedulingInfo(SchedulingType schedulingType, int minute, int hour, int dayOfMonth, List<int> dayOfWeek)
		{
			switch (schedulingType)
			{
				case SchedulingType.Daily:
					DailySchedulingInfo daily = new DailySchedulingInfo();
					daily.SetMinute(minute);
					daily.SetHour(hour);
					daily.SetDayOfWeek(dayOfWeek);
					return daily;
				case SchedulingType.Weekly:
					WeeklySchedulingInfo weekly = new WeeklySchedulingInfo();
					weekly.SetMinute(minute);
					weekly.SetHour(hour);
					// Because the parsed list is sorted, a weekly schedule takes the lowest listed
					// day; "*" gives -1.
					weekly.SetDayOfWeek((dayOfWeek != null && dayOfWeek.Count > 0) ? dayOfWeek[0] : -1);
					return weekly;
				case SchedulingType.Monthly:
					MonthlySchedulingInfo monthly = new MonthlySchedulingInfo();
					monthly.SetMinute(minute);
					monthly.SetHour(hour);
					monthly.SetDayOfMonth(dayOfMonth);
					return monthly;
			}
			// SchedulingType.None or any other type yields no info.
			return null;
		}

		private static string AssembleSentence(int minute, int hour, int dayOfMonth, IList<int> dayOfWeek)
		{
			string sentence = null;
			if (minute == -1 && hour == -1) return sentence;
			// The schedule type is inferred from the fields, not passed in, so a sentence for a
			// weekly-stored schedule listing several days reads as daily.
			SchedulingType type = GetSchedulingType(dayOfMonth, dayOfWeek);
			string format = GetSentenceFormat(type);
			string time = GetTimeSentence(minute, hour);
			switch (type)
			{
				case SchedulingType.Daily:
				case SchedulingType.Weekly:
					string dows = GetDayOfWeekSentence(dayOfWeek);
					sentence = string.Format(format, dows, time);
					break;
				case SchedulingType.Monthly:
					string dom = GetDayOfMonthSentence(dayOfMonth);
					sentence = string.Format(format, dom, time);
					break;
			}
			return sentence;
		}

		private static string GetDayOfMonthSentence(int dayOfMonth)
		{
			return (dayOfMonth == -1) ? null : dayOfMonth.ToString();
		}

		private static string GetTimeSentence(int minute, int hour)
		{
			string time = null;
			if (minute != -1 || hour != -1)
			{
				// Formatted with the current culture's short time pattern, so 14:05 may read "2:05
				// PM" or "14:05".
				DateTime time1 = new DateTime(1, 1, 1, hour, minute, 0);
				if (minute != -1)
				{
					time1.AddMinutes(minute);
				}
				if (hour != -1)
				{
					time1.AddHours(hour);
				}
				time = time1.ToShortTimeString();
			}
			return time;
		}

		private static string GetDayOfWeekSentence(IList<int> dayOfWeek)
		{
			// A null list (from "*") reads as every day; an empty list leaves the result null.
			string dows = (dayOfWeek == null) ? AksToolbox.GetString(HaspSrmStringID.CRON_Days_Everyday) : null;
			if (dayOfWeek != null && dayOfWeek.Count > 0)
			{
				if (dayOfWeek.Count == 1)
				{
					dows = GetDay(dayOfWeek[0]);
				}
				else if (dayOfWeek.Count == 7)
				{
					dows = AksToolbox.GetString(HaspSrmStringID.CRON_Days_Everyday);
				}
				else
				{
					// Joins with the localised comma and "and" strings: [1,3,5] gives Monday,
					// comma, Wednesday, "and", Friday.
					dows = GetDay(dayOfWeek[0]);
					for (int i = 1; i < dayOfWeek.Count - 1; ++i)
					{
						dows += AksToolbox.GetString(HaspSrmStringID.CRON_Days_Comma);
						dows += GetDay(dayOfWeek[i]);
					}
					dows += AksToolbox.GetString(HaspSrmStringID.CRON_Days_And);
					dows += GetDay(dayOfWeek[dayOfWeek.Count - 1]);
				}
			}
			return dows;
		}

		private static string GetSentenceFormat(SchedulingType type)
		{
			string format = null;
			switch (type)
			{
				case SchedulingType.Daily:
					format = AksToolbox.GetString(HaspSrmStringID.CRON_Daily_Format);
					break;
				case SchedulingType.Weekly:
					format = AksToolbox.GetString(HaspSrmStringID.CRON_Weekly_Format);
					break;
				case SchedulingType.Monthly:
					format = AksToolbox.GetString(HaspSrmStringID.CRON_Monthly_Format);
					break;
			}
			return format;
		}

		private static string GetDay(int day)
		{
			// Follows the cron numbering, with 0 as Sunday through 6 as Saturday; anything else
			// gives null.
			switch (day)
			{
				case 0:
					return AksToolbox.GetString(HaspSrmStringID.CRON_Day_Sunday);
				case 1:
					return AksToolbox.GetString(HaspSrmStringID.CRON_Day_Monday);
				case 2:
					return AksToolbox.GetString(HaspSrmStringID.CRON_Day_Tuesday);
				case 3:
					return AksToolbox.GetString(HaspSrmStringID.CRON_Day_Wednesday);
				case 4:
					return AksToolbox.GetString(HaspSrmStringID.CRON_Day_Thursday);
				case 5:
					return AksToolbox.GetString(HaspSrmStringID.CRON_Day_Friday);
				case 6:
					return AksToolbox.GetString(HaspSrmStringID.CRON_Day_Saturday);
				default:
					return null;
			}
		}

		/// <summary>
		/// A set day of month wins and gives Monthly; exactly one weekday gives Weekly; "*" or
		/// several weekdays give Daily. None remains only for an empty list, such as from a field
		/// of ",".
		/// </summary>
		private static SchedulingType GetSchedulingType(int dayOfMonth, ICollection<int> dayOfWeek)
		{
			if (dayOfMonth != -1)
				return SchedulingType.Monthly;
			if (dayOfWeek != null && dayOfWeek.Count == 1)
				return SchedulingType.Weekly;
			if (dayOfWeek == null || dayOfWeek.Count > 1)
				return SchedulingType.Daily;
			return SchedulingType.None;
		}

		private static bool ParseDayOfWeek(string dayOfWeekStr, out List<int> dayOfWeek)
		{
			dayOfWeek = null;
			if (dayOfWeekStr == "*")
				return true;
			if (!string.IsNullOrEmpty(dayOfWeekStr))
			{
				// Empty entries are dropped, so "1,,3" parses as 1 and 3.
				string[] strs = dayOfWeekStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				dayOfWeek = new List<int>();
				foreach (string str in strs)
				{
					int day;
					if (!int.TryParse(str, out day))
					{
						dayOfWeek = null;
						return false;
					}
					// A single bad entry rejects the whole field and resets the list to null.
					if (day < 0 || day > 6)
					{
						dayOfWeek = null;
						return false;
					}
					if (!dayOfWeek.Contains(day))
						dayOfWeek.Add(day);
				}
				// Sorting gives stable output order and lets AssembleSchedulingInfo take the first
				// entry as the lowest day.
				dayOfWeek.Sort();
			}
			return true;
		}

		private static bool ParseMinute(string minuteStr, out int minute)
		{
			if (!int.TryParse(minuteStr, out minute))
			{
				minute = -1;
				return false;
			}
			if (minute < 0 || minute > 59)
			{
				minute = -1;
				return false;
			}
			return true;
		}

		private static bool ParseHour(string hourStr, out int hour)
		{
			if (!int.TryParse(hourStr, out hour))
			{
				hour = -1;
				return false;
			}
			if (hour < 0 || hour > 23)
			{
				hour = -1;
				return false;
			}
			return true;
		}

		private static bool ParseDayOfMonth(string dayOfMonthStr, out int dayOfMonth)
		{
			// "*" maps to the -1 unset marker, as in the other fields.
			if (dayOfMonthStr == "*")
			{
				dayOfMonth = -1;
				return true;
			}
			if (!int.TryParse(dayOfMonthStr, out dayOfMonth))
			{
				// On failure the value is 0, but the false result makes ParseCronExpression stop,
				// so the value is not used.
				dayOfMonth = 0;
				return false;
			}
			if (dayOfMonth < 1 || dayOfMonth > 31)
			{
				dayOfMonth = 0;
				return false;
			}
			return true;
		}

		#endregion																								//	Methods
	}
}

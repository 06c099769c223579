/*
 * A user control for choosing a daily, weekly or monthly schedule, the days or day of month, a
 * time of day and a time zone. The three check edits act as one radio group. Each CheckedChanged
 * handler shows the matching day picker, unchecks the other two, gives its frame panel a border
 * and makes its own panel 5 pixels wider. Every handler, including those for day and month-day
 * changes, forwards to SchedulingTypeChanged subscribers. GetScheduledTime and SetScheduledTime
 * convert between the time editor's value and UTC using the selected zone's offset and any
 * daylight delta in force today.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System.Globalization;

namespace Aladdin.HaspSrm.FactorySrm.Controls.TimeSchedule
{
    public partial class AksSchedulingControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Backing delegate for SchedulingTypeChanged. It is raised by all five handlers with their
        /// own sender and args, so subscribers receive the inner editor as sender, not this
        /// control.
        /// </summary>
        private EventHandler _schedulingTypeChanged;

        public event EventHandler SchedulingTypeChanged
        {
            add { this._schedulingTypeChanged += value; }
            remove { this._schedulingTypeChanged -= value; }
        }

        public AksSchedulingControl()
        {
            this.InitializeComponent();
            // Must come after InitializeComponent, because it reads the items that
            // InitializeComponent placed in uxTimeZoneEdit.
            this.DegenerateTimeZoneEdit();
        }
        #region Control Properties
        /// <summary>
        /// Setting this to true raises the check edit's CheckedChanged, which unchecks the other
        /// two modes and raises SchedulingTypeChanged; setting it to false still raises the event,
        /// but the handler skips the layout work.
        /// </summary>
        public bool DailyReportSelected
        {
            get { return this.uxDailycheckEdit.Checked; }
            set { this.uxDailycheckEdit.Checked = value; }
        }

        public bool WeeklyReportSelected
        {
            get { return this.uxWeeklyCheckEdit.Checked; }
            set { this.uxWeeklyCheckEdit.Checked = value; }
        }

        public bool MonthlyReportSelected
        {
            get { return this.uxMonthlyCheckEdit.Checked; }
            set { this.uxMonthlyCheckEdit.Checked = value; }
        }

        /// <summary>
        /// Days are numbered 0 for Sunday through 6 for Saturday, the same as System.DayOfWeek, and
        /// are returned in ascending order. For example, Monday and Friday checked gives [1, 5]. In
        /// monthly mode the list is empty, whatever boxes are still checked.
        /// </summary>
        public List<int> SelectedDays
        {
            get 
            {
                List<int> selectedDays = new List<int>();
                if ( this.DailyReportSelected  || this.WeeklyReportSelected)
                {
                    if ( this.uxDaySelection.SundayChecked ) selectedDays.Add( 0 );
                    if ( this.uxDaySelection.MondayChecked ) selectedDays.Add( 1 );
                    if ( this.uxDaySelection.TuesdayChecked ) selectedDays.Add( 2 );
                    if ( this.uxDaySelection.WednesdayChecked ) selectedDays.Add( 3 );
                    if ( this.uxDaySelection.ThursdayChecked ) selectedDays.Add( 4 );
                    if ( this.uxDaySelection.FridayChecked ) selectedDays.Add( 5 );
                    if ( this.uxDaySelection.SaturdayChecked ) selectedDays.Add( 6 );
                }
                return selectedDays;
            }
            // Clears all seven days before applying the list, so a null list leaves none checked.
            // Values outside 0 to 6 are ignored, and duplicates simply check the same box again.
            set
            {
                this.uxDaySelection.SundayChecked = false;
                this.uxDaySelection.MondayChecked = false;
                this.uxDaySelection.TuesdayChecked = false;
                this.uxDaySelection.WednesdayChecked = false;
                this.uxDaySelection.ThursdayChecked = false;
                this.uxDaySelection.FridayChecked = false;
                this.uxDaySelection.SaturdayChecked = false;
                if ( value != null)
                {
                    foreach ( int day in value )
                    {
                        switch ( day )
                        {
                            case 0: this.uxDaySelection.SundayChecked = true; break;
                            case 1: this.uxDaySelection.MondayChecked = true; break;
                            case 2: this.uxDaySelection.TuesdayChecked = true; break;
                            case 3: this.uxDaySelection.WednesdayChecked = true; break;
                            case 4: this.uxDaySelection.ThursdayChecked = true; break;
                            case 5: this.uxDaySelection.FridayChecked = true; break;
                            case 6: this.uxDaySelection.SaturdayChecked = true; break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps the zero-based combo index to a day of month: index 0 gives 1 and index 30 gives
        /// 31. With nothing selected, SelectedIndex is -1, so the getter returns 0.
        /// </summary>
        public int CalendaryMonthDay
        {
            get
            {
                return this.uxMonthlyDaySelectionComboBox.SelectedIndex + 1;
            }
            set
            {
                // Values outside 1 to 31 leave the current selection unchanged instead of
                // throwing.
                if ( value >= 1 && value <= 31 ) this.uxMonthlyDaySelectionComboBox.SelectedIndex = value - 1;
            }
        }
	    #endregion

        /// <summary>
        /// Removes every time zone item whose Value is -1. Matches are gathered into a separate
        /// collection first, because removing them during the indexed loop would shift later items
        /// down and skip some of them.
        /// </summary>
        private void DegenerateTimeZoneEdit()
        {
            ImageComboBoxItemCollection Temp = new ImageComboBoxItemCollection( this.uxTimeZoneEdit.Properties );
            for ( int i = 0; i < this.uxTimeZoneEdit.Properties.Items.Count; i++ )
            {
                        if ( (int)( (ComboBoxItem)this.uxTimeZoneEdit.Properties.Items[i] ).Value == -1 )
                        {
                            Temp.Add( uxTimeZoneEdit.Properties.Items[i] );
                        }
            }
            foreach ( ImageComboBoxItem Item in Temp )
            {
                this.uxTimeZoneEdit.Properties.Items.Remove( Item );
            }
        }

        /// <summary>
        /// Mathod returns Scheduled Time converted from the selected time zone to UTC
        /// </summary>
        /// <returns></returns>
        public DateTime  GetScheduledTime()
        {
            // Subtracts the zone's UTC offset and, if daylight time is in effect now, its delta.
            // Example: UTC+2 with an active 1 hour delta and 10:00 entered gives 10:00 - 2h - 1h =
            // 07:00. Daylight time is judged from today's date, strictly between Start and End,
            // not from the scheduled date.
            SchedulerTimeZone SelectedtimeZone = new SchedulerTimeZone();
            SelectedtimeZone.Id = this.uxTimeZoneEdit.TimeZoneId;

            //Lets check if the time is DayLight saving time
            //If it daylight we will take the delta into account
            DaylightTime SelectedTimeZoneDaylightSavings = SelectedtimeZone.GetDaylightChanges( DateTime.Now.Year );
            TimeSpan SelectedTimeZoneDeltahours = new TimeSpan();
            if ( DateTime.Now > SelectedTimeZoneDaylightSavings.Start && DateTime.Now < SelectedTimeZoneDaylightSavings.End )
            {
                SelectedTimeZoneDeltahours = SelectedTimeZoneDaylightSavings.Delta;
            }

            //Lets get the UTCOffset for the selected Time Zone
            TimeSpan SelectedTimezoneUTCOffset = SelectedtimeZone.UtcOffset;

            //Now we got the time, utcOffset and DaylightSavings so lets construct the DateTime that we want to Return
            //Convert the Time into GMT
             return this.uxTimeEdit.Time - SelectedTimezoneUTCOffset  - SelectedTimeZoneDeltahours;
        }

        /// <summary>
        /// Inverse of GetScheduledTime. It adds the offset and the current daylight delta, so 07:00
        /// in UTC+2 with an active 1 hour delta shows as 10:00. It does not change the zone shown
        /// in uxTimeZoneEdit, so callers also use SetTimeZone to keep the two consistent.
        /// </summary>
        public void SetScheduledTime( DateTime dateTime, int timeZoneId )
        {
            SchedulerTimeZone SelectedtimeZone = new SchedulerTimeZone();
            SelectedtimeZone.Id = (TimeZoneId)timeZoneId;

            //Lets check if the time is DayLight saving time
            //If it daylight we will add delta to it
            DaylightTime SelectedTimeZoneDaylightSavings = SelectedtimeZone.GetDaylightChanges( DateTime.Now.Year );
            TimeSpan SelectedTimeZoneDeltahours = new TimeSpan();
            if ( DateTime.Now > SelectedTimeZoneDaylightSavings.Start && DateTime.Now < SelectedTimeZoneDaylightSavings.End )
            {
                SelectedTimeZoneDeltahours = SelectedTimeZoneDaylightSavings.Delta;
            }

            //Lets get the UTCOffset for the selected Time Zone
            TimeSpan SelectedTimezoneUTCOffset = SelectedtimeZone.UtcOffset;

            DateTime AksSchedulingTime = dateTime + SelectedTimezoneUTCOffset + SelectedTimeZoneDeltahours;
            this.uxTimeEdit.Time = AksSchedulingTime;

        }
        /// <summary>
        /// Stores the value as given, with no time zone conversion.
        /// </summary>
        public void SetScheduledTime( DateTime dateTime)
        {
            this.uxTimeEdit.Time = dateTime;

        }

        /// <summary>
        /// ReturnTimeZone
        /// </summary>
        /// <returns>TimeZone</returns>
        public int GetTimeZone()
        {
            // The enum value is returned as an int, which is the form SetTimeZone and
            // SetScheduledTime accept back.
            return (int) this.uxTimeZoneEdit.TimeZoneId;
        }

        public void SetTimeZone(int timeZoneId)
        {
            // int.MinValue is treated as "no zone stored", and in that case the machine's current
            // scheduler time zone is selected.
            if (timeZoneId != int.MinValue)
            {
                this.uxTimeZoneEdit.TimeZoneId = (TimeZoneId)timeZoneId;
            }
            else
            {
                this.uxTimeZoneEdit.TimeZoneId = SchedulerTimeZoneHelper.CurrentTimeZone.Id;
            }
            
        }

        #region Event Handlers
        private void uxDailycheckEdit_CheckedChanged( object sender, EventArgs e )
        {
            if ( this.uxDailycheckEdit.Checked )
            {
                this.uxDaySelection.Visible = true;
                this.uxDaySelection.CheckStyle = unchecked( (CheckStyles)( -2 ) );
                this.uxDaySelection.GroupMode = false;
                this.uxMonthlyDaySelectionPanel.Visible = false;

                this.uxDailycheckEdit.Checked = true;
                // If a sibling is still checked, unchecking it re-enters that sibling's handler,
                // which skips its layout block but still raises SchedulingTypeChanged. One click
                // can therefore notify subscribers more than once.
                this.uxWeeklyCheckEdit.Checked = false;
                this.uxMonthlyCheckEdit.Checked = false;

                this.uxDailyFramePanel.BorderStyle = BorderStyles.Default;
                this.uxWeeklyFramePanel.BorderStyle = BorderStyles.NoBorder;
                this.uxMonthlyFramePanel.BorderStyle = BorderStyles.NoBorder;
                System.Drawing.Size size = new System.Drawing.Size();
                size.Height = this.uxDailyPanel.Size.Height;
                // The selected panel gets the smallest of the three widths plus 5, and the other
                // two get that smallest width. For example, widths 100, 105 and 100 give the
                // selected panel 105 and the others 100. Taking the minimum each time stops the
                // widths from growing on repeated clicks.
                size.Width = Math.Min( this.uxDailyPanel.Size.Width, Math.Min( this.uxWeeklyPanel.Size.Width, this.uxMonthlyPanel.Size.Width ) ) + 5;
                this.uxDailyPanel.Size = size;
                size.Width = this.uxDailyPanel.Size.Width - 5;
                this.uxWeeklyPanel.Size = size;
                this.uxMonthlyPanel.Size = size;
            }
            if ( this._schedulingTypeChanged != null )
            {
                this._schedulingTypeChanged( sender, e );
            }
        }

        private void uxWeeklyCheckEdit_CheckedChanged( object sender, EventArgs e )
        {
            if ( this.uxWeeklyCheckEdit.Checked )
            {
                this.uxDaySelection.Visible = true;
                this.uxDaySelection.CheckStyle = unchecked( (CheckStyles)( -1 ) );
                this.uxDaySelection.GroupMode = true;
                this.uxMonthlyDaySelectionPanel.Visible = false;

                this.uxDailycheckEdit.Checked = false;
                this.uxWeeklyCheckEdit.Checked = true;
                this.uxMonthlyCheckEdit.Checked = false;

                this.uxDailyFramePanel.BorderStyle = BorderStyles.NoBorder;
                this.uxWeeklyFramePanel.BorderStyle = BorderStyles.Default;
                this.uxMonthlyFramePanel.BorderStyle = BorderStyles.NoBorder;
                System.Drawing.Size size = new System.Drawing.Size();
                size.Height = this.uxWeeklyPanel.Size.Height;
                size.Width = Math.Min( this.uxDailyPanel.Size.Width, Math.Min( this.uxWeeklyPanel.Size.Width, this.uxMonthlyPanel.Size.Width ) ) + 5;
                this.uxWeeklyPanel.Size = size;
                size.Width = this.uxWeeklyPanel.Size.Width - 5;
                this.uxDailyPanel.Size = size;
                this.uxMonthlyPanel.Size = size;
            }
            if ( this._schedulingTypeChanged != null )
            {
                this._schedulingTypeChanged( sender, e );
            }
        }

        private void uxMonthlyCheckEdit_CheckedChanged( object sender, EventArgs e )
        {
            if ( this.uxMonthlyCheckEdit.Checked )
            {
                // Hides the weekday picker and shows the day-of-month combo. From here,
                // SelectedDays returns an empty list and CalendaryMonthDay holds the choice.
                this.uxDaySelection.Visible = false;
                this.uxMonthlyDaySelectionPanel.Visible = true;

                this.uxDailycheckEdit.Checked = false;
                this.uxWeeklyCheckEdit.Checked = false;
                this.uxMonthlyCheckEdit.Checked = true;

                this.uxDailyFramePanel.BorderStyle = BorderStyles.NoBorder;
                this.uxWeeklyFramePanel.BorderStyle = BorderStyles.NoBorder;
                this.uxMonthlyFramePanel.BorderStyle = BorderStyles.Default;
                System.Drawing.Size size = new System.Drawing.Size();
                size.Height = this.uxMonthlyPanel.Size.Height;
                size.Width = Math.Min( this.uxDailyPanel.Size.Width, Math.Min( this.uxWeeklyPanel.Size.Width, this.uxMonthlyPanel.Size.Width ) ) + 5;
                this.uxMonthlyPanel.Size = size;
                size.Width = this.uxMonthlyPanel.Size.Width - 5;
                this.uxDailyPanel.Size = size;
                this.uxWeeklyPanel.Size = size;
            }
            if ( this._schedulingTypeChanged != null )
            {
                this._schedulingTypeChanged( sender, e );
            }
        }

        /// <summary>
        /// Forwarded so subscribers can read SelectedDays again after any single day is toggled.
        /// </summary>
        private void uxDaySelection_SelectedDayChanged( object sender, EventArgs e )
        {
            if ( this._schedulingTypeChanged != null )
            {
                this._schedulingTypeChanged( sender, e );
            }
        }

        /// <summary>
        /// Forwarded so subscribers can read CalendaryMonthDay again after the day of month
        /// changes.
        /// </summary>
        private void uxMonthlyDaySelectionComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( this._schedulingTypeChanged != null )
            {
                this._schedulingTypeChanged( sender, e );
            }
        }
        #endregion
    }
}

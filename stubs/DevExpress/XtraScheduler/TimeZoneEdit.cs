// Stand-in for DevExpress: TimeZoneEdit, a drop-down list of the time zones this system knows, one item per
// TimeZoneId (the item's Value is the id's number, its text the zone's offset and name).
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler.UI
{
    public class TimeZoneEdit : ComboBoxEdit
    {
        public TimeZoneEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            Properties.Items.BeginUpdate();
            for (int i = 0; i < SchedulerTimeZone.Ids.GetLength(0); i++)
            {
                if (SchedulerTimeZone.Find((TimeZoneId)i) == null) continue;
                var zone = new SchedulerTimeZone { Id = (TimeZoneId)i };
                Properties.Items.Add(new ImageComboBoxItem(zone.DisplayName, i));
            }
            Properties.Items.EndUpdate();
        }

        public new RepositoryItemTimeZone Properties { get { return (RepositoryItemTimeZone)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeZone();
        }

        public bool ShowToolTips { get; set; } = true;

        /// <summary>The selected zone; this machine's zone while none is selected.</summary>
        public TimeZoneId TimeZoneId
        {
            get
            {
                var item = SelectedItem as ComboBoxItem;
                return item != null ? (TimeZoneId)(int)item.Value : Native.SchedulerTimeZoneHelper.CurrentTimeZone.Id;
            }
            set
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    if ((int)((ComboBoxItem)Properties.Items[i]).Value == (int)value) { SelectedIndex = i; return; }
                }
                SelectedIndex = -1;
            }
        }
    }

    public class RepositoryItemTimeZone : RepositoryItemComboBox
    {
    }
}

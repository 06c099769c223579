// Stand-in for DevExpress: ComboBoxEdit on a hosted ComboBox that lists Properties.Items (any objects,
// shown through ToString()). Its EditValue is the selected item, or the typed text when none is selected.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ButtonEdit
    {
        private bool _rebuilding;

        public ComboBoxEdit()
        {
            Properties.Items.Changed += (s, e) => RebuildItems();
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (_rebuilding) return;
                OnInnerValueChanged();
                OnSelectedIndexChanged(EventArgs.Empty);
            };
        }

        public event EventHandler SelectedIndexChanged;

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        protected override Control CreateInnerControl()
        {
            return new ComboBox { FlatStyle = FlatStyle.Flat, IntegralHeight = false };
        }

        protected override bool ShowsButtons { get { return false; } }

        private ComboBox Combo { get { return (ComboBox)InnerControl; } }

        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            set { SyncItems(); Combo.SelectedIndex = value; }
        }

        /// <summary>Inside Properties.BeginUpdate/EndUpdate the list is not rebuilt yet; a selection needs it now.</summary>
        private void SyncItems()
        {
            if (Combo.Items.Count != Properties.Items.Count) RebuildItems();
        }

        /// <summary>The selected item; an object that is not in the list becomes the shown value.</summary>
        public object SelectedItem
        {
            get { return Combo.SelectedIndex >= 0 ? Combo.SelectedItem : EditValue; }
            set
            {
                int index = value == null ? -1 : Properties.Items.IndexOf(value);
                SyncItems();
                if (index >= 0 || value == null) Combo.SelectedIndex = index;
                if (index < 0) EditValue = value;
            }
        }

        public string SelectedText { get { return Combo.SelectedText; } }
        public int SelectionStart { get { return Combo.SelectionStart; } }

        public void ClosePopup()
        {
            Combo.DroppedDown = false;
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
        }

        protected override object InnerValue
        {
            get { return Combo.SelectedIndex >= 0 ? Combo.SelectedItem : Combo.Text; }
        }

        protected override void SetInnerValue(object value)
        {
            int index = value == null ? -1 : Combo.Items.IndexOf(value);
            Combo.SelectedIndex = index;
            if (index < 0 && Combo.DropDownStyle != ComboBoxStyle.DropDownList) Combo.Text = value == null ? string.Empty : value.ToString();
        }

        protected override void ApplyProperties(RepositoryItemTextEdit p)
        {
            var combo = (RepositoryItemComboBox)p;
            Combo.DropDownStyle = combo.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.MaxLength = combo.MaxLength;
            Combo.Enabled = !combo.ReadOnly;
        }

        /// <summary>Shows Properties.Items again, keeping the selected item when it is still listed.</summary>
        private void RebuildItems()
        {
            object selected = Combo.SelectedIndex >= 0 ? Combo.SelectedItem : null;
            int oldIndex = Combo.SelectedIndex;
            string text = Combo.Text;
            _rebuilding = true;
            try
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                Combo.Items.AddRange(Properties.Items.ToArray());
                int index = selected == null ? -1 : Combo.Items.IndexOf(selected);
                Combo.SelectedIndex = index;
                if (index < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = text;
                Combo.EndUpdate();
            }
            finally
            {
                _rebuilding = false;
            }
            if (Combo.SelectedIndex != oldIndex)
            {
                OnInnerValueChanged();
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }
    }
}

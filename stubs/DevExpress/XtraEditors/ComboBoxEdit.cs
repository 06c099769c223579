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
        private bool _textOnly;

        public ComboBoxEdit()
        {
            Properties.Items.Changed += (s, e) => RebuildItems();
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (_rebuilding) return;
                _textOnly = false;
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

        /// <summary>An index out of the list's range clears the selection.</summary>
        public int SelectedIndex
        {
            get { return _textOnly ? -1 : Combo.SelectedIndex; }
            set
            {
                SyncItems();
                if (value < -1 || value >= Combo.Items.Count) value = -1;
                if (_textOnly && value == Combo.SelectedIndex) { _textOnly = false; OnSelectedIndexChanged(EventArgs.Empty); }
                else Combo.SelectedIndex = value;
            }
        }

        /// <summary>
        /// As an EditValue: the item equal to the text is selected; other text selects no item (the hosted list may
        /// show the item of that name, silently), so no SelectedIndexChanged comes of it.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                SyncItems();
                if (value != null && Properties.Items.IndexOf(value) >= 0) { base.Text = value; return; }
                _rebuilding = true;
                try { base.Text = value; }
                finally { _rebuilding = false; }
                _textOnly = Combo.SelectedIndex >= 0;
            }
        }

        /// <summary>
        /// Inside Properties.BeginUpdate/EndUpdate the list is not rebuilt yet; a selection needs it now.
        /// </summary>
        private void SyncItems()
        {
            object[] items = Properties.Items.ToArray();
            bool same = Combo.Items.Count == items.Length;
            for (int i = 0; same && i < items.Length; i++) same = Equals(Combo.Items[i], items[i]);
            if (!same) RebuildItems();
        }

        /// <summary>The selected item; an object that is not in the list becomes the shown value.</summary>
        public object SelectedItem
        {
            get { return Combo.SelectedIndex >= 0 && !_textOnly ? Combo.SelectedItem : EditValue; }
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
        public int SelectionLength { get { return Combo.SelectionLength; } }

        public void ClosePopup()
        {
            Combo.DroppedDown = false;
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
        }

        /// <summary>The selected item, or the text when that is no item's (the hosted list then keeps its old index).</summary>
        protected override object InnerValue
        {
            get
            {
                bool shown = Combo.SelectedIndex >= 0
                    && (Combo.DropDownStyle == ComboBoxStyle.DropDownList || Combo.GetItemText(Combo.SelectedItem) == Combo.Text);
                return shown ? Combo.SelectedItem : Combo.Text;
            }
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

        /// <summary>
        /// Shows Properties.Items again. The list is only what drops down: the edit value stays, shown as the
        /// selected item while that is listed, and no change is raised.
        /// </summary>
        private void RebuildItems()
        {
            _rebuilding = true;
            try
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                Combo.Items.AddRange(Properties.Items.ToArray());
                SyncInner(false);
                if (_textOnly) _textOnly = Combo.SelectedIndex >= 0;
                Combo.EndUpdate();
            }
            finally
            {
                _rebuilding = false;
            }
        }
    }
}

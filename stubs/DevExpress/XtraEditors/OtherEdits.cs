// Stand-in for DevExpress: the editors that host a NumericUpDown, DateTimePicker or ComboBox, and the
// picture, progress-bar and image list-box controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A number editor on a NumericUpDown; its EditValue is the decimal Value.</summary>
    public class SpinEdit : ButtonEdit
    {
        private const decimal Unlimited = 999999999999m;

        public SpinEdit()
        {
            Spin.ValueChanged += (s, e) => OnInnerValueChanged();
            base.EditValue = Spin.Value;
        }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new SpinBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Minimum = -Unlimited, Maximum = Unlimited };
        }

        /// <summary>
        /// A NumericUpDown takes typed text as an edit only while its ChangingText flag is down. Its own rewrite of
        /// the text raises the flag and counts on the text change to lower it; a rewrite to the text already shown
        /// changes nothing, so the flag stays up and the next keystroke is not taken. Here it is lowered after each.
        /// </summary>
        private class SpinBox : NumericUpDown
        {
            protected override void UpdateEditText()
            {
                base.UpdateEditText();
                ChangingText = false;
            }
        }

        protected override bool ShowsButtons { get { return false; } }

        private NumericUpDown Spin { get { return (NumericUpDown)InnerControl; } }

        public decimal Value
        {
            get { return Spin.Value; }
            set { EditValue = value; }
        }

        /// <summary>
        /// The number the box shows, within the limits; text that is no number yet (while typing) changes nothing.
        /// The hosted control itself takes the text only when Value is read.
        /// </summary>
        protected override object InnerValue
        {
            get
            {
                decimal d;
                if (!decimal.TryParse(Spin.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d)) return EditValue;
                return Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, d));
            }
        }

        /// <summary>Shows the value, kept within the limits.</summary>
        protected override void SetInnerValue(object value)
        {
            decimal d = value == null ? 0m : Convert.ToDecimal(value);
            Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, d));
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value == null ? 0m : Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, Convert.ToDecimal(value))); }
        }

        protected override void ApplyProperties(RepositoryItemTextEdit p)
        {
            var spin = (RepositoryItemSpinEdit)p;
            bool limited = spin.MinValue != 0m || spin.MaxValue != 0m;
            Spin.Minimum = limited ? spin.MinValue : -Unlimited;
            Spin.Maximum = limited ? Math.Max(spin.MinValue, spin.MaxValue) : Unlimited;
            Spin.DecimalPlaces = spin.IsFloatValue ? 2 : 0;
            Spin.ReadOnly = spin.ReadOnly;
            Spin.InterceptArrowKeys = !spin.ReadOnly;
        }
    }

    /// <summary>A date editor on a DateTimePicker; its EditValue is the DateTime.</summary>
    public class DateEdit : ButtonEdit
    {
        public DateEdit()
        {
            Picker.ValueChanged += (s, e) => OnInnerValueChanged();
            base.EditValue = Picker.Value;
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Short };
        }

        protected override bool ShowsButtons { get { return false; } }

        protected DateTimePicker Picker { get { return (DateTimePicker)InnerControl; } }

        public DateTime DateTime
        {
            get { return Picker.Value; }
            set { EditValue = value; }
        }

        protected override object InnerValue { get { return Picker.Value; } }

        protected override void SetInnerValue(object value)
        {
            if (!(value is DateTime)) return;
            var d = (DateTime)value;
            Picker.Value = d < Picker.MinDate ? Picker.MinDate : d > Picker.MaxDate ? Picker.MaxDate : d;
        }

        protected override void ApplyProperties(RepositoryItemTextEdit p)
        {
            var date = p as RepositoryItemDateEdit;
            if (date != null)
            {
                Picker.MinDate = date.MinValue > DateTimePicker.MinimumDateTime ? date.MinValue : DateTimePicker.MinimumDateTime;
                Picker.MaxDate = date.MaxValue > Picker.MinDate ? date.MaxValue : DateTimePicker.MaximumDateTime;
            }
            Picker.Enabled = !p.ReadOnly;
        }
    }

    /// <summary>A time editor on an up-down DateTimePicker formatted by the edit mask.</summary>
    public class TimeEdit : DateEdit
    {
        public TimeEdit()
        {
            Picker.Format = DateTimePickerFormat.Custom;
            Picker.ShowUpDown = true;
            OnPropertiesChanged();
        }

        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }

        public DateTime Time
        {
            get { return Picker.Value; }
            set { EditValue = value; }
        }

        protected override void ApplyProperties(RepositoryItemTextEdit p)
        {
            base.ApplyProperties(p);
            Picker.CustomFormat = string.IsNullOrEmpty(p.Mask.EditMask) ? "HH:mm:ss" : p.Mask.EditMask;
        }
    }

    /// <summary>A drop-down list of Properties.DataSource, shown by DisplayMember; EditValue is the chosen row.</summary>
    public class LookUpEdit : ComboBoxEdit
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        private ComboBox Combo { get { return (ComboBox)InnerControl; } }

        protected override void ApplyProperties(RepositoryItemTextEdit p)
        {
            var lookUp = (RepositoryItemLookUpEdit)p;
            Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            Combo.MaxDropDownItems = Math.Max(1, lookUp.DropDownRows);
            if (!ReferenceEquals(Combo.DataSource, lookUp.DataSource) || Combo.DisplayMember != lookUp.DisplayMember)
            {
                Combo.DataSource = null;
                Combo.DisplayMember = lookUp.DisplayMember;
                if (lookUp.DataSource != null) Combo.DataSource = lookUp.DataSource;
                SyncInner();
            }
        }
    }

    /// <summary>A colour picker listing Properties.CustomColors as swatches; EditValue is the Color.</summary>
    public class ColorEdit : ComboBoxEdit
    {
        public ColorEdit()
        {
            Combo.DrawMode = DrawMode.OwnerDrawFixed;
            Combo.DrawItem += DrawColorItem;
            base.EditValue = Color.Empty;
        }

        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemColorEdit();
        }

        private ComboBox Combo { get { return (ComboBox)InnerControl; } }

        public Color Color
        {
            get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
            set { EditValue = value; }
        }

        /// <summary>A colour that is not listed is added, so it can be shown.</summary>
        protected override void SetInnerValue(object value)
        {
            if (value is Color && !((Color)value).IsEmpty && Combo.Items.IndexOf(value) < 0) Combo.Items.Add(value);
            base.SetInnerValue(value);
        }

        protected override void ApplyProperties(RepositoryItemTextEdit p)
        {
            base.ApplyProperties(p);
            Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            object current = EditValue;
            Combo.Items.Clear();
            foreach (Color c in Properties.CustomColors) Combo.Items.Add(c);
            if (Properties.ShowWebColors)
                foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
                {
                    Color c = Color.FromKnownColor(k);
                    if (!c.IsSystemColor && c.A == 255) Combo.Items.Add(c);
                }
            if (current is Color && !((Color)current).IsEmpty) SyncInner();
        }

        private void DrawColorItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var c = (Color)Combo.Items[e.Index];
                var swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 4);
                using (var brush = new SolidBrush(c)) e.Graphics.FillRectangle(brush, swatch);
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                TextRenderer.DrawText(e.Graphics, c.IsNamedColor ? c.Name : string.Format("{0}, {1}, {2}", c.R, c.G, c.B), e.Font,
                    new Point(swatch.Right + 4, e.Bounds.Y + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }
    }

    public class PictureEdit : PictureBox
    {
        private object _editValue;

        public PictureEdit()
        {
            Properties = new RepositoryItemPictureEdit();
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemPictureEdit Properties { get; }

        /// <summary>An Image, or the bytes of one.</summary>
        public object EditValue
        {
            get { return _editValue; }
            set
            {
                _editValue = value;
                var bytes = value as byte[];
                Image = bytes != null && bytes.Length > 0 ? Image.FromStream(new System.IO.MemoryStream(bytes)) : value as Image;
            }
        }

        private void ApplyProperties()
        {
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch:
                case PictureSizeMode.StretchHorizontal:
                case PictureSizeMode.StretchVertical: SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom:
                case PictureSizeMode.Squeeze: SizeMode = PictureBoxSizeMode.Zoom; break;
                default: SizeMode = PictureBoxSizeMode.CenterImage; break;
            }
            BorderStyles border = Properties.BorderStyle;
            BorderStyle = border == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                : border == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            if (Properties.Appearance.HasBackColor) BackColor = Properties.Appearance.BackColor;
        }
    }

    /// <summary>A progress bar that runs the marquee animation until Properties.Stopped is set.</summary>
    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Properties = new RepositoryItemMarqueeProgressBar();
            Properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemMarqueeProgressBar Properties { get; }

        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value))); }
        }

        private void ApplyProperties()
        {
            Style = ProgressBarStyle.Marquee;
            MarqueeAnimationSpeed = Properties.Stopped ? 0 : Math.Max(1, Properties.MarqueeAnimationSpeed);
        }
    }

    /// <summary>An item of an image list box: a value and the index of its image.</summary>
    public class ImageListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex)
        {
            Value = value;
            ImageIndex = imageIndex;
        }

        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.ToString();
        }
    }

    public class ImageListBoxItemCollection
    {
        private readonly ListBox.ObjectCollection _items;

        internal ImageListBoxItemCollection(ListBox.ObjectCollection items)
        {
            _items = items;
        }

        public int Count { get { return _items.Count; } }
        public ImageListBoxItem this[int index] { get { return (ImageListBoxItem)_items[index]; } }

        public int Add(object value, int imageIndex)
        {
            return _items.Add(new ImageListBoxItem(value, imageIndex));
        }

        public void Clear()
        {
            _items.Clear();
        }
    }

    /// <summary>A list box that draws each item's image from ImageList before its text.</summary>
    public class BaseImageListBoxControl : ListBox, ISupportInitialize
    {
        private ImageList _imageList;

        public BaseImageListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            Items = new ImageListBoxItemCollection(base.Items);
        }

        public new ImageListBoxItemCollection Items { get; }

        public ImageList ImageList
        {
            get { return _imageList; }
            set
            {
                _imageList = value;
                if (value != null) ItemHeight = Math.Max(ItemHeight, value.ImageSize.Height + 2);
                Invalidate();
            }
        }

        /// <summary>The Value of the selected item; setting it selects the first item with that value.</summary>
        public new object SelectedValue
        {
            get { var item = SelectedItem as ImageListBoxItem; return item == null ? null : item.Value; }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                    if (Equals(Items[i].Value, value)) { SelectedIndex = i; return; }
                SelectedIndex = -1;
            }
        }

        /// <summary>Ends an update begun with BeginUpdate.</summary>
        public void CancelUpdate()
        {
            EndUpdate();
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                ImageListBoxItem item = Items[e.Index];
                int x = e.Bounds.X + 2;
                if (_imageList != null && item.ImageIndex >= 0 && item.ImageIndex < _imageList.Images.Count)
                {
                    _imageList.Draw(e.Graphics, x, e.Bounds.Y + (e.Bounds.Height - _imageList.ImageSize.Height) / 2, item.ImageIndex);
                    x += _imageList.ImageSize.Width + 4;
                }
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class ImageListBoxControl : BaseImageListBoxControl
    {
    }
}

// Stand-in for DevExpress: TextEdit and the editors built on it. TextEdit hosts a borderless TextBox
// (or the native control a subclass creates) inside its own frame; ButtonEdit adds the buttons of
// Properties.Buttons at the side and raises ButtonClick, also while the text is read-only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        private readonly List<Button> _buttonControls = new List<Button>();
        private bool _syncing;
        private string _lastText = string.Empty;

        public TextEdit()
        {
            BackColor = SystemColors.Window;
            InnerControl = CreateInnerControl();
            Controls.Add(InnerControl);
            ForwardEvents(InnerControl);
            InnerControl.TextChanged += OnInnerTextChanged;
            Size = new Size(100, 20);
            OnPropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        protected virtual Control CreateInnerControl()
        {
            return new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None };
        }

        /// <summary>Whether Properties.Buttons are shown beside the text.</summary>
        protected virtual bool ShowsButtons { get { return false; } }

        public override string Text
        {
            get { return InnerControl == null ? base.Text : InnerControl.Text; }
            set
            {
                if (InnerControl == null) base.Text = value;
                else InnerControl.Text = value;
            }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (Equals(value, base.EditValue)) return;
                // The hosted control shows the new value before EditValueChanged is raised; a cancel puts the old one back.
                _syncing = true;
                try { SetInnerValue(value); }
                finally { _syncing = false; }
                ChangeEditValue(value);
                SyncInner();
            }
        }

        /// <summary>The value the hosted control shows now.</summary>
        protected virtual object InnerValue { get { return InnerControl.Text; } }

        /// <summary>Shows a value in the hosted control.</summary>
        protected virtual void SetInnerValue(object value)
        {
            var box = InnerControl as TextBox;
            int caret = box != null ? box.SelectionStart : 0;
            InnerControl.Text = value == null ? string.Empty : value.ToString();
            if (box != null) box.SelectionStart = Math.Min(caret, box.TextLength);
        }

        /// <summary>Puts EditValue into the hosted control without treating that as an edit.</summary>
        protected void SyncInner(bool raiseTextChanged = true)
        {
            _syncing = true;
            try { SetInnerValue(EditValue); }
            finally { _syncing = false; }
            if (raiseTextChanged) RaiseTextChangedIfNew();
        }

        /// <summary>The hosted control's value changed: offer it as the new EditValue, or put the old one back.</summary>
        protected void OnInnerValueChanged()
        {
            if (_syncing) return;
            object value = InnerValue;
            if (Equals(value, EditValue)) return;
            var text = value as string;
            bool accepted = (text == null || Properties.Mask.Accepts(text)) && ChangeEditValue(value);
            if (!accepted || !Equals(value, EditValue)) SyncInner();
        }

        private void OnInnerTextChanged(object sender, EventArgs e)
        {
            // The mask's fixed characters go in before a typed one; the caret stays after it.
            var box = InnerControl as TextBox;
            string completed = box == null || _syncing ? null : Properties.Mask.Complete(box.Text);
            if (completed != null && completed != box.Text)
            {
                int fromEnd = box.TextLength - box.SelectionStart;
                box.Text = completed;
                box.SelectionStart = completed.Length - fromEnd;
                return;
            }
            OnInnerValueChanged();
            RaiseTextChangedIfNew();
        }

        private void RaiseTextChangedIfNew()
        {
            if (_syncing || InnerControl.Text == _lastText) return;
            _lastText = InnerControl.Text;
            OnTextChanged(EventArgs.Empty);
        }

        protected virtual void OnEditorButtonClick(EditorButton button)
        {
        }

        protected override void OnPropertiesChanged()
        {
            RepositoryItemTextEdit p = Properties;
            ApplyProperties(p);
            if (p.Appearance.HasBackColor && p.Appearance.BackColor != Color.Transparent)
            {
                BackColor = p.Appearance.BackColor;
                InnerControl.BackColor = p.Appearance.BackColor;
            }
            if (p.Appearance.HasForeColor) InnerControl.ForeColor = p.Appearance.ForeColor;
            if (p.Appearance.HasFont) InnerControl.Font = p.Appearance.Font;
            if (ShowsButtons) BuildButtons();
            PerformLayout();
            base.OnPropertiesChanged();
        }

        /// <summary>Applies the settings to the hosted control.</summary>
        protected virtual void ApplyProperties(RepositoryItemTextEdit p)
        {
            var box = InnerControl as TextBox;
            if (box == null) return;
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            box.PasswordChar = p.PasswordChar;
            var buttons = p as RepositoryItemButtonEdit;
            TextEditStyles style = buttons != null ? buttons.TextEditStyle : TextEditStyles.Standard;
            box.ReadOnly = p.ReadOnly || style != TextEditStyles.Standard;
            box.Visible = style != TextEditStyles.HideTextEditor;
            HorzAlignment h = p.Appearance.TextOptions.HAlignment;
            box.TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        private void BuildButtons()
        {
            foreach (Button b in _buttonControls)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            _buttonControls.Clear();
            var p = Properties as RepositoryItemButtonEdit;
            if (p == null) return;
            foreach (EditorButton eb in p.Buttons)
            {
                if (!eb.Visible) continue;
                EditorButton button = eb;
                var b = new Button
                {
                    Image = button.Image,
                    Enabled = button.Enabled,
                    TabStop = false,
                    Tag = button,
                    BackColor = SystemColors.Control,
                    Font = new Font(Font.FontFamily, 7f),
                    Padding = Padding.Empty,
                };
                // The sign is drawn over the button: a native button this small clips its own text.
                if (button.Image == null)
                    b.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, button.DisplayText, b.Font, b.ClientRectangle, b.Enabled ? b.ForeColor : SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
                b.Click += (s, e) => OnEditorButtonClick(button);
                _buttonControls.Add(b);
                Controls.Add(b);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (InnerControl == null) return;
            int border = BorderPainter.Width(Properties.BorderStyle);
            Rectangle r = Rectangle.Inflate(ClientRectangle, -border, -border);
            int left = r.Left, right = r.Right;
            foreach (Button b in _buttonControls)
            {
                var eb = (EditorButton)b.Tag;
                int w = eb.Width > 0 ? eb.Width : Math.Max(17, r.Height);
                if (eb.IsLeft)
                {
                    b.Bounds = new Rectangle(left, r.Top, w, r.Height);
                    left += w;
                }
                else
                {
                    right -= w;
                    b.Bounds = new Rectangle(right, r.Top, w, r.Height);
                }
            }
            var box = InnerControl as TextBox;
            if (box != null && !box.Multiline)
            {
                int h = Math.Min(r.Height, box.PreferredHeight);
                InnerControl.Bounds = new Rectangle(left + 2, r.Top + (r.Height - h) / 2, Math.Max(0, right - left - 3), h);
            }
            else InnerControl.Bounds = new Rectangle(left, r.Top, Math.Max(0, right - left), r.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            BorderPainter.Draw(e.Graphics, ClientRectangle, Properties.BorderStyle, Properties.Appearance.HasBorderColor ? Properties.Appearance.BorderColor : Color.Empty);
        }
    }

    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override Control CreateInnerControl()
        {
            return new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true };
        }
    }

    public class ButtonEdit : TextEdit
    {
        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        protected override bool ShowsButtons { get { return true; } }

        protected override void OnEditorButtonClick(EditorButton button)
        {
            OnButtonClick(new ButtonPressedEventArgs(button));
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(this, e);
        }
    }
}

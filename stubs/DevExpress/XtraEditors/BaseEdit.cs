// Stand-in for DevExpress: BaseControl, the common base of labels and editors, and BaseEdit, an editor
// that hosts one native control (a TextBox, ComboBox, NumericUpDown or DateTimePicker) and keeps its
// EditValue: every change of the native control's value is offered to OnEditValueChanging, which may
// cancel it (the native control then gets the old value back), and then raises EditValueChanged.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseControl : Control
    {
        private string _toolTip;
        private ToolTipController _toolTipController;

        public BaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            LookAndFeel = new UserLookAndFeel(this);
        }

        public UserLookAndFeel LookAndFeel { get; }

        /// <summary>The native control hosted inside, if any; it gets the tool tip and the focus.</summary>
        protected internal Control InnerControl { get; protected set; }

        public virtual string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; UpdateToolTip(); }
        }

        public ToolTipController ToolTipController
        {
            get { return _toolTipController ?? ToolTipController.DefaultController; }
            set { _toolTipController = value; UpdateToolTip(); }
        }

        private void UpdateToolTip()
        {
            ToolTipController.SetToolTip(this, _toolTip);
            if (InnerControl != null) ToolTipController.SetToolTip(InnerControl, _toolTip);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (InnerControl != null && InnerControl.CanFocus) InnerControl.Focus();
        }

        /// <summary>Raises this control's keyboard and mouse events for those of the hosted control.</summary>
        protected void ForwardEvents(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(Translate(inner, e));
            inner.MouseUp += (s, e) => OnMouseUp(Translate(inner, e));
            inner.MouseMove += (s, e) => OnMouseMove(Translate(inner, e));
            inner.MouseHover += (s, e) => OnMouseHover(e);
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
        }

        private static MouseEventArgs Translate(Control inner, MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + inner.Left, e.Y + inner.Top, e.Delta);
        }
    }

    public class BaseEdit : BaseControl
    {
        private readonly RepositoryItem _properties;
        private object _editValue;

        public BaseEdit()
        {
            _properties = CreateRepositoryItem();
            _properties.OwnerEdit = this;
            _properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public RepositoryItem Properties { get { return _properties; } }

        public virtual object EditValue
        {
            get { return _editValue; }
            set { ChangeEditValue(value); }
        }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Offers the value to OnEditValueChanging and, unless cancelled, takes the (possibly replaced)
        /// new value and raises EditValueChanged. Returns false when the change was cancelled.</summary>
        protected bool ChangeEditValue(object newValue)
        {
            if (Equals(newValue, _editValue)) return true;
            var e = new ChangingEventArgs(_editValue, newValue);
            OnEditValueChanging(e);
            if (e.Cancel) return false;
            _editValue = e.NewValue;
            OnEditValueChanged();
            return true;
        }

        /// <summary>Called when a setting in Properties has changed.</summary>
        protected virtual void OnPropertiesChanged()
        {
            Invalidate();
        }
    }
}

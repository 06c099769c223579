// Stand-in for DevExpress: tool-tip controllers on one System.Windows.Forms.ToolTip each. A control
// attached to a controller asks it, on every mouse move, for the object under the pointer through
// GetActiveObjectInfo and shows that object's text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipController : Component
    {
        private static ToolTipController _default;
        private readonly ToolTip _toolTip = new ToolTip();
        private object _shownObject;

        public ToolTipController() { }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>The controller used by controls that set none.</summary>
        public static ToolTipController DefaultController
        {
            get { return _default ?? (_default = new ToolTipController()); }
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public int AutoPopDelay { get { return _toolTip.AutoPopDelay; } set { _toolTip.AutoPopDelay = value; } }
        public bool Rounded { get; set; }
        public bool ShowBeak { get { return _toolTip.IsBalloon; } set { _toolTip.IsBalloon = value; } }
        public ToolTipLocation ToolTipLocation { get; set; }

        /// <summary>Super tips are not drawn: the call only clears the plain tip of the control when null is given.</summary>
        public void SetSuperTip(Control control, object superTip)
        {
            if (control != null && superTip == null) _toolTip.SetToolTip(control, null);
        }

        /// <summary>Sets the plain tool-tip text shown when the pointer rests on the control.</summary>
        internal void SetToolTip(Control control, string text)
        {
            if (control != null) _toolTip.SetToolTip(control, text);
        }

        /// <summary>Shows the text at once next to the pointer, over the active form.</summary>
        public void ShowHint(string text)
        {
            Form form = Form.ActiveForm;
            if (form == null || string.IsNullOrEmpty(text)) return;
            Point p = form.PointToClient(Cursor.Position);
            _toolTip.Show(text, form, p.X + 12, p.Y + 18, _toolTip.AutoPopDelay);
        }

        /// <summary>Makes the control ask this controller for tool tips as the pointer moves over it.</summary>
        internal void Attach(Control control)
        {
            control.MouseMove += OnControlMouseMove;
            control.MouseLeave += OnControlMouseLeave;
        }

        internal void Detach(Control control)
        {
            control.MouseMove -= OnControlMouseMove;
            control.MouseLeave -= OnControlMouseLeave;
        }

        private void OnControlMouseMove(object sender, MouseEventArgs e)
        {
            var control = (Control)sender;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
            GetActiveObjectInfo?.Invoke(this, args);
            ToolTipControlInfo info = args.Info;
            if (info == null || string.IsNullOrEmpty(info.Text))
            {
                if (_shownObject != null) _toolTip.Hide(control);
                _shownObject = null;
                return;
            }
            object key = info.Object ?? info.Text;
            if (Equals(key, _shownObject)) return;
            _shownObject = key;
            _toolTip.ToolTipTitle = info.Title ?? string.Empty;
            _toolTip.ToolTipIcon = info.IconType == ToolTipIconType.Warning || info.IconType == ToolTipIconType.Exclamation ? ToolTipIcon.Warning
                : info.IconType == ToolTipIconType.Error || info.IconType == ToolTipIconType.Hand ? ToolTipIcon.Error
                : info.IconType == ToolTipIconType.None ? ToolTipIcon.None : ToolTipIcon.Info;
            _toolTip.Show(info.Text, control, e.X + 12, e.Y + 18, _toolTip.AutoPopDelay);
        }

        private void OnControlMouseLeave(object sender, EventArgs e)
        {
            _shownObject = null;
            _toolTip.Hide((Control)sender);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController() { }

        public DefaultToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>The application-wide controller whose settings this component edits.</summary>
        public ToolTipController DefaultController { get { return ToolTipController.DefaultController; } }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }

        public ToolTipControlInfo(object @object, string text)
        {
            Object = @object;
            Text = text;
        }

        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public ToolTipIconType IconType { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }
}

// Stand-in for DevExpress: PopupContainerEdit, a text box with a drop button that shows
// Properties.PopupControl in a drop-down. Closing through ClosePopup asks QueryResultValue for the
// value to take.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupContainerEdit : ButtonEdit
    {
        private ToolStripDropDown _dropDown;

        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event QueryResultValueEventHandler QueryResultValue;

        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupContainerEdit();
        }

        private bool IsPopupOpen { get { return _dropDown != null && _dropDown.Visible; } }

        /// <summary>Shows the popup control under the editor, at the popup's origin, unless QueryPopUp cancels.</summary>
        public void ShowPopup()
        {
            PopupContainerControl content = Properties.PopupControl;
            if (content == null || IsPopupOpen || Properties.ReadOnly) return;
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            if (e.Cancel) return;
            if (_dropDown == null)
            {
                _dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
                _dropDown.Closed += (s, a) => { if (Properties.PopupControl != null) Properties.PopupControl.OwnerEdit = null; };
            }
            // One host per popup control: a dropped host would be finalized later and take the control with it.
            var host = _dropDown.Items.Count > 0 ? (ToolStripControlHost)_dropDown.Items[0] : null;
            if (host == null || host.Control != content)
            {
                _dropDown.Items.Clear();
                if (host != null) GC.SuppressFinalize(host);
                host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
                _dropDown.Items.Add(host);
            }
            host.Size = content.Size;
            content.Location = Point.Empty;
            content.Visible = true;
            content.OwnerEdit = this;
            Popup?.Invoke(this, EventArgs.Empty);
            _dropDown.Show(this, new Point(0, Height));
        }

        /// <summary>Closes the popup and takes the value QueryResultValue gives.</summary>
        public void ClosePopup()
        {
            if (!IsPopupOpen) return;
            var e = new QueryResultValueEventArgs(EditValue);
            QueryResultValue?.Invoke(this, e);
            _dropDown.Close();
            EditValue = e.Value;
        }

        protected override void OnEditorButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown || button.Kind == ButtonPredefines.Down)
            {
                if (IsPopupOpen) ClosePopup();
                else ShowPopup();
            }
            base.OnEditorButtonClick(button);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Properties.TextEditStyle != TextEditStyles.Standard && !IsPopupOpen) ShowPopup();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _dropDown != null) _dropDown.Dispose();
            base.Dispose(disposing);
        }
    }
}

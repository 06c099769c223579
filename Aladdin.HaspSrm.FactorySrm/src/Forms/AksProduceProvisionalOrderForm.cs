/*
 * Dialog that collects a destination path and file type for a provisional order and leaves the
 * actual work to whoever subscribes to its events. The owner fills OrderRef and OrderComment,
 * which the user cannot edit, and subscribes to the four events. The owner answers browse requests
 * by setting GenerateFileFileLocation. Setting a path enables the generate button, and clicking it
 * raises GenerateOrderButtonClick. The dialog then closes with OK unless a handler cancels. The
 * events are backed by delegate fields declared with the designer controls.
 */
using System;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public partial class AksProduceProvisionalOrderForm : AksForm
    {
        /// <summary>
        /// The location box is read-only, so a path reaches the dialog only through the
        /// GenerateFileFileLocation setter, typically from a handler of this event.
        /// </summary>
        public event EventHandler BrowseForDestClickEvent {
            add { _browseForDestClickEvent += value; }
            remove { _browseForDestClickEvent -= value; }
        }

        /// <summary>
        /// A handler sets Cancel to true to keep the dialog open, and leaving it false closes the
        /// dialog with OK.
        /// </summary>
        public event CancelEventHandler GenerateOrderButtonClick {
            add { _generateOrderButtonClickEvent += value; }
            remove { _generateOrderButtonClickEvent -= value; }
        }

        public event EventHandler SetV2cFileTypeEvent {
            add { _setV2cFileTypeEvent += value; }
            remove { _setV2cFileTypeEvent -= value; }       
        }

        public event EventHandler SetExeFileTypeEvent {
            add { _setExeFileTypeEvent += value; }
            remove { _setExeFileTypeEvent -= value; }     
        }

        public string OrderComment {
            get { return uxCommentTextEdit.Text; }
            set { uxCommentTextEdit.Text = value; }
        }

        public string OrderRef {
            get { return uxBundleRefTextEdit.Text; }
            set { uxBundleRefTextEdit.Text = value; }
        }

        /// <summary>
        /// A non-empty path enables the generate button, while an empty one leaves the button as it
        /// was.
        /// </summary>
        public string GenerateFileFileLocation {
            get { return uxFileLocationButtonEdit.Text; }
            set {
                uxFileLocationButtonEdit.Text = value;
                UpdateAllControls();
            }
        }

        /// <summary>
        /// Setting this checks exactly one of the two options, and the option that becomes checked
        /// raises its own file-type event if its state actually changed.
        /// </summary>
        public bool IsExe {
            get { return uxExeCheckEdit.Checked; }
            set {
                uxExeCheckEdit.Checked = value;
                uxV2CCheckEdit.Checked = !value;
            }
        }

        public AksProduceProvisionalOrderForm() {
            InitializeComponent();
        }

        /// <summary>
        /// This only ever turns the button on, so clearing the path does not disable it again.
        /// </summary>
        private void UpdateAllControls() {
            if (uxFileLocationButtonEdit.Text != string.Empty) {
                uxGenerateFileButton.Enabled = true;
            }
        }

        private void uxFileLocationButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (_browseForDestClickEvent != null) {
                _browseForDestClickEvent(this, e);
            }           
        }

        /// <summary>
        /// With no subscriber, clicking does nothing and the dialog stays open.
        /// </summary>
        private void uxGenerateFileButton_Click(object sender, EventArgs e) {
            if (_generateOrderButtonClickEvent != null) {
                CancelEventArgs args = new CancelEventArgs(false);
                _generateOrderButtonClickEvent(this, args);
                if (!args.Cancel) {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// The event fires only when this option becomes checked, not when it is cleared by the
        /// other option.
        /// </summary>
        private void uxExeCheckEdit_CheckedChanged(object sender, EventArgs e) {
            if (uxExeCheckEdit.Checked && _setExeFileTypeEvent != null) {
                _setExeFileTypeEvent(this, e);
            }
        }

        private void uxV2CCheckEdit_CheckedChanged(object sender, EventArgs e) {
            if (uxV2CCheckEdit.Checked && _setV2cFileTypeEvent != null) {
                _setV2cFileTypeEvent(this, e);
            }
        }
    }
}

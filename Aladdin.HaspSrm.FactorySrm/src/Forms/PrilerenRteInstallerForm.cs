/*
 * Acts as a dialog view with no generation logic of its own: each user action becomes an event,
 * and whoever subscribes does the browsing, type selection and file generation. Browse clicks
 * raise BrowseForV2cFileEvent or BrowseForDestFolderEvent, and after that the Generate button is
 * enabled only if both path boxes hold text. The three check boxes stand for Exe, Dll and Tar
 * through FileType, and checking one raises its matching Set*FileTypeEvent. Clicking Generate
 * raises a cancelable event, and unless a handler cancels it the dialog closes with
 * DialogResult.OK.
 */
#region Using Directive
using System;
using System.Windows.Forms;
using System.ComponentModel;
#endregion

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// Class to Show PrilerenRteInstallerForm
    /// </summary>
    public partial class PrilerenRteInstallerForm : AksForm
    {
        #region Private Declaration

        /// <summary>
        /// Backing delegates for the explicit events below. Each stays null until a handler
        /// subscribes, which is why every raise site checks for null first.
        /// </summary>
        private EventHandler _setDllFileTypeEvent = null;
        private EventHandler _setExeFileTypeEvent = null;
        private EventHandler _setPkgFileTypeEvent = null;
        private CancelEventHandler _generateButtonClickEvent = null;
        private EventHandler _browseForV2cFileEvent = null;
        private EventHandler _browseForDestFolderEvent = null;

        #endregion

        #region Public Events

        /// <summary>
        /// Event Raised on Generate Button Click 
        /// </summary>
        public event CancelEventHandler GenerateButtonClick
        {
            // The accessors combine handlers into the private field, so the handlers in this class
            // invoke that field directly rather than the public event.
            add { _generateButtonClickEvent += value; }
            remove { _generateButtonClickEvent -= value; }
        }

        /// <summary>
        /// Event Raised on Select the Dll File Type
        /// </summary>
        public event EventHandler SetDllFileTypeEvent
        {
            add { _setDllFileTypeEvent += value; }
            remove { _setDllFileTypeEvent -= value; }
        }

        /// <summary>
        /// Event Raised on Select the Exe File Type
        /// </summary>
        public event EventHandler SetExeFileTypeEvent
        {
            add { _setExeFileTypeEvent += value; }
            remove { _setExeFileTypeEvent -= value; }
        }

        /// <summary>
        /// Event Raised on Select the Package File Type
        /// </summary>
        public event EventHandler SetPkgFileTypeEvent
        {
            add { _setPkgFileTypeEvent += value; }
            remove { _setPkgFileTypeEvent -= value; }
        }

        /// <summary>
        /// Event Raised when Browse for V2C File Event 
        /// </summary>
        public event EventHandler BrowseForV2cFileEvent
        {
            // Raised with the form as sender, and the DevExpress ButtonPressedEventArgs is passed
            // on as plain EventArgs.
            add { _browseForV2cFileEvent += value; }
            remove { _browseForV2cFileEvent -= value; }
        }

        /// <summary>
        /// Event Raised when Browse for Output Folder
        /// </summary>
        public event EventHandler BrowseForDestFolderEvent
        {
            add { _browseForDestFolderEvent += value; }
            remove { _browseForDestFolderEvent -= value; }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Set/Get the Output File Path
        /// </summary>
        public string OutPath
        {
            // The box is read-only, so text normally arrives through this setter. Setting it does
            // not re-check the Generate button; that only happens after a browse event returns.
            set { this.uxOutLocationButtonEdit.Text = value; }
            get { return this.uxOutLocationButtonEdit.Text; }
        }

        /// <summary>
        /// Set/Get the V2C File Path
        /// </summary>
        public string PathToV2C
        {
            set { this.uxFileLocationButtonEdit.Text = value; }
            get { return this.uxFileLocationButtonEdit.Text; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// parameterless constructor
        /// </summary>
        public PrilerenRteInstallerForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Nasted Enum

        /// <summary>
        /// Rte Installer package types
        /// </summary>
        public enum RteFileType
        {
            /// <summary>
            /// None (0) means no box is checked; Exe, Dll and Tar take 1, 2 and 3 implicitly.
            /// </summary>
            None = 0,
            Exe,
            Dll,
            Tar,
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set/Get File Type(Exe,Dll,Tar.)
        /// </summary>
        public RteFileType FileType
        {
            set
            {
                // Checking a box fires its CheckedChanged, so setting Exe, Dll or Tar also raises
                // the matching Set*FileTypeEvent, while clearing boxes raises nothing. Tar is
                // shown by the package check box.
                switch (value)
                {
                    case RteFileType.Exe:
                        uxCheckEditApp.Checked = true;
                        uxCheckEditDll.Checked = false;
                        uxCheckEditPkg.Checked = false;
                        break;

                    case RteFileType.Dll:
                        uxCheckEditApp.Checked = false;
                        uxCheckEditDll.Checked = true;
                        uxCheckEditPkg.Checked = false;
                        break;

                    case RteFileType.Tar:
                        uxCheckEditApp.Checked = false;
                        uxCheckEditDll.Checked = false;
                        uxCheckEditPkg.Checked = true;
                        break;

                    // None, or any value outside the enum, clears all three boxes.
                    default:
                        uxCheckEditApp.Checked = false;
                        uxCheckEditDll.Checked = false;
                        uxCheckEditPkg.Checked = false;
                        break;
                }
            }
            get
            {
                // Tested in the order App, Dll, Pkg. The boxes share radio group 1, so normally at
                // most one is checked, but if several were, the first in this order wins.
                if (uxCheckEditApp.Checked)
                {
                    return RteFileType.Exe;
                }
                else if (uxCheckEditDll.Checked)
                {
                    return RteFileType.Dll;
                }
                else if (uxCheckEditPkg.Checked)
                {
                    return RteFileType.Tar;
                }

                return RteFileType.None;
            }
        }

        #endregion

        #region Event Handlers

        private void uxFileLocationButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A handler that writes PathToV2C before returning lets EnableGenerate see the new
            // path. The check runs even when no one subscribes.
            if (this._browseForV2cFileEvent != null)
            {
                _browseForV2cFileEvent(this, e);
            }
            EnableGenerate();
        }

        private void uxOutLocationButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (this._browseForDestFolderEvent != null)
            {
                _browseForDestFolderEvent(this, e);
            }
            EnableGenerate();
        }

        private void EnableGenerate()
        {
            bool enable = false;
            // Compares only against the empty string, so whitespace-only text still counts as
            // filled. Example: V2C path set but output path empty means the button is disabled.
            if (this.uxFileLocationButtonEdit.Text != string.Empty &&
                this.uxOutLocationButtonEdit.Text != string.Empty)
            {
                enable = true;
            }

            this.uxGenerateFileButton.Enabled = enable;
        }

        private void uxGenerateFileButton_Click(object sender, EventArgs e)
        {
            if (_generateButtonClickEvent != null)
            {
                // Starts as not cancelled, and all handlers share this args object, so the last
                // one to set Cancel decides. With no subscriber the click does nothing and the
                // form stays open.
                CancelEventArgs cancel = new CancelEventArgs(false);
                _generateButtonClickEvent(this, cancel);
                if (!cancel.Cancel)
                {
                    // Callers of ShowDialog then receive OK; a handler that set Cancel keeps the
                    // form open, for example so the user can fix the input.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void uxCheckEditDll_CheckedChanged(object sender, EventArgs e)
        {
            // Only the change to checked is reported. When this box loses its check because
            // another box in the group was picked, nothing is raised.
            if (this.uxCheckEditDll.Checked)
            {
                if (_setDllFileTypeEvent != null)
                {
                    this._setDllFileTypeEvent(this, e);
                }
            }
        }

        private void uxCheckEditApp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.uxCheckEditApp.Checked)
            {
                if (_setExeFileTypeEvent != null)
                {
                    this._setExeFileTypeEvent(this, e);
                }
            }
        }

        private void uxCheckEditPkg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.uxCheckEditPkg.Checked)
            {
                if (_setPkgFileTypeEvent != null)
                {
                    this._setPkgFileTypeEvent(this, e);
                }
            }
        }
        #endregion
    }
}

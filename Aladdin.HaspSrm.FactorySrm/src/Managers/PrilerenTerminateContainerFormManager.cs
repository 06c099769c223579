/*
 * Wraps the terminate-container dialog. It shows the form with a V2C path and an error text, and
 * re-raises the form's generate and output-directory button events with this manager as the
 * sender. After the output-directory subscribers run, PathToV2C is copied back into the form, so a
 * subscriber can set the path on the manager and the dialog then shows it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Aladdin.HaspSrm.FactorySrm.Forms;
using DevExpress.XtraEditors.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    class AksTerminateContainerFormManager : AksFormManager
    {
        /// <summary>
        /// Copied into the form each time the dialog is shown, and after every output-directory
        /// click that has subscribers.
        /// </summary>
        private string _pathToV2C = string.Empty;

        private CancelEventHandler _generateButtonClickEvent;
        private EventHandler _outputDirectoryButtonClickEvent;

        public AksTerminateContainerFormManager(MainAppContext inApplicationContext)
            : base(inApplicationContext, new PrilerenTerminateContainerForm())
        {
            PrilerenTerminateContainerForm form = _managedForm as PrilerenTerminateContainerForm;
            if (form != null)
            {
                form.GenerateButtonClick += Form_GenerateButtonClick;
                form.OutputDirectoryButtonClick += Form_OutputDirectoryButtonClick;
            }
        }

        public string PathToV2C
        {
            get
            {
                return _pathToV2C;
            }
            set
            {
                _pathToV2C = value;
            }
        }

        /// <summary>
        /// Returns DialogResult.None without showing anything if the managed form is not a
        /// PrilerenTerminateContainerForm. Otherwise it blocks until the modal dialog closes.
        /// </summary>
        public DialogResult ShowTerminateContainer(string inErrorMsg)
        {
            DialogResult res = DialogResult.None;

            PrilerenTerminateContainerForm form = _managedForm as PrilerenTerminateContainerForm;
            if (form != null)
            {
                form.PathToV2C = _pathToV2C;
                form.ErrorMessage = inErrorMsg;
                res = form.ShowDialog();
            }

            return res;
        }

        /// <summary>
        /// The same CancelEventArgs instance is forwarded, so any Cancel value a subscriber sets is
        /// visible to the form after this returns.
        /// </summary>
        private void Form_GenerateButtonClick(object sender, CancelEventArgs e)
        {
            if (_generateButtonClickEvent != null)
            {
                _generateButtonClickEvent(this, e);
            }
        }

        private void Form_OutputDirectoryButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (_outputDirectoryButtonClickEvent != null)
            {
                // Subscribers run first, so the path copy below picks up any PathToV2C they set.
                // With no subscribers, the form's path is left unchanged.
                _outputDirectoryButtonClickEvent(this, e);
                PrilerenTerminateContainerForm form = _managedForm as PrilerenTerminateContainerForm;
                if (form != null)
                {
                    form.PathToV2C = _pathToV2C;
                }
            }
        }

        /// <summary>
        /// Explicit accessors store handlers in the private delegate that Form_GenerateButtonClick
        /// invokes.
        /// </summary>
        public event CancelEventHandler GenerateButtonClick
        {
            add
            {
                _generateButtonClickEvent += value;
            }

            remove
            {
                _generateButtonClickEvent -= value;
            }
        }

        /// <summary>
        /// Handlers are kept in the private delegate that Form_OutputDirectoryButtonClick invokes,
        /// receiving the form's ButtonPressedEventArgs as plain EventArgs.
        /// </summary>
        public event EventHandler OutputDirectoryButtonClick
        {
            add
            {
                _outputDirectoryButtonClickEvent += value;
            }

            remove
            {
                _outputDirectoryButtonClickEvent -= value;
            }
        }
    }
}

/*
 * Shows a batch code, name and description for editing and lets listeners decide when the dialog
 * may close. The properties read and write the text boxes directly. Edits to the name or
 * description box are forwarded through TextChangedEvent, so a listener can react, for example by
 * setting EnableOKButton. OK is the form's accept button and raises OkButtonClick. The dialog
 * closes with DialogResult.OK only when a handler is attached and none sets Cancel. Cancel closes
 * through the DialogResult set on it in the designer.
 */
using System;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// Dialog for editing a batch code, its name and description.
    /// </summary>
    public partial class AksEditBatchCodeForm : AksForm
    {
        #region Variable Declaration
        /// <summary>
        /// Backing delegate for OkButtonClick. It stays null until a handler subscribes, and
        /// uxOkButton_Click checks for that first.
        /// </summary>
        private System.ComponentModel.CancelEventHandler _okButtonClickEvent = null;
        /// <summary>
        /// Backing delegate for TextChangedEvent, shared by the name and description handlers
        /// through FireTextChangedEvent.
        /// </summary>
        private System.EventHandler _textChangedEvent = null;
        #endregion
        
        #region Events
        /// <summary>
        /// Raised when the OK button is clicked; setting Cancel keeps the dialog open
        /// </summary>
        public event System.ComponentModel.CancelEventHandler OkButtonClick
        {
            add
            {
                _okButtonClickEvent += value;
            }
            remove
            {
                _okButtonClickEvent -= value;
            }
        }
        
        /// <summary>
        /// Raised when the batch name or description text changes, including changes made through
        /// the BatchName and Description setters. The batch code box never raises it.
        /// </summary>
        public event System.EventHandler TextChangedEvent
        {
            add
            {
                _textChangedEvent += value;
            }
            remove
            {
                _textChangedEvent -= value;
            }
        }

        #endregion

        #region Constructor and Dispose
        public AksEditBatchCodeForm(): base()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
            
        }
        #endregion
        
        #region Control Events

        private void uxOkButton_Click(object sender, System.EventArgs e)
        {
            // All subscribers share one args object, so any one of them setting Cancel keeps the
            // dialog open. With no subscribers, the click does nothing.
            if (_okButtonClickEvent != null)
            {
                System.ComponentModel.CancelEventArgs eventArgs = new System.ComponentModel.CancelEventArgs(false);
                _okButtonClickEvent(this, eventArgs);
                if (!eventArgs.Cancel)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }
        #endregion
        
        #region Properties

        #region public string BatchCode
        /// <summary>
        /// Reads and writes the batch code box directly. Changing it raises no TextChangedEvent.
        /// </summary>
        public string BatchCode
        {
            get
            {
                return uxBatchCodeRefTextEdit.Text;
            }
            set
            {
                uxBatchCodeRefTextEdit.Text = value;
            }
        }
        #endregion

        #region public string BatchName
        /// <summary>
        /// The designer limits this box to 50 characters and the description box to 250.
        /// </summary>
        public string BatchName
        {
            get
            {
                return uxBatchNameTextEdit.Text;
            }
            set 
            {
                uxBatchNameTextEdit.Text = value;
            }
        }
        #endregion
        
        #region public string Description
        /// <summary>
        /// Sets/Gets the Description
        /// </summary>
        public string Description
        {
            get
            {
                return uxDescriptionTextBox.Text;
            }
            set
            {
                uxDescriptionTextBox.Text = value;
            }
        }

        #endregion

	    #region public bool EnableOKButton
	    /// <summary>
	    /// Sets whether the OK button is enabled. 
	    /// </summary>
        public bool EnableOKButton
        {
            // Write-only, so callers cannot read back the current state of the button.
            set 
            {
                this.uxOkButton.Enabled = value;             
            }
        }
	    #endregion

        #endregion

        #region Other GUI controls events
        private void uxDescriptionTextBox_TextChanged(object sender, System.EventArgs e)
        {
            FireTextChangedEvent(sender, e);
        }

        private void uxBatchNameTextEdit_TextChanged(object sender, System.EventArgs e)
        {
            FireTextChangedEvent(sender, e);
        }

        /// <summary>
        /// Passes the original sender through, so listeners can tell which box changed.
        /// </summary>
        private void FireTextChangedEvent(object sender  , System.EventArgs e)
        {
            if (_textChangedEvent != null)
                _textChangedEvent(sender, e);
        }


        #endregion

    }
}

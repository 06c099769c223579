/*
 * Pairs a numeric text box with a button. The box's text is exposed as a string through Value, and
 * its length limit through MaxLength. A click on the button is relayed to GoButtonClick
 * subscribers. While the user edits, the box raises any number below one to one.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    using Aladdin.Utilities.AksUtils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AksButtonTextBox : XtraUserControl
    {
        private IContainer components = null;
        private AksNumericTextBox uxGoToAksNumericTextBox;
        private SimpleButton uxGoButton;
        /// <summary>
        /// Backing delegate for GoButtonClick; the event's accessors combine and remove handlers on
        /// it directly.
        /// </summary>
        private EventHandler _goButtonClickEvent;

        public event EventHandler GoButtonClick
        {
            add
            {
                this._goButtonClickEvent = (EventHandler) Delegate.Combine(this._goButtonClickEvent, value);
            }
            remove
            {
                this._goButtonClickEvent = (EventHandler) Delegate.Remove(this._goButtonClickEvent, value);
            }
        }

        [Category("Behavior"), DefaultValue(0), Description("Gets or sets the maximum number of characters an end-user can enter into the editor.")]
        public int MaxLength
        {
            get
            {
                return this.uxGoToAksNumericTextBox.Properties.MaxLength;
            }
            set
            {
                this.uxGoToAksNumericTextBox.Properties.MaxLength = value;
            }
        }

        public string Value
        {
            get
            {
                return this.uxGoToAksNumericTextBox.Text;
            }
            set
            {
                this.uxGoToAksNumericTextBox.Text = value;
            }
        }

        public AksButtonTextBox()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksButtonTextBox));
            this.uxGoButton = new SimpleButton();
            this.uxGoToAksNumericTextBox = new AksNumericTextBox();
            ((ISupportInitialize) this.uxGoToAksNumericTextBox.Properties).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.uxGoButton, "uxGoButton");
            this.uxGoButton.Image = (Image) resources.GetObject("uxGoButton.Image");
            this.uxGoButton.Name = "uxGoButton";
            this.uxGoButton.Click += new EventHandler(this.uxGoButton_Click);
            resources.ApplyResources(this.uxGoToAksNumericTextBox, "uxGoToAksNumericTextBox");
            this.uxGoToAksNumericTextBox.Name = "uxGoToAksNumericTextBox";
            this.uxGoToAksNumericTextBox.Properties.Mask.BeepOnError = (bool) resources.GetObject("uxGoToAksNumericTextBox.Properties.Mask.BeepOnError");
            this.uxGoToAksNumericTextBox.EditValueChanging += new ChangingEventHandler(this.uxGoToAksNumericTextBox_EditValueChanging);
            base.Controls.Add(this.uxGoButton);
            base.Controls.Add(this.uxGoToAksNumericTextBox);
            base.Name = "AksButtonTextBox";
            resources.ApplyResources(this, "$this");
            ((ISupportInitialize) this.uxGoToAksNumericTextBox.Properties).EndInit();
            base.ResumeLayout(false);
        }

        private void uxGoButton_Click(object sender, EventArgs e)
        {
            // With no subscribers the delegate is null, so the click does nothing; subscribers
            // receive the inner button as sender, not this control.
            if (this._goButtonClickEvent != null)
            {
                this._goButtonClickEvent(sender, e);
            }
        }

        private void uxGoToAksNumericTextBox_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The proposed text is converted with 0 as the fallback argument. A value such as "0"
            // or "-7" is below 1 and is replaced by "1" before the edit is accepted, while "12"
            // passes unchanged.
            int num = AksConvert.ToInt32((string) e.NewValue, 0);
            if (num < 1)
            {
                e.NewValue = "1";
            }
        }
    }
}

/*
 * Shows a license setting in which the user either fixes an expiration date or leaves the date to
 * be set at order time. The two choices are radio-style check edits in the same radio group, and
 * picking the date choice turns on the date editor. Callers read and set the date and the choice
 * through properties. The order-mode overrides hide both choices whenever order mode or full-free
 * order mode is on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    public partial class PrilerenLicenseTypeDate : AksLicenseBase 
    {
        //-- Components ---------------------------------------------------------

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit uxDateCheckEdit;
        private DevExpress.XtraEditors.CheckEdit uxSetAtOrderTimeCheckEdit;
        private DevExpress.XtraEditors.DateEdit uxExpirationDateEdit;
        private System.Windows.Forms.Label uxExpirationLabel;

        //-- Members ------------------------------------------------------------

        private EventHandler _expirationDateCheckedChangedEvent;
        private EventHandler _expirationDateValueChangedEvent;

        //-- Event --------------------------------------------------------------

        public event EventHandler ExpirationDateCheckedChanged
        {
            add { _expirationDateCheckedChangedEvent += value; }
            remove { _expirationDateCheckedChangedEvent -= value; }
        }

        public event EventHandler ExpirationDateValueChanged
        {
            add { _expirationDateValueChangedEvent += value; }
            remove { _expirationDateValueChangedEvent -= value; }
        }

        //-- Properties ---------------------------------------------------------

        public DateTime ExpirationDate 
        {
            get { return uxExpirationDateEdit.DateTime; }
            set { uxExpirationDateEdit.DateTime = value; }
        }

        public bool ExpirationValueEnabled 
        {
            set { uxExpirationDateEdit.Enabled = value; }
        }

        public DateTime MinYearValue
        {
            // Replaces the designer's lower bound of 1 January 2000, while the upper bound stays
            // at 31 December 2037.
            set { uxExpirationDateEdit.Properties.MinValue = value; }
        }

        public bool SpecifyAtOrderTime
        {
            get { return uxSetAtOrderTimeCheckEdit.Checked; }
            set 
            {
                // The date choice is written first, so its CheckedChanged handler disables the
                // date editor when value is true.
                uxDateCheckEdit.Checked = !value;
                uxSetAtOrderTimeCheckEdit.Checked = value;
            }
        }

        //-- Construction -------------------------------------------------------

        public PrilerenLicenseTypeDate()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }

        //-- Assistance ---------------------------------------------------------

        void uxDateCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the editor usable only while the fixed-date choice is checked, so picking the
            // order-time choice greys it out.
            uxExpirationDateEdit.Enabled = uxDateCheckEdit.Checked;
        }

        public override void SetOrderMode(bool inOrderMode)
        {
            base.SetOrderMode(inOrderMode);
            // Entering order mode forces the fixed-date choice, which enables the date editor
            // through the handler, while leaving order mode keeps the current choice.
            if (inOrderMode) uxDateCheckEdit.Checked = true;          
            UpdateAllControls();
        }

        public override void SetOrderFullFreeMode(bool inOrderFullFreeMode)
        {
            base.SetOrderFullFreeMode(inOrderFullFreeMode);
            UpdateAllControls();
        }

        public void UpdateAllControls()
        {
            // The choices show only when both flags are false, so in order mode the user cannot
            // switch to order-time dating.
            uxDateCheckEdit.Visible = (!_orderMode) && (!_isOrderFullFreeMode);
            uxSetAtOrderTimeCheckEdit.Visible = (!_orderMode) && (!_isOrderFullFreeMode);
        }
    }
}

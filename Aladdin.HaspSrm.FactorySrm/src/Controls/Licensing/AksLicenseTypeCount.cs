/*
 * Edits a count-based license value in a spin editor. The value is either fixed now or left to be
 * specified at order time, chosen through two radio-style check boxes. SetValueType picks the
 * allowed range and caption from the count type and the inherited set/add mode. SetMinMaxValues
 * pushes that range, or the narrower provisional range, into the spin editor. SetProvisionalMode,
 * SetOrderMode and SetOrderFullFreeMode each update state and then call UpdateAllControls, which
 * hides the radio choices while any of those modes is on.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Licensing
{
    public partial class AksLicenseTypeCount : AksLicenseBase
    {
        // Properties
        public decimal Value
        {
            get { return this.uxValueSpinEdit.Value; }
            set { this.uxValueSpinEdit.Value = value; }
        }
        public bool ValueEnabled
        {
            set { this.uxValueSpinEdit.Enabled = value; }
        }
        public bool SpecifyAtOrderTime
        {
            get { return this.uxSetAtOrderTimeCheckEdit.Checked; }
            set
            {
                // Both radios share one radio group, and unchecking the value radio disables the
                // spin editor through uxValueCheckEdit_CheckedChanged, so setting true leaves the
                // value uneditable.
                uxValueCheckEdit.Checked = !value;
                uxSetAtOrderTimeCheckEdit.Checked = value;
            }
        }
        #region Range Variables
        /// <summary>
        /// Current range chosen by SetValueType, starting at the set-executions range of 1 to
        /// 0xFFFFFF (16,777,215). The add ranges below reach below zero, so a count can be reduced;
        /// for example, days add spans -3650 to 3650.
        /// </summary>
        private decimal _maxValue = maxExeSet;
        private decimal _minValue = minExeSet;
        private static readonly decimal maxExeSet = 0xFFFFFF;
        private static readonly decimal minExeSet = 0x1;
        private static readonly decimal maxExeAdd = 0xFFFFFF;
        private static readonly decimal minExeAdd = unchecked((decimal)-0xFFFFFF);
        private static readonly decimal maxDaysSet = 3650;
        private static readonly decimal minDaysSet = 0x1;
        private static readonly decimal maxDaysAdd = 3650;
        private static readonly decimal minDaysAdd = unchecked((decimal)-3650);
        private static readonly decimal maxProv = 90;
        private static readonly decimal minProv = 0x1;
        #endregion

        public AksLicenseTypeCount()
        {
            InitializeComponent();
        }

        #region interface methods
        public void SetProvisionalMode(bool inProvisionalMode)
        {
            _isProvisional = inProvisionalMode;
            // Entering provisional mode forces the value radio on and narrows the range to 1..90.
            // Turning it off does not widen the range again here; that happens on the next
            // SetValueType call.
            if (inProvisionalMode)
            {
                uxValueCheckEdit.Checked = true;
                this.SetMinMaxValues();
            }
            UpdateAllControls();
        }

        public void SetValueType(CountLicenseType inCountLicenseType)
        {
            // Defaults are reset first, so a count type other than EXECUTIONS or DAYS gets the
            // set-executions range and caption. Example: DAYS while _setMode is false first takes
            // the days-set values, then is overwritten to -3650..3650 with the days-add caption.
            _minValue = minExeSet;
            _maxValue = maxExeSet;
            HaspSrmStringID executionsString = HaspSrmStringID.LICENSE_Count_Type_Executions_Set;
            switch (inCountLicenseType)
            {
                case CountLicenseType.EXECUTIONS:
                    if (_setMode == false)
                    {
                        _minValue = minExeAdd;
                        _maxValue = maxExeAdd;
                        executionsString = HaspSrmStringID.LICENSE_Count_Type_Executions_Add;
                    }
                    break;
                case CountLicenseType.DAYS:
                    _minValue = minDaysSet;
                    _maxValue = maxDaysSet;
                    executionsString = HaspSrmStringID.LICENSE_Count_Type_Days_Set;
                    if (_setMode == false)
                    {
                        _minValue = minDaysAdd;
                        _maxValue = maxDaysAdd;
                        executionsString = HaspSrmStringID.LICENSE_Count_Type_Days_Add;
                    }
                    break;
            }
            this.uxExecutionsLabel.Text = AksToolbox.GetString(executionsString);

            SetMinMaxValues();
        }

        // Sets the Min-Max values for the selected feature and provisional status
        private void SetMinMaxValues()
        {
            // Provisional bounds win over the type-based range, and these assignments replace the
            // 1..3650 bounds set in InitializeComponent.
            this.uxValueSpinEdit.Properties.MinValue = _isProvisional ? minProv : _minValue;
            this.uxValueSpinEdit.Properties.MaxValue = _isProvisional ? maxProv : _maxValue;
        }

        // Events
        private void uxValueCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.ValueEnabled = uxValueCheckEdit.Checked;
        }
        #endregion        

        #region Interface methods for Orderring

        public override void SetOrderMode(bool inOrderMode)
        {
            base.SetOrderMode(inOrderMode);
            this.uxSetAtOrderTimeCheckEdit.Visible = !inOrderMode;
            this.uxValueCheckEdit.Visible = !inOrderMode;
            // An order needs a concrete value, so the value radio is checked, which re-enables the
            // spin editor.
            if (inOrderMode)
            {
                this.uxValueCheckEdit.Checked = true;
            }

            UpdateAllControls();
        }

        public override void SetOrderFullFreeMode(bool inOrderFullFreeMode)
        {
            base.SetOrderFullFreeMode(inOrderFullFreeMode);
            UpdateAllControls();
        }
        
        public void UpdateAllControls()
        {
            // The radios show only when the control is not provisional, not in order mode and not
            // in full-free order mode.
            this.uxValueCheckEdit.Visible = !this._isProvisional && ! this._orderMode && ! this._isOrderFullFreeMode;
            this.uxSetAtOrderTimeCheckEdit.Visible = !this._isProvisional && ! this._orderMode && ! this._isOrderFullFreeMode;
        }
        #endregion
    }
}

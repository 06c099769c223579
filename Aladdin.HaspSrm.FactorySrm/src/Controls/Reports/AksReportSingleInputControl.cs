/*
 * Hosts one report input, made of a caption label and a panel into which SetInputControl places a
 * caller-supplied editor and records its input kind. InputValue turns the editor's state into a
 * string according to that kind, while PrintInputValue gives display text for hasp IDs and
 * countries. ValidateInput checks numeric entries against the key database through the stored
 * application context, so SetInputControl must run first. SubstituteInputControl copies the
 * caption spacing of the previous input in a shared list, reading that neighbour through GetLabel
 * and GetPanel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Controls.Licensing;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;

using Aladdin.VendorCenter.FactoryDB;
using Aladdin.Utilities;
using DevExpress.XtraEditors;
using Application = Aladdin.VendorCenter.FactoryDB.Application;


namespace Aladdin.HaspSrm.FactorySrm.Controls.Reports
{
    public partial class AksReportSingleInputControl : XtraUserControl
    {
        /// <summary>
        /// The editor's concrete type is assumed from _inputType by the casts below, and a mismatch
        /// throws InvalidCastException.
        /// </summary>
        private BaseControl _control;
        private InputName _inputType;
        private MainAppContext _mainAppContext;
        
        public LabelControl GetLabel()
        {
            return this.nameLabel;
        }

        public PanelControl GetPanel()
        {
            return this.panelControl;
        }
        
        public AksReportSingleInputControl()
        {
            InitializeComponent();
        }

        public InputName Input
        {
            get { return _inputType; }
        }

        public BaseControl InputControl
        {
            get { return _control; }
        }

        public String InputValue
        {
            get
            {
                if (_control != null)
                {
                    switch (_inputType)
                    {
                        case InputName.Label:
                            // Label inputs carry their value in Tag, not in the shown text.
                            return (String)((LabelControl)_control).Tag;
                        case InputName.NumericTextEdit:
                            AksNumericTextBox numericTextBox = (AksNumericTextBox)_control;
                            return numericTextBox.Text;
                        case InputName.ComboBox:
                        case InputName.ComboBoxFixed:
                            ComboBoxEdit comboBox = (ComboBoxEdit)_control;
                            // Returns the 1-based position: the first item gives "1", and no
                            // selection (index -1) gives "0".
                            return (comboBox.SelectedIndex + 1).ToString();
                        case InputName.Country:
                            ComboBoxEdit combo = (ComboBoxEdit)_control;
                            Int32 countryID = (Int32)((DCContainer)combo.SelectedItem).Tag;
                            // Zero or negative country IDs yield null.
                            if (countryID <= 0) return null;
                            else return countryID.ToString();
                        case InputName.HaspID:
                            AksPopupControl haspIDPopup = ((AksPopupControl)_control);
                            if (haspIDPopup.Tag == null) return null;
                            else return (String)haspIDPopup.Tag;
                        default:
                            return null;
                    }
                }
                else return null;
            }
        }

        public String PrintInputValue
        {
            get
            {
                if (_control != null)
                {
                    // Only hasp ID and country inputs differ from InputValue, returning display
                    // text instead of the stored ID.
                    if (_inputType == InputName.HaspID)
                    {
                        AksPopupControl haspIDPopup = ((AksPopupControl)_control);
                        return haspIDPopup.Text;
                    }
                    else if (_inputType == InputName.Country)
                    {
                        ComboBoxEdit combo = (ComboBoxEdit)_control;
                        String output = combo.SelectedItem != null ? combo.SelectedItem.ToString() : null;
                        return output;
                    }
                    else return InputValue;
                }
                else return null;
            }
        }

        public void Clear()
        {
            this.nameLabel.Text = null;
            // Resets to the enum's zero value. The hosted editors are removed and the control is
            // hidden until reused.
            _inputType = 0;
            this.panelControl.Controls.Clear();
            this.Visible = false;
        }
        //ustawiamy etykietę
        public void SetLabel(InputsEnvironment inputsEnvironment, Int32 index, String text)
        {
            this.nameLabel.Text = text + ":";
        }
        //ustawiamy także Controls.Add(control) bo tylko tu mamy dostęp do panelu i do control.
        public void SetInputControl(InputsEnvironment inputsEnvironment, Int32 index, Int32 locationX, MainAppContext mainAppContext,
                                                                BaseControl control, InputName input)
        {
            _mainAppContext = mainAppContext;
            this.panelControl.Controls.Add(control);
            
            int locationY;
            // Centres the editor vertically with a 1-pixel downward offset. For example, a panel
            // height of 30 and an editor height of 20 give (10/2)+1 = 6.
            locationY = ((this.panelControl.Size.Height - control.Size.Height) / 2) + 1;
            control.Location = new Point(0, locationY);
            
        

            _inputType = input;
            _control = control;

            if (inputsEnvironment == InputsEnvironment.ScheduleWindow)
            {
                Int32 locationWHosted = 0;            
                // Only the first two inputs are placed side by side. Index 0 goes to locationX,
                // and index 1 one width further, so width 200 and locationX 10 give 210. Any other
                // index gets X = 0.
                if (index == 0)
                {
                    locationWHosted = locationX;
                }
                else if (index == 1)
                {
                    locationWHosted = this.Width * index + locationX;   
                }
                this.Location = new Point(locationWHosted, this.Location.Y);
            }
        }

        public FdbReturnCode ValidateInput()
        {
            if (_control != null)
            {
                switch (_inputType)
                {
                    case InputName.NumericTextEdit:
                        AksNumericTextBox textBox = (AksNumericTextBox)_control;
                        // Numeric inputs are treated as hasp IDs.
                        return ValidateHaspID(textBox.Text);
                    default:
                        return FdbReturnCode.RC_OK;
                }

            }
            else return FdbReturnCode.RC_OK;                                
        }

        private FdbReturnCode ValidateHaspID(String haspIDStr)
        {
            UInt64 haspID = (UInt64)Aladdin.Utilities.AksUtils.AksConvert.ToInt64(haspIDStr, 0);
            IKey key;
            FdbReturnCode rc = _mainAppContext.ContextInfo.HaspSrmDB.HASPGetKeyData(haspID, out key);
            // A key found under another batch than the current vendor's counts as not found.
            // Without a vendor, or on a failed lookup, the lookup code is returned as is.
            if (rc == FdbReturnCode.RC_OK && _mainAppContext.ContextInfo.CurrentVendor != null && key!=null && key.BatchCode != _mainAppContext.ContextInfo.CurrentVendor.BatchCode)
            {
                return FdbReturnCode.RC_NOT_FOUND;
            }
            return rc;
            
        }
        //przesunięcie etykiety
        public void SubstituteInputControl(Int32 index, List<AksReportSingleInputControl> inputs)
        {
            using (Graphics graphics = CreateGraphics())
            {
                Int32 length = 0;
                // index must be at least 1, since the previous entry is read. length is the gap
                // from the end of the previous caption's text to the previous panel. For example,
                // a label at X 0 with text 60 wide and a panel at X 100 give 40.
                AksReportSingleInputControl previousControl = inputs[index-1];
                if (previousControl != null) { 
                    Int32 resultX = previousControl.GetLabel().Location.X;
                    SizeF gLength = graphics.MeasureString(previousControl.GetLabel().Text, previousControl.GetLabel().Font);
                    Int32 panelContrPosX = previousControl.GetPanel().Location.X;
                    length = panelContrPosX - resultX - (Int32)gLength.Width;
                }
                // A null neighbour or a gap that is not positive leaves the label unmoved.
                // Otherwise the caption keeps the same gap before this panel: with a panel at X
                // 100 and text 50 wide, X = 100 - (40 + 50) = 10.
                if (length > 0)
                {
                    Int32 resultLocation;
                    SizeF length2 = graphics.MeasureString(this.nameLabel.Text, this.nameLabel.Font);
                    nameLabel.Location = new Point(0, nameLabel.Location.Y);
                    resultLocation = (this.panelControl.Location.X - nameLabel.Location.X);
                    nameLabel.Location = new Point(resultLocation - (length +(Int32)(length2.Width)), nameLabel.Location.Y);
                }
            }
        }
    }
}

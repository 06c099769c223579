using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Aladdin.HaspSrm.FactorySrm.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.VendorCenter.FactoryDB;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Controls.Reports
{
    /// <summary>
    /// The inputs of one report: one AksReportSingleInputControl per input the report takes, each with
    /// the editor its kind needs (the vendor as a label, dates, a customer or channel list, a key number,
    /// a number of days). GetOutput gives each value as the report server reads it: dates as yyyy-MM-dd,
    /// vendor, customer and channel as ids, HaspID and KeyIdentifier as the key's number, LastReoccurrence
    /// and TillReoccurrence as days. IsReady is raised whenever the inputs become complete or incomplete.
    /// </summary>
    public class AksReportInputsControl : XtraUserControl
    {
        public class IsReadyEventArgs : EventArgs
        {
            private readonly bool _isReady;

            public IsReadyEventArgs(bool inIsReady)
            {
                _isReady = inIsReady;
            }

            public bool IsReady
            {
                get { return _isReady; }
            }
        }

        public delegate void IsReadyEventHandler(IsReadyEventArgs e);

        private const string DateFormat = "yyyy-MM-dd";

        private readonly List<AksReportSingleInputControl> _inputControls = new List<AksReportSingleInputControl>();
        private readonly Dictionary<InputName, BaseControl> _editors = new Dictionary<InputName, BaseControl>();
        private MainAppContext _appContext;
        private IsReadyEventHandler _isReady;
        private bool _lastReady;

        public AksReportInputsControl()
        {
            InitializeComponent();
        }

        public event IsReadyEventHandler IsReady
        {
            add { _isReady += value; }
            remove { _isReady -= value; }
        }

        /// <summary>The text that names an input.</summary>
        public static string GetName(InputName inInput)
        {
            return AksToolbox.GetString(HaspSrmStringsMapper.TranslateInputNames(inInput));
        }

        /// <summary>
        /// Builds the editors of the report's inputs; with inFillValues they show the values the report
        /// already holds (a schedule being edited), otherwise their defaults.
        /// </summary>
        public void InitializeInputs(MainAppContext inAppContext, IReport inReport, InputsEnvironment inEnvironment, int inLocationX, bool inFillValues)
        {
            _appContext = inAppContext;
            SuspendLayout();
            foreach (AksReportSingleInputControl inputControl in _inputControls)
            {
                Controls.Remove(inputControl);
                inputControl.Dispose();
            }
            _inputControls.Clear();
            _editors.Clear();

            if (inReport != null && inReport.Inputs != null)
            {
                int index = 0;
                foreach (KeyValuePair<InputName, string> input in inReport.Inputs)
                {
                    string value = inFillValues ? input.Value : null;
                    InputName kind;
                    BaseControl editor = CreateEditor(input.Key, value, out kind);

                    AksReportSingleInputControl inputControl = new AksReportSingleInputControl();
                    inputControl.Location = new Point(0, index * inputControl.Height);
                    Controls.Add(inputControl);
                    inputControl.SetLabel(inEnvironment, index, GetName(input.Key));
                    inputControl.SetInputControl(inEnvironment, index, inLocationX, inAppContext, editor, kind);
                    if (index > 0)
                    {
                        inputControl.SubstituteInputControl(index, _inputControls);
                    }
                    _inputControls.Add(inputControl);
                    _editors[input.Key] = editor;
                    index++;
                }
            }
            ResumeLayout(true);

            _lastReady = !AreInputsReady();
            RaiseIsReady();
        }

        /// <summary>All inputs have a value, and the dates run forwards.</summary>
        public bool AreInputsReady()
        {
            foreach (InputName input in _editors.Keys)
            {
                if (string.IsNullOrEmpty(GetOutput(input)))
                {
                    return false;
                }
            }
            DateTime from, to;
            if (TryGetDate(InputName.StartDate, out from) && TryGetDate(InputName.EndDate, out to) && from > to)
            {
                return false;
            }
            return true;
        }

        /// <summary>Checks each input against the server (a key number must be a key of this vendor).</summary>
        public FdbReturnCode ValidateInputs()
        {
            foreach (AksReportSingleInputControl inputControl in _inputControls)
            {
                FdbReturnCode result = inputControl.ValidateInput();
                if (result != FdbReturnCode.RETURN_CODE_SUCCESS)
                {
                    return result;
                }
            }
            return FdbReturnCode.RETURN_CODE_SUCCESS;
        }

        /// <summary>The value of an input as the report server reads it; null when it has none.</summary>
        public string GetOutput(InputName inInput)
        {
            BaseControl editor;
            if (!_editors.TryGetValue(inInput, out editor))
            {
                return null;
            }
            DateEdit dateEdit = editor as DateEdit;
            if (dateEdit != null)
            {
                return dateEdit.EditValue is DateTime ? ((DateTime)dateEdit.EditValue).ToString(DateFormat, CultureInfo.InvariantCulture) : null;
            }
            ComboBoxEdit comboBox = editor as ComboBoxEdit;
            if (comboBox != null)
            {
                DCContainer item = comboBox.SelectedItem as DCContainer;
                return item == null ? null : Convert.ToString(item.Tag, CultureInfo.InvariantCulture);
            }
            SpinEdit spinEdit = editor as SpinEdit;
            if (spinEdit != null)
            {
                return Convert.ToInt32(spinEdit.Value).ToString(CultureInfo.InvariantCulture);
            }
            if (editor is LabelControl)
            {
                return editor.Tag as string;
            }
            string text = editor.Text == null ? string.Empty : editor.Text.Trim();
            return text.Length == 0 ? null : text;
        }

        /// <summary>The value of an input as a printed report shows it (names instead of ids).</summary>
        public string GetPrintInput(InputName inInput)
        {
            BaseControl editor;
            if (!_editors.TryGetValue(inInput, out editor))
            {
                return null;
            }
            DateEdit dateEdit = editor as DateEdit;
            if (dateEdit != null)
            {
                return dateEdit.EditValue is DateTime ? ((DateTime)dateEdit.EditValue).ToShortDateString() : null;
            }
            ComboBoxEdit comboBox = editor as ComboBoxEdit;
            if (comboBox != null)
            {
                return comboBox.SelectedItem == null ? null : comboBox.SelectedItem.ToString();
            }
            return editor is SpinEdit ? GetOutput(inInput) : editor.Text;
        }

        /// <summary>The period of the report: "from - to".</summary>
        public string GetDatesPrintInput()
        {
            return string.Format("{0} - {1}", GetPrintInput(InputName.StartDate), GetPrintInput(InputName.EndDate));
        }

        private bool TryGetDate(InputName inInput, out DateTime outDate)
        {
            outDate = DateTime.MinValue;
            BaseControl editor;
            if (_editors.TryGetValue(inInput, out editor) && editor is DateEdit && ((DateEdit)editor).EditValue is DateTime)
            {
                outDate = (DateTime)((DateEdit)editor).EditValue;
                return true;
            }
            return false;
        }

        /// <summary>The editor of one input, and the kind of input AksReportSingleInputControl takes it for.</summary>
        private BaseControl CreateEditor(InputName inInput, string inValue, out InputName outKind)
        {
            BaseControl editor;
            switch (inInput)
            {
                case InputName.VendorId:
                    IVendor vendor = _appContext.ContextInfo.CurrentVendor;
                    LabelControl vendorLabel = new LabelControl();
                    vendorLabel.Text = vendor == null ? string.Empty : vendor.Name;
                    vendorLabel.Tag = vendor == null ? null : vendor.VendorID.ToString(CultureInfo.InvariantCulture);
                    outKind = InputName.Label;
                    return vendorLabel;

                case InputName.InputDescription:
                    LabelControl descriptionLabel = new LabelControl();
                    descriptionLabel.Text = inValue ?? string.Empty;
                    descriptionLabel.Tag = inValue;
                    outKind = InputName.Label;
                    return descriptionLabel;

                case InputName.StartDate:
                case InputName.EndDate:
                    DateEdit dateEdit = new DateEdit();
                    DateTime date;
                    if (!DateTime.TryParse(inValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    {
                        date = inInput == InputName.StartDate ? DateTime.Today.AddMonths(-1) : DateTime.Today;
                    }
                    dateEdit.EditValue = date;
                    dateEdit.EditValueChanged += EditorValueChanged;
                    outKind = InputName.ComboBoxFixed;
                    return dateEdit;

                case InputName.CustomerId:
                case InputName.ChannelId:
                    ComboBoxEdit comboBox = new ComboBoxEdit();
                    comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    foreach (DCContainer item in inInput == InputName.CustomerId ? GetCustomers() : GetChannels())
                    {
                        comboBox.Properties.Items.Add(item);
                        if (inValue != null && Convert.ToString(item.Tag, CultureInfo.InvariantCulture) == inValue)
                        {
                            comboBox.SelectedItem = item;
                        }
                    }
                    if (comboBox.SelectedIndex < 0 && comboBox.Properties.Items.Count > 0)
                    {
                        comboBox.SelectedIndex = 0;
                    }
                    comboBox.SelectedIndexChanged += EditorValueChanged;
                    outKind = InputName.ComboBoxFixed;
                    return comboBox;

                case InputName.LastReoccurrence:
                case InputName.TillReoccurrence:
                    SpinEdit spinEdit = new SpinEdit();
                    spinEdit.Properties.IsFloatValue = false;
                    spinEdit.Properties.MinValue = 1;
                    spinEdit.Properties.MaxValue = 3650;
                    int days;
                    spinEdit.Value = int.TryParse(inValue, out days) && days > 0 ? days : 30;
                    spinEdit.EditValueChanged += EditorValueChanged;
                    outKind = InputName.ComboBoxFixed;
                    return spinEdit;

                case InputName.HaspID:
                case InputName.KeyIdentifier:
                    editor = new AksNumericTextBox();
                    outKind = InputName.NumericTextEdit;
                    break;

                default:
                    editor = new TextEdit();
                    outKind = InputName.ComboBoxFixed;
                    break;
            }
            editor.Text = inValue ?? string.Empty;
            editor.TextChanged += EditorValueChanged;
            return editor;
        }

        private List<DCContainer> GetCustomers()
        {
            List<DCContainer> items = new List<DCContainer>();
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;
            List<ICustomer> customers;
            if (vendor != null && _appContext.ContextInfo.HaspSrmDB.HaspGetVendorCustomers(vendor.VendorID, out customers) == FdbReturnCode.FDB_OK && customers != null)
            {
                foreach (ICustomer customer in customers)
                {
                    items.Add(new DCContainer(customer.Name, false, customer.ID));
                }
            }
            return items;
        }

        private List<DCContainer> GetChannels()
        {
            List<DCContainer> items = new List<DCContainer>();
            IVendor vendor = _appContext.ContextInfo.CurrentVendor;
            List<IDistributionChanel> channels;
            if (vendor != null && _appContext.ContextInfo.HaspSrmDB.HaspGetDistributionChanels(new List<IVendor> { vendor }, false, out channels) == FdbReturnCode.FDB_OK && channels != null)
            {
                foreach (IDistributionChanel channel in channels)
                {
                    items.Add(new DCContainer(channel.Name, false, channel.ID));
                }
            }
            return items;
        }

        private void EditorValueChanged(object sender, EventArgs e)
        {
            RaiseIsReady();
        }

        private void RaiseIsReady()
        {
            bool ready = AreInputsReady();
            if (ready != _lastReady)
            {
                _lastReady = ready;
                if (_isReady != null)
                {
                    _isReady(new IsReadyEventArgs(ready));
                }
            }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AksReportInputsControl
            // 
            this.AutoScroll = true;
            this.Name = "AksReportInputsControl";
            this.Size = new System.Drawing.Size(300, 160);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

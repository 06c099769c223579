/*
 * Shows one feature's license terms: its type, expiration date, number of days, execution count and
 * concurrency. The editors are enabled only when the caller allows editing. OK builds a new
 * LicenseProperties from the editors and exposes it as License; Cancel leaves the caller's copy as it
 * was.
 */
using System;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public class LicensePropertiesForm : Form
    {
        private static readonly string[] LicenseTypes = { "PERPETUAL", "EXPIRATION_DATE", "TIME_PERIOD", "EXECUTIONS" };
        private LicenseProperties _license;
        private Label labelLicenseType;
        private Label labelExpirationDate;
        private Label labelNumberOfDays;
        private Label labelExecutionCount;
        private Label labelConcurrency;
        private ComboBox comboBoxLicenseType;
        private DateTimePicker dateTimePickerExpirationDate;
        private NumericUpDown numericNumberOfDays;
        private NumericUpDown numericExecutionCount;
        private NumericUpDown numericConcurrency;
        private Button buttonOK;
        private Button buttonCancel;

        public LicensePropertiesForm(LicenseProperties license, bool editable)
        {
            InitializeComponent();
            _license = license;
            comboBoxLicenseType.Items.AddRange(LicenseTypes);
            comboBoxLicenseType.Text = license.LicenseType;
            if (license.ExpirationDate >= dateTimePickerExpirationDate.MinDate && license.ExpirationDate <= dateTimePickerExpirationDate.MaxDate)
                dateTimePickerExpirationDate.Value = license.ExpirationDate;
            numericNumberOfDays.Value = license.NumberOfDays;
            numericExecutionCount.Value = license.ExecutionCount;
            numericConcurrency.Value = license.Concurrency;
            foreach (Control editor in new Control[] { comboBoxLicenseType, dateTimePickerExpirationDate, numericNumberOfDays, numericExecutionCount, numericConcurrency })
                editor.Enabled = editable;
            buttonCancel.Visible = editable;
        }

        /// <summary>The license as the dialog last accepted it.</summary>
        public LicenseProperties License
        {
            get { return _license; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            LicenseProperties license = new LicenseProperties();
            license.LicenseType = comboBoxLicenseType.Text;
            license.ExpirationDate = dateTimePickerExpirationDate.Value.Date;
            license.NumberOfDays = (int)numericNumberOfDays.Value;
            license.ExecutionCount = (int)numericExecutionCount.Value;
            license.Concurrency = (int)numericConcurrency.Value;
            _license = license;
        }

        private void InitializeComponent()
        {
            this.labelLicenseType = new Label();
            this.labelExpirationDate = new Label();
            this.labelNumberOfDays = new Label();
            this.labelExecutionCount = new Label();
            this.labelConcurrency = new Label();
            this.comboBoxLicenseType = new ComboBox();
            this.dateTimePickerExpirationDate = new DateTimePicker();
            this.numericNumberOfDays = new TypedNumericUpDown();
            this.numericExecutionCount = new TypedNumericUpDown();
            this.numericConcurrency = new TypedNumericUpDown();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            Label[] labels = { labelLicenseType, labelExpirationDate, labelNumberOfDays, labelExecutionCount, labelConcurrency };
            string[] texts = { "License Type:", "Expiration Date:", "Number of Days:", "Execution Count:", "Concurrency:" };
            Control[] editors = { comboBoxLicenseType, dateTimePickerExpirationDate, numericNumberOfDays, numericExecutionCount, numericConcurrency };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(12, 15 + i * 28);
                labels[i].Text = texts[i];
                editors[i].Location = new System.Drawing.Point(120, 12 + i * 28);
                editors[i].Size = new System.Drawing.Size(200, 20);
                this.Controls.Add(labels[i]);
                this.Controls.Add(editors[i]);
            }
            this.comboBoxLicenseType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.numericNumberOfDays.Maximum = int.MaxValue;
            this.numericExecutionCount.Maximum = int.MaxValue;
            this.numericConcurrency.Maximum = int.MaxValue;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(164, 155);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(245, 155);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // LicensePropertiesForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(334, 190);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "License Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

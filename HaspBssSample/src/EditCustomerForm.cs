/*
 * Shows one customer record in a dialog for insert, update or read-only view, chosen by the
 * constructor arguments. The constructor fixes the mode, fills the text boxes from the record and
 * sets the button text and dialog result. Initialize then builds the title from that mode. On
 * click in an editable mode the text box values are copied into the record and sent to the shared
 * web service client, either as an insert under the working batch code or as an update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HaspBssSample
{
    public class EditCustomerForm : Form
    {
        //Flag to determine if user wants to edit or just view customer details
        private readonly bool _editable;

        //Flag to determine if the customer was just created
        private readonly bool _isNewCustomer;

        /// <summary>
        /// Record being shown. It is passed by ref to the service call, so the service can replace
        /// it with the copy it returns.
        /// </summary>
        private www.aladdin.com.Customer _customer;

        private System.ComponentModel.IContainer components;

        private Label label1;
        private Label label9;
        private Label label8;
        private TextBox textBoxContact;
        private Label label5;
        private Label label7;
        private TextBox textBoxEMail;
        private TextBox textBoxAdress;
        private Label label4;
        private Label label6;
        private TextBox textBoxFax;
        private Label label3;
        private TextBox textBoxName;
        private TextBox textBoxPhone;
        private Label label2;
        private Button buttonEditCustomer;
        private TextBox textBoxReference;
        private TextBox textBoxZipCode;
        private ComboBox comboBoxStatus;

        #region Ctor's & Dtor

        /// <summary>
        /// A null customer means insert: a blank record is created and the designer defaults stay,
        /// so the fields are enabled and no status is selected. A non-null customer is shown
        /// editable or read-only according to the flag.
        /// </summary>
        public EditCustomerForm(www.aladdin.com.Customer customer, bool editable)
        {
            InitializeComponent();

            _editable = editable;

            if (customer != null)
            {
                _isNewCustomer = false;
                _customer = customer;

                if (_editable)
                    buttonEditCustomer.Text = "Update Customer";
                else
                {
                    buttonEditCustomer.Text = "OK";
                    // In view mode the button closes the dialog with Cancel, so the caller sees
                    // that no change was made; the click handler also returns early in this mode.
                    buttonEditCustomer.DialogResult = DialogResult.Cancel;
                }

                textBoxName.Enabled = _editable;
                textBoxPhone.Enabled = _editable;
                textBoxFax.Enabled = _editable;
                textBoxEMail.Enabled = _editable;
                textBoxReference.Enabled = _editable;
                textBoxAdress.Enabled = _editable;
                textBoxZipCode.Enabled = _editable;
                textBoxContact.Enabled = _editable;

                textBoxName.Text = _customer.Name;
                textBoxPhone.Text = _customer.Phone;
                textBoxFax.Text = _customer.Fax;
                textBoxEMail.Text = _customer.EMail;
                textBoxReference.Text = _customer.Reference;
                textBoxAdress.Text = _customer.Address;
                textBoxZipCode.Text = _customer.ZipCode;
                textBoxContact.Text = _customer.Contact;

                // ACTIVE maps to index 0 and every other status to index 1, matching the item
                // order ACTIVE, OBSOLETE set in the designer.
                comboBoxStatus.SelectedIndex = _customer.Status == www.aladdin.com.CustomerStatus.ACTIVE ? 0 : 1;
            }
            else
            {
                _isNewCustomer = true;
                _customer = new www.aladdin.com.Customer();
                buttonEditCustomer.Text = "Insert Customer";
            }

            // Must run after _isNewCustomer and _customer are set, because the title depends on
            // both.
            Initialize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBoxPhone = new TextBox();
            this.textBoxFax = new TextBox();
            this.label3 = new Label();
            this.textBoxReference = new TextBox();
            this.label5 = new Label();
            this.textBoxEMail = new TextBox();
            this.label4 = new Label();
            this.buttonEditCustomer = new Button();
            this.label6 = new Label();
            this.textBoxAdress = new TextBox();
            this.label7 = new Label();
            this.textBoxZipCode = new TextBox();
            this.label8 = new Label();
            this.textBoxContact = new TextBox();
            this.textBoxName = new TextBox();
            this.label9 = new Label();
            this.comboBoxStatus = new ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Phone:";
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Location = new Point(114, 44);
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new Size(141, 20);
            this.textBoxPhone.TabIndex = 2;
            // 
            // textBoxFax
            // 
            this.textBoxFax.Location = new Point(114, 79);
            this.textBoxFax.Name = "textBoxFax";
            this.textBoxFax.Size = new Size(141, 20);
            this.textBoxFax.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 82);
            this.label3.Name = "label3";
            this.label3.Size = new Size(27, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Fax:";
            // 
            // textBoxReference
            // 
            this.textBoxReference.Location = new Point(114, 147);
            this.textBoxReference.Name = "textBoxReference";
            this.textBoxReference.Size = new Size(141, 20);
            this.textBoxReference.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 150);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Reference:";
            // 
            // textBoxEMail
            // 
            this.textBoxEMail.Location = new Point(114, 111);
            this.textBoxEMail.Name = "textBoxEMail";
            this.textBoxEMail.Size = new Size(141, 20);
            this.textBoxEMail.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 114);
            this.label4.Name = "label4";
            this.label4.Size = new Size(39, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "E-Mail:";
            // 
            // buttonEditCustomer
            // 
            this.buttonEditCustomer.DialogResult = DialogResult.OK;
            this.buttonEditCustomer.Location = new Point(74, 322);
            this.buttonEditCustomer.Name = "buttonEditCustomer";
            this.buttonEditCustomer.Size = new Size(129, 23);
            this.buttonEditCustomer.TabIndex = 10;
            this.buttonEditCustomer.Text = "Edit Customer";
            this.buttonEditCustomer.UseVisualStyleBackColor = true;
            this.buttonEditCustomer.Click += new EventHandler(this.buttonEditCustomer_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 184);
            this.label6.Name = "label6";
            this.label6.Size = new Size(42, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Adress:";
            // 
            // textBoxAdress
            // 
            this.textBoxAdress.Location = new Point(114, 181);
            this.textBoxAdress.Name = "textBoxAdress";
            this.textBoxAdress.Size = new Size(141, 20);
            this.textBoxAdress.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 216);
            this.label7.Name = "label7";
            this.label7.Size = new Size(53, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Zip Code:";
            // 
            // textBoxZipCode
            // 
            this.textBoxZipCode.Location = new Point(114, 213);
            this.textBoxZipCode.Name = "textBoxZipCode";
            this.textBoxZipCode.Size = new Size(141, 20);
            this.textBoxZipCode.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(12, 252);
            this.label8.Name = "label8";
            this.label8.Size = new Size(47, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Contact:";
            // 
            // textBoxContact
            // 
            this.textBoxContact.Location = new Point(114, 249);
            this.textBoxContact.Name = "textBoxContact";
            this.textBoxContact.Size = new Size(141, 20);
            this.textBoxContact.TabIndex = 8;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new Point(114, 9);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(141, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 288);
            this.label9.Name = "label9";
            this.label9.Size = new Size(40, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Status:";
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStatus.Enabled = false;
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Items.AddRange(new object[] {
                "ACTIVE",
                "OBSOLETE"});
            this.comboBoxStatus.Location = new Point(114, 285);
            this.comboBoxStatus.MaxDropDownItems = 4;
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new Size(141, 21);
            this.comboBoxStatus.TabIndex = 9;
            // 
            // EditCustomerForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(283, 356);
            this.Controls.Add(this.comboBoxStatus);
            this.Controls.Add(this.buttonEditCustomer);
            this.Controls.Add(this.textBoxContact);
            this.Controls.Add(this.textBoxReference);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxZipCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxEMail);
            this.Controls.Add(this.textBoxAdress);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxFax);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.textBoxPhone);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCustomerForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Customer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            if (_isNewCustomer)
            {
                Text = "Insert Customer";
                return;
            }

            // The title carries the record ID, e.g. "Update Customer: 42" for an editable customer
            // with ID 42.
            if (_editable)
                Text = "Update Customer: " + _customer.ID;
            else
                Text = "View Customer: " + _customer.ID;
        }

        /// <summary>
        /// In insert and update modes the button's DialogResult is OK, so the dialog closes once
        /// this handler returns, even after an error message.
        /// </summary>
        private void buttonEditCustomer_Click(object sender, EventArgs e)
        {
            // Read-only view: nothing is copied or sent.
            if (!_editable)
                return;

            _customer.Name = textBoxName.Text;
            _customer.Phone = textBoxPhone.Text;
            _customer.Fax = textBoxFax.Text;
            _customer.EMail = textBoxEMail.Text;
            _customer.Reference = textBoxReference.Text;
            _customer.Address = textBoxAdress.Text;
            _customer.ZipCode = textBoxZipCode.Text;
            _customer.Contact = textBoxContact.Text;

            www.aladdin.com.HaspBss haspBssService = Program.HaspBssService;
            // A new record goes to InsertCustomer with the batch code held in
            // Program.WorkingBatchCode; an existing one goes to UpdateCustomer. Both calls take
            // the record by ref.
            www.aladdin.com.HaspBssStatus status = _isNewCustomer
                ? haspBssService.InsertCustomer(Program.WorkingBatchCode, ref _customer)
                : haspBssService.UpdateCustomer(ref _customer);

            // Any status other than OK is reported only by its enum name; the record keeps the
            // values that were typed.
            if (status != www.aladdin.com.HaspBssStatus.HASP_BSS_OK)
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #endregion
    }
}

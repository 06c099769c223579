/*
 * Enters a new order in the working batch. Insert sends the typed type, number of keys, maximum
 * activations, description and reference; the service fills in the ID, creation date and status and
 * the form shows the new ID and closes with OK. A status other than OK is shown and the form stays
 * open.
 */
using System;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public class InsertOrderForm : Form
    {
        private Label labelType;
        private Label labelNumberOfKeys;
        private Label labelMaxActivations;
        private Label labelDescription;
        private Label labelReference;
        private ComboBox comboBoxType;
        private NumericUpDown numericNumberOfKeys;
        private NumericUpDown numericMaxActivations;
        private TextBox textBoxDescription;
        private TextBox textBoxReference;
        private Button buttonInsertOrder;
        private Button buttonCancel;

        public InsertOrderForm()
        {
            InitializeComponent();
            foreach (OrderType type in Enum.GetValues(typeof(OrderType)))
                comboBoxType.Items.Add(type);
            comboBoxType.SelectedIndex = 0;
        }

        private void buttonInsertOrder_Click(object sender, EventArgs e)
        {
            Order order = new Order();
            order.Type = (OrderType)comboBoxType.SelectedItem;
            order.NumberOfKeys = (int)numericNumberOfKeys.Value;
            order.MaxActivations = (int)numericMaxActivations.Value;
            order.Description = textBoxDescription.Text;
            order.Reference = textBoxReference.Text;
            HaspBssStatus status = Program.HaspBssService.InsertOrder(Program.WorkingBatchCode, ref order);
            if (status == HaspBssStatus.HASP_BSS_OK)
            {
                MessageBox.Show("Order inserted. Order ID: " + order.ID, "Insert Order");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.labelType = new Label();
            this.labelNumberOfKeys = new Label();
            this.labelMaxActivations = new Label();
            this.labelDescription = new Label();
            this.labelReference = new Label();
            this.comboBoxType = new ComboBox();
            this.numericNumberOfKeys = new TypedNumericUpDown();
            this.numericMaxActivations = new TypedNumericUpDown();
            this.textBoxDescription = new TextBox();
            this.textBoxReference = new TextBox();
            this.buttonInsertOrder = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            Label[] labels = { labelType, labelNumberOfKeys, labelMaxActivations, labelDescription, labelReference };
            string[] texts = { "Type:", "Number of Keys:", "Max Activations:", "Description:", "Reference:" };
            Control[] editors = { comboBoxType, numericNumberOfKeys, numericMaxActivations, textBoxDescription, textBoxReference };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(12, 15 + i * 28);
                labels[i].Text = texts[i];
                editors[i].Location = new System.Drawing.Point(120, 12 + i * 28);
                editors[i].Size = new System.Drawing.Size(240, 20);
                this.Controls.Add(labels[i]);
                this.Controls.Add(editors[i]);
            }
            this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.numericNumberOfKeys.Maximum = 100000;
            this.numericNumberOfKeys.Value = 1;
            this.numericMaxActivations.Maximum = 100000;
            this.numericMaxActivations.Value = 1;
            // 
            // buttonInsertOrder
            // 
            this.buttonInsertOrder.Location = new System.Drawing.Point(174, 155);
            this.buttonInsertOrder.Size = new System.Drawing.Size(105, 23);
            this.buttonInsertOrder.Text = "Insert Order";
            this.buttonInsertOrder.Click += new EventHandler(this.buttonInsertOrder_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(285, 155);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // InsertOrderForm
            // 
            this.AcceptButton = this.buttonInsertOrder;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(374, 190);
            this.Controls.Add(this.buttonInsertOrder);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Insert Order";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Looks up keys and their history. By key ID or C2V file (with an optional order ID, 0 for all
 * orders) it shows the key's history in KeyInfoForm, or the orders the key took part in in
 * OrderListForm. By order ID or product key it lists the keys in HASPKeysForm. Typed numbers are
 * parsed before any call; a status other than OK is shown in an error box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public class KeyHistoryForm : Form
    {
        private Label labelKeyID;
        private Label labelC2VFile;
        private Label labelOrderID;
        private Label labelProductKey;
        private TextBox textBoxKeyID;
        private TextBox textBoxC2VFile;
        private TextBox textBoxOrderID;
        private TextBox textBoxProductKey;
        private Button buttonC2VFile;
        private Button buttonGetKeyHistoryByKeyID;
        private Button buttonGetKeyHistoryByC2V;
        private Button buttonGetKeyOrdersByKeyID;
        private Button buttonGetKeyOrdersByC2V;
        private Button buttonGetKeysByOrderID;
        private Button buttonGetKeysByProductKey;
        private Button buttonOK;

        public KeyHistoryForm()
        {
            InitializeComponent();
        }

        private void buttonC2VFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "C2V File";
            openFileDialog.Filter = "C2V files (*.c2v)|*.c2v|All files (*.*)|*.*";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxC2VFile.Text = openFileDialog.FileName;
            }
        }

        private void buttonGetKeyHistoryByKeyID_Click(object sender, EventArgs e)
        {
            ulong keyID;
            int orderID;
            if (ReadKeyID(out keyID) && ReadOrderID(true, out orderID))
            {
                KeyInfo keyInfo;
                HaspBssStatus status = Program.HaspBssService.GetKeyHistoryByKeyID(keyID, orderID, out keyInfo);
                ShowKeyInfo(status, keyInfo);
            }
        }

        private void buttonGetKeyHistoryByC2V_Click(object sender, EventArgs e)
        {
            string c2v;
            int orderID;
            if (ReadC2V(out c2v) && ReadOrderID(true, out orderID))
            {
                KeyInfo keyInfo;
                HaspBssStatus status = Program.HaspBssService.GetKeyHistoryByC2V(c2v, orderID, out keyInfo);
                ShowKeyInfo(status, keyInfo);
            }
        }

        private void buttonGetKeyOrdersByKeyID_Click(object sender, EventArgs e)
        {
            ulong keyID;
            if (ReadKeyID(out keyID))
            {
                KeyOrders keyOrders;
                HaspBssStatus status = Program.HaspBssService.GetKeyOrdersByKeyID(keyID, out keyOrders);
                ShowKeyOrders(status, keyOrders);
            }
        }

        private void buttonGetKeyOrdersByC2V_Click(object sender, EventArgs e)
        {
            string c2v;
            if (ReadC2V(out c2v))
            {
                KeyOrders keyOrders;
                HaspBssStatus status = Program.HaspBssService.GetKeyOrdersByC2V(c2v, out keyOrders);
                ShowKeyOrders(status, keyOrders);
            }
        }

        private void buttonGetKeysByOrderID_Click(object sender, EventArgs e)
        {
            int orderID;
            if (ReadOrderID(false, out orderID))
            {
                Key[] keys;
                HaspBssStatus status = Program.HaspBssService.GetKeysByOrderID(orderID, out keys);
                if (status == HaspBssStatus.HASP_BSS_OK)
                    new HASPKeysForm(orderID, keys ?? new Key[0]).ShowDialog();
                else
                    ShowError(status.ToString());
            }
        }

        private void buttonGetKeysByProductKey_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBoxProductKey.Text))
            {
                ShowError("Enter a Product Key");
                return;
            }
            Key[] keys;
            HaspBssStatus status = Program.HaspBssService.GetKeysByProductKey(this.textBoxProductKey.Text, out keys);
            if (status == HaspBssStatus.HASP_BSS_OK)
                new HASPKeysForm(this.textBoxProductKey.Text, keys ?? new Key[0]).ShowDialog();
            else
                ShowError(status.ToString());
        }

        private bool ReadKeyID(out ulong keyID)
        {
            if (ulong.TryParse(this.textBoxKeyID.Text, out keyID))
                return true;
            ShowError("Enter a numeric Key ID");
            return false;
        }

        /// <summary>An empty box is order 0 where the call allows it (all orders).</summary>
        private bool ReadOrderID(bool emptyIsAll, out int orderID)
        {
            orderID = 0;
            if ((emptyIsAll && this.textBoxOrderID.Text.Length == 0) || int.TryParse(this.textBoxOrderID.Text, out orderID))
                return true;
            ShowError("Enter a numeric Order ID");
            return false;
        }

        private bool ReadC2V(out string c2v)
        {
            c2v = null;
            if (!File.Exists(this.textBoxC2VFile.Text))
            {
                ShowError("C2V file does not exist");
                return false;
            }
            c2v = File.ReadAllText(this.textBoxC2VFile.Text);
            return true;
        }

        private void ShowKeyInfo(HaspBssStatus status, KeyInfo keyInfo)
        {
            if (status == HaspBssStatus.HASP_BSS_OK)
                new KeyInfoForm(keyInfo).ShowDialog();
            else
                ShowError(status.ToString());
        }

        private void ShowKeyOrders(HaspBssStatus status, KeyOrders keyOrders)
        {
            if (status == HaspBssStatus.HASP_BSS_OK)
                new OrderListForm("Key " + keyOrders.HaspID, keyOrders.Orders ?? new Order[0]).ShowDialog();
            else
                ShowError(status.ToString());
        }

        private static void ShowError(string message)
        {
            MessageBox.Show("Error occurred: " + message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void InitializeComponent()
        {
            this.labelKeyID = new Label();
            this.labelC2VFile = new Label();
            this.labelOrderID = new Label();
            this.labelProductKey = new Label();
            this.textBoxKeyID = new TextBox();
            this.textBoxC2VFile = new TextBox();
            this.textBoxOrderID = new TextBox();
            this.textBoxProductKey = new TextBox();
            this.buttonC2VFile = new Button();
            this.buttonGetKeyHistoryByKeyID = new Button();
            this.buttonGetKeyHistoryByC2V = new Button();
            this.buttonGetKeyOrdersByKeyID = new Button();
            this.buttonGetKeyOrdersByC2V = new Button();
            this.buttonGetKeysByOrderID = new Button();
            this.buttonGetKeysByProductKey = new Button();
            this.buttonOK = new Button();
            this.SuspendLayout();
            Label[] labels = { labelKeyID, labelC2VFile, labelOrderID, labelProductKey };
            string[] texts = { "Key ID:", "C2V File:", "Order ID:", "Product Key:" };
            TextBox[] boxes = { textBoxKeyID, textBoxC2VFile, textBoxOrderID, textBoxProductKey };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(12, 15 + i * 28);
                labels[i].Text = texts[i];
                boxes[i].Location = new System.Drawing.Point(95, 12 + i * 28);
                boxes[i].Size = new System.Drawing.Size(i == 1 ? 365 : 165, 20);
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            this.buttonC2VFile.Location = new System.Drawing.Point(466, 38);
            this.buttonC2VFile.Size = new System.Drawing.Size(24, 23);
            this.buttonC2VFile.Text = "...";
            this.buttonC2VFile.Click += new EventHandler(this.buttonC2VFile_Click);
            Button[] buttons = { buttonGetKeyHistoryByKeyID, buttonGetKeyHistoryByC2V, buttonGetKeyOrdersByKeyID,
                                 buttonGetKeyOrdersByC2V, buttonGetKeysByOrderID, buttonGetKeysByProductKey };
            string[] captions = { "Key History by Key ID", "Key History by C2V", "Key Orders by Key ID",
                                  "Key Orders by C2V", "Keys by Order ID", "Keys by Product Key" };
            EventHandler[] handlers = { buttonGetKeyHistoryByKeyID_Click, buttonGetKeyHistoryByC2V_Click, buttonGetKeyOrdersByKeyID_Click,
                                        buttonGetKeyOrdersByC2V_Click, buttonGetKeysByOrderID_Click, buttonGetKeysByProductKey_Click };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new System.Drawing.Point(12 + (i % 3) * 160, 128 + (i / 3) * 29);
                buttons[i].Size = new System.Drawing.Size(154, 23);
                buttons[i].Text = captions[i];
                buttons[i].Click += handlers[i];
                this.Controls.Add(buttons[i]);
            }
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(415, 195);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            // 
            // KeyHistoryForm
            // 
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(502, 230);
            this.Controls.Add(this.buttonC2VFile);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Key History";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

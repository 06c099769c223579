/*
 * Looks up the fingerprint of a key, either from a C2V file or from a typed key ID, and shows the
 * devices it is bound to in FingerprintForm. A missing C2V file or an empty key ID is reported
 * before any call; a status other than OK is shown in an error box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public class ManageFingerprintForm : Form
    {
        private Label labelC2VFile;
        private Label labelKeyID;
        private TextBox textBoxC2VFile;
        private TextBox textBoxKeyID;
        private Button buttonC2VFile;
        private Button buttonGetFingerprintByC2V;
        private Button buttonGetFingerprintByKeyID;
        private Button buttonOK;

        public ManageFingerprintForm()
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

        private void buttonGetFingerprintByC2V_Click(object sender, EventArgs e)
        {
            if (!File.Exists(this.textBoxC2VFile.Text))
            {
                MessageBox.Show("C2V file does not exist", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FingerprintDevice[] fingerprint;
            HaspBssStatus status = Program.HaspBssService.GetFingerprintByC2V(File.ReadAllText(this.textBoxC2VFile.Text), out fingerprint);
            ShowFingerprint(status, fingerprint);
        }

        private void buttonGetFingerprintByKeyID_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBoxKeyID.Text))
            {
                MessageBox.Show("Enter a Key ID", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FingerprintDevice[] fingerprint;
            HaspBssStatus status = Program.HaspBssService.GetFingerprintByKeyID(this.textBoxKeyID.Text, out fingerprint);
            ShowFingerprint(status, fingerprint);
        }

        private void ShowFingerprint(HaspBssStatus status, FingerprintDevice[] fingerprint)
        {
            if (status == HaspBssStatus.HASP_BSS_OK)
            {
                FingerprintForm fingerprintForm = new FingerprintForm(fingerprint ?? new FingerprintDevice[0]);
                fingerprintForm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.labelC2VFile = new Label();
            this.labelKeyID = new Label();
            this.textBoxC2VFile = new TextBox();
            this.textBoxKeyID = new TextBox();
            this.buttonC2VFile = new Button();
            this.buttonGetFingerprintByC2V = new Button();
            this.buttonGetFingerprintByKeyID = new Button();
            this.buttonOK = new Button();
            this.SuspendLayout();
            this.labelC2VFile.AutoSize = true;
            this.labelC2VFile.Location = new System.Drawing.Point(12, 15);
            this.labelC2VFile.Text = "C2V File:";
            this.textBoxC2VFile.Location = new System.Drawing.Point(80, 12);
            this.textBoxC2VFile.Size = new System.Drawing.Size(380, 20);
            this.buttonC2VFile.Location = new System.Drawing.Point(466, 10);
            this.buttonC2VFile.Size = new System.Drawing.Size(24, 23);
            this.buttonC2VFile.Text = "...";
            this.buttonC2VFile.Click += new EventHandler(this.buttonC2VFile_Click);
            this.labelKeyID.AutoSize = true;
            this.labelKeyID.Location = new System.Drawing.Point(12, 43);
            this.labelKeyID.Text = "Key ID:";
            this.textBoxKeyID.Location = new System.Drawing.Point(80, 40);
            this.textBoxKeyID.Size = new System.Drawing.Size(165, 20);
            this.buttonGetFingerprintByC2V.Location = new System.Drawing.Point(12, 72);
            this.buttonGetFingerprintByC2V.Size = new System.Drawing.Size(180, 23);
            this.buttonGetFingerprintByC2V.Text = "Get Fingerprint by C2V";
            this.buttonGetFingerprintByC2V.Click += new EventHandler(this.buttonGetFingerprintByC2V_Click);
            this.buttonGetFingerprintByKeyID.Location = new System.Drawing.Point(198, 72);
            this.buttonGetFingerprintByKeyID.Size = new System.Drawing.Size(180, 23);
            this.buttonGetFingerprintByKeyID.Text = "Get Fingerprint by Key ID";
            this.buttonGetFingerprintByKeyID.Click += new EventHandler(this.buttonGetFingerprintByKeyID_Click);
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(415, 72);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            // 
            // ManageFingerprintForm
            // 
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(502, 107);
            this.Controls.AddRange(new Control[] { labelC2VFile, textBoxC2VFile, buttonC2VFile, labelKeyID, textBoxKeyID,
                                                   buttonGetFingerprintByC2V, buttonGetFingerprintByKeyID, buttonOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Manage Fingerprint";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

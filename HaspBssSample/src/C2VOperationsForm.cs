/*
 * Runs licensing web-service calls on a C2V file the user picks. Each action button checks that
 * the path in the text box exists, reads the whole file as text and passes it to the shared
 * Program.HaspBssService client. A HASP_BA_OK status leads to a message or a result form such as
 * KeyInfoForm or PendingOrdersForm, and any other status is shown as an error box with the status
 * name. The browse buttons only fill the path boxes, and handlers read those boxes at click time,
 * so a path typed by hand works the same way. Only the format-update action writes a file, to the
 * V2C path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public partial class C2VOperationsForm : Form
    {
        #region Constructor
        public C2VOperationsForm()
        {
            InitializeComponent();
        }
        #endregion

        #region UI Event Handlers
        /// <summary>
        /// Fills the C2V path box only when the user confirms the dialog. Cancelling keeps whatever
        /// path was there before.
        /// </summary>
        private void buttonC2VFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFileDialog = new OpenFileDialog();
            OpenFileDialog.Title = "C2V File";
            OpenFileDialog.InitialDirectory = "c:\\";
            OpenFileDialog.Filter = "C2V files (*.c2v)|*.c2v|All files (*.*)|*.*";
            OpenFileDialog.RestoreDirectory = true;

            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxC2VFile.Text = OpenFileDialog.FileName;
            }
        }

        /// <summary>
        /// CheckFileExists is false so the user can name a V2C file that does not exist yet, which
        /// the format-update action then creates.
        /// </summary>
        private void buttonV2CFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveFileDialog = new SaveFileDialog();
            SaveFileDialog.Title = "V2C File";
            SaveFileDialog.InitialDirectory = "c:\\";
            SaveFileDialog.Filter = "V2C files (*.v2c)|*.v2c|All files (*.*)|*.*";
            SaveFileDialog.RestoreDirectory = true;
            SaveFileDialog.CheckFileExists = false;

            if (SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxV2CFile.Text = SaveFileDialog.FileName;
            }
        }

        private void buttonCheckinC2V_Click(object sender, EventArgs e)
        {
            // File.Exists also returns false for an empty or invalid path, so a blank box reaches
            // the error branch instead of throwing.
            if (File.Exists(this.textBoxC2VFile.Text))
            {
                // The file is sent unparsed, as one string holding its entire contents.
                string c2v = File.ReadAllText(this.textBoxC2VFile.Text);

                HaspBss service = Program.HaspBssService;
                // Only HASP_BA_OK counts as success. Every other status falls through to the error
                // box.
                HaspBssStatus status = service.CheckInC2V(c2v);
                if (status == HaspBssStatus.HASP_BA_OK)
                {
                    MessageBox.Show("C2V file was checked in", "Hasp Bss Sample - Check-In C2V");
                    // Returning here keeps the success message from being followed by the error
                    // box below.
                    return;
                }
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Error: file doesn't exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCheckinC2VAndGetKeyInfo_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.textBoxC2VFile.Text))
            {
                string c2v = File.ReadAllText(this.textBoxC2VFile.Text);

                KeyInfo k;
                HaspBss service = Program.HaspBssService;
                // The service fills k through the out parameter, and k is read only in the two
                // branches that show it.
                HaspBssStatus status = service.CheckInC2VGetKeyInfo(c2v, out k);
                if (status == HaspBssStatus.HASP_BA_OK)
                {
                    KeyInfoForm keyInfoForm = new KeyInfoForm(k);
                    keyInfoForm.ShowDialog();
                    return;
                }
                else if (status == HaspBssStatus.HASP_BA_SERVER_ACTION_ON_DISABLED_C2V)
                {
                    // A disabled C2V is reported as an error, but the key info returned with it is
                    // still shown afterwards. The last branch shows no form.
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    KeyInfoForm keyInfoForm = new KeyInfoForm(k);
                    keyInfoForm.ShowDialog();
                    return;
                }
                else
                {
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            MessageBox.Show("Error: file doesn't exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void buttonLocateHASPKey_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.textBoxC2VFile.Text))
            {
                string c2v = File.ReadAllText(this.textBoxC2VFile.Text);

                Key key;
                HaspBss service = Program.HaspBssService;
                // Besides the C2V text, this lookup takes Program.WorkingBatchCode, so the result
                // depends on the batch code set elsewhere in the program.
                HaspBssStatus status = service.LocateC2VKey(c2v, Program.WorkingBatchCode, out key);
                if (status == HaspBssStatus.HASP_BA_OK)
                {
                    // Builds two newline-separated lines from the key's HaspID and Type for the
                    // message box.
                    string keyInfo = String.Format("Hasp ID: {0}\nType: {1}\n",
                        key.HaspID, key.Type);

                    MessageBox.Show(keyInfo, "Hasp Bss Sample - Key Information");
                    return;
                }
                else
                {
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            MessageBox.Show("Error: file doesn't exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void buttonGetPendingOrders_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.textBoxC2VFile.Text))
            {
                string c2v = File.ReadAllText(this.textBoxC2VFile.Text);

                PendingOrder[] orders;
                HaspBss service = Program.HaspBssService;
                HaspBssStatus status = service.GetPendingOrders(c2v, out orders);
                if (status == HaspBssStatus.HASP_BA_OK)
                {
                    // A successful call can still return a null or empty array. Both count as no
                    // pending orders, so an empty grid never opens.
                    if (orders != null && orders.Length > 0)
                    {
                        PendingOrdersForm pendingOrdersForm = new PendingOrdersForm(orders);
                        pendingOrdersForm.ShowDialog();
                        return;
                    }
                    else
                    {
                        MessageBox.Show("No Pending Orders", "Hasp Bss Sample - Get Pending Orders");
                        return;
                    }
                }
                MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Error: C2V file doesn't exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonSynchronizeDatabaseUsingKeyInfo_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.textBoxC2VFile.Text))
            {
                string c2v = File.ReadAllText(this.textBoxC2VFile.Text);

                KeyInfo k;
                HaspBss service = Program.HaspBssService;
                // Follows the same flow as check-in with key info: OK and a disabled C2V both end
                // in KeyInfoForm, the latter after an error box.
                HaspBssStatus status = service.SynchronizeDatabaseUsingKeyInfo(c2v, out k);
                if (status == HaspBssStatus.HASP_BA_OK)
                {
                    KeyInfoForm keyInfoForm = new KeyInfoForm(k);
                    keyInfoForm.ShowDialog();
                    return;
                }
                else if (status == HaspBssStatus.HASP_BA_SERVER_ACTION_ON_DISABLED_C2V)
                {
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    KeyInfoForm keyInfoForm = new KeyInfoForm(k);
                    keyInfoForm.ShowDialog();
                    return;
                }
                else
                {
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            MessageBox.Show("Error: file doesn't exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void buttonGenerateFormatUpdateFile_Click(object sender, EventArgs e)
        {
            string dir = this.textBoxV2CFile.Text;
            try
            {
                // Cuts the V2C path at the last directory separator to get its folder, for example
                // C:\out\key.v2c gives C:\out. With no directory separator, LastIndexOf returns -1 and
                // Substring throws ArgumentOutOfRangeException. The handler then uses an empty
                // folder name, which fails Directory.Exists.
                dir = dir.Substring(0, dir.LastIndexOf(Path.DirectorySeparatorChar));
            }
            catch (ArgumentOutOfRangeException)
            {
                dir = String.Empty;
            }

            // Both the C2V file and the V2C target folder must exist before the service is called,
            // so a bad output path is rejected before any server request.
            if (File.Exists(this.textBoxC2VFile.Text) && Directory.Exists(dir))
            {
                string c2v = File.ReadAllText(this.textBoxC2VFile.Text);

                string v2c;
                HaspBss service = Program.HaspBssService;
                // On success, v2c holds the update content the service returned, and it is written
                // out unchanged.
                HaspBssStatus status = service.GenerateFormatUpdateFile(c2v, out v2c);
                if (status == HaspBssStatus.HASP_BA_OK)
                {
                    try
                    {
                        // StreamWriter creates or overwrites the chosen file, and WriteLine adds a
                        // line break after the returned text.
                        using (StreamWriter writer = new StreamWriter(this.textBoxV2CFile.Text))
                        {
                            writer.WriteLine(v2c);
                        }
                        MessageBox.Show("V2C File was successfully saved", "Hasp Bss Sample - Format Key");
                    }
                    catch (IOException ex)
                    {
                        // An IOException while writing is reported in a message box instead of
                        // propagating out of the click handler.
                        MessageBox.Show("Exception occurred: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // A failed service call leaves the V2C path untouched, and no file is created.
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // One message covers both a missing C2V file and a missing V2C folder, so it does
                // not say which check failed.
                MessageBox.Show("Error: C2V file or directory of V2C file don't exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}

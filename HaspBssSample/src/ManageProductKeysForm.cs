/*
 * Staff-facing product key operations, each driven by a button, with all inputs read from the
 * form's text boxes. Every service handler first rejects an empty product key. It then calls the
 * shared service object from Program.HaspBssService and reports either success or the returned
 * status name in a message box. The two browse buttons only fill in file paths. Activate later
 * reads the request file from the C2V path, sends its text with the key, and writes the reply text
 * to the V2C path. Enable and Disable also need the order ID box to parse as a whole number.
 */
namespace HaspBssSample
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using www.aladdin.com;

    /// <summary>Manage Product Keys Form.</summary>
    public partial class ManageProductKeysForm : Form
    {
        public ManageProductKeysForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only chooses a path for the request file and copies it into the text box; nothing is
        /// read until Activate runs.
        /// </summary>
        private void buttonC2VFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgC2VFile = new SaveFileDialog();
            
            //Configure the save file dialog
            dlgC2VFile.Title = "C2V File";
            dlgC2VFile.InitialDirectory = @"c:\";
            dlgC2VFile.Filter = "C2V files (*.c2v)|*.c2v|All files (*.*)|*.*";
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            dlgC2VFile.RestoreDirectory = true;
            // Existence and overwrite checks are off, so any path can be chosen; Activate checks
            // later that the file exists.
            dlgC2VFile.CheckFileExists = false;
            dlgC2VFile.OverwritePrompt = false;

            if (dlgC2VFile.ShowDialog() == DialogResult.OK)
            {
                textBoxC2VFile.Text = dlgC2VFile.FileName;
            }
        }

        /// <summary>
        /// Picks the destination for the licence reply. With OverwritePrompt off, an existing file
        /// is chosen silently and later replaced by Activate without asking.
        /// </summary>
        private void buttonV2CFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgV2CFile = new SaveFileDialog();
            
            //Configure the save file dialog
            dlgV2CFile.Title = "V2C File";
            dlgV2CFile.InitialDirectory = @"c:\";
            dlgV2CFile.Filter = "V2C files (*.v2c)|*.v2c|All files (*.*)|*.*";
            dlgV2CFile.RestoreDirectory = true;
            dlgV2CFile.CheckFileExists = false;
            dlgV2CFile.OverwritePrompt = false;

            if (dlgV2CFile.ShowDialog() == DialogResult.OK)
            {
                textBoxV2CFile.Text = dlgV2CFile.FileName;
            }
        }

        private void buttonGetProductKeyProperties_Click(object sender, EventArgs e)
        {
            HaspBss haspBssService = Program.HaspBssService;
            // An empty key stops here before any service call; whitespace-only text is not empty
            // and is sent as it stands.
            if (!string.IsNullOrEmpty(this.textBoxProductKey.Text))
            {
                bool enabled;
                int maxActivations;
                int activationsLeft;
                int orderID;
                int customerID;
                // The out values are only read when the status is StatusOk.
                HaspBssStatus status = haspBssService.GetProductKeyProperties(
                    this.textBoxProductKey.Text, 
                    out enabled, 
                    out maxActivations, 
                    out activationsLeft, 
                    out orderID, 
                    out customerID);
                
                if (status == HaspBssStatus.StatusOk)
                {
                    // A customer ID of zero or less is passed as null, which string.Format renders
                    // as nothing, so the line reads "Customer ID: " with no value.
                    string mesMsg = string.Format(
                        "Product Key Properties:\nStatus: {0}\nMax Activations: {1}\nActivations Left: {2}\nOrder ID: {3}\nCustomer ID: {4}",
                        enabled ? "Enabled" : "Disabled",
                        maxActivations,
                        activationsLeft,
                        orderID,
                        customerID > 0 ? customerID.ToString() : null);
                    MessageBox.Show(mesMsg, "HASP Business Studio Server Sample - Manage Product Keys");
                }
                else
                {
                    // Concatenating the status enum prints its member name.
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Insert Product Key", "Hasp Bss Sample - Manage Product Keys");
            }
        }

        private void buttonIncreaseProductKeyActivations_Click(object sender, EventArgs e)
        {
            HaspBss haspBssService = Program.HaspBssService;
            if (!string.IsNullOrEmpty(this.textBoxProductKey.Text))
            {
                // Only the key is sent, with no count, so the size of the increase is decided by
                // the service.
                HaspBssStatus status = haspBssService.IncreaseProductKeyActivations(this.textBoxProductKey.Text);
                if (status == HaspBssStatus.StatusOk)
                {
                    MessageBox.Show(
                        "Product Key Activations were increased successfully",
                        "HASP Business Studio Server Sample - Version");
                }
                else
                {
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Insert Product Key", "Hasp Bss Sample - Manage Product Keys");
            }
        }

        private void buttonEnableProductKey_Click(object sender, EventArgs e)
        {
            HaspBss haspBssService = Program.HaspBssService;
            if (!string.IsNullOrEmpty(this.textBoxProductKey.Text))
            {
                int orderID;
                // TryParse with default settings accepts surrounding spaces and a sign, so " 42 "
                // gives 42 and "-5" gives -5. It fails on empty text or on values outside Int32,
                // such as 3000000000.
                bool isLegalOrderID = Int32.TryParse(this.textBoxOrderID.Text, out orderID);
                if (isLegalOrderID)
                {
                    HaspBssStatus status = haspBssService.EnableProductKey(this.textBoxProductKey.Text, orderID);
                    if (status == HaspBssStatus.StatusOk)
                    {
                        MessageBox.Show(
                            "Product Key was enabled successfully",
                            "HASP Business Studio Server Sample - Version");
                    }
                    else
                    {
                        MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Order ID is illegal", "Hasp Bss Sample - Manage Product Keys");
                }
            }
            else
            {
                MessageBox.Show("Insert Product Key", "Hasp Bss Sample - Manage Product Keys");
            }
        }

        /// <summary>
        /// Same checks in the same order as Enable, differing only in the service call.
        /// </summary>
        private void buttonDisableProductKey_Click(object sender, EventArgs e)
        {
            HaspBss haspBssService = Program.HaspBssService;
            if (!string.IsNullOrEmpty(this.textBoxProductKey.Text))
            {
                int orderID;
                bool isLegalOrderID = Int32.TryParse(this.textBoxOrderID.Text, out orderID);
                if (isLegalOrderID)
                {
                    HaspBssStatus status = haspBssService.DisableProductKey(this.textBoxProductKey.Text, orderID);
                    if (status == HaspBssStatus.StatusOk)
                    {
                        MessageBox.Show(
                            "Product Key was disabled successfully",
                            "HASP Business Studio Server Sample - Version");
                    }
                    else
                    {
                        MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Order ID is illegal", "Hasp Bss Sample - Manage Product Keys");
                }
            }
            else
            {
                MessageBox.Show("Insert Product Key", "Hasp Bss Sample - Manage Product Keys");
            }
        }

        private void buttonActivate_Click(object sender, EventArgs e)
        {
            string dirPath = this.textBoxV2CFile.Text;
            try
            {
                // Strips the file name to get its folder, so "c:\out\lic.v2c" becomes "c:\out".
                // With no directory separator, including empty text, LastIndexOf gives -1 and Substring
                // throws, which is caught below.
                dirPath = dirPath.Substring(0, dirPath.LastIndexOf(Path.DirectorySeparatorChar));
            }
            catch (ArgumentOutOfRangeException)
            {
                // An empty folder makes Directory.Exists fail, so activation is refused with the
                // missing-directory message.
                dirPath = string.Empty;
            }
            
            if (!string.IsNullOrEmpty(this.textBoxProductKey.Text))
            {
                // Both paths are checked before the service call, so no request is sent when
                // either path is unusable.
                if (File.Exists(this.textBoxC2VFile.Text) && Directory.Exists(dirPath))
                {
                    // The whole request file is read as a single string and passed to the service
                    // unchanged.
                    string c2vFile;
                    try
                    {
                        using (StreamReader sr = new StreamReader(this.textBoxC2VFile.Text))
                        {
                            c2vFile = sr.ReadToEnd();
                        }
                    }
                    catch (IOException exp)
                    {
                        MessageBox.Show("Exception occurred: " + exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    string v2cFile;
                    HaspBss haspBssService = Program.HaspBssService;
                    // On StatusOk the reply text arrives through the out parameter v2cFile.
                    HaspBssStatus status = haspBssService.Activate(this.textBoxProductKey.Text, c2vFile, out v2cFile);
                    if (status == HaspBssStatus.StatusOk)
                    {
                        try
                        {
                            // StreamWriter creates the file or truncates an existing one, and
                            // WriteLine adds a line break after the reply text.
                            using (StreamWriter sw = new StreamWriter(this.textBoxV2CFile.Text))
                            {
                                sw.WriteLine(v2cFile);
                            }
                            MessageBox.Show(
                                "Product Key was activated and V2C File was successfully saved",
                                "Hasp Bss Sample - Manage Product Keys");
                        }
                        catch (IOException exp)
                        {
                            // Only write errors land here; the service has already returned
                            // StatusOk, so a failed save still follows a completed activation
                            // call.
                            MessageBox.Show("Exception occurred: " + exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Error: C2V file or V2C directory does not exist", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Insert Product Key", "Hasp Bss Sample - Manage Product Keys");
            }
        }
    }
}

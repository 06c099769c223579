/*
 * Asks the service to produce the license update file for one provisional order and writes it to a
 * path the user picks. The constructor stores the order, builds the controls and then appends the
 * order ID to the title. The browse button only fills the path box. The produce button checks that
 * the path's folder exists, calls the service and writes the returned text to the path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace HaspBssSample
{
    public class ProduceProvisionalOrderForm : Form
    {
        private readonly www.aladdin.com.Order _order;

        private System.ComponentModel.IContainer components;

        private Button buttonV2CFile;
        private TextBox textBoxV2CFile;
        private Label label2;
        private Button buttonProduce;

        #region Ctor's & Dtor

        public ProduceProvisionalOrderForm(www.aladdin.com.Order order)
        {
            _order = order;

            InitializeComponent();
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
            this.buttonV2CFile = new Button();
            this.textBoxV2CFile = new TextBox();
            this.label2 = new Label();
            this.buttonProduce = new Button();
            this.SuspendLayout();
            // 
            // buttonV2CFile
            // 
            this.buttonV2CFile.Location = new Point(540, 9);
            this.buttonV2CFile.Name = "buttonV2CFile";
            this.buttonV2CFile.Size = new Size(24, 23);
            this.buttonV2CFile.TabIndex = 3;
            this.buttonV2CFile.Text = "...";
            this.buttonV2CFile.UseVisualStyleBackColor = true;
            this.buttonV2CFile.Click += new EventHandler(this.buttonV2CFile_Click);
            // 
            // textBoxV2CFile
            // 
            this.textBoxV2CFile.Location = new Point(66, 12);
            this.textBoxV2CFile.Name = "textBoxV2CFile";
            this.textBoxV2CFile.Size = new Size(468, 20);
            this.textBoxV2CFile.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(49, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "V2C File:";
            // 
            // buttonProduce
            // 
            this.buttonProduce.Location = new Point(12, 52);
            this.buttonProduce.Name = "buttonProduce";
            this.buttonProduce.Size = new Size(109, 23);
            this.buttonProduce.TabIndex = 7;
            this.buttonProduce.Text = "Produce ";
            this.buttonProduce.UseVisualStyleBackColor = true;
            this.buttonProduce.Click += new EventHandler(this.buttonProduce_Click);
            // 
            // ProduceProvisionalOrderForm
            // 
            this.ClientSize = new Size(578, 87);
            this.Controls.Add(this.buttonProduce);
            this.Controls.Add(this.buttonV2CFile);
            this.Controls.Add(this.textBoxV2CFile);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProduceProvisionalOrderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Produce Provisional Order: ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            Text += _order.ID;
        }

        private void buttonV2CFile_Click(object sender, EventArgs e)
        {
            var saveFile = new SaveFileDialog();
            saveFile.Title = "V2C File";
            saveFile.InitialDirectory = @"c:\";
            saveFile.Filter = "V2C files (*.v2c)|*.v2c|All files (*.*)|*.*";
            saveFile.RestoreDirectory = true;
            saveFile.CheckFileExists = false;
            // There is no overwrite prompt, so an existing file at the chosen path is replaced
            // when the file is written.
            saveFile.OverwritePrompt = false;

            if (saveFile.ShowDialog() == DialogResult.OK)
                textBoxV2CFile.Text = saveFile.FileName;
        }

        private void buttonProduce_Click(object sender, EventArgs e)
        {
            string directory = textBoxV2CFile.Text;
            try
            {
                // Keeps everything before the last directory separator, e.g. "C:\out\a.v2c" gives "C:\out".
                // With no directory separator, LastIndexOf returns -1 and Substring throws, which is handled
                // below.
                directory = directory.Substring(0, directory.LastIndexOf(Path.DirectorySeparatorChar));
            }
            catch (ArgumentOutOfRangeException)
            {
                // An empty string makes Directory.Exists false, so a bare file name ends in the
                // "does not exist" message.
                directory = string.Empty;
            }
            if (Directory.Exists(directory))
            {
                string file;
                www.aladdin.com.HaspBss haspBssService = Program.HaspBssService;

                // The service is called only after the folder check passes; the file content comes
                // back through the out parameter.
                www.aladdin.com.HaspBssStatus status = haspBssService.ProduceProvisionalOrder(_order.ID, out file);
                if (status == www.aladdin.com.HaspBssStatus.HASP_BSS_OK)
                {
                    try
                    {
                        // Writes to the full path, creating or overwriting the file, and WriteLine
                        // adds a line break after the content. Only IOException is caught here.
                        using (var streamWriter = new StreamWriter(textBoxV2CFile.Text))
                        {
                            streamWriter.WriteLine(file);
                            streamWriter.Close();
                        }

                        MessageBox.Show("V2C File was successfully saved", "Hasp Bss Sample - Produce Order");
                    }
                    catch (IOException ex)
                    {
                        MessageBox.Show("Exception occurred: " + ex.Message, "Error", MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                }
                else
                    MessageBox.Show("Error occurred: " + status, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                MessageBox.Show("Error: V2C directory does not exist.", "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
        }
        #endregion
    }
}

/*
 * Signs in to the web service before the main window opens. The boxes start with the values kept in
 * the user settings (the service URL falls back to the application setting). OK points
 * Program.HaspBssService at the typed URL and calls Initialize with the user, password, server
 * address and port; on success it saves those values except the password and returns OK, otherwise it
 * shows the status and stays open.
 */
using System;
using System.Net;
using System.Windows.Forms;
using HaspBssSample.Properties;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public class LoginForm : Form
    {
        private Label labelUserName;
        private Label labelPassword;
        private Label labelServerAddress;
        private Label labelPort;
        private Label labelWebServiceUrl;
        private TextBox textBoxUserName;
        private TextBox textBoxPassword;
        private TextBox textBoxServerAddress;
        private TextBox textBoxPort;
        private TextBox textBoxWebServiceUrl;
        private Button buttonOK;
        private Button buttonCancel;

        public LoginForm()
        {
            InitializeComponent();
            Settings settings = Settings.Default;
            textBoxUserName.Text = settings.UserNameSt;
            textBoxServerAddress.Text = settings.ServerAddressSt;
            textBoxPort.Text = settings.PortSt;
            textBoxWebServiceUrl.Text = string.IsNullOrEmpty(settings.WebServiceUrlSt)
                ? settings.HaspBssSample_www_aladdin_com_HaspBss : settings.WebServiceUrlSt;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            HaspBss service = new HaspBss();
            service.Url = textBoxWebServiceUrl.Text;
            Program.HaspBssService = service;
            HaspBssStatus status;
            try
            {
                status = Program.HaspBssService.Initialize(textBoxUserName.Text, textBoxPassword.Text, textBoxServerAddress.Text, textBoxPort.Text);
            }
            catch (WebException ex)
            {
                MessageBox.Show("Error occurred: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (status == HaspBssStatus.HASP_BSS_OK)
            {
                Settings settings = Settings.Default;
                settings.UserNameSt = textBoxUserName.Text;
                settings.ServerAddressSt = textBoxServerAddress.Text;
                settings.PortSt = textBoxPort.Text;
                settings.WebServiceUrlSt = textBoxWebServiceUrl.Text;
                settings.Save();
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
            this.labelUserName = new Label();
            this.labelPassword = new Label();
            this.labelServerAddress = new Label();
            this.labelPort = new Label();
            this.labelWebServiceUrl = new Label();
            this.textBoxUserName = new TextBox();
            this.textBoxPassword = new TextBox();
            this.textBoxServerAddress = new TextBox();
            this.textBoxPort = new TextBox();
            this.textBoxWebServiceUrl = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            Label[] labels = { labelUserName, labelPassword, labelServerAddress, labelPort, labelWebServiceUrl };
            string[] texts = { "User Name:", "Password:", "Server Address:", "Port:", "Web Service URL:" };
            TextBox[] boxes = { textBoxUserName, textBoxPassword, textBoxServerAddress, textBoxPort, textBoxWebServiceUrl };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(12, 15 + i * 28);
                labels[i].Text = texts[i];
                boxes[i].Location = new System.Drawing.Point(120, 12 + i * 28);
                boxes[i].Size = new System.Drawing.Size(360, 20);
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(324, 155);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(405, 155);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(494, 190);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

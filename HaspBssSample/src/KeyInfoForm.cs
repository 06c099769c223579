/*
 * Shows what the service knows about one key, read-only: its HASP ID, type, whether it is enabled,
 * its update counter and features, then one line per history entry. OK only closes the dialog.
 */
using System;
using System.Text;
using System.Windows.Forms;
using HaspBssSample.www.aladdin.com;

namespace HaspBssSample
{
    public class KeyInfoForm : Form
    {
        private TextBox textBoxKeyInfo;
        private Button buttonOK;

        public KeyInfoForm(KeyInfo keyInfo)
        {
            InitializeComponent();
            StringBuilder text = new StringBuilder();
            if (keyInfo != null)
            {
                text.AppendLine("HASP ID: " + keyInfo.HaspID);
                text.AppendLine("Type: " + keyInfo.Type);
                text.AppendLine("Enabled: " + keyInfo.Enabled);
                text.AppendLine("Update Counter: " + keyInfo.UpdateCounter);
                text.AppendLine("Features: " + keyInfo.Features);
                text.AppendLine("History:");
                if (keyInfo.History != null)
                {
                    foreach (KeyHistoryEntry entry in keyInfo.History)
                        text.AppendLine("  " + entry.Date + "  Order " + entry.OrderID + "  " + entry.Action);
                }
            }
            this.textBoxKeyInfo.Text = text.ToString();
        }

        private void InitializeComponent()
        {
            this.textBoxKeyInfo = new TextBox();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // textBoxKeyInfo
            // 
            this.textBoxKeyInfo.Location = new System.Drawing.Point(12, 12);
            this.textBoxKeyInfo.Multiline = true;
            this.textBoxKeyInfo.ReadOnly = true;
            this.textBoxKeyInfo.ScrollBars = ScrollBars.Vertical;
            this.textBoxKeyInfo.Size = new System.Drawing.Size(460, 250);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(397, 270);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            // 
            // KeyInfoForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(484, 305);
            this.Controls.Add(this.textBoxKeyInfo);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Key Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

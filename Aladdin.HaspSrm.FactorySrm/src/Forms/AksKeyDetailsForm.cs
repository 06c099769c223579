using System;
using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// Shows the details of one key (its features and memories) in a PrilerenKeyDetailsControl; the
    /// caller fills the control before showing the dialog.
    /// </summary>
    public class AksKeyDetailsForm : AksForm
    {
        private System.ComponentModel.IContainer components = null;
        private PrilerenKeyDetailsControl uxKeyDetailsControl;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private AksHelpButton uxAksHelpButton;
        private DevExpress.XtraEditors.SimpleButton uxCloseButton;

        public AksKeyDetailsForm()
        {
            InitializeComponent();
        }

        public PrilerenKeyDetailsControl KeyDetailsControl
        {
            get { return uxKeyDetailsControl; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uxKeyDetailsControl = new Aladdin.HaspSrm.FactorySrm.Controls.PrilerenKeyDetailsControl();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxCloseButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxKeyDetailsControl
            // 
            this.uxKeyDetailsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxKeyDetailsControl.Name = "uxKeyDetailsControl";
            this.uxKeyDetailsControl.TabIndex = 0;
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxCloseButton);
            this.uxBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uxBottomPanel.Name = "uxBottomPanel";
            this.uxBottomPanel.Size = new System.Drawing.Size(560, 40);
            this.uxBottomPanel.TabIndex = 1;
            // 
            // uxAksHelpButton
            // 
            this.uxAksHelpButton.Location = new System.Drawing.Point(8, 8);
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.Size = new System.Drawing.Size(90, 24);
            this.uxAksHelpButton.TabIndex = 1;
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.KeyDetails;
            // 
            // uxCloseButton
            // 
            this.uxCloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCloseButton.Location = new System.Drawing.Point(472, 8);
            this.uxCloseButton.Name = "uxCloseButton";
            this.uxCloseButton.Size = new System.Drawing.Size(80, 24);
            this.uxCloseButton.TabIndex = 0;
            this.uxCloseButton.Text = "Close";
            // 
            // AksKeyDetailsForm
            // 
            this.AcceptButton = this.uxCloseButton;
            this.CancelButton = this.uxCloseButton;
            this.ClientSize = new System.Drawing.Size(560, 440);
            this.Controls.Add(this.uxKeyDetailsControl);
            this.Controls.Add(this.uxBottomPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "AksKeyDetailsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Key Details";
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

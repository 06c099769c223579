/*
 * Runs a password-change dialog with an old-password box, a new-password box and a confirmation
 * box. Each edit to these boxes re-evaluates whether OK is enabled. Pressing OK raises
 * OkButtonClick, and the form closes with DialogResult.OK only if no handler sets Cancel. Handlers
 * read the typed values through OldPassword, NewPassword and ConfirmedNewPassword. SetAdmin
 * switches the form to a mode where the old password is not needed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
	public class PrilerenChangePasswordForm : AksForm
	{
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraEditors.SimpleButton uxOKButton;
        private Label OldPasswordLable;
        private Label NewPasswordLable;
        private TextEdit uxNewPasswordBox;
        private TextEdit uxConfirmNewPasswordBox;
        private Label ConfirmNewPWLable;
        private TextEdit uxOldPasswordBox;
        /// <summary>
        /// Set only by SetAdmin and never cleared; while true, EnableOkButton ignores the
        /// old-password box.
        /// </summary>
        private bool _isAdmin;
        private IContainer components = null;
        private AksHelpButton uxPrilerenHelpButton;
        private PanelControl uxTopPanel;
        private PanelControl uxBottomPanel;

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenChangePasswordForm));
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxOKButton = new DevExpress.XtraEditors.SimpleButton();
            this.OldPasswordLable = new System.Windows.Forms.Label();
            this.uxNewPasswordBox = new DevExpress.XtraEditors.TextEdit();
            this.NewPasswordLable = new System.Windows.Forms.Label();
            this.uxConfirmNewPasswordBox = new DevExpress.XtraEditors.TextEdit();
            this.ConfirmNewPWLable = new System.Windows.Forms.Label();
            this.uxOldPasswordBox = new DevExpress.XtraEditors.TextEdit();
            this.uxPrilerenHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.uxNewPasswordBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxConfirmNewPasswordBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOldPasswordBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // uxOKButton
            // 
            resources.ApplyResources(this.uxOKButton, "uxOKButton");
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Click += new System.EventHandler(this.uxOKButton_Click);
            // 
            // OldPasswordLable
            // 
            resources.ApplyResources(this.OldPasswordLable, "OldPasswordLable");
            this.OldPasswordLable.Name = "OldPasswordLable";
            // 
            // uxNewPasswordBox
            // 
            resources.ApplyResources(this.uxNewPasswordBox, "uxNewPasswordBox");
            this.uxNewPasswordBox.Name = "uxNewPasswordBox";
            this.uxNewPasswordBox.EditValueChanged += new System.EventHandler(this.uxNewPasswordBox_EditValueChanged);
            // 
            // NewPasswordLable
            // 
            resources.ApplyResources(this.NewPasswordLable, "NewPasswordLable");
            this.NewPasswordLable.Name = "NewPasswordLable";
            // 
            // uxConfirmNewPasswordBox
            // 
            resources.ApplyResources(this.uxConfirmNewPasswordBox, "uxConfirmNewPasswordBox");
            this.uxConfirmNewPasswordBox.Name = "uxConfirmNewPasswordBox";
            this.uxConfirmNewPasswordBox.EditValueChanged += new System.EventHandler(this.uxConfirmNewPasswordBox_EditValueChanged);
            // 
            // ConfirmNewPWLable
            // 
            resources.ApplyResources(this.ConfirmNewPWLable, "ConfirmNewPWLable");
            this.ConfirmNewPWLable.Name = "ConfirmNewPWLable";
            // 
            // uxOldPasswordBox
            // 
            resources.ApplyResources(this.uxOldPasswordBox, "uxOldPasswordBox");
            this.uxOldPasswordBox.Name = "uxOldPasswordBox";
            this.uxOldPasswordBox.EditValueChanged += new System.EventHandler(this.uxOldPasswordBox_EditValueChanged);
            // 
            // uxPrilerenHelpButton
            // 
            resources.ApplyResources(this.uxPrilerenHelpButton, "uxPrilerenHelpButton");
            this.uxPrilerenHelpButton.Name = "uxPrilerenHelpButton";
            this.uxPrilerenHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.UserPassword;
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.ConfirmNewPWLable);
            this.uxTopPanel.Controls.Add(this.OldPasswordLable);
            this.uxTopPanel.Controls.Add(this.NewPasswordLable);
            this.uxTopPanel.Controls.Add(this.uxConfirmNewPasswordBox);
            this.uxTopPanel.Controls.Add(this.uxNewPasswordBox);
            this.uxTopPanel.Controls.Add(this.uxOldPasswordBox);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Controls.Add(this.uxPrilerenHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxOKButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // PrilerenChangePasswordForm
            // 
            this.AcceptButton = this.uxOKButton;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.uxCancelButton;
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxTopPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrilerenChangePasswordForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxNewPasswordBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxConfirmNewPasswordBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxOldPasswordBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            this.uxTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}		
        /// <summary>
        /// Backing delegate for OkButtonClick; uxOKButton_Click invokes it and then checks Cancel
        /// on the shared arguments.
        /// </summary>
        private CancelEventHandler _okButtonClickEvent;
        public event CancelEventHandler OkButtonClick
        {
            add { _okButtonClickEvent += value; }
            remove { _okButtonClickEvent -= value; }
        }

        public string UserName
        {
            // Write-only: the value becomes the window caption.
            set 
            { 
                this.Text = value;
            }
        }

        public string OldPassword
        {
            get { return uxOldPasswordBox.Text; }
        }

        public string NewPassword
        {
            get { return uxNewPasswordBox.Text; }
        }

        public string ConfirmedNewPassword
        {
            get { return uxConfirmNewPasswordBox.Text; }
        }

        private void uxUserName_EditValueChanged(object sender, System.EventArgs e)
        {
            EnableOkButton();
        }

        private void uxOldPasswordBox_EditValueChanged(object sender, System.EventArgs e)
        {
            EnableOkButton();
        }

        private void uxNewPasswordBox_EditValueChanged(object sender, System.EventArgs e)
        {
            EnableOkButton();
        }

        private void uxConfirmNewPasswordBox_EditValueChanged(object sender, System.EventArgs e)
        {
            EnableOkButton();
        }

        /// <summary>
        /// OK is enabled only when both new boxes are non-empty and either the old box is non-empty
        /// or admin mode is on. For example, in admin mode with the old box empty, new "a" and
        /// confirm "b", OK is enabled; the two new values are not compared here.
        /// </summary>
        private void EnableOkButton()
        {
            bool enableOk = false;
            if ((uxOldPasswordBox.Text != string.Empty) || (_isAdmin))
            {
                if (uxNewPasswordBox.Text  != string.Empty && uxConfirmNewPasswordBox.Text  != string.Empty)
                {
                    enableOk = true;
                }
            }
            this.uxOKButton.Enabled = enableOk;
        }

        private void uxOKButton_Click(object sender, System.EventArgs e)
        {
            // With no subscribers the click does nothing and the dialog stays open.
            if (_okButtonClickEvent != null)
            {
                // Cancel starts false, so any handler that sets it to true keeps the form open for
                // another attempt.
                CancelEventArgs args = new CancelEventArgs(false);
                _okButtonClickEvent(this, args);
                if (!args.Cancel)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }
            }
        }

        public void CleanFields()
        {
            uxConfirmNewPasswordBox.Text = string.Empty;
            uxNewPasswordBox.Text = string.Empty;
            uxOldPasswordBox.Text = string.Empty;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( this.components != null) 
				{
					this.components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
        	
		public PrilerenChangePasswordForm()
		{
			InitializeComponent();
            // Starts disabled because every box is empty and no change event has run yet.
            this.uxOKButton.Enabled = false;
            // Masks typed characters in all three boxes.
            uxOldPasswordBox.Properties.PasswordChar = (char)9679;
            uxNewPasswordBox.Properties.PasswordChar = (char)9679;
            uxConfirmNewPasswordBox.Properties.PasswordChar = (char)9679;
		}

        public void SetAdmin()
        {
            // Repeated calls change nothing. OK is not re-evaluated here, so its state updates on
            // the next edit.
            if (_isAdmin == false)
            {
                _isAdmin = true;
                uxOldPasswordBox.Enabled = false;
                OldPasswordLable.Enabled = false;
            }
        }
    }
}

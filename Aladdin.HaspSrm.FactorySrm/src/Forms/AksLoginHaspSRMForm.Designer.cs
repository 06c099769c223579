namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    partial class AksLoginHaspSRMForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksLoginHaspSRMForm));
            this.LoginPicture = new System.Windows.Forms.PictureBox();
            this.ServerUrlLable = new System.Windows.Forms.Label();
            this.PortLable = new System.Windows.Forms.Label();
            this.UserNameLable = new System.Windows.Forms.Label();
            this.PasswordLable = new System.Windows.Forms.Label();
            this.OkButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.OptionsButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxPasswordBox = new DevExpress.XtraEditors.TextEdit();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxPicturePanel = new DevExpress.XtraEditors.PanelControl();
            this.uxHintLabel = new System.Windows.Forms.Label();
            this.uxUserNameBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxMidPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxPortBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxServerUrlBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxDefaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.LoginPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPasswordBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPicturePanel)).BeginInit();
            this.uxPicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxUserNameBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMidPanel)).BeginInit();
            this.uxMidPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPortBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxServerUrlBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoginPicture
            // 
            resources.ApplyResources(this.LoginPicture, "LoginPicture");
            this.LoginPicture.Name = "LoginPicture";
            this.LoginPicture.TabStop = false;
            // 
            // ServerUrlLable
            // 
            resources.ApplyResources(this.ServerUrlLable, "ServerUrlLable");
            this.ServerUrlLable.BackColor = System.Drawing.Color.Transparent;
            this.ServerUrlLable.Name = "ServerUrlLable";
            // 
            // PortLable
            // 
            resources.ApplyResources(this.PortLable, "PortLable");
            this.PortLable.BackColor = System.Drawing.Color.Transparent;
            this.PortLable.Name = "PortLable";
            // 
            // UserNameLable
            // 
            resources.ApplyResources(this.UserNameLable, "UserNameLable");
            this.UserNameLable.BackColor = System.Drawing.Color.Transparent;
            this.UserNameLable.Name = "UserNameLable";
            // 
            // PasswordLable
            // 
            resources.ApplyResources(this.PasswordLable, "PasswordLable");
            this.PasswordLable.BackColor = System.Drawing.Color.Transparent;
            this.PasswordLable.Name = "PasswordLable";
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.LookAndFeel.SkinName = "FactorySrm Money Twins";
            this.OkButton.Name = "OkButton";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            // 
            // OptionsButton
            // 
            resources.ApplyResources(this.OptionsButton, "OptionsButton");
            this.OptionsButton.Name = "OptionsButton";
            this.OptionsButton.Click += new System.EventHandler(this.OptionsButton_Click);
            // 
            // uxPasswordBox
            // 
            resources.ApplyResources(this.uxPasswordBox, "uxPasswordBox");
            this.uxPasswordBox.Name = "uxPasswordBox";
            this.uxPasswordBox.Properties.MaxLength = 32;
            this.uxPasswordBox.Tag = "";
            this.uxPasswordBox.EditValueChanged += new System.EventHandler(this.PasswordBox_TextChanged);
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uxTopPanel.Appearance.Options.UseForeColor = true;
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxPicturePanel);
            this.uxTopPanel.Controls.Add(this.uxHintLabel);
            this.uxTopPanel.Controls.Add(this.uxUserNameBox);
            this.uxTopPanel.Controls.Add(this.uxPasswordBox);
            this.uxTopPanel.Controls.Add(this.PasswordLable);
            this.uxTopPanel.Controls.Add(this.UserNameLable);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxPicturePanel
            // 
            this.uxPicturePanel.Appearance.BackColor = System.Drawing.Color.White;
            this.uxPicturePanel.Appearance.Options.UseBackColor = true;
            this.uxPicturePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxPicturePanel.Controls.Add(this.LoginPicture);
            resources.ApplyResources(this.uxPicturePanel, "uxPicturePanel");
            this.uxPicturePanel.Name = "uxPicturePanel";
            // 
            // uxHintLabel
            // 
            this.uxHintLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            resources.ApplyResources(this.uxHintLabel, "uxHintLabel");
            this.uxHintLabel.Name = "uxHintLabel";
            // 
            // uxUserNameBox
            // 
            resources.ApplyResources(this.uxUserNameBox, "uxUserNameBox");
            this.uxUserNameBox.Name = "uxUserNameBox";
            this.uxUserNameBox.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.uxUserNameBox.Properties.Appearance.Options.UseBackColor = true;
            this.uxUserNameBox.Properties.AutoComplete = false;
            this.uxUserNameBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxUserNameBox.Properties.CaseSensitiveSearch = true;
            this.uxUserNameBox.Properties.LookAndFeel.SkinName = "FactorySrm Money Twins";
            this.uxUserNameBox.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.uxUserNameBox.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.uxUserNameBox.Properties.MaxLength = 32;
            this.uxUserNameBox.SelectedIndexChanged += new System.EventHandler(this.UserNameBox_SelectedIndexChanged);
            this.uxUserNameBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uxUserNameBox_KeyPress);
            this.uxUserNameBox.TextChanged += new System.EventHandler(this.UserNameBox_TextChanged);
            this.uxUserNameBox.Click += new System.EventHandler(this.UserNameBox_DropDown);
            // 
            // uxMidPanel
            // 
            this.uxMidPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMidPanel.Controls.Add(this.uxPortBox);
            this.uxMidPanel.Controls.Add(this.PortLable);
            this.uxMidPanel.Controls.Add(this.ServerUrlLable);
            this.uxMidPanel.Controls.Add(this.uxServerUrlBox);
            resources.ApplyResources(this.uxMidPanel, "uxMidPanel");
            this.uxMidPanel.Name = "uxMidPanel";
            // 
            // uxPortBox
            // 
            resources.ApplyResources(this.uxPortBox, "uxPortBox");
            this.uxPortBox.Name = "uxPortBox";
            this.uxPortBox.Properties.AutoComplete = false;
            this.uxPortBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxPortBox.Properties.MaxLength = 5;
            this.uxPortBox.SelectedIndexChanged += new System.EventHandler(this.PortBox_SelectedIndexChanged);
            this.uxPortBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PortBox_KeyPress);
            this.uxPortBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uxPortBox_KeyUp);
            this.uxPortBox.TextChanged += new System.EventHandler(this.PortBox_SelectedIndexChanged);
            // 
            // uxServerUrlBox
            // 
            resources.ApplyResources(this.uxServerUrlBox, "uxServerUrlBox");
            this.uxServerUrlBox.Name = "uxServerUrlBox";
            this.uxServerUrlBox.Properties.AutoComplete = false;
            this.uxServerUrlBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxServerUrlBox.SelectedIndexChanged += new System.EventHandler(this.ServerUrlBox_SelectedIndexChanged);
            this.uxServerUrlBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ServerUrlBox_KeyPress);
            this.uxServerUrlBox.TextChanged += new System.EventHandler(this.ServerUrlBox_TextChanged);
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.OptionsButton);
            this.uxBottomPanel.Controls.Add(this.cancelButton);
            this.uxBottomPanel.Controls.Add(this.OkButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxDefaultLookAndFeel
            // 
            this.uxDefaultLookAndFeel.LookAndFeel.SkinName = "FactorySrm Money Twins";
            // 
            // AksLoginHaspSRMForm
            // 
            this.AcceptButton = this.OkButton;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxMidPanel);
            this.Controls.Add(this.uxTopPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "Money Twins";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksLoginHaspSRMForm";
            this.ShowInTaskbar = true;
            this.Load += new System.EventHandler(this.AksLoginHaspSRMForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LoginPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPasswordBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            this.uxTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPicturePanel)).EndInit();
            this.uxPicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxUserNameBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMidPanel)).EndInit();
            this.uxMidPanel.ResumeLayout(false);
            this.uxMidPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPortBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxServerUrlBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region | Controls |

        private System.Windows.Forms.Label ServerUrlLable;
        private System.Windows.Forms.Label PortLable;
        private System.Windows.Forms.Label UserNameLable;
        private System.Windows.Forms.Label PasswordLable;
        private DevExpress.XtraEditors.SimpleButton OkButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton OptionsButton;
        private DevExpress.XtraEditors.TextEdit uxPasswordBox;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private DevExpress.XtraEditors.ComboBoxEdit uxUserNameBox;
        private DevExpress.XtraEditors.PanelControl uxMidPanel;
        private DevExpress.XtraEditors.PanelControl uxPicturePanel;
        private System.Windows.Forms.PictureBox LoginPicture;
        private DevExpress.XtraEditors.ComboBoxEdit uxServerUrlBox;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.LookAndFeel.DefaultLookAndFeel uxDefaultLookAndFeel;
        private DevExpress.XtraEditors.ComboBoxEdit uxPortBox;
        private System.Windows.Forms.Label uxHintLabel;

        #endregion
    }
}

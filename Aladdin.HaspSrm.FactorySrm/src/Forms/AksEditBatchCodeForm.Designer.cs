using DevExpress.XtraEditors;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    partial class AksEditBatchCodeForm
    {
        private readonly System.ComponentModel.Container components = null;

        #region Windows Form Designer generated code
        private  void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksEditBatchCodeForm));
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxDescriptionTextBox = new DevExpress.XtraEditors.MemoEdit();
            this.uxBatchNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxBatchCodeRefTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxAddresLabel = new System.Windows.Forms.Label();
            this.uxBatchNameLabel = new System.Windows.Forms.Label();
            this.uxBatchCodeRefLabel = new System.Windows.Forms.Label();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxOkButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescriptionTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchCodeRefTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxDescriptionTextBox);
            this.uxTopPanel.Controls.Add(this.uxBatchNameTextEdit);
            this.uxTopPanel.Controls.Add(this.uxBatchCodeRefTextEdit);
            this.uxTopPanel.Controls.Add(this.uxAddresLabel);
            this.uxTopPanel.Controls.Add(this.uxBatchNameLabel);
            this.uxTopPanel.Controls.Add(this.uxBatchCodeRefLabel);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxDescriptionTextBox
            // 
            resources.ApplyResources(this.uxDescriptionTextBox, "uxDescriptionTextBox");
            this.uxDescriptionTextBox.Name = "uxDescriptionTextBox";
            this.uxDescriptionTextBox.Properties.MaxLength = 250;
            this.uxDescriptionTextBox.TextChanged += new System.EventHandler(this.uxDescriptionTextBox_TextChanged);
            // 
            // uxBatchNameTextEdit
            // 
            resources.ApplyResources(this.uxBatchNameTextEdit, "uxBatchNameTextEdit");
            this.uxBatchNameTextEdit.Name = "uxBatchNameTextEdit";
            this.uxBatchNameTextEdit.Properties.MaxLength = 50;
            this.uxBatchNameTextEdit.TextChanged += new System.EventHandler(this.uxBatchNameTextEdit_TextChanged);
            // 
            // uxBatchCodeRefTextEdit
            // 
            resources.ApplyResources(this.uxBatchCodeRefTextEdit, "uxBatchCodeRefTextEdit");
            this.uxBatchCodeRefTextEdit.Name = "uxBatchCodeRefTextEdit";
            // 
            // uxAddresLabel
            // 
            resources.ApplyResources(this.uxAddresLabel, "uxAddresLabel");
            this.uxAddresLabel.Name = "uxAddresLabel";
            // 
            // uxBatchNameLabel
            // 
            resources.ApplyResources(this.uxBatchNameLabel, "uxBatchNameLabel");
            this.uxBatchNameLabel.ForeColor = System.Drawing.Color.Black;
            this.uxBatchNameLabel.Name = "uxBatchNameLabel";
            // 
            // uxBatchCodeRefLabel
            // 
            resources.ApplyResources(this.uxBatchCodeRefLabel, "uxBatchCodeRefLabel");
            this.uxBatchCodeRefLabel.Name = "uxBatchCodeRefLabel";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.CausesValidation = false;
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxOkButton);
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.EditBatchCode;
            // 
            // uxOkButton
            // 
            resources.ApplyResources(this.uxOkButton, "uxOkButton");
            this.uxOkButton.Name = "uxOkButton";
            this.uxOkButton.Click += new System.EventHandler(this.uxOkButton_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.CausesValidation = false;
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // AksEditBatchCodeForm
            // 
            this.AcceptButton = this.uxOkButton;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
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
            this.Name = "AksEditBatchCodeForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            this.uxTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDescriptionTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchCodeRefTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label uxAddresLabel;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxAksHelpButton;
        private System.Windows.Forms.Label uxBatchCodeRefLabel;
        private DevExpress.XtraEditors.TextEdit uxBatchCodeRefTextEdit;
        private System.Windows.Forms.Label uxBatchNameLabel;
        private DevExpress.XtraEditors.TextEdit uxBatchNameTextEdit;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraEditors.MemoEdit uxDescriptionTextBox;
        private DevExpress.XtraEditors.SimpleButton uxOkButton;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
    }
}

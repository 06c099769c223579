namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    partial class AksProduceKeysForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                typeof (AksProduceKeysForm));
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxKeyInfoPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxValidTypesPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksHaspKeysIndicatorBar = new Aladdin.CustomControls.AksHaspKeysIndicatorBar();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.uxRemainingLabel = new System.Windows.Forms.Label();
            this.uxRemainingValueLabel = new System.Windows.Forms.Label();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.uxBurnedLabel = new System.Windows.Forms.Label();
            this.uxBurnedValueLabel = new System.Windows.Forms.Label();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.uxOrderedLabel = new System.Windows.Forms.Label();
            this.uxOrderedValueLabel = new System.Windows.Forms.Label();
            this.uxValidTypesLabel = new System.Windows.Forms.Label();
            this.uxAksProduceOrderInfoControl =
                new Aladdin.HaspSrm.FactorySrm.Controls.PrilerenProduceOrderInfoControl();
            this.uxBurnNowButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxProduceLaterButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxDoneButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxInsertKeyPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxInsertKeyLabel = new Aladdin.HaspSrm.FactorySrm.Controls.AksMultiLableControl();
            this.uxBurnStatusImage = new DevExpress.XtraEditors.PictureEdit();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxProductionComment = new DevExpress.XtraEditors.TextEdit();
            this.uxBurnCommentTitleLabel = new System.Windows.Forms.Label();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxKeyProductionPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxBurnKeyPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxBurningKeyValueLabel = new System.Windows.Forms.Label();
            this.uxBurningProgressBar = new Aladdin.HaspSrm.FactorySrm.Controls.PrilerenProgressBarControl();
            this.uxTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize) (this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxKeyInfoPanel)).BeginInit();
            this.uxKeyInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxValidTypesPanel)).BeginInit();
            this.uxValidTypesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxInsertKeyPanel)).BeginInit();
            this.uxInsertKeyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxBurnStatusImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxProductionComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxKeyProductionPanel)).BeginInit();
            this.uxKeyProductionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxBurnKeyPanel)).BeginInit();
            this.uxBurnKeyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxBurningProgressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxKeyInfoPanel);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxKeyInfoPanel
            // 
            this.uxKeyInfoPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.uxKeyInfoPanel.Appearance.BackColor2 = System.Drawing.Color.White;
            this.uxKeyInfoPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.uxKeyInfoPanel.Appearance.Options.UseBackColor = true;
            this.uxKeyInfoPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.uxKeyInfoPanel.Controls.Add(this.uxValidTypesPanel);
            this.uxKeyInfoPanel.Controls.Add(this.panelControl3);
            this.uxKeyInfoPanel.Controls.Add(this.panelControl2);
            this.uxKeyInfoPanel.Controls.Add(this.panelControl1);
            this.uxKeyInfoPanel.Controls.Add(this.uxValidTypesLabel);
            this.uxKeyInfoPanel.Controls.Add(this.uxAksProduceOrderInfoControl);
            resources.ApplyResources(this.uxKeyInfoPanel, "uxKeyInfoPanel");
            this.uxKeyInfoPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxKeyInfoPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxKeyInfoPanel.Name = "uxKeyInfoPanel";
            // 
            // uxValidTypesPanel
            // 
            this.uxValidTypesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.uxValidTypesPanel.Controls.Add(this.uxAksHaspKeysIndicatorBar);
            resources.ApplyResources(this.uxValidTypesPanel, "uxValidTypesPanel");
            this.uxValidTypesPanel.Name = "uxValidTypesPanel";
            // 
            // uxAksHaspKeysIndicatorBar
            // 
            resources.ApplyResources(this.uxAksHaspKeysIndicatorBar, "uxAksHaspKeysIndicatorBar");
            this.uxAksHaspKeysIndicatorBar.Name = "uxAksHaspKeysIndicatorBar";
            this.uxAksHaspKeysIndicatorBar.TabStop = false;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.uxRemainingLabel);
            this.panelControl3.Controls.Add(this.uxRemainingValueLabel);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // uxRemainingLabel
            // 
            resources.ApplyResources(this.uxRemainingLabel, "uxRemainingLabel");
            this.uxRemainingLabel.Name = "uxRemainingLabel";
            // 
            // uxRemainingValueLabel
            // 
            this.uxRemainingValueLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxRemainingValueLabel, "uxRemainingValueLabel");
            this.uxRemainingValueLabel.Name = "uxRemainingValueLabel";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.uxBurnedLabel);
            this.panelControl2.Controls.Add(this.uxBurnedValueLabel);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // uxBurnedLabel
            // 
            resources.ApplyResources(this.uxBurnedLabel, "uxBurnedLabel");
            this.uxBurnedLabel.Name = "uxBurnedLabel";
            // 
            // uxBurnedValueLabel
            // 
            this.uxBurnedValueLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxBurnedValueLabel, "uxBurnedValueLabel");
            this.uxBurnedValueLabel.Name = "uxBurnedValueLabel";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.uxOrderedLabel);
            this.panelControl1.Controls.Add(this.uxOrderedValueLabel);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // uxOrderedLabel
            // 
            resources.ApplyResources(this.uxOrderedLabel, "uxOrderedLabel");
            this.uxOrderedLabel.Name = "uxOrderedLabel";
            // 
            // uxOrderedValueLabel
            // 
            this.uxOrderedValueLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxOrderedValueLabel, "uxOrderedValueLabel");
            this.uxOrderedValueLabel.Name = "uxOrderedValueLabel";
            // 
            // uxValidTypesLabel
            // 
            this.uxValidTypesLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxValidTypesLabel, "uxValidTypesLabel");
            this.uxValidTypesLabel.Name = "uxValidTypesLabel";
            // 
            // uxAksProduceOrderInfoControl
            // 
            this.uxAksProduceOrderInfoControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxAksProduceOrderInfoControl.Appearance.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                    ((byte) (177)));
            this.uxAksProduceOrderInfoControl.Appearance.Options.UseBackColor = true;
            this.uxAksProduceOrderInfoControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.uxAksProduceOrderInfoControl, "uxAksProduceOrderInfoControl");
            this.uxAksProduceOrderInfoControl.LookAndFeel.SkinName = "FactorySrm Money Twins";
            this.uxAksProduceOrderInfoControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxAksProduceOrderInfoControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxAksProduceOrderInfoControl.Name = "uxAksProduceOrderInfoControl";
            this.uxAksProduceOrderInfoControl.OpenOrderText = "Open Order";
            this.uxAksProduceOrderInfoControl.OrderComment = "";
            this.uxAksProduceOrderInfoControl.OrderRef = "";
            this.uxAksProduceOrderInfoControl.OrderTypeImage = null;
            this.uxAksProduceOrderInfoControl.OrderTypeText = "order-type";
            // 
            // uxBurnNowButton
            // 
            this.uxBurnNowButton.Image = ((System.Drawing.Image) (resources.GetObject("uxBurnNowButton.Image")));
            resources.ApplyResources(this.uxBurnNowButton, "uxBurnNowButton");
            this.uxBurnNowButton.Name = "uxBurnNowButton";
            this.uxBurnNowButton.Click += new System.EventHandler(this.uxBurnNowButton_Click);
            // 
            // uxProduceLaterButton
            // 
            this.uxProduceLaterButton.Image = ((System.Drawing.Image) (resources.GetObject("uxProduceLaterButton.Image")));
            resources.ApplyResources(this.uxProduceLaterButton, "uxProduceLaterButton");
            this.uxProduceLaterButton.Name = "uxProduceLaterButton";
            this.uxProduceLaterButton.Click += new System.EventHandler(this.uxProduceLaterButton_Click);
            // 
            // uxDoneButton
            // 
            this.uxDoneButton.Image = ((System.Drawing.Image) (resources.GetObject("uxDoneButton.Image")));
            resources.ApplyResources(this.uxDoneButton, "uxDoneButton");
            this.uxDoneButton.Name = "uxDoneButton";
            this.uxDoneButton.Click += new System.EventHandler(this.uxDoneButton_Click);
            // 
            // uxInsertKeyPanel
            // 
            resources.ApplyResources(this.uxInsertKeyPanel, "uxInsertKeyPanel");
            this.uxInsertKeyPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxInsertKeyPanel.Appearance.Options.UseBackColor = true;
            this.uxInsertKeyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxInsertKeyPanel.Controls.Add(this.uxInsertKeyLabel);
            this.uxInsertKeyPanel.Controls.Add(this.uxBurnStatusImage);
            this.uxInsertKeyPanel.Name = "uxInsertKeyPanel";
            // 
            // uxInsertKeyLabel
            // 
            resources.ApplyResources(this.uxInsertKeyLabel, "uxInsertKeyLabel");
            this.uxInsertKeyLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxInsertKeyLabel.Appearance.Options.UseBackColor = true;
            this.uxInsertKeyLabel.LabelsNumber = 5;
            this.uxInsertKeyLabel.LabelsStyle = Aladdin.HaspSrm.FactorySrm.Controls.AksMultiLabelControlStyle.SECOND_AND_FIFTH_BOLD;
            this.uxInsertKeyLabel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxInsertKeyLabel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxInsertKeyLabel.Name = "uxInsertKeyLabel";
            // 
            // uxBurnStatusImage
            // 
            resources.ApplyResources(this.uxBurnStatusImage, "uxBurnStatusImage");
            this.uxBurnStatusImage.Name = "uxBurnStatusImage";
            this.uxBurnStatusImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxBurnStatusImage.Properties.Appearance.Options.UseBackColor = true;
            this.uxBurnStatusImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBurnStatusImage.Properties.ShowMenu = false;
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxProductionComment);
            this.uxBottomPanel.Controls.Add(this.uxBurnCommentTitleLabel);
            this.uxBottomPanel.Controls.Add(this.uxBurnNowButton);
            this.uxBottomPanel.Controls.Add(this.uxDoneButton);
            this.uxBottomPanel.Controls.Add(this.uxProduceLaterButton);
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Controls.Add(this.uxKeyProductionPanel);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxProductionComment
            // 
            resources.ApplyResources(this.uxProductionComment, "uxProductionComment");
            this.uxProductionComment.Name = "uxProductionComment";
            this.uxProductionComment.Properties.MaxLength = 128;
            // 
            // uxBurnCommentTitleLabel
            // 
            resources.ApplyResources(this.uxBurnCommentTitleLabel, "uxBurnCommentTitleLabel");
            this.uxBurnCommentTitleLabel.Name = "uxBurnCommentTitleLabel";
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Utilities.AksHelpTopicIDMapper.HelpTopicID.ProduceHLKeys;
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Image = ((System.Drawing.Image) (resources.GetObject("uxCancelButton.Image")));
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Click += new System.EventHandler(this.uxCancelButton_Click);
            // 
            // uxKeyProductionPanel
            // 
            this.uxKeyProductionPanel.Appearance.BackColor2 = System.Drawing.Color.White;
            this.uxKeyProductionPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.uxKeyProductionPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.uxKeyProductionPanel.Controls.Add(this.uxInsertKeyPanel);
            this.uxKeyProductionPanel.Controls.Add(this.uxBurnKeyPanel);
            resources.ApplyResources(this.uxKeyProductionPanel, "uxKeyProductionPanel");
            this.uxKeyProductionPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.uxKeyProductionPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxKeyProductionPanel.Name = "uxKeyProductionPanel";
            // 
            // uxBurnKeyPanel
            // 
            resources.ApplyResources(this.uxBurnKeyPanel, "uxBurnKeyPanel");
            this.uxBurnKeyPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxBurnKeyPanel.Appearance.BackColor2 = System.Drawing.Color.White;
            this.uxBurnKeyPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.uxBurnKeyPanel.Appearance.Options.UseBackColor = true;
            this.uxBurnKeyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBurnKeyPanel.Controls.Add(this.uxBurningKeyValueLabel);
            this.uxBurnKeyPanel.Controls.Add(this.uxBurningProgressBar);
            this.uxBurnKeyPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxBurnKeyPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxBurnKeyPanel.Name = "uxBurnKeyPanel";
            // 
            // uxBurningKeyValueLabel
            // 
            resources.ApplyResources(this.uxBurningKeyValueLabel, "uxBurningKeyValueLabel");
            this.uxBurningKeyValueLabel.Name = "uxBurningKeyValueLabel";
            // 
            // uxBurningProgressBar
            // 
            resources.ApplyResources(this.uxBurningProgressBar, "uxBurningProgressBar");
            this.uxBurningProgressBar.Name = "uxBurningProgressBar";
            this.uxBurningProgressBar.Properties.MarqueeAnimationSpeed = 50;
            this.uxBurningProgressBar.UseWaitCursor = true;
            // 
            // uxTimer
            // 
            this.uxTimer.Interval = 10;
            this.uxTimer.Tick += new System.EventHandler(this.uxTimer_Tick);
            // 
            // AksProduceKeysForm
            // 
            this.AcceptButton = this.uxDoneButton;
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
            this.Name = "AksProduceKeysForm";
            ((System.ComponentModel.ISupportInitialize) (this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.uxKeyInfoPanel)).EndInit();
            this.uxKeyInfoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.uxValidTypesPanel)).EndInit();
            this.uxValidTypesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.uxInsertKeyPanel)).EndInit();
            this.uxInsertKeyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.uxBurnStatusImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.uxBottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxProductionComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxKeyProductionPanel)).EndInit();
            this.uxKeyProductionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.uxBurnKeyPanel)).EndInit();
            this.uxBurnKeyPanel.ResumeLayout(false);
            this.uxBurnKeyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxBurningProgressBar.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private Aladdin.CustomControls.AksHaspKeysIndicatorBar uxAksHaspKeysIndicatorBar;
        private Controls.AksHelpButton uxAksHelpButton;
        private Controls.PrilerenProduceOrderInfoControl uxAksProduceOrderInfoControl;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private System.Windows.Forms.Label uxBurnCommentTitleLabel;
        private System.Windows.Forms.Label uxBurnedLabel;
        private System.Windows.Forms.Label uxBurnedValueLabel;
        private System.Windows.Forms.Label uxBurningKeyValueLabel;
        private Controls.PrilerenProgressBarControl uxBurningProgressBar;
        private DevExpress.XtraEditors.PanelControl uxBurnKeyPanel;
        private DevExpress.XtraEditors.SimpleButton uxBurnNowButton;
        private DevExpress.XtraEditors.PictureEdit uxBurnStatusImage;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraEditors.SimpleButton uxDoneButton;
        private Controls.AksMultiLableControl uxInsertKeyLabel;
        private DevExpress.XtraEditors.PanelControl uxInsertKeyPanel;
        private DevExpress.XtraEditors.PanelControl uxKeyInfoPanel;
        private DevExpress.XtraEditors.PanelControl uxKeyProductionPanel;
        private System.Windows.Forms.Label uxOrderedLabel;
        private System.Windows.Forms.Label uxOrderedValueLabel;
        private DevExpress.XtraEditors.SimpleButton uxProduceLaterButton;
        private DevExpress.XtraEditors.TextEdit uxProductionComment;
        private System.Windows.Forms.Label uxRemainingLabel;
        private System.Windows.Forms.Label uxRemainingValueLabel;
        private System.Windows.Forms.Timer uxTimer;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private System.Windows.Forms.Label uxValidTypesLabel;
        private DevExpress.XtraEditors.PanelControl uxValidTypesPanel;
    }
}

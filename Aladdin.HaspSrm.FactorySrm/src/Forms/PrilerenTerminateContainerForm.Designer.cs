using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.Resources.ZenneLor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public class PrilerenTerminateContainerForm : AksForm
    {
        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer          components;
        private DevExpress.XtraEditors.PanelControl       uxUpperPanel;
        private System.Windows.Forms.PictureBox           uxPicture;
        private DevExpress.XtraEditors.PanelControl       uxButtomPanel;
        private DevExpress.XtraEditors.SimpleButton       uxCancelButton;
        private DevExpress.XtraEditors.SimpleButton       uxGenerateButton;
        private AksHelpButton                             uxPrilerenHelpButton;
        private Label                                     uxOutputDirectoryLabel;
        private DevExpress.XtraEditors.ButtonEdit         uxOutputDirectoryButtonEdit;
        private DevExpress.XtraEditors.LabelControl       uxErrorMsgLabel;
        private readonly AksXtraTextEditCustomValidator  _outputDirectoryValidator;
        private CancelEventHandler                        _generateButtonClickEvent;
        private ButtonPressedEventHandler                 _outputDirectoryButtonClickEvent;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenTerminateContainerForm));
            this.uxUpperPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxErrorMsgLabel = new DevExpress.XtraEditors.LabelControl();
            this.uxGenerateButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxOutputDirectoryLabel = new System.Windows.Forms.Label();
            this.uxOutputDirectoryButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.uxPicture = new System.Windows.Forms.PictureBox();
            this.uxButtomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxPrilerenHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxUpperPanel)).BeginInit();
            this.uxUpperPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOutputDirectoryButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxButtomPanel)).BeginInit();
            this.uxButtomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxUpperPanel
            // 
            this.uxUpperPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxUpperPanel.Controls.Add(this.uxErrorMsgLabel);
            this.uxUpperPanel.Controls.Add(this.uxGenerateButton);
            this.uxUpperPanel.Controls.Add(this.uxOutputDirectoryLabel);
            this.uxUpperPanel.Controls.Add(this.uxOutputDirectoryButtonEdit);
            this.uxUpperPanel.Controls.Add(this.uxPicture);
            resources.ApplyResources(this.uxUpperPanel, "uxUpperPanel");
            this.uxUpperPanel.Name = "uxUpperPanel";
            // 
            // uxErrorMsgLabel
            // 
            this.uxErrorMsgLabel.Appearance.Options.UseForeColor = true;
            this.uxErrorMsgLabel.Appearance.Options.UseTextOptions = true;
            this.uxErrorMsgLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.uxErrorMsgLabel, "uxErrorMsgLabel");
            this.uxErrorMsgLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.uxErrorMsgLabel.Name = "uxErrorMsgLabel";
            // 
            // uxGenerateButton
            // 
            resources.ApplyResources(this.uxGenerateButton, "uxGenerateButton");
            this.uxGenerateButton.Image = ((System.Drawing.Image)(resources.GetObject("uxGenerateButton.Image")));
            this.uxGenerateButton.Name = "uxGenerateButton";
            this.uxGenerateButton.Click += new System.EventHandler(this.uxGenerateButton_Click);
            // 
            // uxOutputDirectoryLabel
            // 
            resources.ApplyResources(this.uxOutputDirectoryLabel, "uxOutputDirectoryLabel");
            this.uxOutputDirectoryLabel.Name = "uxOutputDirectoryLabel";
            // 
            // uxOutputDirectoryButtonEdit
            // 
            resources.ApplyResources(this.uxOutputDirectoryButtonEdit, "uxOutputDirectoryButtonEdit");
            this.uxOutputDirectoryButtonEdit.Name = "uxOutputDirectoryButtonEdit";
            this.uxOutputDirectoryButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxOutputDirectoryButtonEdit.Properties.MaxLength = 256;
            this.uxOutputDirectoryButtonEdit.Properties.ReadOnly = true;
            this.uxOutputDirectoryButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxOutputDirectoryButtonEdit_ButtonClick);
            // 
            // uxPicture
            // 
            this.uxPicture.CausesValidation = false;
            resources.ApplyResources(this.uxPicture, "uxPicture");
            this.uxPicture.Name = "uxPicture";
            this.uxPicture.TabStop = false;
            // 
            // uxButtomPanel
            // 
            this.uxButtomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxButtomPanel.Controls.Add(this.uxPrilerenHelpButton);
            this.uxButtomPanel.Controls.Add(this.uxCancelButton);
            resources.ApplyResources(this.uxButtomPanel, "uxButtomPanel");
            this.uxButtomPanel.Name = "uxButtomPanel";
            // 
            // uxPrilerenHelpButton
            // 
            resources.ApplyResources(this.uxPrilerenHelpButton, "uxPrilerenHelpButton");
            this.uxPrilerenHelpButton.Name = "uxPrilerenHelpButton";
            this.uxPrilerenHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.ClearKey;
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCancelButton.Image")));
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // PrilerenTerminateContainerForm
            // 
            this.AcceptButton = this.uxGenerateButton;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.CancelButton = this.uxCancelButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uxButtomPanel);
            this.Controls.Add(this.uxUpperPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrilerenTerminateContainerForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxUpperPanel)).EndInit();
            this.uxUpperPanel.ResumeLayout(false);
            this.uxUpperPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxOutputDirectoryButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxButtomPanel)).EndInit();
            this.uxButtomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Events

        public event CancelEventHandler GenerateButtonClick
        {
            add { _generateButtonClickEvent += value; }
            remove { _generateButtonClickEvent -= value; }
        }

        public event ButtonPressedEventHandler OutputDirectoryButtonClick
        {
            add { _outputDirectoryButtonClickEvent += value; }
            remove { _outputDirectoryButtonClickEvent -= value; }
        }

        #endregion

        #region Constructor

        public PrilerenTerminateContainerForm()
        {
            InitializeComponent();
            _outputDirectoryValidator = new AksXtraTextEditCustomValidator(this, uxOutputDirectoryButtonEdit,
                                                                           UpdateAllControls);
            _outputDirectoryValidator.Required = true;
            uxPicture.Image = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.NetKey);
        }

        #endregion

        #region Properties

        public string ErrorMessage
        {
            set { uxErrorMsgLabel.Text = value; }
        }

        public string PathToV2C

        {
            set { uxOutputDirectoryButtonEdit.Text = value; }
        }

        #endregion

        #region Event Handling Methods

        private void uxGenerateButton_Click(object sender, EventArgs e)
        {
            if (_generateButtonClickEvent != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                _generateButtonClickEvent(this, args);
                if (!args.Cancel)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void uxOutputDirectoryButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (_outputDirectoryButtonClickEvent != null)
                _outputDirectoryButtonClickEvent(this, e);
        }

        #endregion

        #region Private Methods

        private void UpdateAllControls()
        {
            bool valid = _outputDirectoryValidator.Valid;

            uxGenerateButton.Enabled = valid;
        }

        #endregion
    }
}

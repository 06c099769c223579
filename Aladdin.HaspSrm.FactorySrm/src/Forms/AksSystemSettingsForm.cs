/*
 * Shows a three-tab settings dialog: reports font and interface language, SMTP mail settings, and
 * a distribution channel switch. The form stores nothing itself; host code reads and writes values
 * through the public properties and subscribes to the events that the Save, Test and Switch
 * buttons raise. The save events carry CancelEventArgs, and the matching save button is disabled
 * only when no handler sets Cancel. The font picker is a popup edit holding a list of installed
 * font families with previews. Picking a family sets an 11-point font on the sample label and
 * writes its name back into the edit, which re-enables the font save button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Drawing.Drawing2D;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// AksSystemSettingsForm
    /// </summary>
    // ReSharper disable once ClassNeverInstantiated.Global
    public class AksSystemSettingsForm : AksForm
    {
        /// <summary>
        /// Passed to SetActiveTab to choose which tab page is shown.
        /// </summary>
        public enum SystemSettingsActiveTab
        {
            General,
            Smtp,
            DC
        }

        #region InitializeComponent

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only during an explicit Dispose, not during
            // finalization.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (AksSystemSettingsForm));
            this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxTabControlSystemSettings = new DevExpress.XtraTab.XtraTabControl();
            this.uxTabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.uxGroupControlReportsFont = new DevExpress.XtraEditors.GroupControl();
            this.uxButtonSaveFont = new DevExpress.XtraEditors.SimpleButton();
            this.uxFontLabel = new System.Windows.Forms.Label();
            this.uxPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.uxPopupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.uxImageListBoxFont = new DevExpress.XtraEditors.ImageListBoxControl();
            this.uxLabelControlSample = new DevExpress.XtraEditors.LabelControl();
            this.uxGroupControlLanguage = new DevExpress.XtraEditors.GroupControl();
            this.uxUserInterfaceLanguageLabel = new System.Windows.Forms.Label();
            this.uxComboBoxLanguage = new DevExpress.XtraEditors.LookUpEdit();
            this.uxTabPageSMTP = new DevExpress.XtraTab.XtraTabPage();
            this.uxDefineGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxButtonSaveSMTP = new DevExpress.XtraEditors.SimpleButton();
            this.uxSenderTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxSenderLabel = new System.Windows.Forms.Label();
            this.uxSMTPGatewayLable = new System.Windows.Forms.Label();
            this.uxUseSMTPAuthCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.uxUserNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxSMTPGatewayTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxUserNameLable = new System.Windows.Forms.Label();
            this.uxPasswordLable = new System.Windows.Forms.Label();
            this.uxTestGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxToLabel = new System.Windows.Forms.Label();
            this.uxToTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.uxTestButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxTabPageDistributionChannel = new DevExpress.XtraTab.XtraTabPage();
            this.uxDCPictureEditUnchecked = new DevExpress.XtraEditors.PictureEdit();
            this.uxSwitchDistributionChannelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxSwitchDistributionChannelLabel = new System.Windows.Forms.Label();
            this.uxDCPictureEditChecked = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControlSystemSettings)).BeginInit();
            this.uxTabControlSystemSettings.SuspendLayout();
            this.uxTabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroupControlReportsFont)).BeginInit();
            this.uxGroupControlReportsFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainerControl)).BeginInit();
            this.uxPopupContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxImageListBoxFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroupControlLanguage)).BeginInit();
            this.uxGroupControlLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxComboBoxLanguage.Properties)).BeginInit();
            this.uxTabPageSMTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDefineGroup)).BeginInit();
            this.uxDefineGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSenderTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseSMTPAuthCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUserNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSMTPGatewayTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPasswordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTestGroup)).BeginInit();
            this.uxTestGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxToTextEdit.Properties)).BeginInit();
            this.uxTabPageDistributionChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditUnchecked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditChecked.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.Controls.Add(this.uxBottomPanel);
            this.uxMainPanel.Controls.Add(this.uxTopPanel);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxButtonClose);
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxButtonClose
            // 
            this.uxButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.uxButtonClose, "uxButtonClose");
            this.uxButtonClose.Name = "uxButtonClose";
            this.uxButtonClose.Click += new System.EventHandler(this.uxButtonClose_Click);
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = AksHelpTopicIDMapper.HelpTopicID.SystemSettings;
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxTabControlSystemSettings);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxTabControlSystemSettings
            // 
            resources.ApplyResources(this.uxTabControlSystemSettings, "uxTabControlSystemSettings");
            this.uxTabControlSystemSettings.Name = "uxTabControlSystemSettings";
            this.uxTabControlSystemSettings.SelectedTabPage = this.uxTabPageGeneral;
            this.uxTabControlSystemSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.uxTabPageGeneral,
            this.uxTabPageSMTP,
            this.uxTabPageDistributionChannel});
            // 
            // uxTabPageGeneral
            // 
            this.uxTabPageGeneral.Controls.Add(this.uxGroupControlReportsFont);
            this.uxTabPageGeneral.Controls.Add(this.uxGroupControlLanguage);
            this.uxTabPageGeneral.Name = "uxTabPageGeneral";
            resources.ApplyResources(this.uxTabPageGeneral, "uxTabPageGeneral");
            // 
            // uxGroupControlReportsFont
            // 
            this.uxGroupControlReportsFont.Controls.Add(this.uxButtonSaveFont);
            this.uxGroupControlReportsFont.Controls.Add(this.uxFontLabel);
            this.uxGroupControlReportsFont.Controls.Add(this.uxPopupContainerEdit);
            this.uxGroupControlReportsFont.Controls.Add(this.uxPopupContainerControl);
            this.uxGroupControlReportsFont.Controls.Add(this.uxLabelControlSample);
            resources.ApplyResources(this.uxGroupControlReportsFont, "uxGroupControlReportsFont");
            this.uxGroupControlReportsFont.Name = "uxGroupControlReportsFont";
            // 
            // uxButtonSaveFont
            // 
            resources.ApplyResources(this.uxButtonSaveFont, "uxButtonSaveFont");
            this.uxButtonSaveFont.Name = "uxButtonSaveFont";
            this.uxButtonSaveFont.Click += new System.EventHandler(this.uxButtonSaveFont_Click);
            // 
            // uxFontLabel
            // 
            resources.ApplyResources(this.uxFontLabel, "uxFontLabel");
            this.uxFontLabel.Name = "uxFontLabel";
            // 
            // uxPopupContainerEdit
            // 
            resources.ApplyResources(this.uxPopupContainerEdit, "uxPopupContainerEdit");
            this.uxPopupContainerEdit.Name = "uxPopupContainerEdit";
            this.uxPopupContainerEdit.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uxPopupContainerEdit.Properties.Appearance.Options.UseBackColor = true;
            this.uxPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxPopupContainerEdit.Properties.PopupControl = this.uxPopupContainerControl;
            this.uxPopupContainerEdit.Properties.PopupSizeable = false;
            this.uxPopupContainerEdit.EditValueChanged += new System.EventHandler(this.uxPopupContainerEdit_EditValueChanged);
            this.uxPopupContainerEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.uxPopupContainerEdit_QueryResultValue);
            this.uxPopupContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.uxPopupContainerEdit_QueryPopUp);
            // 
            // uxPopupContainerControl
            // 
            this.uxPopupContainerControl.AllowDrop = true;
            this.uxPopupContainerControl.Controls.Add(this.uxImageListBoxFont);
            resources.ApplyResources(this.uxPopupContainerControl, "uxPopupContainerControl");
            this.uxPopupContainerControl.Name = "uxPopupContainerControl";
            // 
            // uxImageListBoxFont
            // 
            this.uxImageListBoxFont.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.uxImageListBoxFont, "uxImageListBoxFont");
            this.uxImageListBoxFont.ItemHeight = 16;
            this.uxImageListBoxFont.Name = "uxImageListBoxFont";
            this.uxImageListBoxFont.Click += new System.EventHandler(this.uxImageListBoxFont_Click);
            this.uxImageListBoxFont.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxImageListBoxFont_KeyDown);
            // 
            // uxLabelControlSample
            // 
            this.uxLabelControlSample.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.uxLabelControlSample.Appearance.Options.UseFont = true;
            this.uxLabelControlSample.Appearance.Options.UseTextOptions = true;
            this.uxLabelControlSample.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxLabelControlSample.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.uxLabelControlSample, "uxLabelControlSample");
            this.uxLabelControlSample.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.uxLabelControlSample.Name = "uxLabelControlSample";
            // 
            // uxGroupControlLanguage
            // 
            this.uxGroupControlLanguage.Controls.Add(this.uxUserInterfaceLanguageLabel);
            this.uxGroupControlLanguage.Controls.Add(this.uxComboBoxLanguage);
            resources.ApplyResources(this.uxGroupControlLanguage, "uxGroupControlLanguage");
            this.uxGroupControlLanguage.Name = "uxGroupControlLanguage";
            // 
            // uxUserInterfaceLanguageLabel
            // 
            resources.ApplyResources(this.uxUserInterfaceLanguageLabel, "uxUserInterfaceLanguageLabel");
            this.uxUserInterfaceLanguageLabel.Name = "uxUserInterfaceLanguageLabel";
            // 
            // uxComboBoxLanguage
            // 
            resources.ApplyResources(this.uxComboBoxLanguage, "uxComboBoxLanguage");
            this.uxComboBoxLanguage.Name = "uxComboBoxLanguage";
            this.uxComboBoxLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.uxComboBoxLanguage.Properties.NullText = resources.GetString("uxComboBoxLanguage.Properties.NullText");
            this.uxComboBoxLanguage.Properties.ReadOnly = true;
            this.uxComboBoxLanguage.Properties.ShowFooter = false;
            this.uxComboBoxLanguage.Properties.ShowHeader = false;
            // 
            // uxTabPageSMTP
            // 
            this.uxTabPageSMTP.Controls.Add(this.uxDefineGroup);
            this.uxTabPageSMTP.Controls.Add(this.uxTestGroup);
            this.uxTabPageSMTP.Name = "uxTabPageSMTP";
            resources.ApplyResources(this.uxTabPageSMTP, "uxTabPageSMTP");
            // 
            // uxDefineGroup
            // 
            this.uxDefineGroup.Controls.Add(this.uxButtonSaveSMTP);
            this.uxDefineGroup.Controls.Add(this.uxSenderTextEdit);
            this.uxDefineGroup.Controls.Add(this.uxSenderLabel);
            this.uxDefineGroup.Controls.Add(this.uxSMTPGatewayLable);
            this.uxDefineGroup.Controls.Add(this.uxUseSMTPAuthCheckEdit);
            this.uxDefineGroup.Controls.Add(this.uxUserNameTextEdit);
            this.uxDefineGroup.Controls.Add(this.uxSMTPGatewayTextEdit);
            this.uxDefineGroup.Controls.Add(this.uxPasswordTextEdit);
            this.uxDefineGroup.Controls.Add(this.uxUserNameLable);
            this.uxDefineGroup.Controls.Add(this.uxPasswordLable);
            resources.ApplyResources(this.uxDefineGroup, "uxDefineGroup");
            this.uxDefineGroup.Name = "uxDefineGroup";
            // 
            // uxButtonSaveSMTP
            // 
            resources.ApplyResources(this.uxButtonSaveSMTP, "uxButtonSaveSMTP");
            this.uxButtonSaveSMTP.Name = "uxButtonSaveSMTP";
            this.uxButtonSaveSMTP.Click += new System.EventHandler(this.uxButtonSave_Click);
            // 
            // uxSenderTextEdit
            // 
            resources.ApplyResources(this.uxSenderTextEdit, "uxSenderTextEdit");
            this.uxSenderTextEdit.Name = "uxSenderTextEdit";
            this.uxSenderTextEdit.EditValueChanged += new System.EventHandler(this.uxSenderTextEdit_EditValueChanged);
            // 
            // uxSenderLabel
            // 
            resources.ApplyResources(this.uxSenderLabel, "uxSenderLabel");
            this.uxSenderLabel.Name = "uxSenderLabel";
            // 
            // uxSMTPGatewayLable
            // 
            resources.ApplyResources(this.uxSMTPGatewayLable, "uxSMTPGatewayLable");
            this.uxSMTPGatewayLable.Name = "uxSMTPGatewayLable";
            // 
            // uxUseSMTPAuthCheckEdit
            // 
            resources.ApplyResources(this.uxUseSMTPAuthCheckEdit, "uxUseSMTPAuthCheckEdit");
            this.uxUseSMTPAuthCheckEdit.Name = "uxUseSMTPAuthCheckEdit";
            this.uxUseSMTPAuthCheckEdit.Properties.Caption = resources.GetString("uxUseSMTPAuthCheckEdit.Properties.Caption");
            this.uxUseSMTPAuthCheckEdit.CheckedChanged += new System.EventHandler(this.uxUseSMTPAuthCheckEdit_CheckedChanged);
            // 
            // uxUserNameTextEdit
            // 
            resources.ApplyResources(this.uxUserNameTextEdit, "uxUserNameTextEdit");
            this.uxUserNameTextEdit.Name = "uxUserNameTextEdit";
            this.uxUserNameTextEdit.Properties.MaxLength = 50;
            // 
            // uxSMTPGatewayTextEdit
            // 
            resources.ApplyResources(this.uxSMTPGatewayTextEdit, "uxSMTPGatewayTextEdit");
            this.uxSMTPGatewayTextEdit.Name = "uxSMTPGatewayTextEdit";
            this.uxSMTPGatewayTextEdit.Properties.MaxLength = 50;
            this.uxSMTPGatewayTextEdit.EditValueChanged += new System.EventHandler(this.uxSMTPGatewayTextEdit_EditValueChanged);
            // 
            // uxPasswordTextEdit
            // 
            resources.ApplyResources(this.uxPasswordTextEdit, "uxPasswordTextEdit");
            this.uxPasswordTextEdit.Name = "uxPasswordTextEdit";
            this.uxPasswordTextEdit.Properties.MaxLength = 50;
            // 
            // uxUserNameLable
            // 
            resources.ApplyResources(this.uxUserNameLable, "uxUserNameLable");
            this.uxUserNameLable.Name = "uxUserNameLable";
            // 
            // uxPasswordLable
            // 
            resources.ApplyResources(this.uxPasswordLable, "uxPasswordLable");
            this.uxPasswordLable.Name = "uxPasswordLable";
            // 
            // uxTestGroup
            // 
            this.uxTestGroup.Controls.Add(this.uxToLabel);
            this.uxTestGroup.Controls.Add(this.uxToTextEdit);
            this.uxTestGroup.Controls.Add(this.uxTestButton);
            resources.ApplyResources(this.uxTestGroup, "uxTestGroup");
            this.uxTestGroup.Name = "uxTestGroup";
            // 
            // uxToLabel
            // 
            resources.ApplyResources(this.uxToLabel, "uxToLabel");
            this.uxToLabel.Name = "uxToLabel";
            // 
            // uxToTextEdit
            // 
            resources.ApplyResources(this.uxToTextEdit, "uxToTextEdit");
            this.uxToTextEdit.Name = "uxToTextEdit";
            this.uxToTextEdit.EditValueChanged += new System.EventHandler(this.uxToTextEdit_EditValueChanged);
            // 
            // uxTestButton
            // 
            resources.ApplyResources(this.uxTestButton, "uxTestButton");
            this.uxTestButton.Name = "uxTestButton";
            this.uxTestButton.Click += new System.EventHandler(this.uxTestButton_Click);
            // 
            // uxTabPageDistributionChannel
            // 
            this.uxTabPageDistributionChannel.Controls.Add(this.uxDCPictureEditUnchecked);
            this.uxTabPageDistributionChannel.Controls.Add(this.uxSwitchDistributionChannelSimpleButton);
            this.uxTabPageDistributionChannel.Controls.Add(this.uxSwitchDistributionChannelLabel);
            this.uxTabPageDistributionChannel.Controls.Add(this.uxDCPictureEditChecked);
            this.uxTabPageDistributionChannel.Name = "uxTabPageDistributionChannel";
            resources.ApplyResources(this.uxTabPageDistributionChannel, "uxTabPageDistributionChannel");
            // 
            // uxDCPictureEditUnchecked
            // 
            resources.ApplyResources(this.uxDCPictureEditUnchecked, "uxDCPictureEditUnchecked");
            this.uxDCPictureEditUnchecked.Name = "uxDCPictureEditUnchecked";
            this.uxDCPictureEditUnchecked.Properties.AllowFocused = false;
            this.uxDCPictureEditUnchecked.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxDCPictureEditUnchecked.Properties.Appearance.Options.UseBackColor = true;
            this.uxDCPictureEditUnchecked.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxDCPictureEditUnchecked.Properties.ReadOnly = true;
            // 
            // uxSwitchDistributionChannelSimpleButton
            // 
            resources.ApplyResources(this.uxSwitchDistributionChannelSimpleButton, "uxSwitchDistributionChannelSimpleButton");
            this.uxSwitchDistributionChannelSimpleButton.Name = "uxSwitchDistributionChannelSimpleButton";
            this.uxSwitchDistributionChannelSimpleButton.Click += new System.EventHandler(this.uxSwitchDistributionChannelSimpleButton_Click);
            // 
            // uxSwitchDistributionChannelLabel
            // 
            resources.ApplyResources(this.uxSwitchDistributionChannelLabel, "uxSwitchDistributionChannelLabel");
            this.uxSwitchDistributionChannelLabel.Name = "uxSwitchDistributionChannelLabel";
            // 
            // uxDCPictureEditChecked
            // 
            resources.ApplyResources(this.uxDCPictureEditChecked, "uxDCPictureEditChecked");
            this.uxDCPictureEditChecked.Name = "uxDCPictureEditChecked";
            this.uxDCPictureEditChecked.Properties.AllowFocused = false;
            this.uxDCPictureEditChecked.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxDCPictureEditChecked.Properties.Appearance.Options.UseBackColor = true;
            this.uxDCPictureEditChecked.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxDCPictureEditChecked.Properties.ReadOnly = true;
            // 
            // AksSystemSettingsForm
            // 
            this.AcceptButton = this.uxButtonSaveSMTP;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uxMainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksSystemSettingsForm";
            this.Load += new System.EventHandler(this.AksSystemSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxTabControlSystemSettings)).EndInit();
            this.uxTabControlSystemSettings.ResumeLayout(false);
            this.uxTabPageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxGroupControlReportsFont)).EndInit();
            this.uxGroupControlReportsFont.ResumeLayout(false);
            this.uxGroupControlReportsFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPopupContainerControl)).EndInit();
            this.uxPopupContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxImageListBoxFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxGroupControlLanguage)).EndInit();
            this.uxGroupControlLanguage.ResumeLayout(false);
            this.uxGroupControlLanguage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxComboBoxLanguage.Properties)).EndInit();
            this.uxTabPageSMTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxDefineGroup)).EndInit();
            this.uxDefineGroup.ResumeLayout(false);
            this.uxDefineGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSenderTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUseSMTPAuthCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxUserNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSMTPGatewayTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPasswordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxTestGroup)).EndInit();
            this.uxTestGroup.ResumeLayout(false);
            this.uxTestGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxToTextEdit.Properties)).EndInit();
            this.uxTabPageDistributionChannel.ResumeLayout(false);
            this.uxTabPageDistributionChannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditUnchecked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxDCPictureEditChecked.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// These controls are created, parented and wired to their handlers in InitializeComponent,
        /// which also makes the SMTP save button the form's AcceptButton.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl uxMainPanel;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private DevExpress.XtraEditors.SimpleButton uxTestButton;
        private DevExpress.XtraEditors.TextEdit uxUserNameTextEdit;
        private DevExpress.XtraEditors.TextEdit uxPasswordTextEdit;
        private Label uxPasswordLable;
        private Label uxSMTPGatewayLable;
        private Label uxUserNameLable;
        private DevExpress.XtraEditors.TextEdit uxSMTPGatewayTextEdit;
        private DevExpress.XtraEditors.CheckEdit uxUseSMTPAuthCheckEdit;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private AksHelpButton uxAksHelpButton;
        private DevExpress.XtraEditors.SimpleButton uxButtonSaveSMTP;
        private DevExpress.XtraEditors.GroupControl uxDefineGroup;
        private DevExpress.XtraEditors.GroupControl uxTestGroup;
        private Label uxToLabel;
        private DevExpress.XtraEditors.TextEdit uxToTextEdit;
        private DevExpress.XtraEditors.TextEdit uxSenderTextEdit;
        private Label uxSenderLabel;
        private DevExpress.XtraTab.XtraTabControl uxTabControlSystemSettings;
        private DevExpress.XtraTab.XtraTabPage uxTabPageSMTP;
        private DevExpress.XtraTab.XtraTabPage uxTabPageDistributionChannel;
        private Label uxSwitchDistributionChannelLabel;
        private DevExpress.XtraEditors.SimpleButton uxSwitchDistributionChannelSimpleButton;
        private DevExpress.XtraEditors.PictureEdit uxDCPictureEditUnchecked;
        private DevExpress.XtraEditors.PictureEdit uxDCPictureEditChecked;
        private DevExpress.XtraEditors.SimpleButton uxButtonClose;
        private DevExpress.XtraTab.XtraTabPage uxTabPageGeneral;
        private DevExpress.XtraEditors.LabelControl uxLabelControlSample;
        private DevExpress.XtraEditors.PopupContainerEdit uxPopupContainerEdit;
        private System.Windows.Forms.Label uxFontLabel;
        private DevExpress.XtraEditors.LookUpEdit uxComboBoxLanguage;
        private System.Windows.Forms.Label uxUserInterfaceLanguageLabel;
        private DevExpress.XtraEditors.PopupContainerControl uxPopupContainerControl;
        private DevExpress.XtraEditors.ImageListBoxControl uxImageListBoxFont;
        private DevExpress.XtraEditors.GroupControl uxGroupControlReportsFont;
        private DevExpress.XtraEditors.GroupControl uxGroupControlLanguage;
        private DevExpress.XtraEditors.SimpleButton uxButtonSaveFont;


        #endregion

        #region .ctor


        /// <summary>
        /// The password edit masks its characters. Username and password edits get their Enabled
        /// state only from the auth checkbox's CheckedChanged handler.
        /// </summary>
        public AksSystemSettingsForm()
        {
            InitializeComponent();
            uxPasswordTextEdit.Properties.PasswordChar = '●';
            uxUseSMTPAuthCheckEdit.Checked = false;
        }

        #endregion

        #region Exposed Properties

        // ReSharper disable once InconsistentNaming
        public string SmtpServerAddress
        {
            // Each of these properties reads and writes the control text directly, so values are
            // not validated here; validation runs only when the SMTP save button is clicked.
            get { return uxSMTPGatewayTextEdit.Text; }
            set { uxSMTPGatewayTextEdit.Text = value; }
        }

        public string Sender
        {
            get { return uxSenderTextEdit.Text; }
            set { uxSenderTextEdit.Text = value; }
        }

        // ReSharper disable once InconsistentNaming
        public string SmtpServerUserName
        {
            get { return uxUserNameTextEdit.Text; }
            set { uxUserNameTextEdit.Text = value; }
        }

        // ReSharper disable once InconsistentNaming
        public string SmtpServerPassword
        {
            get { return uxPasswordTextEdit.Text; }
            set { uxPasswordTextEdit.Text = value; }
        }

        public string TestToEmail
        {
            get { return uxToTextEdit.Text; }
            set { uxToTextEdit.Text = value; }
        }

        // ReSharper disable once InconsistentNaming
        public bool SmtpServerUseAuth
        {
            get
            {
                return uxUseSMTPAuthCheckEdit.Checked;
            }
            set
            {
                // When this changes the checkbox from true to false, CheckedChanged clears the
                // username and password. A host should therefore set this before
                // SmtpServerUserName and SmtpServerPassword, or the credentials it just assigned
                // are wiped.
                uxUseSMTPAuthCheckEdit.Checked = value;
            }
        }
        #endregion


        #region Exposed Events

        /// <summary>
        /// Each public event is backed by a private delegate field through explicit add/remove
        /// accessors, and the button handlers below invoke that field.
        /// </summary>
        private CancelEventHandler _saveButtonClickEvent;
        public event CancelEventHandler SaveButtonClick
        {
            add { _saveButtonClickEvent += value; }
            remove { _saveButtonClickEvent -= value; }
        }

        private CancelEventHandler _saveGeneralButtonClickEvent;
        public event CancelEventHandler SaveGeneralButtonClick
        {
            add { _saveGeneralButtonClickEvent += value; }
            remove { _saveGeneralButtonClickEvent -= value; }
        }

        private EventHandler _testButtonClickEvent;
        public event EventHandler TestButtonClick
        {
            add { _testButtonClickEvent += value; }
            remove { _testButtonClickEvent -= value; }
        }

        private EventHandler _switchDistributionChannelButtonClickEvent;
        public event EventHandler SwitchDistributionChannelButtonClick
        {
            add { _switchDistributionChannelButtonClickEvent += value; }
            remove { _switchDistributionChannelButtonClickEvent -= value; }
        }

        #endregion

        #region Smtp

        private void uxTestButton_Click(object sender, EventArgs e)
        {
            // The null check covers the case where no host has subscribed; the click then does
            // nothing.
            if (_testButtonClickEvent != null)
            {
                _testButtonClickEvent(sender, e);
            }
        }

        private void uxButtonSave_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure, which shows an error box and
            // returns without raising the save event. The sender must match the email pattern and
            // contain no OtherLetter characters; gateway, username and password are then checked
            // for OtherLetter only.
            if (!AksRegExPatterns.IsRegExMatch(uxSenderTextEdit.Text, AksRegExPatterns.RegExPattern.ValidEmailAddress, false)
                || IfNonLatinic(uxSenderTextEdit.Text))
            {
                MessageBox.Show(AksToolbox.GetString(HaspSrmStringID.USER_PREFERENCES_SMTP_Invalid_Sender_Mail), AksToolbox.GetString(HaspSrmStringID.USER_PREFERENCES_SMTP_Error_Title),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (IfNonLatinic(uxSMTPGatewayTextEdit.Text))
            {
                MessageBox.Show(AksToolbox.GetString(HaspSrmStringID.USER_PREFERENCES_SMTP_Invalid_SMTP_Gateway), AksToolbox.GetString(HaspSrmStringID.USER_PREFERENCES_SMTP_Error_Title),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (IfNonLatinic(uxUserNameTextEdit.Text))
            {
                MessageBox.Show(AksToolbox.GetString(HaspSrmStringID.USER_PREFERENCES_SMTP_Invalid_UserName), AksToolbox.GetString(HaspSrmStringID.USER_PREFERENCES_SMTP_Error_Title),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (IfNonLatinic(uxPasswordTextEdit.Text))
            {
                MessageBox.Show(AksToolbox.GetString(HaspSrmStringID.USER_PREFERENCES_SMTP_Invalid_Password), AksToolbox.GetString(HaspSrmStringID.USER_PREFERENCES_SMTP_Error_Title),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With no subscriber the button stays enabled. A handler that sets Cancel also leaves
            // it enabled so the user can correct the values and retry.
            if (_saveButtonClickEvent != null)
            {
                var arg = new System.ComponentModel.CancelEventArgs();
                _saveButtonClickEvent(this, arg);
                if (!arg.Cancel)
                    uxButtonSaveSMTP.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true at the first character in the Unicode OtherLetter category, such as CJK
        /// ideographs or Hebrew and Arabic letters. Latin (including accented), Greek and Cyrillic
        /// letters are uppercase or lowercase letters and pass. For example, "smtp.host" gives
        /// false, "a中" gives true, and an empty string gives false.
        /// </summary>
        private static bool IfNonLatinic(IEnumerable<char> text)
        {
            foreach (var c in text)
            {
                var unicodeCategory = char.GetUnicodeCategory(c);
                if (unicodeCategory != UnicodeCategory.OtherLetter)
                    continue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The credential labels and edits follow the checkbox. Unchecking also empties both
        /// credentials through the properties, so the values read afterwards are empty strings.
        /// </summary>
        private void uxUseSMTPAuthCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            uxUserNameLable.Enabled = uxUseSMTPAuthCheckEdit.Checked;
            uxUserNameTextEdit.Enabled = uxUseSMTPAuthCheckEdit.Checked;
            uxPasswordLable.Enabled = uxUseSMTPAuthCheckEdit.Checked;
            uxPasswordTextEdit.Enabled = uxUseSMTPAuthCheckEdit.Checked;
            if(uxUseSMTPAuthCheckEdit.Checked) return;

            SmtpServerUserName = string.Empty;
            SmtpServerPassword = string.Empty;
        }


        private void uxSMTPGatewayTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The sender handler sets these same two controls from its own field alone. Their
            // state therefore reflects whichever of the gateway or sender edits changed last.
            uxTestGroup.Enabled = uxSMTPGatewayTextEdit.Text != string.Empty;
            uxButtonSaveSMTP.Enabled = uxSMTPGatewayTextEdit.Text != string.Empty;
        }

        private void uxToTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateTestControls();
        }

        /// <summary>
        /// The Test button depends only on the recipient text. Its group's Enabled state is driven
        /// separately by the gateway and sender edits, so both conditions must hold before a test
        /// can be clicked.
        /// </summary>
        private void UpdateTestControls()
        {
            uxTestButton.Enabled = uxToTextEdit.Text != string.Empty;
        }

        #endregion

        /// <summary>
        /// The form does not change its own distribution-channel display here. The host is expected
        /// to call SetSwitchDistributionChannelButton and SetSwitchDistributionChannelPicture to
        /// show the new state.
        /// </summary>
        private void uxSwitchDistributionChannelSimpleButton_Click(object sender, EventArgs e)
        {
            if (_switchDistributionChannelButtonClickEvent != null) _switchDistributionChannelButtonClickEvent(sender, e);
        }

        public void SetSwitchDistributionChannelButton(string switchDistributionChannelButtonText)
        {
            uxSwitchDistributionChannelSimpleButton.Text = switchDistributionChannelButtonText;
        }

        /// <summary>
        /// Exactly one of the two pictures is visible: true shows the checked image and hides the
        /// unchecked one, and false does the reverse.
        /// </summary>
        public void SetSwitchDistributionChannelPicture(bool disable)
        {
            uxDCPictureEditChecked.Visible = disable;
            uxDCPictureEditUnchecked.Visible = !disable;
        }

        #region General
        private void uxButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Setting the font caption changes the popup edit's value, which runs its EditValueChanged
        /// handler and enables the font save button. Any such enabling, including enabling caused
        /// by the host filling the SMTP fields before Load, is undone by disabling both save
        /// buttons last.
        /// </summary>
        private void AksSystemSettingsForm_Load(object sender, EventArgs e)
        {
            InitFont(uxImageListBoxFont);
            SetFontCaption();
            uxButtonSaveSMTP.Enabled = false;
            uxButtonSaveFont.Enabled = false;
        }

        /// <summary>
        /// Follows the same cancel rule as the SMTP save: the button is disabled only when a
        /// subscriber exists and none of them sets Cancel.
        /// </summary>
        private void uxButtonSaveFont_Click(object sender, EventArgs e)
        {
            if (_saveGeneralButtonClickEvent != null)
            {
                var arg = new System.ComponentModel.CancelEventArgs();
                _saveGeneralButtonClickEvent(this, arg);
                if (!arg.Cancel)
                    uxButtonSaveFont.Enabled = false;
            }
        }

        private void uxPopupContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
            uxButtonSaveFont.Enabled = true;
        }

        /// <summary>
        /// Values outside the three named members, for example an int cast to the enum, fall
        /// through to the General tab.
        /// </summary>
        public void SetActiveTab(SystemSettingsActiveTab activeTab)
        {
            switch (activeTab)
            {
                case SystemSettingsActiveTab.General:
                    uxTabControlSystemSettings.SelectedTabPage = uxTabPageGeneral;
                    break;
                case SystemSettingsActiveTab.Smtp:
                    uxTabControlSystemSettings.SelectedTabPage = uxTabPageSMTP;
                    break;
                case SystemSettingsActiveTab.DC:
                    uxTabControlSystemSettings.SelectedTabPage = uxTabPageDistributionChannel;
                    break;
                default:
                    uxTabControlSystemSettings.SelectedTabPage = uxTabPageGeneral;
                    break;
            }
        }

        private void uxSenderTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            uxTestGroup.Enabled = uxSenderTextEdit.Text != string.Empty;
            uxButtonSaveSMTP.Enabled = uxSenderTextEdit.Text != string.Empty;
        }

        #endregion

        #region Font

        /// <summary>
        /// The sample label's font is the form's only record of the chosen reports font.
        /// ReportsFont exposes just its family name, and setting ReportsFont replaces it with an
        /// 11-point font of that family.
        /// </summary>
        Font CurrentFont
        {
            get
            {
                return uxLabelControlSample.Font;
            }
            set
            {
                uxLabelControlSample.Font = value;
            }
        }

        private string CurrentFontCaption
        {
            get
            {
                return CurrentFont.Name;
            }
        }

        public string ReportsFont
        {
            get
            {
                return CurrentFontCaption;
            }
            set
            {
                CurrentFont = new Font(value, 11F);
            }
        }

        /// <summary>
        /// Builds one 30x16 preview per installed family: a white box with a black border at
        /// (1,1,28,14) and "ABC" drawn in 8-point antialiased text. A family whose Font
        /// construction or drawing throws is skipped by the empty catch. nIdx advances only after a
        /// successful add, so each item's image index keeps matching its position in the image
        /// list.
        /// </summary>
        private static void InitFont(DevExpress.XtraEditors.BaseImageListBoxControl ilb)
        {
            var imageList = new ImageList {ImageSize = new Size(30, 16)};
            var rc = new Rectangle(1, 1, 28, 14);
            ilb.BeginUpdate();
            try
            {
                ilb.Items.Clear();
                ilb.ImageList = imageList;
                // Example: if the third family fails, the fourth family gets image index 2, the
                // slot the failed one would have used.
                var nIdx = 0;
                for (var i = 0; i < FontFamily.Families.Length; i++)
                {
                    try
                    {
                        var name = FontFamily.Families[i].Name;
                        Image img = new Bitmap(30, 16);
                        using (var font = new Font(FontFamily.Families[i].Name, 8.0f))
                        using (var g = Graphics.FromImage(img))
                        {
                            g.FillRectangle(Brushes.White, rc);
                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                            g.DrawString("ABC", font, Brushes.Black, 1, 1);
                            g.DrawRectangle(Pens.Black, rc);
                        }
                        imageList.Images.Add(img);
                        ilb.Items.Add(name, nIdx++);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            finally
            {
                // Ends the BeginUpdate block in finally, so the list leaves update mode even if
                // building the items fails partway.
                ilb.CancelUpdate();
            }
        }

        private void SetFontCaption()
        {
            uxPopupContainerEdit.EditValue = CurrentFontCaption;
        }

        /// <summary>
        /// Before the popup opens, the list selection is moved to the current font's family so the
        /// user starts from the present choice.
        /// </summary>
        private void uxPopupContainerEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            uxImageListBoxFont.SelectedValue = CurrentFont.Name;
        }

        /// <summary>
        /// Runs as the popup closes. It creates an 11-point font from the selected family name,
        /// puts it on the sample label, and returns that name as the edit's new value, which then
        /// enables the font save button through EditValueChanged.
        /// </summary>
        private void uxPopupContainerEdit_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            CurrentFont = new Font(uxImageListBoxFont.SelectedValue.ToString(), 11F);
            e.Value = CurrentFontCaption;
        }

        /// <summary>
        /// OwnerEdit is null when the container is not attached to an edit, and the call is skipped
        /// in that case. Closing the popup through the owner edit leads to QueryResultValue.
        /// </summary>
        private void ClosePopup()
        {
            if (uxPopupContainerControl.OwnerEdit != null)
            {
                uxPopupContainerControl.OwnerEdit.ClosePopup();
            }
        }

        /// <summary>
        /// Only the Return key acts. It validates the hosting form's active control before closing
        /// the popup, so the choice is committed the same way as a mouse click.
        /// </summary>
        private void uxImageListBoxFont_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (uxPopupContainerControl != null)
                {
                    var f = uxPopupContainerControl.FindForm();
                    if (f != null)
                        f.Validate();
                }
                ClosePopup();
            }
        }

        private void uxImageListBoxFont_Click(object sender, EventArgs e)
        {
            ClosePopup();
        }

        /// <summary>
        /// The language setters are write-only and ignore null. The lookup is read-only in the
        /// designer, so these setters only display the host's data and selection.
        /// </summary>
        public object LanguagesDataSource
        {
            set
            {
                if(value != null)
                    uxComboBoxLanguage.Properties.DataSource = value;
            }
        }

        /// <summary>
        /// Sets how many rows the language drop-down shows at once; unlike the other setters, there
        /// is no guard here.
        /// </summary>
        public int DropDownRows
        {
            set{ uxComboBoxLanguage.Properties.DropDownRows = value;}
        }

        public string LanguagesDisplayMember
        {
            // Replaces every column with a single column bound to the display member. With the
            // header and footer hidden, the drop-down shows only those values.
            set
            {
                if (value == null) return;
                uxComboBoxLanguage.Properties.DisplayMember = value;
                uxComboBoxLanguage.Properties.Columns.Clear();
                uxComboBoxLanguage.Properties.Columns.Add(new LookUpColumnInfo(value));
            }
        }

        public object SelectedCulture
        {
            set
            {
                if(value != null)
                    uxComboBoxLanguage.EditValue = value;
            }
        }
        #endregion
    }
}

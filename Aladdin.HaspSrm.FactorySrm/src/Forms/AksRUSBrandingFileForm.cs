/*
 * Shows a dialog for choosing the remote update system branding file. The path box is read-only,
 * so the form never picks a file itself: clicking the box's button raises FilePathButtonClicked,
 * and the owner is expected to choose a file and write it back through FilePath. Any change to the
 * path enables OK. Pressing OK raises OKButtonClick with a cancellable argument, and the dialog
 * closes with DialogResult.OK only if a subscriber leaves Cancel false. Cancel closes through the
 * form's CancelButton, and hovering over a non-empty path shows it as a tooltip hint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    /// <summary>
    /// Dialog for locating the remote update system branding file.
    /// </summary>
    public class AksRUSBrandingFileForm : AksForm
    {
        #region Designer Variables

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl uxTopPanel;
        private DevExpress.XtraEditors.PanelControl uxBottomPanel;
        private DevExpress.XtraEditors.SimpleButton uxCancelButton;
        private DevExpress.XtraEditors.SimpleButton uxOKButton;
        private AksHelpButton uxAksHelpButton;
        private System.Windows.Forms.Label uxLocateFileLable;
        private DevExpress.XtraEditors.ButtonEdit uxTextBoxFindFile;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;

        #endregion
        #region Enent Variables

        /// <summary>
        /// Backing delegate for FilePathButtonClicked; it stays null until someone subscribes.
        /// </summary>
        private System.EventHandler _FilePathButtonClicked;
        /// <summary>
        /// Backing delegate for OKButtonClick; while it is null, pressing OK has no effect.
        /// </summary>
        private event System.ComponentModel.CancelEventHandler _okButtonClickEvent;
        
        #endregion

        #region General Items

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components, such as the tooltip controller, are released only on an explicit
            // Dispose; the finalizer path runs only the base cleanup.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksRUSBrandingFileForm));
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxLocateFileLable = new System.Windows.Forms.Label();
            this.uxTextBoxFindFile = new DevExpress.XtraEditors.ButtonEdit();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.uxBottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxOKButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxAksHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxFindFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).BeginInit();
            this.uxBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxLocateFileLable);
            this.uxTopPanel.Controls.Add(this.uxTextBoxFindFile);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxLocateFileLable
            // 
            resources.ApplyResources(this.uxLocateFileLable, "uxLocateFileLable");
            this.uxLocateFileLable.Name = "uxLocateFileLable";
            // 
            // uxTextBoxFindFile
            // 
            resources.ApplyResources(this.uxTextBoxFindFile, "uxTextBoxFindFile");
            this.uxTextBoxFindFile.Name = "uxTextBoxFindFile";
            this.uxTextBoxFindFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.uxTextBoxFindFile.Properties.ReadOnly = true;
            this.uxTextBoxFindFile.ToolTipController = this.defaultToolTipController1.DefaultController;
            this.uxTextBoxFindFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxTextBoxFindFile_ButtonClick);
            this.uxTextBoxFindFile.MouseHover += new System.EventHandler(this.uxTextBoxFindFile_MouseHover);
            this.uxTextBoxFindFile.EditValueChanged += new System.EventHandler(this.uxTextBoxFindFile_EditValueChanged);
            // 
            // defaultToolTipController1
            // 
            // 
            // defaultToolTipController1.DefaultController
            // 
            this.defaultToolTipController1.DefaultController.Rounded = true;
            this.defaultToolTipController1.DefaultController.ShowBeak = true;
            this.defaultToolTipController1.DefaultController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.BottomCenter;
            // 
            // uxBottomPanel
            // 
            this.uxBottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBottomPanel.Controls.Add(this.uxCancelButton);
            this.uxBottomPanel.Controls.Add(this.uxOKButton);
            this.uxBottomPanel.Controls.Add(this.uxAksHelpButton);
            resources.ApplyResources(this.uxBottomPanel, "uxBottomPanel");
            this.uxBottomPanel.Name = "uxBottomPanel";
            // 
            // uxCancelButton
            // 
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancelButton.Name = "uxCancelButton";
            // 
            // uxOKButton
            // 
            resources.ApplyResources(this.uxOKButton, "uxOKButton");
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Click += new System.EventHandler(this.uxOKButton_Click);
            // 
            // uxAksHelpButton
            // 
            resources.ApplyResources(this.uxAksHelpButton, "uxAksHelpButton");
            this.uxAksHelpButton.Name = "uxAksHelpButton";
            this.uxAksHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.BrandingTheRemoteUpdateSystem;
            // 
            // AksRUSBrandingFileForm
            // 
            this.AcceptButton = this.uxOKButton;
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
            this.Controls.Add(this.uxBottomPanel);
            this.Controls.Add(this.uxTopPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AksRUSBrandingFileForm";
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            this.uxTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTextBoxFindFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBottomPanel)).EndInit();
            this.uxBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        #endregion
        #region Public Parameters

        /// <summary>
        /// Gets or sets the path of the branding file.
        /// </summary>
        public string FilePath
        {
            // The editor is read-only, so this text normally comes from the setter and not from
            // typing.
            get { return uxTextBoxFindFile.Text; }
            set { uxTextBoxFindFile.Text = value; }
        }

        /// <summary>
        /// Occurs when [OK button click].
        /// </summary>
        public event System.ComponentModel.CancelEventHandler OKButtonClick
        {
            add { _okButtonClickEvent += value; }
            remove { _okButtonClickEvent -= value; }
        }

        /// <summary>
        /// Occurs when [file path button clicked].
        /// </summary>
        public event EventHandler FilePathButtonClicked
        {
            add { this._FilePathButtonClicked += value; }
            remove { this._FilePathButtonClicked -= value; }
        } 
        #endregion

 


        /// <summary>
        /// Initializes a new instance of the <see cref="AksRUSBrandingFileForm"/> class.
        /// </summary>
        public AksRUSBrandingFileForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Control Events

        /// <summary>
        /// Handles the EditValueChanged event of the uxTextBoxFindFile control.
        /// </summary>
        private void uxTextBoxFindFile_EditValueChanged(object sender, System.EventArgs e)
        {
            // Any change fires this, including setting FilePath in code. Nothing in this form
            // disables OK again.
            this.EnableExportButton();
        }

        /// <summary>
        /// Handles click on OK button. 
        /// </summary>
        private void uxOKButton_Click(object sender, System.EventArgs e)
        {
            // With no subscriber, the click is ignored and the dialog stays open.
            if (_okButtonClickEvent != null)
            {
                //Event to see if the calling class wants to allow this button
                //to complete it's action.
                CancelEventArgs cancelArg = new CancelEventArgs(false);
                // Handlers run synchronously and can set Cancel to true, for example to reject an
                // unusable file and keep the dialog open. With several handlers, the last value
                // written to Cancel decides.
                _okButtonClickEvent(this, cancelArg);

                if (!cancelArg.Cancel)
                {
                    //Set dialog result to OK.
                    this.DialogResult = DialogResult.OK;
                    //Close the form window.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Handles the ButtonClick event of the uxTextBoxFindFile control.
        /// </summary>
        private void uxTextBoxFindFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The editor's ButtonPressedEventArgs is passed on as plain EventArgs, and the form,
            // not the editor, is the sender.
            if (this._FilePathButtonClicked != null)
                this._FilePathButtonClicked(this, e);
        }

        /// <summary>
        /// Handles MouseHover event of the uxTextBoxFindFile control.
        /// </summary>
        private void uxTextBoxFindFile_MouseHover(object sender, EventArgs e)
        {
            // An empty path shows no hint.
            if (uxTextBoxFindFile.Text != string.Empty)
            {
                this.uxTextBoxFindFile.ToolTipController.ShowHint(this.uxTextBoxFindFile.Text);
            }
        }

        #endregion
        #region Private Helper Method

        /// <summary>
        /// Enables the OK button.
        /// </summary>
        private void EnableExportButton()
        {
            // Despite the method's name, this enables the OK button.
            this.uxOKButton.Enabled = true;
        }

        #endregion
    }
}

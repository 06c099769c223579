/*
 * Provides a modal dialog for editing a mail recipient's name and address. The caller sets
 * RecipientName and RecipientMailAddress, which stores them as the original values and fills the
 * text boxes. Each edit copies the box text into the matching _new field and re-evaluates the OK
 * button. OK closes the dialog only when the address matches the email pattern; the caller then
 * reads the two properties.
 */
namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    using Aladdin.HaspSrm.FactorySrm.Forms;
    using Aladdin.HaspSrm.FactorySrm.Utilities;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AksMailRecipientEditForm : AksForm
    {
        private IContainer components;
        /// <summary>
        /// These mirror the text boxes. They start as empty strings so the Length checks in
        /// UpdateAllControls work before any edit.
        /// </summary>
        private string _newRecipientMailAddress = string.Empty;
        private string _newRecipientName = string.Empty;
        /// <summary>
        /// Baseline for detecting whether anything changed. Only the property setters write it.
        /// </summary>
        private string _originalRecipientMailAddress = string.Empty;
        private string _originalRecipientName = string.Empty;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private SimpleButton uxCancelButton;
        private Label uxNameLabel;
        private SimpleButton uxOKButton;
        private Label uxRecipientLabel;
        private TextEdit uxRecipientNameTextEdit;
        private TextEdit uxRecipientTextEdit;

        public AksMailRecipientEditForm()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AksMailRecipientEditForm));
            this.panelControl1 = new PanelControl();
            this.uxRecipientNameTextEdit = new TextEdit();
            this.uxNameLabel = new Label();
            this.uxRecipientTextEdit = new TextEdit();
            this.uxRecipientLabel = new Label();
            this.panelControl2 = new PanelControl();
            this.uxCancelButton = new SimpleButton();
            this.uxOKButton = new SimpleButton();
            this.panelControl1.BeginInit();
            this.panelControl1.SuspendLayout();
            this.uxRecipientNameTextEdit.Properties.BeginInit();
            this.uxRecipientTextEdit.Properties.BeginInit();
            this.panelControl2.BeginInit();
            this.panelControl2.SuspendLayout();
            base.SuspendLayout();
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.uxRecipientNameTextEdit);
            this.panelControl1.Controls.Add(this.uxNameLabel);
            this.panelControl1.Controls.Add(this.uxRecipientTextEdit);
            this.panelControl1.Controls.Add(this.uxRecipientLabel);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            resources.ApplyResources(this.uxRecipientNameTextEdit, "uxRecipientNameTextEdit");
            this.uxRecipientNameTextEdit.Name = "uxRecipientNameTextEdit";
            this.uxRecipientNameTextEdit.Properties.MaxLength = 250;
            this.uxRecipientNameTextEdit.EditValueChanged += new EventHandler(this.uxRecipientNameTextEdit_EditValueChanged);
            resources.ApplyResources(this.uxNameLabel, "uxNameLabel");
            this.uxNameLabel.Name = "uxNameLabel";
            resources.ApplyResources(this.uxRecipientTextEdit, "uxRecipientTextEdit");
            this.uxRecipientTextEdit.Name = "uxRecipientTextEdit";
            this.uxRecipientTextEdit.Properties.MaxLength = 50;
            this.uxRecipientTextEdit.EditValueChanged += new EventHandler(this.uxRecipientTextEdit_EditValueChanged);
            resources.ApplyResources(this.uxRecipientLabel, "uxRecipientLabel");
            this.uxRecipientLabel.Name = "uxRecipientLabel";
            this.panelControl2.BorderStyle = BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.uxCancelButton);
            this.panelControl2.Controls.Add(this.uxOKButton);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            this.uxCancelButton.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.uxCancelButton, "uxCancelButton");
            this.uxCancelButton.Name = "uxCancelButton";
            resources.ApplyResources(this.uxOKButton, "uxOKButton");
            this.uxOKButton.Name = "uxOKButton";
            this.uxOKButton.Click += new EventHandler(this.uxOKButton_Click);
            this.AcceptButton = this.uxOKButton;
            base.Appearance.BackColor = SystemColors.Control;
            base.Appearance.BackColor2 = Color.White;
            base.Appearance.BorderColor = Color.Black;
            base.Appearance.ForeColor = Color.Black;
            base.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            base.Appearance.Options.UseBackColor = true;
            base.Appearance.Options.UseBorderColor = true;
            base.Appearance.Options.UseForeColor = true;
            this.CancelButton = this.uxCancelButton;
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.panelControl2);
            base.Controls.Add(this.panelControl1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AksMailRecipientEditForm";
            this.panelControl1.EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.uxRecipientNameTextEdit.Properties.EndInit();
            this.uxRecipientTextEdit.Properties.EndInit();
            this.panelControl2.EndInit();
            this.panelControl2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void uxOKButton_Click(object sender, EventArgs e)
        {
            // Only the address is validated here. The name is checked only for being non-empty,
            // and that check happens when the button is enabled.
            if (AksRegExPatterns.IsRegExMatch(this._newRecipientMailAddress, AksRegExPatterns.RegExPattern.ValidEmailAddress, false))
            {
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(AksToolbox.GetString(HaspSrmStringID.MAIL_Invalid_Recipient_Mail), AksToolbox.GetString(HaspSrmStringID.MAIL_Title_Edit_Recipient), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Setting None keeps the dialog open after the message, so the user can correct
                // the address.
                base.DialogResult = DialogResult.None;
            }
        }

        private void uxRecipientNameTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            this._newRecipientName = this.uxRecipientNameTextEdit.Text;
            this.UpdateAllControls();
        }

        private void uxRecipientTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            this._newRecipientMailAddress = this.uxRecipientTextEdit.Text;
            this.UpdateAllControls();
        }

        private void UpdateAllControls()
        {
            bool enabled = (this._newRecipientMailAddress.Length > 0) && (this._newRecipientName.Length > 0);
            enabled &= (this._newRecipientMailAddress != this._originalRecipientMailAddress) || (this._newRecipientName != this._originalRecipientName);
            this.uxOKButton.Enabled = enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The getter reads the text box, not the _new field, so it returns whatever the box
        /// currently shows.
        /// </summary>
        public string RecipientMailAddress
        {
            get
            {
                return this.uxRecipientTextEdit.Text;
            }
            set
            {
                // The original is stored before Text is assigned. Any UpdateAllControls run caused
                // by the text change then sees new equal to original and keeps OK disabled.
                this._originalRecipientMailAddress = value;
                this.uxRecipientTextEdit.Text = value;
            }
        }

        public string RecipientName
        {
            get
            {
                return this.uxRecipientNameTextEdit.Text;
            }
            set
            {
                this._originalRecipientName = value;
                this.uxRecipientNameTextEdit.Text = value;
            }
        }
    }
}

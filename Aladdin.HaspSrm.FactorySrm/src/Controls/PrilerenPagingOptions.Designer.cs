using DevExpress.XtraEditors;
using Aladdin.HaspSrm.FactorySrm;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using DevExpress.XtraEditors.Repository;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    partial class PrilerenPagingOptions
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenPagingOptions));
            this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxPageSizesComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxPageSizeLabel = new System.Windows.Forms.Label();
            this.uxPrevButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxNextButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxThreeDotsLabelLast = new DevExpress.XtraEditors.LabelControl();
            this.uxThreeDotsLabelFirst = new DevExpress.XtraEditors.LabelControl();
            this.uxLabel6 = new DevExpress.XtraEditors.LabelControl();
            this.uxLabel5 = new DevExpress.XtraEditors.LabelControl();
            this.uxLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.uxLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.uxLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.uxLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.uxDisplatPageLabel = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPageSizesComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxMainPanel.Appearance.Options.UseBackColor = true;
            this.uxMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMainPanel.Controls.Add(this.uxPageSizesComboBox);
            this.uxMainPanel.Controls.Add(this.uxPageSizeLabel);
            this.uxMainPanel.Controls.Add(this.uxPrevButton);
            this.uxMainPanel.Controls.Add(this.uxNextButton);
            this.uxMainPanel.Controls.Add(this.uxThreeDotsLabelLast);
            this.uxMainPanel.Controls.Add(this.uxThreeDotsLabelFirst);
            this.uxMainPanel.Controls.Add(this.uxLabel6);
            this.uxMainPanel.Controls.Add(this.uxLabel5);
            this.uxMainPanel.Controls.Add(this.uxLabel4);
            this.uxMainPanel.Controls.Add(this.uxLabel3);
            this.uxMainPanel.Controls.Add(this.uxLabel2);
            this.uxMainPanel.Controls.Add(this.uxLabel1);
            this.uxMainPanel.Controls.Add(this.uxDisplatPageLabel);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // uxPageSizesComboBox
            // 
            resources.ApplyResources(this.uxPageSizesComboBox, "uxPageSizesComboBox");
            this.uxPageSizesComboBox.Name = "uxPageSizesComboBox";
            this.uxPageSizesComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uxPageSizesComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxPageSizesComboBox.SelectedIndexChanged += new System.EventHandler(this.uxPageSizesComboBox_SelectedIndexChanged);
            // 
            // uxPageSizeLabel
            // 
            resources.ApplyResources(this.uxPageSizeLabel, "uxPageSizeLabel");
            this.uxPageSizeLabel.Name = "uxPageSizeLabel";
            // 
            // uxPrevButton
            // 
            resources.ApplyResources(this.uxPrevButton, "uxPrevButton");
            this.uxPrevButton.Name = "uxPrevButton";
            this.uxPrevButton.Click += new System.EventHandler(this.uxPrevButton_Click);
            // 
            // uxNextButton
            // 
            resources.ApplyResources(this.uxNextButton, "uxNextButton");
            this.uxNextButton.Name = "uxNextButton";
            this.uxNextButton.Click += new System.EventHandler(this.uxNextButton_Click);
            // 
            // uxThreeDotsLabelLast
            // 
            resources.ApplyResources(this.uxThreeDotsLabelLast, "uxThreeDotsLabelLast");
            this.uxThreeDotsLabelLast.Name = "uxThreeDotsLabelLast";
            this.uxThreeDotsLabelLast.Tag = "";
            // 
            // uxThreeDotsLabelFirst
            // 
            resources.ApplyResources(this.uxThreeDotsLabelFirst, "uxThreeDotsLabelFirst");
            this.uxThreeDotsLabelFirst.Name = "uxThreeDotsLabelFirst";
            this.uxThreeDotsLabelFirst.Tag = "";
            // 
            // uxLabel6
            // 
            this.uxLabel6.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.uxLabel6.Appearance.Options.UseFont = true;
            this.uxLabel6.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uxLabel6, "uxLabel6");
            this.uxLabel6.Name = "uxLabel6";
            this.uxLabel6.Tag = "";
            this.uxLabel6.Click += new System.EventHandler(this.uxLabel6_Click);
            // 
            // uxLabel5
            // 
            this.uxLabel5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.uxLabel5.Appearance.Options.UseFont = true;
            this.uxLabel5.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uxLabel5, "uxLabel5");
            this.uxLabel5.Name = "uxLabel5";
            this.uxLabel5.Tag = "";
            this.uxLabel5.Click += new System.EventHandler(this.uxLabel5_Click);
            // 
            // uxLabel4
            // 
            this.uxLabel4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.uxLabel4.Appearance.Options.UseFont = true;
            this.uxLabel4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uxLabel4, "uxLabel4");
            this.uxLabel4.Name = "uxLabel4";
            this.uxLabel4.Tag = "";
            this.uxLabel4.Click += new System.EventHandler(this.uxLabel4_Click);
            // 
            // uxLabel3
            // 
            this.uxLabel3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.uxLabel3.Appearance.Options.UseFont = true;
            this.uxLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uxLabel3, "uxLabel3");
            this.uxLabel3.Name = "uxLabel3";
            this.uxLabel3.Tag = "";
            this.uxLabel3.Click += new System.EventHandler(this.uxLabel3_Click);
            // 
            // uxLabel2
            // 
            this.uxLabel2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.uxLabel2.Appearance.Options.UseFont = true;
            this.uxLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uxLabel2, "uxLabel2");
            this.uxLabel2.Name = "uxLabel2";
            this.uxLabel2.Tag = "";
            this.uxLabel2.Click += new System.EventHandler(this.uxLabel2_Click);
            // 
            // uxLabel1
            // 
            this.uxLabel1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.uxLabel1.Appearance.Options.UseFont = true;
            this.uxLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uxLabel1, "uxLabel1");
            this.uxLabel1.Name = "uxLabel1";
            this.uxLabel1.Tag = "";
            this.uxLabel1.Click += new System.EventHandler(this.uxLabel1_Click);
            // 
            // uxDisplatPageLabel
            // 
            resources.ApplyResources(this.uxDisplatPageLabel, "uxDisplatPageLabel");
            this.uxDisplatPageLabel.BackColor = System.Drawing.Color.Transparent;
            this.uxDisplatPageLabel.Name = "uxDisplatPageLabel";
            //
            // PrilerenPagingOptions
            //
            this.BackgroundImage = FactorySrmResultStrings.WhiteBackground;
            this.Controls.Add(this.uxMainPanel);
            this.Name = "PrilerenPagingOptions";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            this.uxMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPageSizesComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl uxMainPanel;
        private System.Windows.Forms.Label uxDisplatPageLabel;
        private DevExpress.XtraEditors.LabelControl uxThreeDotsLabelLast;
        private DevExpress.XtraEditors.LabelControl uxThreeDotsLabelFirst;
        private DevExpress.XtraEditors.LabelControl uxLabel6;
        private DevExpress.XtraEditors.LabelControl uxLabel5;
        private DevExpress.XtraEditors.LabelControl uxLabel4;
        private DevExpress.XtraEditors.LabelControl uxLabel3;
        private DevExpress.XtraEditors.LabelControl uxLabel2;
        private DevExpress.XtraEditors.LabelControl uxLabel1;
        private DevExpress.XtraEditors.SimpleButton uxPrevButton;
        private DevExpress.XtraEditors.SimpleButton uxNextButton;
        private System.Windows.Forms.Label uxPageSizeLabel;
        private ComboBoxEdit uxPageSizesComboBox;

    }
}

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
  partial class PrilerenProduceOrderInfoControl
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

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

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenProduceOrderInfoControl));
      this.uxOrderTypeLabel = new System.Windows.Forms.Label();
      this.uxOrderRefLabel = new System.Windows.Forms.Label();
      this.uxOrderRefTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.uxOpenOrderButton = new DevExpress.XtraEditors.SimpleButton();
      this.uxCommentLabel = new System.Windows.Forms.Label();
      this.uxCommentTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.uxOrderKeysButton = new DevExpress.XtraEditors.SimpleButton();
      this.uxOrderTypePanel = new DevExpress.XtraEditors.PanelControl();
      this.uxOrderTypeEdit = new System.Windows.Forms.Label();
      this.uxOrderTypePictureBox = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.uxOrderRefTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxCommentTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxOrderTypePanel)).BeginInit();
      this.uxOrderTypePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxOrderTypePictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // uxOrderTypeLabel
      // 
      resources.ApplyResources(this.uxOrderTypeLabel, "uxOrderTypeLabel");
      this.uxOrderTypeLabel.Name = "uxOrderTypeLabel";
      // 
      // uxOrderRefLabel
      // 
      resources.ApplyResources(this.uxOrderRefLabel, "uxOrderRefLabel");
      this.uxOrderRefLabel.Name = "uxOrderRefLabel";
      // 
      // uxOrderRefTextEdit
      // 
      resources.ApplyResources(this.uxOrderRefTextEdit, "uxOrderRefTextEdit");
      this.uxOrderRefTextEdit.Name = "uxOrderRefTextEdit";
      this.uxOrderRefTextEdit.Properties.AllowFocused = false;
      this.uxOrderRefTextEdit.Properties.ReadOnly = true;
      this.uxOrderRefTextEdit.TabStop = false;
      // 
      // uxOpenOrderButton
      // 
      resources.ApplyResources(this.uxOpenOrderButton, "uxOpenOrderButton");
      this.uxOpenOrderButton.Name = "uxOpenOrderButton";
      this.uxOpenOrderButton.Click += new System.EventHandler(this.uxOpenOrderButton_Click);
      // 
      // uxCommentLabel
      // 
      resources.ApplyResources(this.uxCommentLabel, "uxCommentLabel");
      this.uxCommentLabel.Name = "uxCommentLabel";
      // 
      // uxCommentTextEdit
      // 
      resources.ApplyResources(this.uxCommentTextEdit, "uxCommentTextEdit");
      this.uxCommentTextEdit.Name = "uxCommentTextEdit";
      this.uxCommentTextEdit.Properties.AllowFocused = false;
      this.uxCommentTextEdit.Properties.ReadOnly = true;
      this.uxCommentTextEdit.TabStop = false;
      // 
      // panelControl1
      // 
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.uxOrderKeysButton);
      this.panelControl1.Controls.Add(this.uxOrderTypePanel);
      this.panelControl1.Controls.Add(this.uxOrderRefLabel);
      this.panelControl1.Controls.Add(this.uxOrderRefTextEdit);
      this.panelControl1.Controls.Add(this.uxCommentLabel);
      this.panelControl1.Controls.Add(this.uxOpenOrderButton);
      this.panelControl1.Controls.Add(this.uxCommentTextEdit);
      this.panelControl1.Controls.Add(this.uxOrderTypeLabel);
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
      this.panelControl1.Name = "panelControl1";
      // 
      // uxOrderKeysButton
      // 
      resources.ApplyResources(this.uxOrderKeysButton, "uxOrderKeysButton");
      this.uxOrderKeysButton.Name = "uxOrderKeysButton";
      this.uxOrderKeysButton.Click += new System.EventHandler(this.uxOrderKeysButton_Click);
      // 
      // uxOrderTypePanel
      // 
      this.uxOrderTypePanel.Controls.Add(this.uxOrderTypeEdit);
      this.uxOrderTypePanel.Controls.Add(this.uxOrderTypePictureBox);
      resources.ApplyResources(this.uxOrderTypePanel, "uxOrderTypePanel");
      this.uxOrderTypePanel.Name = "uxOrderTypePanel";
      // 
      // uxOrderTypeEdit
      // 
      resources.ApplyResources(this.uxOrderTypeEdit, "uxOrderTypeEdit");
      this.uxOrderTypeEdit.Name = "uxOrderTypeEdit";
      // 
      // uxOrderTypePictureBox
      // 
      resources.ApplyResources(this.uxOrderTypePictureBox, "uxOrderTypePictureBox");
      this.uxOrderTypePictureBox.Name = "uxOrderTypePictureBox";
      this.uxOrderTypePictureBox.TabStop = false;
      // 
      // PrilerenProduceOrderInfoControl
      // 
      this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
      this.Appearance.Options.UseFont = true;
      this.Controls.Add(this.panelControl1);
      this.Name = "PrilerenProduceOrderInfoControl";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.uxOrderRefTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxCommentTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxOrderTypePanel)).EndInit();
      this.uxOrderTypePanel.ResumeLayout(false);
      this.uxOrderTypePanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxOrderTypePictureBox)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraEditors.PanelControl panelControl1;
    private System.Windows.Forms.Label uxOrderTypeLabel;
    private System.Windows.Forms.Label uxOrderRefLabel;
    private DevExpress.XtraEditors.TextEdit uxOrderRefTextEdit;
    private DevExpress.XtraEditors.SimpleButton uxOpenOrderButton;
    private System.Windows.Forms.Label uxCommentLabel;
    private DevExpress.XtraEditors.TextEdit uxCommentTextEdit;
    private System.Windows.Forms.PictureBox uxOrderTypePictureBox;
    private System.Windows.Forms.Label uxOrderTypeEdit;
    private DevExpress.XtraEditors.PanelControl uxOrderTypePanel;
    private DevExpress.XtraEditors.SimpleButton uxOrderKeysButton;
  }
}

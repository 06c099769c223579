namespace Aladdin.HaspSrm.FactorySrm.Forms
{
  using System;
  using System.ComponentModel;
  using DevExpress.XtraEditors;

  using Aladdin.Utilities.AksUtils.Rtf;
  using Aladdin.HaspSrm.FactorySrm.Utilities;

  using DevExpress.XtraEditors.Controls;


  /// <summary>
  /// Implements the view produce HASP update form.
  /// </summary>
  public class AksProduceHASPUpdateForm : AksForm
  {
    #region Members
    /// <summary>
    /// Occurs when open order event is invoked.
    /// </summary>
    public event EventHandler OpenOrderButtonClick
    {
      add
      {
        _openOrderButtonClickEvent =
        (EventHandler)Delegate.Combine(_openOrderButtonClickEvent, value);
      }
      remove
      {
        _openOrderButtonClickEvent =
        (EventHandler)Delegate.Remove(_openOrderButtonClickEvent, value);
      }
    }
    EventHandler _openOrderButtonClickEvent;

    /// <summary>
    /// Occurs when browse for destination is invoked.
    /// </summary>
    public event EventHandler BrowseForDestClickEvent
    {
      add
      {
        _browseForDestClickEvent =
        (EventHandler)Delegate.Combine(_browseForDestClickEvent, value);
      }
      remove
      {
        _browseForDestClickEvent =
        (EventHandler)Delegate.Remove(_browseForDestClickEvent, value);
      }
    }
    EventHandler _browseForDestClickEvent;

    /// <summary>
    /// Occurs when generate order button is clicked.
    /// </summary>
    public event CancelEventHandler GenerateOrderButtonClick
    {
      add
      {
        _generateOrderButtonClickEvent =
        (CancelEventHandler)Delegate.Combine(_generateOrderButtonClickEvent, value);
      }
      remove
      {
        _generateOrderButtonClickEvent =
        (CancelEventHandler)Delegate.Remove(_generateOrderButtonClickEvent, value);
      }
    }
    CancelEventHandler _generateOrderButtonClickEvent;

    /// <summary>
    /// Occurs when view order keys button clicked.
    /// </summary>
    public event EventHandler ViewOrderKeysButtonClick
    {
      add
      {
        _viewOrderKeysButtonClickEvent =
        (EventHandler)Delegate.Combine(_viewOrderKeysButtonClickEvent, value);
      }
      remove
      {
        _viewOrderKeysButtonClickEvent =
        (EventHandler)Delegate.Remove(_viewOrderKeysButtonClickEvent, value);
      }
    }
    EventHandler _viewOrderKeysButtonClickEvent;

    /// <summary>
    /// Gets or sets the order help button topic id.
    /// </summary>
    public AksHelpTopicIDMapper.HelpTopicID HelpTopicID
    {
      get { return uxPrilerenHelpButton.TopicID; }
      set { uxPrilerenHelpButton.TopicID = value; }
    }

    /// <summary>
    /// Gets or sets the order type text.
    /// </summary>
    public string OrderTypeText
    {
      get { return uxPrilerenProduceOrderInfoControl.OrderTypeText; }
      set { uxPrilerenProduceOrderInfoControl.OrderTypeText = value; }
    }

    /// <summary>
    /// Gets or sets the order open order text.
    /// </summary>
    public string OpenViewOrderButtonText
    {
      get { return uxPrilerenProduceOrderInfoControl.OpenOrderText; }
      set { uxPrilerenProduceOrderInfoControl.OpenOrderText = value; }
    }

    /// <summary>
    /// Gets or sets the order comment.
    /// </summary>
    public string OrderComment
    {
      get { return uxPrilerenProduceOrderInfoControl.OrderComment; }
      set { uxPrilerenProduceOrderInfoControl.OrderComment = value; }
    }

    /// <summary>
    /// Gets or sets the order reference.
    /// </summary>
    public string OrderRef
    {
      get { return uxPrilerenProduceOrderInfoControl.OrderRef; }
      set { uxPrilerenProduceOrderInfoControl.OrderRef = value; }
    }

    /// <summary>
    /// Gets or sets the order type image.
    /// </summary>
    public System.Drawing.Image OrderTypeImage
    {
      get { return uxPrilerenProduceOrderInfoControl.OrderTypeImage; }
      set { uxPrilerenProduceOrderInfoControl.OrderTypeImage = value; }
    }

    /// <summary>
    /// Occurs when options V2C or EXE is chosen.
    /// </summary>
    public event EventHandler SetV2cFileTypeEvent
    {
      add
      {
        _setV2cFileTypeEvent =
        (EventHandler)Delegate.Combine(_setV2cFileTypeEvent, value);
      }
      remove
      {
        _setV2cFileTypeEvent =
        (EventHandler)Delegate.Remove(_setV2cFileTypeEvent, value);
      }
    }
    EventHandler _setV2cFileTypeEvent;
    /// <summary>
    /// Occurs when selecting the exe file type.
    /// </summary>
    public event EventHandler SetExeFileTypeEvent
    {
      add
      {
        _setExeFileTypeEvent =
        (EventHandler)Delegate.Combine(_setExeFileTypeEvent, value);
      }
      remove
      {
        _setExeFileTypeEvent =
        (EventHandler)Delegate.Remove(_setExeFileTypeEvent, value);
      }
    }
    EventHandler _setExeFileTypeEvent;

    /// <summary>
    /// Gets or sets the generate update file file location.
    /// </summary>
    public string GenerateFileFileLocation
    {
      get { return uxFileLocationButtonEdit.Text; }
      set
      {
        uxFileLocationButtonEdit.Text = value;
        if (value != string.Empty)
        {
          uxGenerateFileButton.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Gets or sets the IsExe property.
    /// </summary>
    public bool IsExe
    {
      get
      {
        return uxExeCheckEdit.Checked;
      }
      set
      {
        uxExeCheckEdit.Checked = value;
        uxV2CCheckEdit.Checked = !value;
      }
    }

    /// <summary>
    /// Gets or sets the production comment.
    /// </summary>
    public string ProductionComment
    {
      get { return uxProductionComment.Text; }
      set { uxProductionComment.Text = value; }
    }

    /// <summary>
    /// Gets or sets the clear key.
    /// </summary>
    public bool ClearKeyFeatures
    {
      get { return uxClearKeyCheckEdit.Checked; }
      set { uxClearKeyCheckEdit.Checked = value; }
    }
    #endregion
    /// <summary>
    /// Initializes a new instance of the
    /// PrilerenProduceHASPUpdateForm class.
    /// </summary>
    public AksProduceHASPUpdateForm()
    {
      InitializeComponent();
      uxFileLocationButtonEdit.Text = string.Empty;
      uxPrilerenProduceOrderInfoControl.OpenOrderButtonClick +=
        new EventHandler(uxPrilerenProduceOrderInfoControl_OpenOrderButtonClick);
    }

    #region Protected methods
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// If true is passed, disposes all managed resorces.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Designer Generated Code
    private DevExpress.XtraEditors.PanelControl uxTopPanel;
    private Aladdin.HaspSrm.FactorySrm.Controls.PrilerenProduceOrderInfoControl uxPrilerenProduceOrderInfoControl;
    private System.Windows.Forms.Label uxFileLocationLabel;
    private DevExpress.XtraEditors.ButtonEdit uxFileLocationButtonEdit;
    private DevExpress.XtraEditors.SimpleButton uxGenerateFileButton;
    private System.Windows.Forms.Label uxFileTypeLabel;
    private DevExpress.XtraEditors.CheckEdit uxV2CCheckEdit;
    private DevExpress.XtraEditors.CheckEdit uxExeCheckEdit;
    private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxPrilerenHelpButton;
    private DevExpress.XtraEditors.SimpleButton uxCloseButton;
    private DevExpress.XtraEditors.TextEdit uxProductionComment;
    private System.Windows.Forms.Label uxProductionCommentTitle;
    private DevExpress.XtraEditors.CheckEdit uxClearKeyCheckEdit;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Creates and lays out the form's controls.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksProduceHASPUpdateForm));
      this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxClearKeyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.uxCloseButton = new DevExpress.XtraEditors.SimpleButton();
      this.uxProductionCommentTitle = new System.Windows.Forms.Label();
      this.uxPrilerenHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
      this.uxProductionComment = new DevExpress.XtraEditors.TextEdit();
      this.uxGenerateFileButton = new DevExpress.XtraEditors.SimpleButton();
      this.uxExeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.uxV2CCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.uxFileTypeLabel = new System.Windows.Forms.Label();
      this.uxFileLocationLabel = new System.Windows.Forms.Label();
      this.uxFileLocationButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
      this.uxPrilerenProduceOrderInfoControl = new Aladdin.HaspSrm.FactorySrm.Controls.PrilerenProduceOrderInfoControl();
      ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
      this.uxTopPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxClearKeyCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxProductionComment.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxExeCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxV2CCheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxFileLocationButtonEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // uxTopPanel
      // 
      this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxTopPanel.Controls.Add(this.uxClearKeyCheckEdit);
      this.uxTopPanel.Controls.Add(this.uxCloseButton);
      this.uxTopPanel.Controls.Add(this.uxProductionCommentTitle);
      this.uxTopPanel.Controls.Add(this.uxPrilerenHelpButton);
      this.uxTopPanel.Controls.Add(this.uxProductionComment);
      this.uxTopPanel.Controls.Add(this.uxGenerateFileButton);
      this.uxTopPanel.Controls.Add(this.uxExeCheckEdit);
      this.uxTopPanel.Controls.Add(this.uxV2CCheckEdit);
      this.uxTopPanel.Controls.Add(this.uxFileTypeLabel);
      this.uxTopPanel.Controls.Add(this.uxFileLocationLabel);
      this.uxTopPanel.Controls.Add(this.uxFileLocationButtonEdit);
      this.uxTopPanel.Controls.Add(this.uxPrilerenProduceOrderInfoControl);
      resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
      this.uxTopPanel.Name = "uxTopPanel";
      // 
      // uxClearKeyCheckEdit
      // 
      resources.ApplyResources(this.uxClearKeyCheckEdit, "uxClearKeyCheckEdit");
      this.uxClearKeyCheckEdit.Name = "uxClearKeyCheckEdit";
      this.uxClearKeyCheckEdit.Properties.Caption = resources.GetString("uxClearKeyCheckEdit.Properties.Caption");
      // 
      // uxCloseButton
      // 
      this.uxCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.uxCloseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxCloseButton.Image")));
      resources.ApplyResources(this.uxCloseButton, "uxCloseButton");
      this.uxCloseButton.Name = "uxCloseButton";
      // 
      // uxProductionCommentTitle
      // 
      this.uxProductionCommentTitle.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
      resources.ApplyResources(this.uxProductionCommentTitle, "uxProductionCommentTitle");
      this.uxProductionCommentTitle.Name = "uxProductionCommentTitle";
      // 
      // uxPrilerenHelpButton
      // 
      resources.ApplyResources(this.uxPrilerenHelpButton, "uxPrilerenHelpButton");
      this.uxPrilerenHelpButton.Name = "uxPrilerenHelpButton";
      this.uxPrilerenHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.ProduceHaspUpdate;
      // 
      // uxProductionComment
      // 
      resources.ApplyResources(this.uxProductionComment, "uxProductionComment");
      this.uxProductionComment.Name = "uxProductionComment";
      this.uxProductionComment.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.uxProductionComment.Properties.Appearance.Options.UseBackColor = true;
      this.uxProductionComment.Properties.MaxLength = 250;
      // 
      // uxGenerateFileButton
      // 
      resources.ApplyResources(this.uxGenerateFileButton, "uxGenerateFileButton");
      this.uxGenerateFileButton.Image = ((System.Drawing.Image)(resources.GetObject("uxGenerateFileButton.Image")));
      this.uxGenerateFileButton.Name = "uxGenerateFileButton";
      this.uxGenerateFileButton.Click += new System.EventHandler(this.uxGenerateFileButton_Click);
      // 
      // uxExeCheckEdit
      // 
      resources.ApplyResources(this.uxExeCheckEdit, "uxExeCheckEdit");
      this.uxExeCheckEdit.Name = "uxExeCheckEdit";
      this.uxExeCheckEdit.Properties.Caption = resources.GetString("uxExeCheckEdit.Properties.Caption");
      this.uxExeCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.uxExeCheckEdit.Properties.RadioGroupIndex = 1;
      this.uxExeCheckEdit.TabStop = false;
      this.uxExeCheckEdit.CheckedChanged += new System.EventHandler(this.uxExeCheckEdit_CheckedChanged);
      // 
      // uxV2CCheckEdit
      // 
      resources.ApplyResources(this.uxV2CCheckEdit, "uxV2CCheckEdit");
      this.uxV2CCheckEdit.Name = "uxV2CCheckEdit";
      this.uxV2CCheckEdit.Properties.Caption = resources.GetString("uxV2CCheckEdit.Properties.Caption");
      this.uxV2CCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.uxV2CCheckEdit.Properties.RadioGroupIndex = 1;
      this.uxV2CCheckEdit.CheckedChanged += new System.EventHandler(this.uxV2CCheckEdit_CheckedChanged);
      // 
      // uxFileTypeLabel
      // 
      resources.ApplyResources(this.uxFileTypeLabel, "uxFileTypeLabel");
      this.uxFileTypeLabel.Name = "uxFileTypeLabel";
      // 
      // uxFileLocationLabel
      // 
      resources.ApplyResources(this.uxFileLocationLabel, "uxFileLocationLabel");
      this.uxFileLocationLabel.Name = "uxFileLocationLabel";
      // 
      // uxFileLocationButtonEdit
      // 
      resources.ApplyResources(this.uxFileLocationButtonEdit, "uxFileLocationButtonEdit");
      this.uxFileLocationButtonEdit.Name = "uxFileLocationButtonEdit";
      this.uxFileLocationButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.uxFileLocationButtonEdit.Properties.ReadOnly = true;
      this.uxFileLocationButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.uxFileLocationButtonEdit_ButtonClick);
      // 
      // uxPrilerenProduceOrderInfoControl
      // 
      this.uxPrilerenProduceOrderInfoControl.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.uxPrilerenProduceOrderInfoControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
      this.uxPrilerenProduceOrderInfoControl.Appearance.Options.UseBackColor = true;
      this.uxPrilerenProduceOrderInfoControl.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.uxPrilerenProduceOrderInfoControl, "uxPrilerenProduceOrderInfoControl");
      this.uxPrilerenProduceOrderInfoControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.uxPrilerenProduceOrderInfoControl.LookAndFeel.UseDefaultLookAndFeel = false;
      this.uxPrilerenProduceOrderInfoControl.Name = "uxPrilerenProduceOrderInfoControl";
      this.uxPrilerenProduceOrderInfoControl.OpenOrderText = "Open Order";
      this.uxPrilerenProduceOrderInfoControl.OrderComment = "";
      this.uxPrilerenProduceOrderInfoControl.OrderRef = "";
      this.uxPrilerenProduceOrderInfoControl.OrderTypeImage = null;
      this.uxPrilerenProduceOrderInfoControl.OrderTypeText = "order-type";
      this.uxPrilerenProduceOrderInfoControl.ViewOrderKeysButtonClick += new System.EventHandler(this.uxPrilerenProduceOrderInfoControl_ViewOrderKeysButtonClick);
      // 
      // PrilerenProduceHASPUpdateForm
      // 
      this.AcceptButton = this.uxGenerateFileButton;
      this.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.Appearance.BackColor2 = System.Drawing.Color.White;
      this.Appearance.BorderColor = System.Drawing.Color.Black;
      this.Appearance.ForeColor = System.Drawing.Color.Black;
      this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseBorderColor = true;
      this.Appearance.Options.UseForeColor = true;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.uxCloseButton;
      this.Controls.Add(this.uxTopPanel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PrilerenProduceHASPUpdateForm";
      ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
      this.uxTopPanel.ResumeLayout(false);
      this.uxTopPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxClearKeyCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxProductionComment.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxExeCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxV2CCheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxFileLocationButtonEdit.Properties)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    #region Methods
    /// <summary>
    /// Allows the open order button to be enabled.
    /// </summary>
    /// <param name="inEnable">If true is passed to enable the button.</param>
    public void EnableOpenOrderButton(bool inEnable)
    {
      uxPrilerenProduceOrderInfoControl.EnableOpenOrderButton(inEnable);
    }

    /// <summary>
    /// Allows us to show the open order button.
    /// </summary>
    /// <param name="inEnable">If true when passed will enable
    /// the open order button.</param>
    public void ShowOpenOrderButton(bool inEnable)
    {
      uxPrilerenProduceOrderInfoControl.ShowOpenOrderButton(inEnable);
    }

    /// <summary>
    /// Enables the production comment text box.
    /// </summary>
    /// <param name="inEnabled">If true is passed the text box is enabled.</param>
    public void EnableProductionCommentButton(bool inEnabled)
    {
      uxProductionComment.Enabled = inEnabled;
    }
    #endregion
    #region Event Handlers
    /// <summary>
    /// Process events if uxPrilerenProduceOrderInfoControl_OpenOrderButtonClick
    /// button is clicked.        
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A EventArgs that contains the event data.</param>
    private void uxPrilerenProduceOrderInfoControl_OpenOrderButtonClick(object sender, EventArgs e)
    {
      if (_openOrderButtonClickEvent != null)
      {
        _openOrderButtonClickEvent(this, e);
      }
    }

    /// <summary>
    /// Process events if the uxFileLocationButtonEdit_ButtonClicked
    /// button is clicked.        
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A EventArgs that contains the event data.</param>
    private void uxFileLocationButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (_browseForDestClickEvent != null)
      {
        _browseForDestClickEvent(this, e);
      }
    }

    /// <summary>
    /// Generates the file name and concatenates the datetime stamp
    /// </summary>
    /// <returns>The file name, or an empty string when no location is set.</returns>
    private string GetFileName()
    {
      string fileName = string.Empty;
      if (uxFileLocationButtonEdit.Text != string.Empty)
      {
        fileName = string.Format("V2C_{0}.v2c", Helpers.GetFormatedDateTime());
      }

      return fileName;
    }

    /// <summary>
    /// Process events if uxGenerateFileButton button is clicked.        
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A EventArgs that contains the event data.</param>
    private void uxGenerateFileButton_Click(object sender, System.EventArgs e)
    {
      if (_generateOrderButtonClickEvent != null)
      {
        CancelEventArgs cancel = new CancelEventArgs(false);
        _generateOrderButtonClickEvent(this, cancel);
        if (!cancel.Cancel)
        {
          DialogResult = System.Windows.Forms.DialogResult.OK;
        }
      }
    }

    /// <summary>
    /// Revalidates exe selection.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A EventArgs that contains the event data.</param>
    private void uxExeCheckEdit_CheckedChanged(object sender, System.EventArgs e)
    {
      if (uxExeCheckEdit.Checked)
      {
        uxGenerateFileButton.Enabled = uxFileLocationButtonEdit.Text != string.Empty;
        if (_setExeFileTypeEvent != null)
        {
          _setExeFileTypeEvent(this, e);
        }
      }
    }

    /// <summary>
    /// Revalidates V2C selection.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A EventArgs that contains the event data.</param>
    private void uxV2CCheckEdit_CheckedChanged(object sender, System.EventArgs e)
    {
      if (uxV2CCheckEdit.Checked)
      {
        uxGenerateFileButton.Enabled = uxFileLocationButtonEdit.Text != string.Empty;
        if (_setV2cFileTypeEvent != null)
        {
          _setV2cFileTypeEvent(this, e);
        }
      }
    }

    /// <summary>
    /// Process events if uxPrilerenProduceOrderInfoControl_ViewOrderKeysButtonClick 
    /// button is clicked.        
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A EventArgs that contains the event data.</param>
    private void uxPrilerenProduceOrderInfoControl_ViewOrderKeysButtonClick(object sender, System.EventArgs e)
    {
      if (_viewOrderKeysButtonClickEvent != null)
      {
        _viewOrderKeysButtonClickEvent(this, e);
      }
    }
    #endregion
  }
}

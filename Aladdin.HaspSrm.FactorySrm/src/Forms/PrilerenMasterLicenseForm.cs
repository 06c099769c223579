/*
 * Displays a master license's details in a read-only two-column tree list, with one row per
 * license kind, plus a label holding the HASP ID. The rows are appended in a fixed order while the
 * form is built, and each public string property reads or writes the value cell of the row at its
 * matching index constant. Callers set the properties before showing the dialog. The single button
 * closes the form with a Cancel result, and pressing Escape does the same through CancelButton.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
  /// <summary>
  /// Shows the details of a master license.
  /// </summary>
  public class AksMasterLicenseForm : AksForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.PanelControl uxMasterLicenseMainPanel;
    private System.Windows.Forms.Label uxHaspIdTitleLabel;

    /// <summary>
    /// Each index must match the order of the AppendNode calls in InitializeComponent, since the
    /// properties look rows up by position; for example, Reports uses index 4, the fifth row
    /// appended.
    /// </summary>
    private const int ANNUAL_LICENSE_NODE_INDEX = 0;
    private const int ACTIVATIONS_LEFT_NODE_INDEX = 1;
    private const int SEATS_LEFT_NODE_INDEX = 2;
    private const int UNLIMITED_CONCURRENCY_NODE_INDEX = 3;
    private const int REPORTS_NODE_INDEX = 4;
    private const int PROVISIONAL_LICENSE_NODE_INDEX = 5;
    private const int PROVISIONAL_LINIT_NODE_INDEX = 6;
    private System.Windows.Forms.Label uxHaspIdLable;
    private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxLicenseTreeList;
    private DevExpress.XtraTreeList.Columns.TreeListColumn uxLicenseTypeColumn;
    private DevExpress.XtraTreeList.Columns.TreeListColumn uxLicenseValueColumn;
    private DevExpress.XtraEditors.PanelControl uxButtonsPanel;
    private Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton uxHelpButton;
    private DevExpress.XtraEditors.SimpleButton uxOKButton;
    private DevExpress.XtraEditors.PanelControl uxDataPanel;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The components container is only disposed on an explicit Dispose call, not during
      // finalization.
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksMasterLicenseForm));
      DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.uxMasterLicenseMainPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxDataPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxLicenseTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
      this.uxLicenseTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.uxLicenseValueColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.uxHaspIdLable = new System.Windows.Forms.Label();
      this.uxHaspIdTitleLabel = new System.Windows.Forms.Label();
      this.uxButtonsPanel = new DevExpress.XtraEditors.PanelControl();
      this.uxHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
      this.uxOKButton = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxMasterLicenseMainPanel)).BeginInit();
      this.uxMasterLicenseMainPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxDataPanel)).BeginInit();
      this.uxDataPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uxLicenseTreeList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxButtonsPanel)).BeginInit();
      this.uxButtonsPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // repositoryItemCheckEdit1
      // 
      resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
      this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
      // 
      // uxMasterLicenseMainPanel
      // 
      this.uxMasterLicenseMainPanel.Controls.Add(this.uxDataPanel);
      this.uxMasterLicenseMainPanel.Controls.Add(this.uxButtonsPanel);
      resources.ApplyResources(this.uxMasterLicenseMainPanel, "uxMasterLicenseMainPanel");
      this.uxMasterLicenseMainPanel.Name = "uxMasterLicenseMainPanel";
      // 
      // uxDataPanel
      // 
      this.uxDataPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxDataPanel.Controls.Add(this.uxLicenseTreeList);
      this.uxDataPanel.Controls.Add(this.uxHaspIdLable);
      this.uxDataPanel.Controls.Add(this.uxHaspIdTitleLabel);
      resources.ApplyResources(this.uxDataPanel, "uxDataPanel");
      this.uxDataPanel.Name = "uxDataPanel";
      // 
      // uxLicenseTreeList
      // 
      resources.ApplyResources(this.uxLicenseTreeList, "uxLicenseTreeList");
      this.uxLicenseTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxLicenseTypeColumn,
            this.uxLicenseValueColumn});
      this.uxLicenseTreeList.Name = "uxLicenseTreeList";
      this.uxLicenseTreeList.BeginUnboundLoad();
      this.uxLicenseTreeList.AppendNode(new object[] {
            "Annual",
            null}, -1);
      this.uxLicenseTreeList.AppendNode(new object[] {
            "Activation Remaining",
            null}, -1);
      this.uxLicenseTreeList.AppendNode(new object[] {
            "Seats Remaining",
            null}, -1);
      this.uxLicenseTreeList.AppendNode(new object[] {
            "Unlimited Concurrency",
            null}, -1);
      this.uxLicenseTreeList.AppendNode(new object[] {
            "Reports",
            null}, -1);
      this.uxLicenseTreeList.AppendNode(new object[] {
            "Provisional License",
            null}, -1);
      this.uxLicenseTreeList.EndUnboundLoad();
      this.uxLicenseTreeList.OptionsMenu.EnableColumnMenu = false;
      this.uxLicenseTreeList.OptionsMenu.EnableFooterMenu = false;
      this.uxLicenseTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.uxLicenseTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
      this.uxLicenseTreeList.OptionsView.ShowIndicator = false;
      this.uxLicenseTreeList.OptionsView.ShowRoot = false;
      // 
      // repositoryItemCheckEdit2
      // 
      resources.ApplyResources(repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
      this.uxLicenseTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit1});
      // 
      // uxLicenseTypeColumn
      // 
      this.uxLicenseTypeColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.uxLicenseTypeColumn.AppearanceHeader.Options.UseFont = true;
      resources.ApplyResources(this.uxLicenseTypeColumn, "uxLicenseTypeColumn");
      this.uxLicenseTypeColumn.FieldName = "License Type";
      this.uxLicenseTypeColumn.Name = "uxLicenseTypeColumn";
      this.uxLicenseTypeColumn.OptionsColumn.AllowEdit = false;
      this.uxLicenseTypeColumn.OptionsColumn.AllowFocus = false;
      this.uxLicenseTypeColumn.OptionsColumn.AllowMove = false;
      this.uxLicenseTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.uxLicenseTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // uxLicenseValueColumn
      // 
      this.uxLicenseValueColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.uxLicenseValueColumn.AppearanceHeader.Options.UseFont = true;
      resources.ApplyResources(this.uxLicenseValueColumn, "uxLicenseValueColumn");
      this.uxLicenseValueColumn.FieldName = "Value";
      this.uxLicenseValueColumn.Name = "uxLicenseValueColumn";
      this.uxLicenseValueColumn.OptionsColumn.AllowEdit = false;
      this.uxLicenseValueColumn.OptionsColumn.AllowFocus = false;
      this.uxLicenseValueColumn.OptionsColumn.AllowMove = false;
      this.uxLicenseValueColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.uxLicenseValueColumn.OptionsColumn.ShowInCustomizationForm = false;
      // 
      // uxHaspIdLable
      // 
      resources.ApplyResources(this.uxHaspIdLable, "uxHaspIdLable");
      this.uxHaspIdLable.Name = "uxHaspIdLable";
      // 
      // uxHaspIdTitleLabel
      // 
      resources.ApplyResources(this.uxHaspIdTitleLabel, "uxHaspIdTitleLabel");
      this.uxHaspIdTitleLabel.Name = "uxHaspIdTitleLabel";
      // 
      // uxButtonsPanel
      // 
      this.uxButtonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.uxButtonsPanel.Controls.Add(this.uxHelpButton);
      this.uxButtonsPanel.Controls.Add(this.uxOKButton);
      resources.ApplyResources(this.uxButtonsPanel, "uxButtonsPanel");
      this.uxButtonsPanel.Name = "uxButtonsPanel";
      // 
      // uxHelpButton
      // 
      resources.ApplyResources(this.uxHelpButton, "uxHelpButton");
      this.uxHelpButton.Name = "uxHelpButton";
      this.uxHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.MasterLicense;
      // 
      // uxOKButton
      // 
      resources.ApplyResources(this.uxOKButton, "uxOKButton");
      this.uxOKButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.uxOKButton.Name = "uxOKButton";
      // 
      // PrilerenMasterLicenseForm
      // 
      this.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.Appearance.BackColor2 = System.Drawing.Color.White;
      this.Appearance.BorderColor = System.Drawing.Color.Black;
      this.Appearance.ForeColor = System.Drawing.Color.Black;
      this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseBorderColor = true;
      this.Appearance.Options.UseForeColor = true;
      this.CancelButton = this.uxOKButton;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.uxMasterLicenseMainPanel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PrilerenMasterLicenseForm";
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxMasterLicenseMainPanel)).EndInit();
      this.uxMasterLicenseMainPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uxDataPanel)).EndInit();
      this.uxDataPanel.ResumeLayout(false);
      this.uxDataPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxLicenseTreeList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uxButtonsPanel)).EndInit();
      this.uxButtonsPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion Windows Form Designer generated code

    /// <summary>
    /// Constructor
    /// </summary>
    public AksMasterLicenseForm()
    {
      // Builds the tree rows with empty value cells, so the properties below can be used only
      // after this call has run.
      InitializeComponent();
    }

    /// <summary>
    /// Annual license value.
    /// </summary>
    public string AnnualLicense
    {
      // Cell 1 is the Value column, and cell 0 holds the row title. Each row's value cell starts
      // as null, so the getter's ToString call depends on the setter having stored a value first.
      get { return uxLicenseTreeList.Nodes[ANNUAL_LICENSE_NODE_INDEX].GetValue(1).ToString(); }
      set { uxLicenseTreeList.Nodes[ANNUAL_LICENSE_NODE_INDEX].SetValue(1, value); }
    }

    /// <summary>
    /// Number of activations remaining for the master license.
    /// </summary>
    public string ActivationsLeft
    {
      get { return uxLicenseTreeList.Nodes[ACTIVATIONS_LEFT_NODE_INDEX].GetValue(1).ToString(); }
      set { uxLicenseTreeList.Nodes[ACTIVATIONS_LEFT_NODE_INDEX].SetValue(1, value); }
    }

    /// <summary>
    /// Number of seats remaining for the master license.
    /// </summary>
    public string SeatsLeft
    {
      get { return uxLicenseTreeList.Nodes[SEATS_LEFT_NODE_INDEX].GetValue(1).ToString(); }
      set { uxLicenseTreeList.Nodes[SEATS_LEFT_NODE_INDEX].SetValue(1, value); }
    }

    /// <summary>
    /// Unlimited concurrency value.
    /// </summary>
    public string UnlimitedConcurrency
    {
      get { return uxLicenseTreeList.Nodes[UNLIMITED_CONCURRENCY_NODE_INDEX].GetValue(1).ToString(); }
      set { uxLicenseTreeList.Nodes[UNLIMITED_CONCURRENCY_NODE_INDEX].SetValue(1, value); }
    }

    /// <summary>
    /// Reports value.
    /// </summary>
    public string Reports
    {
      get { return uxLicenseTreeList.Nodes[REPORTS_NODE_INDEX].GetValue(1).ToString(); }
      set { uxLicenseTreeList.Nodes[REPORTS_NODE_INDEX].SetValue(1, value); }
    }

    /// <summary>
    /// Provisional license value.
    /// </summary>
    public string ProvisionalLicense
    {
      get { return uxLicenseTreeList.Nodes[PROVISIONAL_LICENSE_NODE_INDEX].GetValue(1).ToString(); }
      set { uxLicenseTreeList.Nodes[PROVISIONAL_LICENSE_NODE_INDEX].SetValue(1, value); }
    }

    /// <summary>
    /// HASP ID
    /// </summary>
    public string HaspId
    {
      // Unlike the other properties, this one uses a plain label rather than a tree row, so
      // reading it before any set returns the label's resource-applied text.
      get { return uxHaspIdLable.Text; }
      set { uxHaspIdLable.Text = value; }
    }

  }
}

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    partial class PrilerenOrderCustomersSearchControl
    {
        private IContainer components;
        private PanelControl uxMainPanel;
        private PanelControl uxTopPanel;

        private TreeList uxCustomersTreeList;

        private DevExpress.XtraTreeList.Columns.TreeListColumn uxNameColumn;
        private PrilerenPagingOptions uxPrilerenPagingOptions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxRefColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxIdColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxMailColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxAddressColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxZipColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxTelColumn;
        private DevExpress.XtraEditors.PanelControl uxPagingPanel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxFaxColumn;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
              new System.ComponentModel.ComponentResourceManager(typeof(PrilerenOrderCustomersSearchControl));
            this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxPagingPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxPrilerenPagingOptions = new Aladdin.HaspSrm.FactorySrm.Controls.PrilerenPagingOptions();
            this.uxTopPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxCustomersTreeList = new DevExpress.XtraTreeList.TreeList();
            this.uxNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxRefColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxIdColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxMailColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxAddressColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxZipColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxTelColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxFaxColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPagingPanel)).BeginInit();
            this.uxPagingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).BeginInit();
            this.uxTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomersTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMainPanel.Controls.Add(this.uxPagingPanel);
            this.uxMainPanel.Controls.Add(this.uxTopPanel);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // uxPagingPanel
            // 
            this.uxPagingPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxPagingPanel.Controls.Add(this.uxPrilerenPagingOptions);
            resources.ApplyResources(this.uxPagingPanel, "uxPagingPanel");
            this.uxPagingPanel.Name = "uxPagingPanel";
            // 
            // uxPrilerenPagingOptions
            // 
            resources.ApplyResources(this.uxPrilerenPagingOptions, "uxPrilerenPagingOptions");
            this.uxPrilerenPagingOptions.Name = "uxPrilerenPagingOptions";
            // 
            // uxTopPanel
            // 
            this.uxTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTopPanel.Controls.Add(this.uxCustomersTreeList);
            resources.ApplyResources(this.uxTopPanel, "uxTopPanel");
            this.uxTopPanel.Name = "uxTopPanel";
            // 
            // uxCustomersTreeList
            // 
            resources.ApplyResources(this.uxCustomersTreeList, "uxCustomersTreeList");
            this.uxCustomersTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxCustomersTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxCustomersTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxCustomersTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxNameColumn,
            this.uxRefColumn,
            this.uxIdColumn,
            this.uxMailColumn,
            this.uxAddressColumn,
            this.uxZipColumn,
            this.uxTelColumn,
            this.uxFaxColumn});
            this.uxCustomersTreeList.Name = "uxCustomersTreeList";
            this.uxCustomersTreeList.OptionsBehavior.Editable = false;
            this.uxCustomersTreeList.OptionsBehavior.EnableFiltering = true;
            this.uxCustomersTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxCustomersTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxCustomersTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxCustomersTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxCustomersTreeList.OptionsView.ShowHorzLines = false;
            this.uxCustomersTreeList.OptionsView.ShowIndicator = false;
            this.uxCustomersTreeList.OptionsView.ShowRoot = false;
            this.uxCustomersTreeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uxCustomersTreeList_MouseUp);
            // 
            // uxNameColumn
            // 
            resources.ApplyResources(this.uxNameColumn, "uxNameColumn");
            this.uxNameColumn.FieldName = "Name";
            this.uxNameColumn.Name = "uxNameColumn";
            this.uxNameColumn.OptionsColumn.AllowEdit = false;
            this.uxNameColumn.OptionsColumn.AllowFocus = false;
            this.uxNameColumn.OptionsColumn.AllowMove = false;
            this.uxNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxNameColumn.OptionsColumn.AllowSort = false;
            this.uxNameColumn.OptionsColumn.ReadOnly = true;
            this.uxNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxRefColumn
            // 
            resources.ApplyResources(this.uxRefColumn, "uxRefColumn");
            this.uxRefColumn.FieldName = "Reference";
            this.uxRefColumn.Name = "uxRefColumn";
            this.uxRefColumn.OptionsColumn.AllowEdit = false;
            this.uxRefColumn.OptionsColumn.AllowFocus = false;
            this.uxRefColumn.OptionsColumn.AllowMove = false;
            this.uxRefColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxRefColumn.OptionsColumn.AllowSort = false;
            this.uxRefColumn.OptionsColumn.ReadOnly = true;
            this.uxRefColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxIdColumn
            // 
            resources.ApplyResources(this.uxIdColumn, "uxIdColumn");
            this.uxIdColumn.FieldName = "ID";
            this.uxIdColumn.Name = "uxIdColumn";
            this.uxIdColumn.OptionsColumn.AllowEdit = false;
            this.uxIdColumn.OptionsColumn.AllowFocus = false;
            this.uxIdColumn.OptionsColumn.AllowMove = false;
            this.uxIdColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxIdColumn.OptionsColumn.AllowSort = false;
            this.uxIdColumn.OptionsColumn.ReadOnly = true;
            this.uxIdColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxMailColumn
            // 
            resources.ApplyResources(this.uxMailColumn, "uxMailColumn");
            this.uxMailColumn.FieldName = "E-mail";
            this.uxMailColumn.Name = "uxMailColumn";
            this.uxMailColumn.OptionsColumn.AllowEdit = false;
            this.uxMailColumn.OptionsColumn.AllowFocus = false;
            this.uxMailColumn.OptionsColumn.AllowMove = false;
            this.uxMailColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxMailColumn.OptionsColumn.AllowSort = false;
            this.uxMailColumn.OptionsColumn.ReadOnly = true;
            this.uxMailColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxAddressColumn
            // 
            resources.ApplyResources(this.uxAddressColumn, "uxAddressColumn");
            this.uxAddressColumn.FieldName = "Address";
            this.uxAddressColumn.Name = "uxAddressColumn";
            this.uxAddressColumn.OptionsColumn.AllowEdit = false;
            this.uxAddressColumn.OptionsColumn.AllowFocus = false;
            this.uxAddressColumn.OptionsColumn.AllowMove = false;
            this.uxAddressColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxAddressColumn.OptionsColumn.AllowSort = false;
            this.uxAddressColumn.OptionsColumn.ReadOnly = true;
            this.uxAddressColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxZipColumn
            // 
            resources.ApplyResources(this.uxZipColumn, "uxZipColumn");
            this.uxZipColumn.FieldName = "Zip-Code";
            this.uxZipColumn.Name = "uxZipColumn";
            this.uxZipColumn.OptionsColumn.AllowEdit = false;
            this.uxZipColumn.OptionsColumn.AllowFocus = false;
            this.uxZipColumn.OptionsColumn.AllowMove = false;
            this.uxZipColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxZipColumn.OptionsColumn.AllowSort = false;
            this.uxZipColumn.OptionsColumn.ReadOnly = true;
            this.uxZipColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxTelColumn
            // 
            resources.ApplyResources(this.uxTelColumn, "uxTelColumn");
            this.uxTelColumn.FieldName = "Telephone";
            this.uxTelColumn.Name = "uxTelColumn";
            this.uxTelColumn.OptionsColumn.AllowEdit = false;
            this.uxTelColumn.OptionsColumn.AllowFocus = false;
            this.uxTelColumn.OptionsColumn.AllowMove = false;
            this.uxTelColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxTelColumn.OptionsColumn.AllowSort = false;
            this.uxTelColumn.OptionsColumn.ReadOnly = true;
            this.uxTelColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxFaxColumn
            // 
            resources.ApplyResources(this.uxFaxColumn, "uxFaxColumn");
            this.uxFaxColumn.FieldName = "Fax";
            this.uxFaxColumn.Name = "uxFaxColumn";
            this.uxFaxColumn.OptionsColumn.AllowEdit = false;
            this.uxFaxColumn.OptionsColumn.AllowFocus = false;
            this.uxFaxColumn.OptionsColumn.AllowMove = false;
            this.uxFaxColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxFaxColumn.OptionsColumn.AllowSort = false;
            this.uxFaxColumn.OptionsColumn.ReadOnly = true;
            this.uxFaxColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // PrilerenOrderCustomersSearchControl
            // 
            this.Controls.Add(this.uxMainPanel);
            this.Name = "PrilerenOrderCustomersSearchControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxPagingPanel)).EndInit();
            this.uxPagingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxTopPanel)).EndInit();
            this.uxTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxCustomersTreeList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

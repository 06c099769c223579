using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;

using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    partial class AksSellableProductsView
    {
        #region Constants & Variables

        private ImageList uxActionsImageList;
        private AksTreeList uxProductsTreeList;
        private EventHandler _listItemDblClick;
        private EventHandler _productListItemAfterFocusEvent;
        private string _productBaseTooltipText = string.Empty;
        private string _productCancellingTooltipText = string.Empty;
        private IContainer components;
        private string _productInitialTooltipText = string.Empty;
        private string _productModificationTooltipText = string.Empty;
        private string _productTestTooltipText = string.Empty;
        private string _productTypeTooltipText = string.Empty;
        private readonly Utilities.AksSellableProductsViewTreeListPaintHelper _sellableProductsViewTreeListPainter =
           new Utilities.AksSellableProductsViewTreeListPaintHelper();
        private TreeListColumn uxProductTypeColumn;
        private TreeListColumn uxTestColumn;
        private ImageList uxColumnIconsImageList;
        private ToolTipController uxProductsToolTipController;
        private TreeListColumn uxProductNameColumn;
        private TreeListColumn uxProductRefColumn;
        private TreeListColumn uxStateolumn;
        private TreeListColumn uxDescriptionColumn;
        private TreeListColumn uxLockType;


        #endregion
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksSellableProductsView));
            this.uxActionsImageList = new System.Windows.Forms.ImageList(this.components);
            this.uxProductsTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxProductTypeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxProductNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxProductRefColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxStateolumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxDescriptionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxTestColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxLockType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxProductsToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.uxColumnIconsImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
            this.uxActionBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // aksHelpActionBar
            // 
            resources.ApplyResources(this.aksHelpActionBar, "aksHelpActionBar");
            this.aksHelpActionBar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.aksHelpActionBar.Appearance.Options.UseBackColor = true;
            this.uxProductsToolTipController.SetSuperTip(this.aksHelpActionBar, null);
            this.aksHelpActionBar.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.ManageProducts;
            // 
            // uxActionBar
            // 
            resources.ApplyResources(this.uxActionBar, "uxActionBar");
            this.uxProductsToolTipController.SetSuperTip(this.uxActionBar, null);
            // 
            // uxActionBarPanel
            // 
            resources.ApplyResources(this.uxActionBarPanel, "uxActionBarPanel");
            this.uxProductsToolTipController.SetSuperTip(this.uxActionBarPanel, null);
            // 
            // uxLeftPanel
            // 
            this.uxLeftPanel.Controls.Add(this.uxProductsTreeList);
            resources.ApplyResources(this.uxLeftPanel, "uxLeftPanel");
            this.uxProductsToolTipController.SetSuperTip(this.uxLeftPanel, null);
            this.uxProductsToolTipController.SetSuperTip(this.uxAksPagingOptions, null);
            // 
            // uxActionsImageList
            // 
            this.uxActionsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("uxActionsImageList.ImageStream")));
            this.uxActionsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.uxActionsImageList.Images.SetKeyName(0, "");
            // 
            // uxProductsTreeList
            // 
            resources.ApplyResources(this.uxProductsTreeList, "uxProductsTreeList");
            this.uxProductsTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxProductsTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxProductsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxProductsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxProductTypeColumn,
            this.uxProductNameColumn,
            this.uxProductRefColumn,
            this.uxStateolumn,
            this.uxDescriptionColumn,
            this.uxTestColumn,
            this.uxLockType});
            this.uxProductsTreeList.CustomizationFormBounds = new System.Drawing.Rectangle(816, 387, 208, 256);
            this.uxProductsTreeList.Name = "uxProductsTreeList";
            this.uxProductsTreeList.OptionsBehavior.Editable = false;
            this.uxProductsTreeList.OptionsBehavior.PopulateServiceColumns = true;
            this.uxProductsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxProductsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxProductsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxProductsTreeList.OptionsView.ShowRoot = false;
            resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.uxProductsTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemCheckEdit1});
            this.uxProductsTreeList.ToolTipController = this.uxProductsToolTipController;
            this.uxProductsTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.uxProductsTreeList_AfterFocusNode);
            this.uxProductsTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxProductsTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxProductTypeColumn
            // 
            this.uxProductTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.uxProductTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.uxProductTypeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.uxProductTypeColumn, "uxProductTypeColumn");
            this.uxProductTypeColumn.FieldName = "Type";
            this.uxProductTypeColumn.Name = "uxProductTypeColumn";
            this.uxProductTypeColumn.OptionsColumn.AllowEdit = false;
            this.uxProductTypeColumn.OptionsColumn.AllowFocus = false;
            this.uxProductTypeColumn.OptionsColumn.AllowMove = false;
            this.uxProductTypeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductTypeColumn.OptionsColumn.AllowSize = false;
            this.uxProductTypeColumn.OptionsColumn.FixedWidth = true;
            this.uxProductTypeColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxProductNameColumn
            // 
            resources.ApplyResources(this.uxProductNameColumn, "uxProductNameColumn");
            this.uxProductNameColumn.FieldName = "Name";
            this.uxProductNameColumn.Name = "uxProductNameColumn";
            this.uxProductNameColumn.OptionsColumn.AllowEdit = false;
            this.uxProductNameColumn.OptionsColumn.AllowFocus = false;
            this.uxProductNameColumn.OptionsColumn.AllowMove = false;
            this.uxProductNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxProductRefColumn
            // 
            resources.ApplyResources(this.uxProductRefColumn, "uxProductRefColumn");
            this.uxProductRefColumn.FieldName = "Reference";
            this.uxProductRefColumn.Name = "uxProductRefColumn";
            this.uxProductRefColumn.OptionsColumn.AllowEdit = false;
            this.uxProductRefColumn.OptionsColumn.AllowFocus = false;
            this.uxProductRefColumn.OptionsColumn.AllowMove = false;
            this.uxProductRefColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductRefColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxStateolumn
            // 
            resources.ApplyResources(this.uxStateolumn, "uxStateolumn");
            this.uxStateolumn.FieldName = "State";
            this.uxStateolumn.Name = "uxStateolumn";
            this.uxStateolumn.OptionsColumn.AllowEdit = false;
            this.uxStateolumn.OptionsColumn.AllowFocus = false;
            this.uxStateolumn.OptionsColumn.AllowMove = false;
            this.uxStateolumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxStateolumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxDescriptionColumn
            // 
            resources.ApplyResources(this.uxDescriptionColumn, "uxDescriptionColumn");
            this.uxDescriptionColumn.FieldName = "Description";
            this.uxDescriptionColumn.Name = "uxDescriptionColumn";
            this.uxDescriptionColumn.OptionsColumn.AllowEdit = false;
            this.uxDescriptionColumn.OptionsColumn.AllowFocus = false;
            this.uxDescriptionColumn.OptionsColumn.AllowMove = false;
            this.uxDescriptionColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxDescriptionColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxTestColumn
            // 
            this.uxTestColumn.AppearanceCell.Options.UseTextOptions = true;
            this.uxTestColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.uxTestColumn, "uxTestColumn");
            this.uxTestColumn.FieldName = "Test";
            this.uxTestColumn.Name = "uxTestColumn";
            this.uxTestColumn.OptionsColumn.AllowEdit = false;
            this.uxTestColumn.OptionsColumn.AllowFocus = false;
            this.uxTestColumn.OptionsColumn.AllowMove = false;
            this.uxTestColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxTestColumn.OptionsColumn.AllowSize = false;
            this.uxTestColumn.OptionsColumn.FixedWidth = true;
            this.uxTestColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxLockType
            // 
            resources.ApplyResources(this.uxLockType, "uxLockType");
            this.uxLockType.FieldName = "Lock Type";
            this.uxLockType.Name = "uxLockType";
            this.uxLockType.OptionsColumn.AllowEdit = false;
            this.uxLockType.OptionsColumn.AllowFocus = false;
            this.uxLockType.OptionsColumn.AllowMove = false;
            this.uxLockType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxLockType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxColumnIconsImageList
            // 
            this.uxColumnIconsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("uxColumnIconsImageList.ImageStream")));
            this.uxColumnIconsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.uxColumnIconsImageList.Images.SetKeyName(0, "");
            this.uxColumnIconsImageList.Images.SetKeyName(1, "");
            this.uxColumnIconsImageList.Images.SetKeyName(2, "");
            this.uxColumnIconsImageList.Images.SetKeyName(3, "");
            this.uxColumnIconsImageList.Images.SetKeyName(4, "");
            this.uxColumnIconsImageList.Images.SetKeyName(5, "");
            this.uxColumnIconsImageList.Images.SetKeyName(6, "");
            this.uxColumnIconsImageList.Images.SetKeyName(7, "");
            // 
            // AksSellableProductsView
            // 
            this.Name = "AksSellableProductsView";
            resources.ApplyResources(this, "$this");
            this.uxProductsToolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
            this.uxActionBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxProductsTreeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

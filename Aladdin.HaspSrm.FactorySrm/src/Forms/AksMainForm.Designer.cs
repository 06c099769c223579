#region

using System;

#endregion

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    public partial class AksMainForm
    {
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private Controls.PrilerenViewFilterSearch uxAksViewFilterSearch;
        private DevExpress.XtraBars.BarManager uxBarManager;
        private System.Windows.Forms.Label uxBatchCodeLabel;
        private DevExpress.XtraEditors.PanelControl uxBatchLablePanel;
        private DevExpress.XtraEditors.PanelControl uxCenterPanel;
        private DevExpress.LookAndFeel.DefaultLookAndFeel uxDefaultLookAndFeel;
        private DevExpress.Utils.DefaultToolTipController uxDefaultToolTipController;
        private DevExpress.XtraBars.BarSubItem uxEditBarSubItem;
        private DevExpress.XtraBars.BarButtonItem uxExitBarButtonItem;
        private DevExpress.XtraBars.BarSubItem uxFileBarSubItem;
        private DevExpress.XtraEditors.PanelControl uxFilterSearchPanel;
        private DevExpress.XtraBars.BarButtonItem uxHaspSrmBusinessStudioHelp;
        private DevExpress.XtraBars.BarButtonItem uxHelpAboutBarButtonItem;
        private DevExpress.XtraBars.BarSubItem uxHelpBarSubItem;
        private DevExpress.XtraEditors.SplitterControl uxLeftSplitter;
        private DevExpress.XtraBars.Bar uxMainBar;
        private System.Windows.Forms.ImageList uxMainBarImageList;
        private DevExpress.XtraBars.BarStaticItem uxMainStatusTextBarStaticItem;
        private Aladdin.CustomControls.MissionBar uxMissionBar;
        private DevExpress.XtraBars.BarSubItem uxOptionsBarSubItem;
        private DevExpress.XtraBars.BarEditItem uxProgressBarEditItem;
        private DevExpress.XtraEditors.PanelControl uxLeftpanel;
        private DevExpress.XtraBars.BarButtonItem uxReloginBarButtonItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar uxRrepositoryItemProgressBar;
        private DevExpress.XtraBars.Bar uxStatusBar;
        private DevExpress.XtraBars.BarButtonItem uxSystemSettingsBarButtonItem;
        private System.Windows.Forms.Timer uxTickTimer;
        private DevExpress.XtraEditors.PanelControl uxTitlePanel;
        private System.Windows.Forms.PictureBox uxTitlePictureBox;
        private DevExpress.XtraBars.BarButtonItem uxUserPreferencesBarButtonItem;
        private DevExpress.XtraEditors.PanelControl uxVendorPanel;
        private DevExpress.XtraEditors.ComboBoxEdit uxVendorsComboBoxEdit;
        private DevExpress.XtraBars.BarSubItem uxViewBarSubItem;
        private DevExpress.XtraEditors.PanelControl uxViewPanel;
        protected System.Windows.Forms.Label uxViewTitleLabel;

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (AksMainForm));
            this.uxLeftpanel = new DevExpress.XtraEditors.PanelControl();
            this.uxMissionBar = new Aladdin.CustomControls.MissionBar();
            this.uxBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.uxMainBar = new DevExpress.XtraBars.Bar();
            this.uxFileBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.uxReloginBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.uxSystemSettingsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.uxUserPreferencesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.uxExitBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.uxEditBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.uxViewBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.uxOptionsBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.uxHelpBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.uxHaspSrmBusinessStudioHelp = new DevExpress.XtraBars.BarButtonItem();
            this.uxHelpAboutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.uxStatusBar = new DevExpress.XtraBars.Bar();
            this.uxMainStatusTextBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.uxProgressBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.uxRrepositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.uxMainBarImageList = new System.Windows.Forms.ImageList(this.components);
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.uxCenterPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxViewPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxFilterSearchPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxAksViewFilterSearch = new Aladdin.HaspSrm.FactorySrm.Controls.PrilerenViewFilterSearch();
            this.uxVendorPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxBatchLablePanel = new DevExpress.XtraEditors.PanelControl();
            this.uxVendorsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uxBatchCodeLabel = new System.Windows.Forms.Label();
            this.uxTitlePanel = new DevExpress.XtraEditors.PanelControl();
            this.uxTitlePictureBox = new System.Windows.Forms.PictureBox();
            this.uxViewTitleLabel = new System.Windows.Forms.Label();
            this.uxLeftSplitter = new DevExpress.XtraEditors.SplitterControl();
            this.uxDefaultToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.uxDefaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.uxTickTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize) (this.uxLeftpanel)).BeginInit();
            this.uxLeftpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxRrepositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxCenterPanel)).BeginInit();
            this.uxCenterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxViewPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxFilterSearchPanel)).BeginInit();
            this.uxFilterSearchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxVendorPanel)).BeginInit();
            this.uxVendorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxBatchLablePanel)).BeginInit();
            this.uxBatchLablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxVendorsComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxTitlePanel)).BeginInit();
            this.uxTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxTitlePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // uxLeftpanel
            // 
            this.uxLeftpanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxLeftpanel.Controls.Add(this.uxMissionBar);
            resources.ApplyResources(this.uxLeftpanel, "uxLeftpanel");
            this.uxLeftpanel.Name = "uxLeftpanel";
            // 
            // uxMissionBar
            // 
            resources.ApplyResources(this.uxMissionBar, "uxMissionBar");
            this.uxMissionBar.Name = "uxMissionBar";
            // 
            // uxBarManager
            // 
            this.uxBarManager.AllowCustomization = false;
            this.uxBarManager.AllowMoveBarOnToolbar = false;
            this.uxBarManager.AllowQuickCustomization = false;
            this.uxBarManager.AllowShowToolbarsPopup = false;
            this.uxBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
                        this.uxMainBar,
                        this.uxStatusBar
                    });
            this.uxBarManager.DockControls.Add(this.barDockControlTop);
            this.uxBarManager.DockControls.Add(this.barDockControlBottom);
            this.uxBarManager.DockControls.Add(this.barDockControlLeft);
            this.uxBarManager.DockControls.Add(this.barDockControlRight);
            this.uxBarManager.Form = this;
            this.uxBarManager.Images = this.uxMainBarImageList;
            this.uxBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                        this.uxFileBarSubItem,
                        this.uxEditBarSubItem,
                        this.uxViewBarSubItem,
                        this.uxOptionsBarSubItem,
                        this.uxHelpBarSubItem,
                        this.uxExitBarButtonItem,
                        this.uxUserPreferencesBarButtonItem,
                        this.uxMainStatusTextBarStaticItem,
                        this.uxProgressBarEditItem,
                        this.barEditItem1,
                        this.barStaticItem1,
                        this.uxReloginBarButtonItem,
                        this.uxHelpAboutBarButtonItem,
                        this.uxHaspSrmBusinessStudioHelp,
                        this.uxSystemSettingsBarButtonItem
                    });
            this.uxBarManager.MainMenu = this.uxMainBar;
            this.uxBarManager.MaxItemId = 18;
            this.uxBarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                        this.uxRrepositoryItemProgressBar,
                        this.repositoryItemComboBox1
                    });
            this.uxBarManager.StatusBar = this.uxStatusBar;
            // 
            // uxMainBar
            // 
            this.uxMainBar.BarName = "Custom 1";
            this.uxMainBar.DockCol = 0;
            this.uxMainBar.DockRow = 0;
            this.uxMainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.uxMainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxFileBarSubItem),
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxEditBarSubItem),
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxViewBarSubItem),
                        new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.uxOptionsBarSubItem, DevExpress.XtraBars.BarItemPaintStyle.Standard),
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxHelpBarSubItem)
                    });
            this.uxMainBar.OptionsBar.AllowQuickCustomization = false;
            this.uxMainBar.OptionsBar.DisableCustomization = true;
            this.uxMainBar.OptionsBar.DrawDragBorder = false;
            this.uxMainBar.OptionsBar.MultiLine = true;
            this.uxMainBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.uxMainBar, "uxMainBar");
            // 
            // uxFileBarSubItem
            // 
            resources.ApplyResources(this.uxFileBarSubItem, "uxFileBarSubItem");
            this.uxFileBarSubItem.Id = 0;
            this.uxFileBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxReloginBarButtonItem,true),
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxSystemSettingsBarButtonItem, true),
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxUserPreferencesBarButtonItem),
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxExitBarButtonItem)
                    });
            this.uxFileBarSubItem.Name = "uxFileBarSubItem";
            this.uxFileBarSubItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uxFileBarSubItem_ItemClick);
            // 
            // uxReloginBarButtonItem
            // 
            resources.ApplyResources(this.uxReloginBarButtonItem, "uxReloginBarButtonItem");
            this.uxReloginBarButtonItem.Id = 13;
            this.uxReloginBarButtonItem.Name = "uxReloginBarButtonItem";
            this.uxReloginBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uxReloginBarButtonIte_ItemClick);
            // 
            // uxSystemSettingsBarButtonItem
            // 
            resources.ApplyResources(this.uxSystemSettingsBarButtonItem, "uxSystemSettingsBarButtonItem");
            this.uxSystemSettingsBarButtonItem.Id = 17;
            this.uxSystemSettingsBarButtonItem.Name = "uxSystemSettingsBarButtonItem";
            this.uxSystemSettingsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uxSystemSettingsBarButtonIte_ItemClick);
            // 
            // uxUserPreferencesBarButtonItem
            // 
            resources.ApplyResources(this.uxUserPreferencesBarButtonItem, "uxUserPreferencesBarButtonItem");
            this.uxUserPreferencesBarButtonItem.Id = 6;
            this.uxUserPreferencesBarButtonItem.Name = "uxUserPreferencesBarButtonItem";
            this.uxUserPreferencesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uxUserPreferencesBarButtonIte_ItemClick);
            // 
            // uxExitBarButtonItem
            // 
            resources.ApplyResources(this.uxExitBarButtonItem, "uxExitBarButtonItem");
            this.uxExitBarButtonItem.Id = 5;
            this.uxExitBarButtonItem.Name = "uxExitBarButtonItem";
            this.uxExitBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uxExitBarButtonIte_ItemClick_1);
            // 
            // uxEditBarSubItem
            // 
            resources.ApplyResources(this.uxEditBarSubItem, "uxEditBarSubItem");
            this.uxEditBarSubItem.Enabled = false;
            this.uxEditBarSubItem.Id = 1;
            this.uxEditBarSubItem.Name = "uxEditBarSubItem";
            this.uxEditBarSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // uxViewBarSubItem
            // 
            resources.ApplyResources(this.uxViewBarSubItem, "uxViewBarSubItem");
            this.uxViewBarSubItem.Enabled = false;
            this.uxViewBarSubItem.Id = 2;
            this.uxViewBarSubItem.Name = "uxViewBarSubItem";
            this.uxViewBarSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // uxOptionsBarSubItem
            // 
            resources.ApplyResources(this.uxOptionsBarSubItem, "uxOptionsBarSubItem");
            this.uxOptionsBarSubItem.Id = 3;
            this.uxOptionsBarSubItem.Name = "uxOptionsBarSubItem";
            this.uxOptionsBarSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // uxHelpBarSubItem
            // 
            resources.ApplyResources(this.uxHelpBarSubItem, "uxHelpBarSubItem");
            this.uxHelpBarSubItem.Id = 4;
            this.uxHelpBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxHaspSrmBusinessStudioHelp),
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxHelpAboutBarButtonItem, true)
                    });
            this.uxHelpBarSubItem.Name = "uxHelpBarSubItem";
            // 
            // uxHaspSrmBusinessStudioHelp
            // 
            resources.ApplyResources(this.uxHaspSrmBusinessStudioHelp, "uxHaspSrmBusinessStudioHelp");
            this.uxHaspSrmBusinessStudioHelp.Id = 16;
            this.uxHaspSrmBusinessStudioHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F1));
            this.uxHaspSrmBusinessStudioHelp.Name = "uxHaspSrmBusinessStudioHelp";
            this.uxHaspSrmBusinessStudioHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uxHaspSrmBusinessStudioHelp_ItemClick);
            // 
            // uxHelpAboutBarButtonItem
            // 
            resources.ApplyResources(this.uxHelpAboutBarButtonItem, "uxHelpAboutBarButtonItem");
            this.uxHelpAboutBarButtonItem.Id = 15;
            this.uxHelpAboutBarButtonItem.Name = "uxHelpAboutBarButtonItem";
            this.uxHelpAboutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uxHelpAboutBarButtonIte_ItemClick);
            // 
            // uxStatusBar
            // 
            this.uxStatusBar.BarName = "Status Bar";
            this.uxStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.uxStatusBar.DockCol = 0;
            this.uxStatusBar.DockRow = 0;
            this.uxStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.uxStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                        new DevExpress.XtraBars.LinkPersistInfo(this.uxMainStatusTextBarStaticItem),
                        new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.uxProgressBarEditItem, "", false, true, true, 129)
                    });
            this.uxStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.uxStatusBar.OptionsBar.DrawDragBorder = false;
            this.uxStatusBar.OptionsBar.DrawSizeGrip = true;
            this.uxStatusBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.uxStatusBar, "uxStatusBar");
            // 
            // uxMainStatusTextBarStaticItem
            // 
            this.uxMainStatusTextBarStaticItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Content;
            resources.ApplyResources(this.uxMainStatusTextBarStaticItem, "uxMainStatusTextBarStaticItem");
            this.uxMainStatusTextBarStaticItem.Id = 9;
            this.uxMainStatusTextBarStaticItem.Name = "uxMainStatusTextBarStaticItem";
            this.uxMainStatusTextBarStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.uxMainStatusTextBarStaticItem.Width = 32;
            // 
            // uxProgressBarEditItem
            // 
            resources.ApplyResources(this.uxProgressBarEditItem, "uxProgressBarEditItem");
            this.uxProgressBarEditItem.Edit = this.uxRrepositoryItemProgressBar;
            this.uxProgressBarEditItem.EditValue = "50";
            this.uxProgressBarEditItem.Id = 10;
            this.uxProgressBarEditItem.Name = "uxProgressBarEditItem";
            this.uxProgressBarEditItem.Width = 100;
            // 
            // uxRrepositoryItemProgressBar
            // 
            this.uxRrepositoryItemProgressBar.Name = "uxRrepositoryItemProgressBar";
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // uxMainBarImageList
            // 
            this.uxMainBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("uxMainBarImageList.ImageStream")));
            this.uxMainBarImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.uxMainBarImageList.Images.SetKeyName(0, "");
            // 
            // barEditItem1
            // 
            this.barEditItem1.AutoFillWidth = true;
            resources.ApplyResources(this.barEditItem1, "barEditItem1");
            this.barEditItem1.Edit = this.repositoryItemComboBox1;
            this.barEditItem1.Id = 11;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
            this.repositoryItemComboBox1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                    });
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
                        resources.GetString("repositoryItemComboBox1.Items"),
                        resources.GetString("repositoryItemComboBox1.Items1"),
                        resources.GetString("repositoryItemComboBox1.Items2")
                    });
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 12;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // uxCenterPanel
            // 
            this.uxCenterPanel.Appearance.BackColor2 = System.Drawing.SystemColors.ActiveCaptionText;
            this.uxCenterPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.uxCenterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxCenterPanel.Controls.Add(this.uxViewPanel);
            this.uxCenterPanel.Controls.Add(this.uxFilterSearchPanel);
            this.uxCenterPanel.Controls.Add(this.uxVendorPanel);
            this.uxCenterPanel.Controls.Add(this.uxTitlePanel);
            resources.ApplyResources(this.uxCenterPanel, "uxCenterPanel");
            this.uxCenterPanel.LookAndFeel.SkinName = "Lilian";
            this.uxCenterPanel.Name = "uxCenterPanel";
            // 
            // uxViewPanel
            // 
            this.uxViewPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.uxViewPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.uxViewPanel, "uxViewPanel");
            this.uxViewPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxViewPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxViewPanel.LookAndFeel.UseWindowsXPTheme = true;
            this.uxViewPanel.Name = "uxViewPanel";
            // 
            // uxFilterSearchPanel
            // 
            this.uxFilterSearchPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxFilterSearchPanel.Controls.Add(this.uxAksViewFilterSearch);
            resources.ApplyResources(this.uxFilterSearchPanel, "uxFilterSearchPanel");
            this.uxFilterSearchPanel.Name = "uxFilterSearchPanel";
            this.uxFilterSearchPanel.SizeChanged += new System.EventHandler(this.uxFilterSearchPanel_SizeChanged);
            // 
            // uxAksViewFilterSearch
            // 
            resources.ApplyResources(this.uxAksViewFilterSearch, "uxAksViewFilterSearch");
            this.uxAksViewFilterSearch.Name = "uxAksViewFilterSearch";
            this.uxAksViewFilterSearch.SearchCriterion = "";
            // 
            // uxVendorPanel
            // 
            this.uxVendorPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.uxVendorPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxVendorPanel.Controls.Add(this.uxBatchLablePanel);
            resources.ApplyResources(this.uxVendorPanel, "uxVendorPanel");
            this.uxVendorPanel.LookAndFeel.SkinName = "FactorySrm Money Twins";
            this.uxVendorPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uxVendorPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uxVendorPanel.Name = "uxVendorPanel";
            // 
            // uxBatchLablePanel
            // 
            this.uxBatchLablePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBatchLablePanel.Controls.Add(this.uxVendorsComboBoxEdit);
            this.uxBatchLablePanel.Controls.Add(this.uxBatchCodeLabel);
            resources.ApplyResources(this.uxBatchLablePanel, "uxBatchLablePanel");
            this.uxBatchLablePanel.Name = "uxBatchLablePanel";
            // 
            // uxVendorsComboBoxEdit
            // 
            resources.ApplyResources(this.uxVendorsComboBoxEdit, "uxVendorsComboBoxEdit");
            this.uxVendorsComboBoxEdit.Name = "uxVendorsComboBoxEdit";
            this.uxVendorsComboBoxEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.uxVendorsComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.uxVendorsComboBoxEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.uxVendorsComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.uxVendorsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                    });
            this.uxVendorsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.uxVendorsComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.uxVendorsComboBoxEdit_SelectedIndexChanged);
            // 
            // uxBatchCodeLabel
            // 
            resources.ApplyResources(this.uxBatchCodeLabel, "uxBatchCodeLabel");
            this.uxBatchCodeLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.uxBatchCodeLabel.Name = "uxBatchCodeLabel";
            // 
            // uxTitlePanel
            // 
            this.uxTitlePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxTitlePanel.Controls.Add(this.uxTitlePictureBox);
            this.uxTitlePanel.Controls.Add(this.uxViewTitleLabel);
            resources.ApplyResources(this.uxTitlePanel, "uxTitlePanel");
            this.uxTitlePanel.Name = "uxTitlePanel";
            // 
            // uxTitlePictureBox
            // 
            this.uxTitlePictureBox.ErrorImage = null;
            this.uxTitlePictureBox.InitialImage = null;
            resources.ApplyResources(this.uxTitlePictureBox, "uxTitlePictureBox");
            this.uxTitlePictureBox.Name = "uxTitlePictureBox";
            this.uxTitlePictureBox.TabStop = false;
            // 
            // uxViewTitleLabel
            // 
            resources.ApplyResources(this.uxViewTitleLabel, "uxViewTitleLabel");
            this.uxViewTitleLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.uxViewTitleLabel.Name = "uxViewTitleLabel";
            // 
            // uxLeftSplitter
            // 
            resources.ApplyResources(this.uxLeftSplitter, "uxLeftSplitter");
            this.uxLeftSplitter.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.uxLeftSplitter.Name = "uxLeftSplitter";
            this.uxLeftSplitter.TabStop = false;
            // 
            // uxDefaultToolTipController
            // 
            this.uxDefaultToolTipController.DefaultController.Rounded = true;
            this.uxDefaultToolTipController.DefaultController.ShowBeak = true;
            this.uxDefaultToolTipController.DefaultController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.RightCenter;
            // 
            // uxDefaultLookAndFeel
            // 
            this.uxDefaultLookAndFeel.LookAndFeel.SkinName = "FactorySrm Money Twins";
            // 
            // uxTickTimer
            // 
            this.uxTickTimer.Interval = 10;
            this.uxTickTimer.Tick += new System.EventHandler(this.uxTickTimer_Tick);
            // 
            // AksMainForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.SkyBlue;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uxCenterPanel);
            this.Controls.Add(this.uxLeftSplitter);
            this.Controls.Add(this.uxLeftpanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "AksMainForm";
            this.ShowInTaskbar = true;
            this.Load += new System.EventHandler(this.AksMainForm_Load);
            this.Resize += new System.EventHandler(this.AksMainForm_Resize);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AksMainForm_HelpRequested);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AksMainFor_KeyDown);
            ((System.ComponentModel.ISupportInitialize) (this.uxLeftpanel)).EndInit();
            this.uxLeftpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.uxBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxRrepositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxCenterPanel)).EndInit();
            this.uxCenterPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.uxViewPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxFilterSearchPanel)).EndInit();
            this.uxFilterSearchPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.uxVendorPanel)).EndInit();
            this.uxVendorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.uxBatchLablePanel)).EndInit();
            this.uxBatchLablePanel.ResumeLayout(false);
            this.uxBatchLablePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxVendorsComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uxTitlePanel)).EndInit();
            this.uxTitlePanel.ResumeLayout(false);
            this.uxTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uxTitlePictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion//Windows Form Designer generated code
    }
}

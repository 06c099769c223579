/*
 * Shows a list of keys in a checkbox tree list and lets an outside controller drive formatting,
 * blinking and refreshing of those keys. The form does none of that work itself. It turns button
 * clicks, row check changes and timer ticks into its own events. The controller calls back through
 * the public methods to fill or empty the list, read the checked rows, show status text, images
 * and progress, and lock closing. Each row carries a PrilerenFormatTreeListNodeTag whose Param is
 * what the read methods hand back. Closing stays blocked until every EnableClosingForm(false) call
 * has been matched by an EnableClosingForm(true) call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.FactorySrm.Utilities;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    #region PrilerenFormatForm

    public class PrilerenFormatForm : AksForm
    {
        #region Constants

        /// <summary>
        /// These indexes must match the order of the Columns.AddRange call in InitializeComponent
        /// (check, KeyId, KeyType, BatchCode, FormatStatus, KeyTypeImage → 0 to 5). All GetValue
        /// and SetValue calls in this class go through them, so reordering the columns without
        /// updating these values reads and writes the wrong cells.
        /// </summary>
        const int FORMAT_CHECKBOX_COLUMN = 0;
        const int KEY_TYPE_IMAGE_COLUMN = 5;
        const int KEY_ID_COLUMN = 1;
        const int KEY_TYPE_COLUMN = 2;
        const int BATCH_CODE_COLUMN = 3;
        const int FORMAT_STATUS_COLUMN = 4;
        #endregion

        #region Event

        /// <summary>
        /// Each public event only forwards subscriptions to a private backing event. The backing
        /// events are raised by the control handlers further down, always with the form as sender.
        /// </summary>
        public event EventHandler FormatButtonClick
        {
            add { _uxFormatButtonClickEvent += value; }
            remove { _uxFormatButtonClickEvent -= value; }
        }
        public event EventHandler SelectionChanged
        {
            add { _uxSelectionChanged += value; }
            remove { _uxSelectionChanged -= value; }
        }
        public event EventHandler BlinkButtonClick
        {
            add { _uxBlinkButtonClickEvent += value; }
            remove { _uxBlinkButtonClickEvent -= value; }
        }
        public event EventHandler RefreshButtonClick
        {
            add { _uxRefreshButtonClick += value; }
            remove { _uxRefreshButtonClick -= value; }
        }

        public event EventHandler FormatTimerEvent
        {
            add { _formatTimerEvent += value; }
            remove { _formatTimerEvent -= value; }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The getter unboxes EditValue straight to int, so it throws if the progress bar holds
        /// null or a non-int value.
        /// </summary>
        public int ProgressValue
        {
            get { return (int)this.uxProgressBarControl.EditValue; }
            set { this.uxProgressBarControl.EditValue = value; }
        }
        #endregion

        #region constructor/destructor

        /// <summary>
        /// InitializeComponent must run first because it creates every control used below. The
        /// paint helper then gets one image per key type and is installed as the tree list's
        /// default paint helper, which draws the list's cells.
        /// </summary>
        public PrilerenFormatForm()
        {
            this.InitializeComponent();

            Image uxGetStatusImage = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenMiscIcons.Refresh);
            Image uxCancelImage = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.CloseWindow);
            Image uxFormatImage = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenActionsInViewsIcons.Format);
            Image uxBlinkImage = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenActionInWindowsButtonsIcons.Blink);

            this.uxRefreshButton.Image = uxGetStatusImage;
            this.uxCanelButton.Image = uxCancelImage;
            this.uxFormatButton.Image = uxFormatImage;
            this.uxBlinkButton.Image = uxBlinkImage;

            //init HaspFormatListPaintHelper
            this._haspFormatListPaintHelper.ProKeyImage = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypePro);
            this._haspFormatListPaintHelper.MaxKeyIamge = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeMax);
            this._haspFormatListPaintHelper.TimeKeyImage = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeTime);
            this._haspFormatListPaintHelper.NetKeyImage = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeNet);
            this._haspFormatListPaintHelper.NetTimeKeyImage = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeNetTime);
            this._haspFormatListPaintHelper.SlKeyImage = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeSL);
            this._haspFormatListPaintHelper.DriveKeyImage = Resources.ZenneLor.PrilerenHaspSrmImages.GetImage(Resources.ZenneLor.PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeDrive);

            //reassign paint helper
            this.uxKeysTreeList.Painter.DefaultPaintHelper = this._haspFormatListPaintHelper;
        }

        /// <summary>
        /// Read by OnClosing and by the key-state group's mouse-move handler. Only
        /// EnableClosingForm changes it.
        /// </summary>
        bool _canClose = true;
        #endregion

        #region Private Fields

        /// <summary>
        /// Created with the form and filled with key-type images in the constructor before the tree
        /// list starts using it for painting.
        /// </summary>
        PrilerenFormatTreeListPaintHelper _haspFormatListPaintHelper = new PrilerenFormatTreeListPaintHelper();

        private System.ComponentModel.IContainer components;
        private Controls.AksHelpButton uxPrilerenHelpButton;
        private SimpleButton uxCanelButton;
        private SimpleButton uxFormatButton;
        private AksTreeList uxKeysTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxKeyId;
        private LabelControl uxFormatWarning;
        private PictureEdit uxStatusImage;
        private Label uxKeyStateLabel;
        private GroupControl uxKeyStateGroup;
        private SimpleButton uxRefreshButton;
        private PanelControl uxButtonsPanelControl;
        private Controls.PrilerenProgressBarControl uxProgressBarControl;
        private PanelControl uxMainPanel;
        /// <summary>
        /// Created with the components container, so Dispose releases it. It runs every 10 ms
        /// between StartFormatTimer and StopFormatTimer, and each tick is relayed as
        /// FormatTimerEvent.
        /// </summary>
        private System.Windows.Forms.Timer uxFormatTimer;
        private SimpleButton uxBlinkButton;

        private DevExpress.XtraTreeList.Columns.TreeListColumn uxBatchCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxKeyTypeImage;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxKeyType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxFormatStatus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxCheckEditColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit uxSelectKeyCheckEditRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit14;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit15;

        /// <summary>
        /// Backing stores for the public events. Each may be null when nobody subscribed, which is
        /// why every raise site checks for null first.
        /// </summary>
        private event EventHandler _uxFormatButtonClickEvent;
        private event EventHandler _uxBlinkButtonClickEvent;
        private event EventHandler _uxSelectionChanged;
        private event EventHandler _uxRefreshButtonClick;
        private event EventHandler _formatTimerEvent;
        /// <summary>
        /// Counts outstanding close-blocking requests from EnableClosingForm(false). The form
        /// becomes closable again only when this drops below 1.
        /// </summary>
        private int _cancelCloseRequests = 0;

        /// <summary>
        /// Set around programmatic header-checkbox updates so that
        /// uxKeysTreeList_HeaderCheckEditCheckChanged does not copy the header state onto every
        /// row.
        /// </summary>
        bool _holdSelectAllEvent = false;

        #endregion

        #region IDisposable 成员
        /// <summary>
        /// The components container owns the format timer, so disposing it stops and frees the
        /// timer along with the other container-managed parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-built layout. Most sizes and texts come from the localized resources through
        /// ApplyResources. AcceptButton makes Enter press Format, and CancelButton makes Escape
        /// press the cancel button. The checkbox column is ReadOnly with AllowEdit false, so row
        /// checks change only through the code in this class.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenFormatForm));
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit16;
            this.repositoryItemCheckEdit15 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxPrilerenHelpButton = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpButton();
            this.uxCanelButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxFormatButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxKeysTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxCheckEditColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxSelectKeyCheckEditRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxKeyId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxKeyType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxBatchCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxFormatStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxKeyTypeImage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxBlinkButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxFormatWarning = new DevExpress.XtraEditors.LabelControl();
            this.uxStatusImage = new DevExpress.XtraEditors.PictureEdit();
            this.uxKeyStateLabel = new System.Windows.Forms.Label();
            this.uxKeyStateGroup = new DevExpress.XtraEditors.GroupControl();
            this.uxProgressBarControl = new Aladdin.HaspSrm.FactorySrm.Controls.PrilerenProgressBarControl();
            this.uxRefreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.uxButtonsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.uxMainPanel = new DevExpress.XtraEditors.PanelControl();
            this.uxFormatTimer = new System.Windows.Forms.Timer(this.components);
            repositoryItemCheckEdit16 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSelectKeyCheckEditRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStatusImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeyStateGroup)).BeginInit();
            this.uxKeyStateGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProgressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxButtonsPanelControl)).BeginInit();
            this.uxButtonsPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).BeginInit();
            this.uxMainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit15
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit15, "repositoryItemCheckEdit15");
            this.repositoryItemCheckEdit15.Name = "repositoryItemCheckEdit15";
            // 
            // repositoryItemCheckEdit14
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit14, "repositoryItemCheckEdit14");
            this.repositoryItemCheckEdit14.Name = "repositoryItemCheckEdit14";
            // 
            // repositoryItemCheckEdit13
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit13, "repositoryItemCheckEdit13");
            this.repositoryItemCheckEdit13.Name = "repositoryItemCheckEdit13";
            // 
            // repositoryItemCheckEdit12
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit12, "repositoryItemCheckEdit12");
            this.repositoryItemCheckEdit12.Name = "repositoryItemCheckEdit12";
            // 
            // repositoryItemCheckEdit11
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit11, "repositoryItemCheckEdit11");
            this.repositoryItemCheckEdit11.Name = "repositoryItemCheckEdit11";
            // 
            // repositoryItemCheckEdit10
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit10, "repositoryItemCheckEdit10");
            this.repositoryItemCheckEdit10.Name = "repositoryItemCheckEdit10";
            // 
            // repositoryItemCheckEdit9
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit9, "repositoryItemCheckEdit9");
            this.repositoryItemCheckEdit9.Name = "repositoryItemCheckEdit9";
            // 
            // repositoryItemCheckEdit8
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit8, "repositoryItemCheckEdit8");
            this.repositoryItemCheckEdit8.Name = "repositoryItemCheckEdit8";
            // 
            // repositoryItemCheckEdit7
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit7, "repositoryItemCheckEdit7");
            this.repositoryItemCheckEdit7.Name = "repositoryItemCheckEdit7";
            // 
            // repositoryItemCheckEdit6
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit6, "repositoryItemCheckEdit6");
            this.repositoryItemCheckEdit6.Name = "repositoryItemCheckEdit6";
            // 
            // repositoryItemCheckEdit5
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit5, "repositoryItemCheckEdit5");
            this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
            // 
            // repositoryItemCheckEdit4
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit4, "repositoryItemCheckEdit4");
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            // 
            // repositoryItemCheckEdit3
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // uxPrilerenHelpButton
            // 
            resources.ApplyResources(this.uxPrilerenHelpButton, "uxPrilerenHelpButton");
            this.uxPrilerenHelpButton.Name = "uxPrilerenHelpButton";
            this.uxPrilerenHelpButton.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.RecycleKeys;
            // 
            // uxCanelButton
            // 
            resources.ApplyResources(this.uxCanelButton, "uxCanelButton");
            this.uxCanelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCanelButton.Name = "uxCanelButton";
            // 
            // uxFormatButton
            // 
            resources.ApplyResources(this.uxFormatButton, "uxFormatButton");
            this.uxFormatButton.Name = "uxFormatButton";
            this.uxFormatButton.Click += new System.EventHandler(this.uxFormatButton_Click);
            // 
            // uxKeysTreeList
            // 
            this.uxKeysTreeList.AddCheckBoxToHeader = true;
            resources.ApplyResources(this.uxKeysTreeList, "uxKeysTreeList");
            this.uxKeysTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxCheckEditColumn,
            this.uxKeyId,
            this.uxKeyType,
            this.uxBatchCode,
            this.uxFormatStatus,
            this.uxKeyTypeImage});
            this.uxKeysTreeList.Name = "uxKeysTreeList";
            this.uxKeysTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxKeysTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxKeysTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxKeysTreeList.OptionsView.ShowButtons = false;
            this.uxKeysTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxKeysTreeList.OptionsView.ShowIndicator = false;
            this.uxKeysTreeList.OptionsView.ShowRoot = false;
            // 
            // repositoryItemCheckEdit16
            // 
            resources.ApplyResources(repositoryItemCheckEdit16, "repositoryItemCheckEdit16");
            this.uxKeysTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemCheckEdit16,
            this.repositoryItemCheckEdit15,
            this.repositoryItemCheckEdit14,
            this.repositoryItemCheckEdit13,
            this.repositoryItemCheckEdit12,
            this.repositoryItemCheckEdit11,
            this.repositoryItemCheckEdit10,
            this.repositoryItemCheckEdit9,
            this.repositoryItemCheckEdit8,
            this.repositoryItemCheckEdit7,
            this.repositoryItemCheckEdit6,
            this.repositoryItemCheckEdit5,
            this.repositoryItemCheckEdit4,
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit1,
            this.uxSelectKeyCheckEditRepositoryItem,
            this.repositoryItemCheckEdit2});
            this.uxKeysTreeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uxKeysTreeList_MouseUp);
            this.uxKeysTreeList.HeaderCheckEditCheckChanged += new System.EventHandler(this.uxKeysTreeList_HeaderCheckEditCheckChanged);
            // 
            // uxCheckEditColumn
            // 
            this.uxCheckEditColumn.ColumnEdit = this.uxSelectKeyCheckEditRepositoryItem;
            this.uxCheckEditColumn.Name = "uxCheckEditColumn";
            this.uxCheckEditColumn.OptionsColumn.AllowEdit = false;
            this.uxCheckEditColumn.OptionsColumn.AllowFocus = false;
            this.uxCheckEditColumn.OptionsColumn.AllowMove = false;
            this.uxCheckEditColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxCheckEditColumn.OptionsColumn.AllowSize = false;
            this.uxCheckEditColumn.OptionsColumn.AllowSort = false;
            this.uxCheckEditColumn.OptionsColumn.FixedWidth = true;
            this.uxCheckEditColumn.OptionsColumn.ReadOnly = true;
            this.uxCheckEditColumn.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.uxCheckEditColumn, "uxCheckEditColumn");
            // 
            // uxSelectKeyCheckEditRepositoryItem
            // 
            resources.ApplyResources(this.uxSelectKeyCheckEditRepositoryItem, "uxSelectKeyCheckEditRepositoryItem");
            this.uxSelectKeyCheckEditRepositoryItem.Name = "uxSelectKeyCheckEditRepositoryItem";
            // 
            // uxKeyId
            // 
            resources.ApplyResources(this.uxKeyId, "uxKeyId");
            this.uxKeyId.FieldName = "KeyId";
            this.uxKeyId.Name = "uxKeyId";
            this.uxKeyId.OptionsColumn.AllowEdit = false;
            this.uxKeyId.OptionsColumn.AllowFocus = false;
            this.uxKeyId.OptionsColumn.AllowMove = false;
            this.uxKeyId.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // uxKeyType
            // 
            resources.ApplyResources(this.uxKeyType, "uxKeyType");
            this.uxKeyType.FieldName = "HASP Key Type";
            this.uxKeyType.Name = "uxKeyType";
            this.uxKeyType.OptionsColumn.AllowEdit = false;
            this.uxKeyType.OptionsColumn.AllowFocus = false;
            this.uxKeyType.OptionsColumn.AllowMove = false;
            // 
            // uxBatchCode
            // 
            resources.ApplyResources(this.uxBatchCode, "uxBatchCode");
            this.uxBatchCode.FieldName = "Batch Code";
            this.uxBatchCode.Name = "uxBatchCode";
            this.uxBatchCode.OptionsColumn.AllowEdit = false;
            this.uxBatchCode.OptionsColumn.AllowFocus = false;
            this.uxBatchCode.OptionsColumn.AllowMove = false;
            // 
            // uxFormatStatus
            // 
            resources.ApplyResources(this.uxFormatStatus, "uxFormatStatus");
            this.uxFormatStatus.FieldName = "Status";
            this.uxFormatStatus.Name = "uxFormatStatus";
            this.uxFormatStatus.OptionsColumn.AllowEdit = false;
            this.uxFormatStatus.OptionsColumn.AllowFocus = false;
            this.uxFormatStatus.OptionsColumn.AllowMove = false;
            this.uxFormatStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxFormatStatus.OptionsColumn.AllowSort = false;
            this.uxFormatStatus.OptionsColumn.ReadOnly = true;
            this.uxFormatStatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxKeyTypeImage
            // 
            this.uxKeyTypeImage.FieldName = "Key Type Image";
            this.uxKeyTypeImage.Name = "uxKeyTypeImage";
            this.uxKeyTypeImage.OptionsColumn.AllowEdit = false;
            this.uxKeyTypeImage.OptionsColumn.AllowFocus = false;
            this.uxKeyTypeImage.OptionsColumn.AllowMove = false;
            this.uxKeyTypeImage.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxKeyTypeImage.OptionsColumn.AllowSize = false;
            this.uxKeyTypeImage.OptionsColumn.AllowSort = false;
            this.uxKeyTypeImage.OptionsColumn.FixedWidth = true;
            this.uxKeyTypeImage.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.uxKeyTypeImage, "uxKeyTypeImage");
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // uxBlinkButton
            // 
            resources.ApplyResources(this.uxBlinkButton, "uxBlinkButton");
            this.uxBlinkButton.Name = "uxBlinkButton";
            this.uxBlinkButton.Click += new System.EventHandler(this.uxBlinkButton_Click);
            // 
            // uxFormatWarning
            // 
            this.uxFormatWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.uxFormatWarning.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.uxFormatWarning, "uxFormatWarning");
            this.uxFormatWarning.Name = "uxFormatWarning";
            // 
            // uxStatusImage
            // 
            resources.ApplyResources(this.uxStatusImage, "uxStatusImage");
            this.uxStatusImage.Name = "uxStatusImage";
            this.uxStatusImage.Properties.AllowFocused = false;
            this.uxStatusImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxStatusImage.Properties.Appearance.Options.UseBackColor = true;
            this.uxStatusImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxStatusImage.Properties.ShowMenu = false;
            // 
            // uxKeyStateLabel
            // 
            resources.ApplyResources(this.uxKeyStateLabel, "uxKeyStateLabel");
            this.uxKeyStateLabel.Name = "uxKeyStateLabel";
            // 
            // uxKeyStateGroup
            // 
            resources.ApplyResources(this.uxKeyStateGroup, "uxKeyStateGroup");
            this.uxKeyStateGroup.Appearance.ForeColor = System.Drawing.Color.Black;
            this.uxKeyStateGroup.Appearance.Options.UseForeColor = true;
            this.uxKeyStateGroup.Controls.Add(this.uxProgressBarControl);
            this.uxKeyStateGroup.Controls.Add(this.uxKeyStateLabel);
            this.uxKeyStateGroup.Controls.Add(this.uxStatusImage);
            this.uxKeyStateGroup.Controls.Add(this.uxFormatWarning);
            this.uxKeyStateGroup.Name = "uxKeyStateGroup";
            this.uxKeyStateGroup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uxKeyStateGroup_MouseMove);
            // 
            // uxProgressBarControl
            // 
            resources.ApplyResources(this.uxProgressBarControl, "uxProgressBarControl");
            this.uxProgressBarControl.Name = "uxProgressBarControl";
            this.uxProgressBarControl.Properties.MarqueeAnimationSpeed = 50;
            this.uxProgressBarControl.UseWaitCursor = true;
            // 
            // uxRefreshButton
            // 
            resources.ApplyResources(this.uxRefreshButton, "uxRefreshButton");
            this.uxRefreshButton.Name = "uxRefreshButton";
            this.uxRefreshButton.Click += new System.EventHandler(this.uxRefreshButton_Click);
            // 
            // uxButtonsPanelControl
            // 
            this.uxButtonsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxButtonsPanelControl.Controls.Add(this.uxFormatButton);
            this.uxButtonsPanelControl.Controls.Add(this.uxRefreshButton);
            this.uxButtonsPanelControl.Controls.Add(this.uxBlinkButton);
            this.uxButtonsPanelControl.Controls.Add(this.uxPrilerenHelpButton);
            this.uxButtonsPanelControl.Controls.Add(this.uxCanelButton);
            resources.ApplyResources(this.uxButtonsPanelControl, "uxButtonsPanelControl");
            this.uxButtonsPanelControl.Name = "uxButtonsPanelControl";
            // 
            // uxMainPanel
            // 
            this.uxMainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxMainPanel.Controls.Add(this.uxKeyStateGroup);
            this.uxMainPanel.Controls.Add(this.uxKeysTreeList);
            resources.ApplyResources(this.uxMainPanel, "uxMainPanel");
            this.uxMainPanel.Name = "uxMainPanel";
            // 
            // uxFormatTimer
            // 
            this.uxFormatTimer.Interval = 10;
            this.uxFormatTimer.Tick += new System.EventHandler(this.uxFormatTimer_Tick);
            // 
            // PrilerenFormatForm
            // 
            this.AcceptButton = this.uxFormatButton;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.BackColor2 = System.Drawing.Color.White;
            this.Appearance.BorderColor = System.Drawing.Color.Black;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxCanelButton;
            this.Controls.Add(this.uxButtonsPanelControl);
            this.Controls.Add(this.uxMainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrilerenFormatForm";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeysTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxSelectKeyCheckEditRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxStatusImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxKeyStateGroup)).EndInit();
            this.uxKeyStateGroup.ResumeLayout(false);
            this.uxKeyStateGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxProgressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxButtonsPanelControl)).EndInit();
            this.uxButtonsPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxMainPanel)).EndInit();
            this.uxMainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Button & List Events

        /// <summary>
        /// Relays the click with the form as sender and fresh EventArgs. If no subscriber is
        /// attached, nothing happens.
        /// </summary>
        void uxFormatButton_Click(object sender, System.EventArgs e)
        {
            if (_uxFormatButtonClickEvent != null) {
                EventArgs eventArgs = new EventArgs();
                _uxFormatButtonClickEvent(this, eventArgs);
            }
        }

        /// <summary>
        /// Same relay pattern as the Format button, for the Blink button.
        /// </summary>
        void uxBlinkButton_Click(object sender, System.EventArgs e)
        {
            if (_uxBlinkButtonClickEvent != null) {
                EventArgs eventArgs = new EventArgs();
                _uxBlinkButtonClickEvent(this, eventArgs);
            }
        }

        /// <summary>
        /// The checkbox column cannot be edited directly, so a plain left mouse-up on a row toggles
        /// that row's check here. With Ctrl held alone, the check is left unchanged and only the
        /// tree list's own row selection reacts. The header checkbox is then recomputed from all
        /// rows. SelectionChanged is raised on every mouse-up, even one that hits no row.
        /// </summary>
        void uxKeysTreeList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = this.uxKeysTreeList.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if (hitInfo != null && hitInfo.Node != null) {
                TreeListNode selectedNode = hitInfo.Node;
                // if control doesn't pressed
                if (Control.ModifierKeys != Keys.Control && e.Button == MouseButtons.Left) {
                    // The unboxing assumes the check cell holds a bool. AddKeyToTreeList always
                    // sets it.
                    bool oldValue = (bool)selectedNode.GetValue(FORMAT_CHECKBOX_COLUMN);
                    selectedNode.SetValue(FORMAT_CHECKBOX_COLUMN, !oldValue);
                }



                //refresh header checbox
                bool isChecked = false;
                // The header counts as checked only if every row is checked, and the loop stops at
                // the first unchecked row. Example: rows checked true, false, true → the loop
                // breaks on the second row and isChecked is false. This code is reached only after
                // a row was hit, so the list is never empty here.
                foreach (TreeListNode node in this.uxKeysTreeList.Nodes) {
                    bool currentNodeValue = (bool)node.GetValue(FORMAT_CHECKBOX_COLUMN);
                    if (currentNodeValue) {
                        isChecked = true;
                    } else {
                        isChecked = false;
                        break;
                    }
                }
                // Without this guard, changing the header would re-enter the header handler and
                // overwrite every row with the header value.
                _holdSelectAllEvent = true;
                if (isChecked) {
                    this.uxKeysTreeList.HeaderCheckBoxChecked = true;
                } else {
                    this.uxKeysTreeList.HeaderCheckBoxChecked = false;
                }
                _holdSelectAllEvent = false;
            }

            //refresh
            this.Refresh();
            if (this._uxSelectionChanged != null) {
                EventArgs eventArgs = new EventArgs();
                this._uxSelectionChanged(this, eventArgs);
            }
        }

        void uxRefreshButton_Click(object sender, System.EventArgs e)
        {
            if (this._uxRefreshButtonClick != null) {
                EventArgs eventArgs = new EventArgs();
                this._uxRefreshButtonClick(this, eventArgs);
            }
        }
        #endregion

        #region MouseMove Event

        /// <summary>
        /// While closing is blocked, moving over the status group shows a wait cursor.
        /// </summary>
        private void uxKeyStateGroup_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this._canClose) {
                Cursor.Current = Cursors.WaitCursor;
            }
        }
        #endregion

        #region Timer Event

        /// <summary>
        /// Forwards the timer's own EventArgs to FormatTimerEvent subscribers. A WinForms Timer
        /// ticks on the UI thread, so handlers may touch controls directly.
        /// </summary>
        private void uxFormatTimer_Tick(object sender, EventArgs e)
        {
            if (this._formatTimerEvent != null) {
                this._formatTimerEvent(this, e);
            }
        }
        #endregion

        #region SelectAllKeysCheckBox event

        /// <summary>
        /// A user change of the header checkbox copies its state onto every row's check cell and
        /// then reports a selection change. When _holdSelectAllEvent is set by the mouse-up
        /// handler, the header was changed by code, so nothing is copied and no event is raised.
        /// </summary>
        void uxKeysTreeList_HeaderCheckEditCheckChanged(object sender, System.EventArgs e)
        {
            if (!this._holdSelectAllEvent) {
                for (int i = 0; i < this.uxKeysTreeList.Nodes.Count; i++) {
                    this.uxKeysTreeList.Nodes[i].SetValue(FORMAT_CHECKBOX_COLUMN, this.uxKeysTreeList.HeaderCheckBoxChecked);
                }


                if (this._uxSelectionChanged != null) {
                    EventArgs eventArgs = new EventArgs();
                    this._uxSelectionChanged(this, eventArgs);
                }
            }
        }
        #endregion

        #region Tooltips

        /// <summary>
        /// The three tooltip properties are write-only and pass straight through to the matching
        /// button.
        /// </summary>
        public string FormatButtonTooltip
        {
            set { this.uxFormatButton.ToolTip = value; }
        }
        public string BlinkButtonTooltip
        {
            set { this.uxBlinkButton.ToolTip = value; }
        }
        public string RefreshButtonTooltip
        {
            set { this.uxRefreshButton.ToolTip = value; }
        }
        #endregion

        #region uxKeysTreeList

        /// <summary>
        /// Direct pass-through to the tree list's header checkbox. Unlike the mouse-up path,
        /// setting it here does not set _holdSelectAllEvent.
        /// </summary>
        public bool HeaderCheckBoxChecked
        {
            get
            {
                return this.uxKeysTreeList.HeaderCheckBoxChecked;
            }
            set
            {
                this.uxKeysTreeList.HeaderCheckBoxChecked = value;
            }
        }

        /// <summary>
        /// Enables or disables only the header checkbox, not the rows.
        /// </summary>
        public bool HeaderCheckEditEnabled
        {
            get
            {
                return this.uxKeysTreeList.HeaderCheckBoxEnabled;
            }
            set
            {
                this.uxKeysTreeList.HeaderCheckBoxEnabled = value;
            }

        }

        /// <summary>
        /// Appends a new root-level row, fills the five data cells by column index and attaches a
        /// tag holding the key id as text, the numeric key type, both status flags and the caller's
        /// inParam. The visible key-type text and the numeric key type are stored separately.
        /// Returns the node, or null if AppendNode produced none. Bracketing many calls with
        /// BeginTreeListUpdate and EndTreeListUpdate loads them as one unbound batch.
        /// </summary>
        public object AddKeyToTreeList(long inKeyID, string inBatchCode, string inKeyTypeString, int inKeyType, bool inIsFormated, bool inFormatStatus, string inKeyStateString, bool inCheckBoxChecked, object inParam)
        {
            TreeListNode newNode = this.uxKeysTreeList.AppendNode(null, -1);
            if (newNode != null) {
                newNode.SetValue(FORMAT_CHECKBOX_COLUMN, inCheckBoxChecked);
                newNode.SetValue(KEY_ID_COLUMN, inKeyID);
                newNode.SetValue(KEY_TYPE_COLUMN, inKeyTypeString);
                newNode.SetValue(BATCH_CODE_COLUMN, inBatchCode);
                newNode.SetValue(FORMAT_STATUS_COLUMN, inKeyStateString);
                newNode.Tag = new PrilerenFormatTreeListNodeTag(inKeyID.ToString(), inKeyType, inIsFormated, inFormatStatus, inParam);


            }
            return newNode;
        }

        /// <summary>
        /// Removes every row. The header checkbox state is left as it was.
        /// </summary>
        public void CleanTreeList()
        {
            this.uxKeysTreeList.Nodes.Clear();
        }

        /// <summary>
        /// Finds the first root row whose KeyId cell equals inKeyID and removes it. The break is
        /// needed because the collection being enumerated has just changed. With duplicate ids,
        /// only the first match is removed. The cast to long matches the long value stored by
        /// AddKeyToTreeList.
        /// </summary>
        public void RemoveKeyFromTreeList(long inKeyID)
        {
            foreach (TreeListNode node in this.uxKeysTreeList.Nodes) {
                if (node != null) {
                    long cLong = (long)node.GetValue(KEY_ID_COLUMN);
                    if (cLong == inKeyID) {
                        this.uxKeysTreeList.Nodes.Remove(node);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Must be paired with EndTreeListUpdate.
        /// </summary>
        public void BeginTreeListUpdate()
        {
            this.uxKeysTreeList.BeginUnboundLoad();
        }

        public void EndTreeListUpdate()
        {
            this.uxKeysTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Collects the Param of each checked row in row order. Rows with a null check cell or a
        /// tag of another type are skipped. The result is an empty list when nothing is checked.
        /// </summary>
        public List<object> GetSelectedKeysTagList()
        {
            List<object> resultList = new List<object>();
            foreach (TreeListNode node in this.uxKeysTreeList.Nodes) {
                if (node != null && node.GetValue(FORMAT_CHECKBOX_COLUMN) != null) {
                    bool isNodeChecked = (bool)node.GetValue(FORMAT_CHECKBOX_COLUMN);
                    if (isNodeChecked) {
                        PrilerenFormatTreeListNodeTag cTag = node.Tag as PrilerenFormatTreeListNodeTag;
                        if (cTag != null) {
                            resultList.Add(cTag.Param);
                        }
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// Uses the tree list's row selection (highlight), not the checkboxes. Returns the Param of
        /// the first selected row, or null when nothing is selected or its tag is of another type.
        /// </summary>
        public object GetFocusedKeyTag()
        {
            object result = null;
            TreeListMultiSelection selectedNodes = this.uxKeysTreeList.Selection;
            if (selectedNodes != null && selectedNodes.Count > 0 && selectedNodes[0] != null) {
                PrilerenFormatTreeListNodeTag cTag = selectedNodes[0].Tag as PrilerenFormatTreeListNodeTag;
                if (cTag != null) {
                    result = cTag.Param;
                }
            }
            return result;
        }

        #endregion

        #region Buttons pannel

        public void EnableBlinkButton(bool inIsEnabled)
        {
            this.uxBlinkButton.Enabled = inIsEnabled;
        }

        public void EnableFormatButton(bool inIsEnabled)
        {
            this.uxFormatButton.Enabled = inIsEnabled;
        }

        /// <summary>
        /// Disabling the panel disables all five buttons in it, including help and cancel,
        /// regardless of each button's own Enabled value.
        /// </summary>
        public void EnableButtonsPanel(bool inIsEnabled)
        {
            this.uxButtonsPanelControl.Enabled = inIsEnabled;
        }

        public void EnableKeysTreeList(bool inIsEnabled)
        {
            this.uxKeysTreeList.Enabled = inIsEnabled;
        }

        /// <summary>
        /// Calls nest like a counter. Example: false, false → count 2, blocked; true → count 1,
        /// still blocked; true → count 0, the cancel button is enabled and closing is allowed. A
        /// true call at count 0 keeps the count at 0.
        /// </summary>
        public void EnableClosingForm(bool inIsEnabled)
        {
            if (inIsEnabled) {
                if (this._cancelCloseRequests > 0) {
                    this._cancelCloseRequests--;
                }
                if (this._cancelCloseRequests < 1) {
                    this._canClose = true;
                    uxCanelButton.Enabled = true;
                }
            } else {
                this._cancelCloseRequests++;
                this._canClose = false;
                uxCanelButton.Enabled = false;
            }
        }
        /// <summary>
        /// Sets Cancel before calling the base, so Closing subscribers already see the close as
        /// refused while blocked.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (!_canClose) {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }
        #endregion

        #region Status and Progress bar

        public void UpdateKeyStateLabel(string inKeyStateString)
        {
            this.uxKeyStateLabel.Text = inKeyStateString;
        }

        /// <summary>
        /// A non-empty warning shows both the red warning label and the progress bar. Null or empty
        /// hides both, so the progress bar's visibility follows the warning.
        /// </summary>
        public void UpdateFormatWarning(string inWarning)
        {
            if (inWarning != null && inWarning != String.Empty) {
                this.uxFormatWarning.Visible = true;
                this.uxFormatWarning.Text = inWarning;
                this.uxProgressBarControl.Visible = true;
            } else {
                this.uxFormatWarning.Visible = false;
                this.uxProgressBarControl.Visible = false;
            }
        }

        /// <summary>
        /// Passing null hides the picture box but keeps the previous image assigned.
        /// </summary>
        public void ChangeStatusImage(Image inImage)
        {
            if (inImage != null) {
                this.uxStatusImage.Visible = true;
                this.uxStatusImage.Image = inImage;
            } else {
                this.uxStatusImage.Visible = false;
            }
        }

        /// <summary>
        /// Starts or stops the progress bar through the custom progress bar control.
        /// </summary>
        public void ProgressBarActivate(bool inActivate)
        {
            if (inActivate) {
                this.uxProgressBarControl.StartProgressBar();
            } else {
                this.uxProgressBarControl.StopProgressBar();
            }
        }
        #endregion

        #region Format Timer

        /// <summary>
        /// Ticks arrive every 10 ms as FormatTimerEvent until StopFormatTimer is called.
        /// </summary>
        public void StartFormatTimer()
        {
            this.uxFormatTimer.Start();
        }

        public void StopFormatTimer()
        {
            this.uxFormatTimer.Stop();
        }
        #endregion

        #region Selection

        /// <summary>
        /// Counts root-level rows only, which are the only rows AddKeyToTreeList creates.
        /// </summary>
        public int GetNodesCount()
        {
            return this.uxKeysTreeList.Nodes.Count;
        }

        /// <summary>
        /// Returns the row's Param, or null when the index is at or past the row count, the node is
        /// missing or the tag is of another type.
        /// </summary>
        public object GetTagByIndex(int inIndex)
        {
            object result = null;
            if (inIndex < this.uxKeysTreeList.Nodes.Count) {
                TreeListNode node = this.uxKeysTreeList.Nodes[inIndex];
                if (node != null) {
                    PrilerenFormatTreeListNodeTag cTag = node.Tag as PrilerenFormatTreeListNodeTag;
                    if (cTag != null) {
                        result = cTag.Param;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Focuses the row and checks it. It neither unchecks other rows, updates the header
        /// checkbox nor raises SelectionChanged.
        /// </summary>
        public void SetSelectedNodeByIndex(int inIndex)
        {
            if (inIndex < this.uxKeysTreeList.Nodes.Count) {
                TreeListNode node = this.uxKeysTreeList.Nodes[inIndex];
                if (node != null) {
                    this.uxKeysTreeList.SetFocusedNode(node);
                    node.SetValue(FORMAT_CHECKBOX_COLUMN, true);
                }
            }
        }

        /// <summary>
        /// Clears only the row highlight. Checkbox values stay as they are.
        /// </summary>
        public void ClearSelectedNodes()
        {
            this.uxKeysTreeList.Selection.Clear();
        }

        /// <summary>
        /// Writes a row's check only when it differs from the target, and skips rows whose check
        /// cell is null. The header is then set directly to the same value without setting
        /// _holdSelectAllEvent.
        /// </summary>
        public void SetAllKeysSelected(bool isSelected)
        {
            for (int i = 0; i < this.uxKeysTreeList.Nodes.Count; i++) {
                TreeListNode node = this.uxKeysTreeList.Nodes[i];
                if (node != null) {
                    if (node.GetValue(FORMAT_CHECKBOX_COLUMN) != null) {
                        bool previousValue = (bool)node.GetValue(FORMAT_CHECKBOX_COLUMN);
                        if (previousValue != isSelected) {
                            node.SetValue(FORMAT_CHECKBOX_COLUMN, isSelected);
                        }
                    }
                }
            }
            this.uxKeysTreeList.HeaderCheckBoxChecked = isSelected;
        }
        #endregion
    }
    #endregion
}

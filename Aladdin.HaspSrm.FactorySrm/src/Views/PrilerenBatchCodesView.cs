/*
 * Shows a flat list of masters, each row holding an ID, a production date and an updatable icon,
 * above a two-label header, and re-raises the list's focus and double-click events with the view
 * as sender. Callers fill it with BeginAddMasters, then AddMaster once per row, then
 * EndAddMasters. Each row keeps a caller object in its Tag, which GetSelectedMasterTag returns.
 * Rows are picked and reported by their index among top-level nodes. The tree list is handed to
 * the base class through GetItemsList.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Controls;
using DevExpress;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Aladdin.HaspSrm.Resources.ZenneLor;

#endregion

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    public class AksBatchCodesView : AksActionBarViewBase
    {
        #region Events

        /// <summary>
        /// Backed by _listItemDblClick and raised from the tree list's LeftButtonDoubleClickEvent,
        /// with this view rather than the list as sender.
        /// </summary>
        public event EventHandler ListItemDblClick
        {
            add { _listItemDblClick += value; }
            remove { _listItemDblClick -= value; }
        }

        /// <summary>
        /// Raised after the tree list focuses a node; the NodeEventArgs are passed on unchanged, so
        /// handlers can read e.Node.
        /// </summary>
        public event EventHandler BatchCodesListItemAfterFocus
        {
            add { _batchCodesListItemAfterFocusEvent += value; }
            remove { _batchCodesListItemAfterFocusEvent -= value; }
        }

        #endregion

        #region Constructors

        public AksBatchCodesView()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Write-only. It fills label 0 of the two-label header (LabelsNumber = 2), while
        /// VendorMailNotification fills label 1.
        /// </summary>
        public string VendorMailNotificationTitle
        {
            set
            {
                uxBatchDataMultiLabel.SetLabelText(0, value);
            }
        }

        public string VendorMailNotification
        {
            set
            {
                uxBatchDataMultiLabel.SetLabelText(1, value);
            }
        }

        /// <summary>
        /// Write-only. When the action bar has no actions the value is dropped without error.
        /// </summary>
        public bool EnableMasterWizard
        {
            set
            {
                //The master wizard is the first item in the action bar

                if (uxActionBar.Actions.Count > 0)
                {
                    uxActionBar.Actions[0].ItemEnabled = value;
                }
            }
        }
        #endregion

        #region Override Methods

        protected override TreeList GetItemsList()
        {
            return uxBatchCodesTreeList;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the inParam object stored by AddMaster for the first selected node, or null when
        /// nothing is selected.
        /// </summary>
        public object GetSelectedMasterTag()
        {
            object result = null;

            TreeListMultiSelection selection = uxBatchCodesTreeList.Selection;
            
            if (selection != null && selection.Count > 0 && selection[0] != null)
            {
                result = selection[0].Tag;
            }

            return result;
        }

        public void ClearAllMasters()
        {
            uxBatchCodesTreeList.Nodes.Clear();
        }

        /// <summary>
        /// Pair with EndAddMasters around a run of AddMaster calls so the list redraws once instead
        /// of once per node.
        /// </summary>
        public void BeginAddMasters()
        {
            uxBatchCodesTreeList.BeginUnboundLoad();
        }

        public void EndAddMasters()
        {
            uxBatchCodesTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Appends a root node and sets its cells by position: 0 for the ID, 1 for the date, 2 for
        /// the icon. These positions follow the column order set in InitializeComponent. Both icons
        /// are fetched on every call, even though only one is used.
        /// </summary>
        public void AddMaster(string inMasterId, string inProductionDate, bool inUpdatable, object inParam)
        {
            Image imgUp = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.VMarkRed);
            Image imgNo = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.XMarkRed);

            TreeListNode node = uxBatchCodesTreeList.AppendNode(null, -1);

            node.SetValue(0, inMasterId);
            node.SetValue(1, inProductionDate);

            if (inUpdatable)
            {
                node.SetValue(2, imgUp);
            }
            else
            {
                node.SetValue(2, imgNo);
            }

            node.Tag = inParam;
        }

        /// <summary>
        /// Clamps an index past the end to the last node; for example, 5 with 3 nodes focuses node
        /// 2. A negative index or an empty list focuses nothing.
        /// </summary>
        public void SetSelectedMasterByIndex(int inItemIndex)
        {
            if (inItemIndex >= uxBatchCodesTreeList.Nodes.Count)
            {
                inItemIndex = uxBatchCodesTreeList.Nodes.Count - 1;
            }

            if (inItemIndex >= 0 && uxBatchCodesTreeList.Nodes.Count > 0)
            {
                TreeListNode node = uxBatchCodesTreeList.Nodes[inItemIndex];
                uxBatchCodesTreeList.SetFocusedNode(node);
            }
        }

        /// <summary>
        /// Gives -1 when there is no selection; IndexOf searches only top-level nodes, which
        /// matches the root-only rows AddMaster creates.
        /// </summary>
        public int GetSelectedMasterIndex()
        {
            int result = -1;

            TreeListMultiSelection selection = uxBatchCodesTreeList.Selection;

            if (selection != null && selection.Count > 0)
            {
                result = uxBatchCodesTreeList.Nodes.IndexOf(selection[0]);
            }

            return result;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The column order given to AddRange here fixes the cell positions that AddMaster writes
        /// into. The focus and double-click handlers are also wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksBatchCodesView));
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.uxBatchCodesTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxHaspIDColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxUpdatableColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.uxBatchCodesToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.uxBatchDataMultiLabel = new Aladdin.HaspSrm.FactorySrm.Controls.AksMultiLableControl();
            this.uxProductionDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
            this.uxActionBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchCodesTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // prilerenHelpActionBar
            // 
            resources.ApplyResources(this.aksHelpActionBar, "prilerenHelpActionBar");
            this.aksHelpActionBar.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.aksHelpActionBar.Appearance.Options.UseBackColor = true;
            this.uxBatchCodesToolTipController.SetSuperTip(this.aksHelpActionBar, null);
            this.aksHelpActionBar.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.BatchCodes;
            // 
            // uxActionBar
            // 
            resources.ApplyResources(this.uxActionBar, "uxActionBar");
            this.uxBatchCodesToolTipController.SetSuperTip(this.uxActionBar, null);
            // 
            // uxActionBarPanel
            // 
            this.uxBatchCodesToolTipController.SetSuperTip(this.uxActionBarPanel, null);
            // 
            // uxLeftPanel
            // 
            this.uxLeftPanel.Controls.Add(this.uxBatchDataMultiLabel);
            this.uxLeftPanel.Controls.Add(this.uxBatchCodesTreeList);
            this.uxBatchCodesToolTipController.SetSuperTip(this.uxLeftPanel, null);
            // 
            // uxPrilerenPagingOptions
            // 
            this.uxBatchCodesToolTipController.SetSuperTip(this.uxAksPagingOptions, null);
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // uxBatchCodesTreeList
            // 
            resources.ApplyResources(this.uxBatchCodesTreeList, "uxBatchCodesTreeList");
            this.uxBatchCodesTreeList.Appearance.FocusedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxBatchCodesTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxBatchCodesTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxBatchCodesTreeList.Appearance.HideSelectionRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxBatchCodesTreeList.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.uxBatchCodesTreeList.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.uxBatchCodesTreeList.Appearance.SelectedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.uxBatchCodesTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.uxBatchCodesTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxBatchCodesTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxHaspIDColumn,
            this.uxProductionDate,
            this.uxUpdatableColumn});
            this.uxBatchCodesTreeList.Name = "uxBatchCodesTreeList";
            this.uxBatchCodesTreeList.OptionsBehavior.Editable = false;
            this.uxBatchCodesTreeList.OptionsBehavior.ResizeNodes = false;
            this.uxBatchCodesTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxBatchCodesTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxBatchCodesTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxBatchCodesTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxBatchCodesTreeList.OptionsView.ShowRoot = false;
            resources.ApplyResources(repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
            this.uxBatchCodesTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit1,
            this.repositoryItemPictureEdit1});
            this.uxBatchCodesTreeList.ToolTipController = this.uxBatchCodesToolTipController;
            this.uxBatchCodesTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.uxBatchCodesTreeList_AfterFocusNode);
            this.uxBatchCodesTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxBatchCodesTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxHaspIDColumn
            // 
            resources.ApplyResources(this.uxHaspIDColumn, "uxHaspIDColumn");
            this.uxHaspIDColumn.FieldName = "ID";
            this.uxHaspIDColumn.Name = "uxHaspIDColumn";
            this.uxHaspIDColumn.OptionsColumn.AllowEdit = false;
            this.uxHaspIDColumn.OptionsColumn.AllowFocus = false;
            this.uxHaspIDColumn.OptionsColumn.AllowMove = false;
            this.uxHaspIDColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxHaspIDColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // uxUpdatableColumn
            // 
            resources.ApplyResources(this.uxUpdatableColumn, "uxUpdatableColumn");
            this.uxUpdatableColumn.ColumnEdit = this.repositoryItemPictureEdit1;
            this.uxUpdatableColumn.FieldName = "Updatable";
            this.uxUpdatableColumn.Name = "uxUpdatableColumn";
            this.uxUpdatableColumn.OptionsColumn.AllowEdit = false;
            this.uxUpdatableColumn.OptionsColumn.AllowFocus = false;
            this.uxUpdatableColumn.OptionsColumn.AllowMove = false;
            this.uxUpdatableColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxUpdatableColumn.OptionsColumn.AllowSort = false;
            this.uxUpdatableColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // uxBatchDataMultiLabel
            // 
            resources.ApplyResources(this.uxBatchDataMultiLabel, "uxBatchDataMultiLabel");
            this.uxBatchDataMultiLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uxBatchDataMultiLabel.Appearance.Options.UseBackColor = true;
            this.uxBatchDataMultiLabel.LabelsNumber = 2;
            this.uxBatchDataMultiLabel.LabelsStyle = Aladdin.HaspSrm.FactorySrm.Controls.AksMultiLabelControlStyle.FIRST_THIRD_AND_FIFTH_STEELBLUE_AND_BOLD;
            this.uxBatchDataMultiLabel.Name = "uxBatchDataMultiLabel";
            this.uxBatchCodesToolTipController.SetSuperTip(this.uxBatchDataMultiLabel, null);
            // 
            // uxProductionDate
            // 
            resources.ApplyResources(this.uxProductionDate, "uxProductionDate");
            this.uxProductionDate.FieldName = "Production Date";
            this.uxProductionDate.Name = "uxProductionDate";
            this.uxProductionDate.OptionsColumn.AllowEdit = false;
            this.uxProductionDate.OptionsColumn.AllowFocus = false;
            this.uxProductionDate.OptionsColumn.AllowMove = false;
            this.uxProductionDate.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.uxProductionDate.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // PrilerenBatchCodesView
            // 
            this.Name = "PrilerenBatchCodesView";
            this.uxBatchCodesToolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
            this.uxActionBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxBatchCodesTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The null check skips raising the event when no handler is attached.
        /// </summary>
        private void uxBatchCodesTreeList_AfterFocusNode(object sender, NodeEventArgs e)
        {
            if (_batchCodesListItemAfterFocusEvent != null)
            {
                _batchCodesListItemAfterFocusEvent(this, e);
            }
        }

        private void uxBatchCodesTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
        {
            if (_listItemDblClick != null)
            {
                _listItemDblClick(this, e);
            }
        }

        #endregion
        
        #region Members
        
        /// <summary>
        /// Backing delegates for the two custom events, combined and removed by their add and
        /// remove accessors.
        /// </summary>
        private EventHandler _batchCodesListItemAfterFocusEvent;
        private EventHandler _listItemDblClick;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.Utils.ToolTipController uxBatchCodesToolTipController;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxBatchCodesTreeList;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksMultiLableControl uxBatchDataMultiLabel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxHaspIDColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxProductionDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxUpdatableColumn;

        #endregion
    }
}

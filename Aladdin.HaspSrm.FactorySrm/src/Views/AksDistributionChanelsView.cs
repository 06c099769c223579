using System;
using DevExpress.XtraTreeList.Nodes;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
    // Business studio view for distribution channels.
    public class AksDistributionChanelsView : AksActionBarViewBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController uxChanelsToolTipController;
        private Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList uxChanelsTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxDescriptionColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxStatusColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxProductsColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn uxUsersColumn;
        private EventHandler _listItemDblClickEvent;
        private EventHandler _afterFocuseNodeEvent;

        #region Constructor & destructor

        public AksDistributionChanelsView()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Events

        public event EventHandler ListItemDblClick
        {
            add { _listItemDblClickEvent += value; }
            remove { _listItemDblClickEvent -= value; }
        }

        public event EventHandler AfterFocuseNodeEvent
        {
            add { _afterFocuseNodeEvent += value; }
            remove { _afterFocuseNodeEvent -= value; }
        }

        #endregion // Events

        #region Channels list

        public void ClearAllChanels()
        {
            uxChanelsTreeList.Nodes.Clear();
        }

        public void BeginAddChanels()
        {
            uxChanelsTreeList.BeginUnboundLoad();
        }

        public void EndAddChanels()
        {
            uxChanelsTreeList.EndUnboundLoad();
        }

        public void AddChanel(string inName, string inDescription, string inStatus, int inProducts, int inUsers, object inParam)
        {
            TreeListNode vNode = uxChanelsTreeList.AppendNode(null, -1);

            vNode.SetValue(0, inName);
            vNode.SetValue(1, inDescription);
            vNode.SetValue(2, inStatus);
            vNode.SetValue(3, inProducts);
            vNode.SetValue(4, inUsers);

            vNode.Tag = inParam;
        }

        public int GetChanelsCount()
        {
            return uxChanelsTreeList.Nodes.Count;
        }

        public object GetChanelTagByIndex(int inIndex)
        {
            if (inIndex >= 0 && inIndex < uxChanelsTreeList.Nodes.Count)
            {
                return uxChanelsTreeList.Nodes[inIndex].Tag;
            }
            return null;
        }

        public object GetSelectedChanelTag()
        {
            DevExpress.XtraTreeList.TreeListMultiSelection vSelItemsColl = uxChanelsTreeList.Selection;

            if (vSelItemsColl != null && vSelItemsColl.Count > 0 && vSelItemsColl[0] != null)
            {
                return vSelItemsColl[0].Tag;
            }
            return null;
        }

        public void SetSelectedChanelByIndex(int inItemIndex)
        {
            if (inItemIndex >= uxChanelsTreeList.Nodes.Count)
            {
                inItemIndex = uxChanelsTreeList.Nodes.Count - 1;
            }

            if (inItemIndex >= 0 && uxChanelsTreeList.Nodes.Count > 0)
            {
                // This will trigger unique selection.
                uxChanelsTreeList.SetFocusedNode(uxChanelsTreeList.Nodes[inItemIndex]);
            }
        }

        #endregion

        #region Overrides

        protected override DevExpress.XtraTreeList.TreeList GetItemsList()
        {
            return uxChanelsTreeList;
        }

        #endregion

        private void uxChanelsTreeList_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (_afterFocuseNodeEvent != null)
            {
                _afterFocuseNodeEvent(this, e);
            }
        }

        private void uxChanelsTreeList_LeftButtonDoubleClickEvent(object sender, EventArgs e)
        {
            if (_listItemDblClickEvent != null)
            {
                _listItemDblClickEvent(this, e);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uxChanelsTreeList = new Aladdin.HaspSrm.FactorySrm.Controls.AksTreeList();
            this.uxNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxDescriptionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxStatusColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxProductsColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxUsersColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.uxChanelsToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
            this.uxActionBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
            this.uxLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxChanelsTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // aksHelpActionBar
            // 
            this.aksHelpActionBar.TopicID = Aladdin.HaspSrm.FactorySrm.Utilities.AksHelpTopicIDMapper.HelpTopicID.DcList;
            // 
            // uxLeftPanel
            // 
            this.uxLeftPanel.Controls.Add(this.uxChanelsTreeList);
            this.uxLeftPanel.Controls.SetChildIndex(this.uxChanelsTreeList, 0);
            // 
            // uxChanelsTreeList
            // 
            this.uxChanelsTreeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uxChanelsTreeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.uxChanelsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uxChanelsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.uxNameColumn,
            this.uxDescriptionColumn,
            this.uxStatusColumn,
            this.uxProductsColumn,
            this.uxUsersColumn});
            this.uxChanelsTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxChanelsTreeList.Name = "uxChanelsTreeList";
            this.uxChanelsTreeList.OptionsBehavior.Editable = false;
            this.uxChanelsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.uxChanelsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.uxChanelsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.uxChanelsTreeList.OptionsView.ShowFocusedFrame = false;
            this.uxChanelsTreeList.OptionsView.ShowRoot = false;
            this.uxChanelsTreeList.TabIndex = 0;
            this.uxChanelsTreeList.ToolTipController = this.uxChanelsToolTipController;
            this.uxChanelsTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.uxChanelsTreeList_AfterFocusNode);
            this.uxChanelsTreeList.LeftButtonDoubleClickEvent += new System.EventHandler(this.uxChanelsTreeList_LeftButtonDoubleClickEvent);
            // 
            // uxNameColumn
            // 
            this.uxNameColumn.Caption = "Name";
            this.uxNameColumn.FieldName = "Name";
            this.uxNameColumn.Name = "uxNameColumn";
            this.uxNameColumn.OptionsColumn.AllowEdit = false;
            this.uxNameColumn.OptionsColumn.ReadOnly = true;
            this.uxNameColumn.VisibleIndex = 0;
            this.uxNameColumn.Width = 150;
            // 
            // uxDescriptionColumn
            // 
            this.uxDescriptionColumn.Caption = "Description";
            this.uxDescriptionColumn.FieldName = "Description";
            this.uxDescriptionColumn.Name = "uxDescriptionColumn";
            this.uxDescriptionColumn.OptionsColumn.AllowEdit = false;
            this.uxDescriptionColumn.OptionsColumn.ReadOnly = true;
            this.uxDescriptionColumn.VisibleIndex = 1;
            this.uxDescriptionColumn.Width = 200;
            // 
            // uxStatusColumn
            // 
            this.uxStatusColumn.Caption = "Status";
            this.uxStatusColumn.FieldName = "Status";
            this.uxStatusColumn.Name = "uxStatusColumn";
            this.uxStatusColumn.OptionsColumn.AllowEdit = false;
            this.uxStatusColumn.OptionsColumn.ReadOnly = true;
            this.uxStatusColumn.VisibleIndex = 2;
            this.uxStatusColumn.Width = 80;
            // 
            // uxProductsColumn
            // 
            this.uxProductsColumn.Caption = "# Products";
            this.uxProductsColumn.FieldName = "Products";
            this.uxProductsColumn.Name = "uxProductsColumn";
            this.uxProductsColumn.OptionsColumn.AllowEdit = false;
            this.uxProductsColumn.OptionsColumn.ReadOnly = true;
            this.uxProductsColumn.VisibleIndex = 3;
            this.uxProductsColumn.Width = 80;
            // 
            // uxUsersColumn
            // 
            this.uxUsersColumn.Caption = "# Users";
            this.uxUsersColumn.FieldName = "Users";
            this.uxUsersColumn.Name = "uxUsersColumn";
            this.uxUsersColumn.OptionsColumn.AllowEdit = false;
            this.uxUsersColumn.OptionsColumn.ReadOnly = true;
            this.uxUsersColumn.VisibleIndex = 4;
            this.uxUsersColumn.Width = 80;
            // 
            // AksDistributionChanelsView
            // 
            this.Name = "AksDistributionChanelsView";
            ((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
            this.uxActionBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
            this.uxLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxChanelsTreeList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
